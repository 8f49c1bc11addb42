/*
 * Splits lottery number rows into groups, builds complement groups, and counts per-draw hits for
 * charting. Rows are joined into single strings for shuffling and set comparison, then split back
 * on commas into arrays for the result items. BuildComplementGroups calls SplitIntoGroups first
 * and then replaces each group with every row outside it. BuildChartData reads the shared lottery
 * history and game-type setting from the app core.
 */
using zalvaVia.ClassTypes;
using zenleNo.Classs;
using zenleNo.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using t8f3oOM42ObgVfXP6wX;

namespace LotteryAnalysis
{
    internal class LotterySplitter
    {
        internal List<CLotterySplitItem> SplitIntoGroups(
          List<string[]> numbers,
          int groupCount)
        {
            Random random = new Random();
            List<string> shuffled = new List<string>();
            string[] array = numbers.Select(item => string.Join(ResourceStrings.lwRnLccxxd(94), item)).ToArray<string>();
            int lastUnpicked = array.Length - 1;
            // This is a Fisher-Yates style draw. Each pass picks from the unpicked prefix, then
            // moves the last unpicked row into the freed slot. An empty input skips the loop.
            if (array.Length > 0)
            do
            {
                int pick = random.Next(0, lastUnpicked + 1);
                shuffled.Add(array[pick]);
                array[pick] = array[lastUnpicked];
                --lastUnpicked;
            }
            while (shuffled.Count < array.Length);
            // groupCount must be positive, because zero throws DivideByZeroException. For example,
            // 10 rows in 3 groups gives a base size of 3, and the remainder 1 goes to the first
            // group, so the sizes are 4, 3 and 3.
            int singleLength = shuffled.Count / groupCount;
            List<int> list = Enumerable.Range(0, groupCount).Select(_ => singleLength).ToList<int>();
            for (int index = 0; index < shuffled.Count % groupCount; ++index)
                ++list[index];
            List<CLotterySplitItem> lotterySplitItemList = new List<CLotterySplitItem>();
            for (int groupIndex = 0; groupIndex < list.Count; ++groupIndex)
            {
                List<string> groupRows = shuffled.Take<string>(list[groupIndex]).ToList<string>();
                // Sorting only orders the rows inside one group. Which rows land in the group
                // still comes from the shuffle.
                groupRows.Sort();
                lotterySplitItemList.Add(new CLotterySplitItem()
                {
                    Id = Guid.NewGuid().ToString(),
                    NumberList = groupRows.Select(item => item.Split(new char[] { ',' })).ToList<string[]>(),
                    NumberCount = groupRows.Count
                }
                );
                // The rows just used are removed, so the next Take starts at the next group's
                // rows.
                shuffled.RemoveRange(0, list[groupIndex]);
            }
            return lotterySplitItemList;
        }

        internal List<CLotterySplitItem> BuildComplementGroups(
          List<string[]> numbers,
          int groupCount)
        {
            string[] array = numbers.Select(item => string.Join(ResourceStrings.lwRnLccxxd(94), item)).ToArray<string>();
            // The split is random, so each call gives different complements.
            List<CLotterySplitItem> lotterySplitItemList1 = this.SplitIntoGroups(numbers, groupCount);
            string[] strArray = new string[0];
            for (int index = 0; index < lotterySplitItemList1.Count; ++index)
            {
                strArray = lotterySplitItemList1[index].NumberList.Select(item => string.Join(ResourceStrings.lwRnLccxxd(94), item)).ToArray<string>();
                List<CLotterySplitItem> lotterySplitItemList2 = lotterySplitItemList1;
                int index1 = index;
                CLotterySplitItem lotterySplitItem = lotterySplitItemList2[index1];
                // Except also removes duplicates, so repeated rows appear at most once in a
                // complement.
                IEnumerable<string> second = ((IEnumerable<string>)array).Except<string>((IEnumerable<string>)strArray);
                lotterySplitItem.NumberList = second.Select<string, string[]>((Func<string, string[]>)(item => item.Split(new char[] { ',' }))).ToList<string[]>();
                lotterySplitItemList1[index].NumberCount = lotterySplitItemList1[index].NumberList.Count;
            }
            return lotterySplitItemList1;
        }

        internal List<SChartResultData> BuildChartData(
          List<string[]> numberCombos,
          List<List<int>> positionGroups,
          int issueCount)
        {
            List<SChartResultData> chartResultDataList = new List<SChartResultData>();
            // This takes the most recent issueCount draws. GetRange throws if issueCount is larger
            // than the history length.
            List<CLottDataItem> lottDataItemList = zalvaVia.App.AppCoreProject.LotteryData.GetRange(zalvaVia.App.AppCoreProject.LotteryData.Count - issueCount, issueCount);
            Dictionary<string, int> dictionary = new Dictionary<string, int>();
            foreach (string[] strArray in numberCombos)
                dictionary[string.Concat<string>((IEnumerable<string>)strArray)] = 0;
            // The three listed game groups pad each number to one digit, and all other groups pad
            // to two.
            int length = zalvaVia.App.AppCoreProject.GameTypeGroup != EGameTypeGroup.六合彩双面 && zalvaVia.App.AppCoreProject.GameTypeGroup != EGameTypeGroup.广东十分彩 && zalvaVia.App.AppCoreProject.GameTypeGroup != EGameTypeGroup.重庆时时彩特殊 ? 2 : 1;
            List<string> stringList = new List<string>();
            for (int index = 0; index < lottDataItemList.Count; ++index)
            {
                int hitCount = 0;
                // In this mode the draw's digit sum is checked as one key. It adds at most one
                // hit, and only when at least one position group exists.
                if (zalvaVia.App.AppCoreProject.GameTypeGroup == EGameTypeGroup.五分彩定位大小单双)
                {
                    if (positionGroups.Count >= 1)
                    {
                        string str = lottDataItemList[index].LottNumb.Sum().ToString().PadLeft(length, '0');
                        if (dictionary.Keys.Contains<string>(str))
                            ++hitCount;
                    }
                }
                else
                {
                    foreach (List<int> positions in positionGroups)
                    {
                        // Suppose the positions are [0,2], the draw is 3,7,5 and the width is 2.
                        // The key becomes "0305", and each matching position group adds one hit.
                        stringList = positions.Select(position => lottDataItemList[index].LottNumb[position].ToString().PadLeft(length, '0')).ToList<string>();
                        if (dictionary.Keys.Contains<string>(string.Concat<string>((IEnumerable<string>)stringList)))
                            ++hitCount;
                    }
                }
                // The x-axis label is the last three characters of the issue. This needs issues of
                // at least three characters.
                chartResultDataList.Add(new SChartResultData() { XLabel = lottDataItemList[index].LottIssue.Substring(lottDataItemList[index].LottIssue.Length - 3, 3), YValue = hitCount, YLabel = hitCount.ToString() }
                );
            }
            return chartResultDataList;
        }
    }
}
