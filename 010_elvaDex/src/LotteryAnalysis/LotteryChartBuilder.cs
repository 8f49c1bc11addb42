namespace LotteryAnalysis
{
    using LottoChartTools;
    using zalvaVia;
    using zenleNo.Classs;
    using zenleNo.SSL.Classs;
    using zenleNo.SSL.Enums;
    using Patterns;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    internal class LotteryChartBuilder
    {
        /// <summary>
        /// Rebuilds the stored table for chartType from the draws, in order: one row per draw, then
        /// five forecast rows, then three summary rows. Only the first digit of each draw is
        /// analysed.
        /// </summary>
        internal void UpdateAnalyData(EChoiceAnalyChart chartType, List<CLottDataItem> lottDataItems)
        {
            List<string> list = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();
            List<string> list2 = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();
            List<string> composeSoundString0 = new List<string> { TextResources.e9BdBjhMTt(226), TextResources.e9BdBjhMTt(232) };
            List<string> composeSoundString1 = new List<string> { TextResources.e9BdBjhMTt(1510), TextResources.e9BdBjhMTt(1516) };
            List<string> composeSoundString2 = new List<string> { TextResources.e9BdBjhMTt(250), TextResources.e9BdBjhMTt(256) };
            List<string> composeSoundString3 = new List<string> { TextResources.e9BdBjhMTt(1364), TextResources.e9BdBjhMTt(1370), TextResources.e9BdBjhMTt(1376), };
            List<string> composeSoundString4 = new List<string> { TextResources.e9BdBjhMTt(1364), TextResources.e9BdBjhMTt(1370), TextResources.e9BdBjhMTt(1376), TextResources.e9BdBjhMTt(1382) };
            List<string> composeSoundString5 = new List<string> { TextResources.e9BdBjhMTt(1364), TextResources.e9BdBjhMTt(1370), TextResources.e9BdBjhMTt(1376), TextResources.e9BdBjhMTt(1382), TextResources.e9BdBjhMTt(1388) };
            List<CPositionAnaly> list3 = new List<CPositionAnaly>();
            CPositionAnaly positionAnaly = new CPositionAnaly();
            // Each history list starts with one all-zero row so the first draw has a previous row
            // to read. Array widths must match the label lists: 10, 2, 2, 2, 3, 4, 5, 10.
            List<int[]> list4 = new List<int[]> { new int[10] };
            List<int[]> list5 = new List<int[]> { new int[2] };
            List<int[]> list6 = new List<int[]> { new int[2] };
            List<int[]> list7 = new List<int[]> { new int[2] };
            List<int[]> list8 = new List<int[]> { new int[3] };
            List<int[]> list9 = new List<int[]> { new int[4] };
            List<int[]> list10 = new List<int[]> { new int[5] };
            List<int[]> list11 = new List<int[]> { new int[10] };
            int[] numArray4 = new int[0];
            // Previous digit for the distance column; starting at 0 makes the first draw's
            // distance equal its own digit.
            int num4 = 0;
            ChartBindData bindData = new ChartBindData();
            int num5;
            int[] numArray5 = new int[] { 1, 2, 3, 5, 7 };
            foreach (CLottDataItem item in lottDataItems)
            {
                positionAnaly = new CPositionAnaly();
                positionAnaly.LottNumb = ChartHelper.BuildNumberRowWithSeparator(item, 7, false, null);
                num5 = item.LottNumb[0];
                // ToArray passes a copy, so the row already stored in the history stays as it was.
                numArray4 = ChartHelper.UpdateMissCounts(list, list4.Last<int[]>().ToArray<int>(), num5, out bindData);
                list4.Add(numArray4);
                positionAnaly.PositonNumber = bindData;
                // Digits 5 to 9 map to index 0 and 0 to 4 map to index 1, e.g. 7 gives 0 and 3
                // gives 1.
                num5 = item.LottNumb.First<int>() >= 5 ? 0 : 1;
                numArray4 = ChartHelper.UpdateMissCounts(composeSoundString0, list5.Last<int[]>().ToArray<int>(), num5, out bindData);
                list5.Add(numArray4);
                positionAnaly.SizeThan = bindData;
                // Odd digits map to 0 and even digits to 1.
                num5 = (item.LottNumb.First<int>() % 2) == 1 ? 0 : 1;
                numArray4 = ChartHelper.UpdateMissCounts(composeSoundString1, list6.Last<int[]>().ToArray<int>(), num5, out bindData);
                list6.Add(numArray4);
                positionAnaly.SingleDoubleThan = bindData;
                // Digits listed in numArray5 map to 0 and all others to 1.
                num5 = numArray5.Contains<int>(item.LottNumb.First<int>()) ? 0 : 1;
                numArray4 = ChartHelper.UpdateMissCounts(composeSoundString2, list7.Last<int[]>().ToArray<int>(), num5, out bindData);
                list7.Add(numArray4);
                positionAnaly.PrimeNumberThan = bindData;
                // The remainder 0 to 2 indexes the three labels, e.g. 8 gives 2.
                num5 = item.LottNumb.First<int>() % 3;
                numArray4 = ChartHelper.UpdateMissCounts(composeSoundString3, list8.Last<int[]>().ToArray<int>(), num5, out bindData);
                list8.Add(numArray4);
                positionAnaly.OneTwoThreeRoad = bindData;
                // The remainder 0 to 3 indexes the four labels, e.g. 7 gives 3.
                num5 = item.LottNumb.First<int>() % 4;
                numArray4 = ChartHelper.UpdateMissCounts(composeSoundString4, list9.Last<int[]>().ToArray<int>(), num5, out bindData);
                list9.Add(numArray4);
                positionAnaly.DivisFourMore = bindData;
                // The remainder 0 to 4 indexes the five labels, e.g. 9 gives 4.
                num5 = item.LottNumb.First<int>() % 5;
                numArray4 = ChartHelper.UpdateMissCounts(composeSoundString5, list10.Last<int[]>().ToArray<int>(), num5, out bindData);
                list10.Add(numArray4);
                positionAnaly.DivisFiveMore = bindData;
                // Prev 2 and current 7 give 5. The result is always 0 to 9, which fits the ten
                // labels.
                num5 = Math.Abs(num4 - item.LottNumb[0]);
                numArray4 = ChartHelper.UpdateMissCounts(list2, list11.Last<int[]>().ToArray<int>(), num5, out bindData);
                list11.Add(numArray4);
                positionAnaly.NumberRange = bindData;
                list3.Add(positionAnaly);
                // Must come after the distance step, which needs the previous digit.
                num4 = item.LottNumb[0];
            }
            // Drop the seed rows so the summary rows count only real draws.
            list4.RemoveAt(0);
            list5.RemoveAt(0);
            list6.RemoveAt(0);
            list7.RemoveAt(0);
            list8.RemoveAt(0);
            list9.RemoveAt(0);
            list10.RemoveAt(0);
            list11.RemoveAt(0);
            // Only the value and distance columns get chart points.
            ChartBindData[] timeValues0 = list3.Select<CPositionAnaly, ChartBindData>(a => a.PositonNumber).ToArray<ChartBindData>();
            ChartHelper.DrawChartPoints(timeValues0, 1);
            ChartBindData[] timeValues1 = list3.Select<CPositionAnaly, ChartBindData>(a => a.NumberRange).ToArray<ChartBindData>();
            ChartHelper.DrawChartPoints(timeValues1, 1);
            // With fewer than 8 stored rows there cannot be five earlier forecast rows plus three
            // summary rows, so blank ones are built.
            if (!App.AllSeeProject.IsUserRecord || (App.AllSeeProject.AnalyDataDic[(Enum) chartType].Count < 8))
            {
                List<string> list12 = new List<string> { TextResources.e9BdBjhMTt(1196), TextResources.e9BdBjhMTt(1202), TextResources.e9BdBjhMTt(1208), TextResources.e9BdBjhMTt(1214), TextResources.e9BdBjhMTt(1220) };
                List<int> list13 = new List<int> { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                for (int i = 0; i < 5; i++)
                {
                    positionAnaly = new CPositionAnaly();
                    positionAnaly.LottNumb = new ChartLottNumber { Nmuber = string.Format(TextResources.e9BdBjhMTt(1226), list12[i]),
                        IsMerge = true };
                    positionAnaly.PositonNumber = ChartHelper.BuildIssuePoints(list13, true);
                    // Take(n) sizes each blank row to its column's label count.
                    positionAnaly.SizeThan = ChartHelper.BuildIssuePoints(list13.Take<int>(2).ToList<int>(), true);
                    positionAnaly.SingleDoubleThan = ChartHelper.BuildIssuePoints(list13.Take<int>(2).ToList<int>(), true);
                    positionAnaly.PrimeNumberThan = ChartHelper.BuildIssuePoints(list13.Take<int>(2).ToList<int>(), true);
                    positionAnaly.OneTwoThreeRoad = ChartHelper.BuildIssuePoints(list13.Take<int>(3).ToList<int>(), true);
                    positionAnaly.DivisFourMore = ChartHelper.BuildIssuePoints(list13.Take<int>(4).ToList<int>(), true);
                    positionAnaly.DivisFiveMore = ChartHelper.BuildIssuePoints(list13.Take<int>(5).ToList<int>(), true);
                    positionAnaly.NumberRange = ChartHelper.BuildIssuePoints(list13, true);
                    list3.Add(positionAnaly);
                }
            }
            else
            {
                // Copies stored rows Count-8 through Count-4, which are the five forecast rows
                // just before the three summary rows. This relies on the layout written below.
                int num = App.AllSeeProject.AnalyDataDic[(Enum) chartType].Count - 8;
                while (num < (App.AllSeeProject.AnalyDataDic[(Enum) chartType].Count - 3))
                {
                    // Clone keeps the new table from sharing row objects with the list that is
                    // cleared later.
                    list3.Add((CPositionAnaly) ((CPositionAnaly) App.AllSeeProject.AnalyDataDic[(Enum) chartType][num]).Clone());
                    num++;
                }
            }
            // The three summary rows must stay last and stay three, or the Count-8 offset above
            // picks the wrong rows next time.
            positionAnaly = new CPositionAnaly();
            positionAnaly.LottNumb = new ChartLottNumber { Nmuber = TextResources.e9BdBjhMTt(1244), 
                IsMerge = true };
            positionAnaly.PositonNumber = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(list4));
            positionAnaly.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(list5));
            positionAnaly.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(list6));
            positionAnaly.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(list7));
            positionAnaly.OneTwoThreeRoad = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(list8));
            positionAnaly.DivisFourMore = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(list9));
            positionAnaly.DivisFiveMore = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(list10));
            positionAnaly.NumberRange = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(list11));
            list3.Add(positionAnaly);
            positionAnaly = new CPositionAnaly();
            positionAnaly.LottNumb = new ChartLottNumber { Nmuber = TextResources.e9BdBjhMTt(1260), 
                IsMerge = true };
            positionAnaly.PositonNumber = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(list4));
            positionAnaly.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(list5));
            positionAnaly.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(list6));
            positionAnaly.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(list7));
            positionAnaly.OneTwoThreeRoad = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(list8));
            positionAnaly.DivisFourMore = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(list9));
            positionAnaly.DivisFiveMore = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(list10));
            positionAnaly.NumberRange = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(list11));
            list3.Add(positionAnaly);
            positionAnaly = new CPositionAnaly();
            positionAnaly.LottNumb = new ChartLottNumber { Nmuber = TextResources.e9BdBjhMTt(1276), 
                IsMerge = true };
            positionAnaly.PositonNumber = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(list4));
            positionAnaly.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(list5));
            positionAnaly.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(list6));
            positionAnaly.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(list7));
            positionAnaly.OneTwoThreeRoad = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(list8));
            positionAnaly.DivisFourMore = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(list9));
            positionAnaly.DivisFiveMore = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(list10));
            positionAnaly.NumberRange = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(list11));
            list3.Add(positionAnaly);
            // Must run after the stored rows above have been read. The list is refilled in place,
            // so the dictionary keeps the same list instance.
            App.AllSeeProject.AnalyDataDic[(Enum) chartType].Clear();
            for (int j = 0; j < list3.Count<CPositionAnaly>(); j++)
            {
                App.AllSeeProject.AnalyDataDic[(Enum) chartType].Add(list3[j]);
            }
        }
    }
}
