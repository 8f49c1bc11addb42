using System;
using System.Collections.Generic;
using System.Linq;
using dradaVia;
using zenleNo.Classs;
using zenleNo.Enums;
using Xunit;
using App = zalvaVia.App;

namespace Tests.dradaVia
{
    // Through ICore as the screens call it. The narrow tools (FormatNarrowBinding, StartNarrow)
    // and NarrowResourceHandle build their numbers with lanleTor.CpApi, which names WPF types in
    // its interface and takes the Mono runtime down when loaded, so they have no test here.
    public class CoreMethTests
    {
        private readonly ICore core = new CoreMeth();

        [Fact]
        public void SetGameModel_SetsTheGameItsGroupAndTheNumberSeparator()
        {
            // The [GameGroup] texts are lowercase ("ssl", "kl10"); the group is parsed from them.
            Assert.True(core.SetGameModel(EGameType.fc3d));
            Assert.Equal(EGameType.fc3d, App.AppCoreProject.GameType);
            Assert.Equal(EGameTypeGroup.SSL, App.AppCoreProject.GameTypeGroup);
            // Digit games write the digits of a number side by side.
            Assert.Equal(string.Empty, App.AppCoreProject.NumbSpiltSet.NumbSpiltChar);

            Assert.True(core.SetGameModel(EGameType.gdklsf));
            Assert.Equal(EGameType.gdklsf, App.AppCoreProject.GameType);
            Assert.Equal(EGameTypeGroup.KL10, App.AppCoreProject.GameTypeGroup);
            Assert.NotEqual(string.Empty, App.AppCoreProject.NumbSpiltSet.NumbSpiltChar);
        }

        [Fact]
        public void GetGameTypeBox_ListsTheGamesOfOneBoxGroupWithTheirIcons()
        {
            var box = core.GetGameTypeBox((int)EGameBoxGroup.pk10);

            Assert.Equal(new[] { EGameType.bjpk10, EGameType.mlaft }, box.Select(a => a.GameType).ToArray());
            Assert.All(box, a => Assert.Equal(EGameBoxGroup.pk10, a.GameBoxGroup));
            Assert.EndsWith("/b", box[0].ImgPath);
        }

        [Fact]
        public void GetChoiceItemList_GivesEveryPlayOfTheGameTwiceUnderItsGroup()
        {
            var items = core.GetChoiceItemList(EGameTypeGroup.C11X5);
            var plays = Enum.GetValues(typeof(zenleNo.C11X5.Enums.EChoiceItemList)).Cast<Enum>().ToList();

            Assert.Equal(plays.Count * 2, items.Count);
            foreach (var play in plays)
            {
                var both = items.Where(a => a.Name.Equals(play)).ToList();
                // Once to keep and once to leave out.
                Assert.Equal(new[] { true, false }, both.Select(a => a.IsSure));
                // The group is the text before the first '_' of the play's name.
                Assert.All(both, a => Assert.Equal(play.ToString().Split('_')[0], a.GroupItem.GroupName.ToString()));
            }
        }

        [Fact]
        public void GetSplitChoicePosition_GivesThePositionsAsEnumsWithTheFirstChecked()
        {
            var info = core.GetSplitChoicePosition2(EGameTypeGroup.SSC);

            Assert.Equal(Enum.GetValues(typeof(zenleNo.SSC.Enums.ELotterySpilt2)).Cast<Enum>(), info.ItemsSource.Select(a => a.Name));
            Assert.True(info.ItemsSource[0].IsCheck);
            Assert.Single(info.ItemsSource, a => a.IsCheck);
            // The lottery split screen reads the positions from the item's name.
            Assert.Equal(new List<int> { 0, 1 }, info.ItemsSource[0].Name.ToAnalyPosition());
        }

        private static List<string[]> Rows(int count)
        {
            return Enumerable.Range(0, count).Select(i => new[] { i.ToString(), (9 - i).ToString() }).ToList();
        }

        [Fact]
        public void LotteryAverage_DealsEveryRowOnceIntoGroupsThatDifferByOne()
        {
            var rows = Rows(10);

            var groups = core.LotteryAverage(rows, 3);

            Assert.Equal(new[] { 4, 3, 3 }, groups.Select(a => a.NumberCount));
            Assert.All(groups, g => Assert.Equal(g.NumberCount, g.NumberList.Count));
            // Each row comes back whole, field by field, in exactly one group.
            Assert.Equal(rows.Select(r => string.Join("|", r)).OrderBy(a => a),
                groups.SelectMany(g => g.NumberList).Select(r => string.Join("|", r)).OrderBy(a => a));
        }

        [Fact]
        public void LotterySplit_GivesForEachGroupTheRowsOutsideIt()
        {
            var rows = Rows(10);

            var groups = core.LotterySplit(rows, 3);

            Assert.Equal(new[] { 6, 7, 7 }, groups.Select(a => a.NumberCount));
            // Every row is missing from exactly one of the groups.
            foreach (var row in rows)
            {
                Assert.Equal(2, groups.Count(g => g.NumberList.Any(r => r.SequenceEqual(row))));
            }
        }
    }
}
