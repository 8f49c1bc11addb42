using System.Collections.Generic;
using System.Linq;
using Combinatorics2;
using global::lanleTor.Lotterys;
using Xunit;

namespace lanleTorTests
{
    // The number rules the narrow tools and plans take from ICpApi. CpApi itself names WPF types
    // and cannot load under Mono, so each call goes to the class CpApi hands it to, with CpApi's
    // arguments.
    public class CpApiNumberTests
    {
        private static class api
        {
            internal static List<string[]> GetLotteryNumberList(bool isLotto, bool isGroupNumb, List<string[]> p) => CombinationGenerator.CartesianProductFiltered(isLotto, isGroupNumb, p);
            internal static List<int[]> GetLotteryNumberList(bool isLotto, bool isGroupNumb, List<int[]> p) => CombinationGenerator.CartesianProductIntFiltered(isLotto, isGroupNumb, p);
            internal static List<string[]> LotteryFormat(string v, bool isLotto, List<string[]> p) => CombinationGenerator.ParseStringCombinations(v, isLotto, p);
            internal static List<string[]> LotteryFormat(string v, bool isLotto, bool isGroupNumb, List<string[]> p) => CombinationGenerator.ParseStringCombinationsAlt(v, isLotto, isGroupNumb, p);
            internal static List<string[]> SingleToGroup(List<string[]> v) => LotteryTrans.SingleToGroup(v);
            internal static List<string[]> GroupToSingle(List<string[]> v) => LotteryTrans.GroupToSingle(v);
            internal static List<int[]> GetCombination(int[] v, int count) => LotteryTrans.GetCombination(v, count);
            internal static List<string[]> GetCombination(string[] v, int count) => LotteryTrans.GetCombination(v, count);
            internal static bool IsPrimeNumber(int number) => Primes.PrimeChecker.IsPrime(number);
        }

        private static List<string[]> Positions(int count, params string[] values)
        {
            return Enumerable.Range(0, count).Select(i => values).ToList();
        }

        private static string[] Digits(int from, int to, int width)
        {
            return Enumerable.Range(from, to - from + 1).Select(i => i.ToString().PadLeft(width, '0')).ToArray();
        }

        [Fact]
        public void NumberListOfAGame_SingleDigitGamesKeepRepeats_LottoGamesDropThem()
        {
            // SSC: two digits 0-9, repeats allowed, in position order.
            var ssc = api.GetLotteryNumberList(false, false, Positions(2, Digits(0, 9, 1)));
            Assert.Equal(100, ssc.Count);
            Assert.Equal(new[] { "0", "0" }, ssc[0]);
            Assert.Equal(new[] { "9", "9" }, ssc[99]);

            // PK10: three places from 01-10, one number cannot come twice in a draw.
            var pk10 = api.GetLotteryNumberList(true, false, Positions(3, Digits(1, 10, 2)));
            Assert.Equal(10 * 9 * 8, pk10.Count);
            Assert.All(pk10, n => Assert.Equal(3, n.Distinct().Count()));

            // More than five positions is no game: nothing comes back.
            Assert.Empty(api.GetLotteryNumberList(false, false, Positions(6, "1", "2")));
        }

        [Fact]
        public void NumberListOfAGame_GroupForm_GivesSortedNumbersOncePerGroup()
        {
            // SSC three digits as groups: C(10 + 2, 3) multisets, each still three numbers.
            var groups = api.GetLotteryNumberList(false, true, Positions(3, Digits(0, 9, 1)));
            Assert.Equal(220, groups.Count);
            Assert.All(groups, g => Assert.Equal(3, g.Length));
            Assert.Contains(groups, g => g.SequenceEqual(new[] { "1", "2", "3" }));
            Assert.DoesNotContain(groups, g => g.SequenceEqual(new[] { "3", "2", "1" }));

            // K3 takes the int form: three dice 1-6 as groups.
            var dice = api.GetLotteryNumberList(false, true, Enumerable.Range(0, 3).Select(i => new[] { 1, 2, 3, 4, 5, 6 }).ToList());
            Assert.Equal(56, dice.Count);
            Assert.All(dice, g => Assert.Equal(g.OrderBy(x => x), g));
        }

        [Fact]
        public void SingleToGroupAndBack()
        {
            var single = new List<string[]> { new[] { "3", "1", "2" }, new[] { "2", "1", "3" }, new[] { "1", "1", "2" } };
            var groups = api.SingleToGroup(single);
            Assert.Equal(2, groups.Count);
            Assert.Equal(new[] { "1", "2", "3" }, groups[0]);
            Assert.Equal(new[] { "1", "1", "2" }, groups[1]);
            // The caller's numbers stay as they were.
            Assert.Equal(new[] { "3", "1", "2" }, single[0]);

            var back = api.GroupToSingle(new List<string[]> { groups[0] });
            Assert.Equal(6, back.Count);
            Assert.Equal(6, back.Select(a => string.Concat(a)).Distinct().Count());
            Assert.All(back, s => Assert.Equal(groups[0], s.OrderBy(x => x)));
        }

        [Fact]
        public void Combinations_PickCountOutOfTheList_OutOfRangeGivesNone()
        {
            var picks = api.GetCombination(new[] { 1, 2, 3, 4, 5 }, 3);
            Assert.Equal(10, picks.Count);
            Assert.Equal(new[] { 1, 2, 3 }, picks[0]);
            Assert.Equal(new[] { 3, 4, 5 }, picks[9]);
            Assert.Equal(10, picks.Select(p => string.Join(",", p)).Distinct().Count());

            Assert.Equal(new[] { "01", "02" }, api.GetCombination(new[] { "01", "02", "03" }, 2)[0]);
            Assert.Empty(api.GetCombination(new[] { 1, 2 }, 0));
            Assert.Empty(api.GetCombination(new[] { 1, 2 }, 3));
        }

        [Fact]
        public void LotteryFormat_KeepsOnlyTheTypedNumbersOfTheChosenPositions()
        {
            // As the narrow "connect" control passes the text box: numbers split by spaces.
            var positions = new List<string[]> { new[] { "1", "2", "3" }, new[] { "4", "5", "6" } };
            var typed = api.LotteryFormat("14 25 36 41 99 1", false, positions);
            Assert.Equal(new[] { "14", "25", "36" }, typed.Select(a => string.Concat(a)));

            // Group mode: "41" stands for all its orderings; of those only 14 fits the positions.
            var grouped = api.LotteryFormat("41", false, true, positions);
            Assert.Equal(new[] { "14" }, grouped.Select(a => string.Concat(a)));
        }

        [Fact]
        public void PrimeCheck_CountsOneAsTheGamesDo_AndZeroAsComposite()
        {
            // A 3D digit 0 is composite (合); 1, 2, 3, 5, 7 are the games' primes.
            Assert.Equal(new[] { 1, 2, 3, 5, 7 }, Enumerable.Range(0, 10).Where(api.IsPrimeNumber));
            Assert.False(api.IsPrimeNumber(-3));
        }
    }
}
