/*
 * Builds the rows of a chart that tracks digits 0 to 9 for each lottery draw, and stores them in
 * App.AllSeeProject.AnalyDataDic under the chosen chart key. Each draw carries forward four
 * separate ten-slot count arrays. One covers the whole number set through pVokseAYWx, and one
 * covers each of the first three drawn numbers through UpdateMissCounts. Each helper returns the
 * row's display data from the previous array. After the draws come five extra rows, then three
 * summary rows built from the count histories, and finally the stored list is refilled.
 */
namespace LotteryChartAnalysis4
{
    using LottoChartTools;
    using zalvaVia;
    using zenleNo.Classs;
    using zenleNo.XY28.Classs;
    using zenleNo.XY28.Enums;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;

    internal class ChartAnalysisBuilder
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void BuildAnalysisData(EChoiceAnalyChart emAnalyChart, List<CLottDataItem> p_aDataItem)
        {
            // Rows are collected locally and only written to the shared dictionary at the end,
            // after every derived row has been built.
            List<CThreeChartAnaly> chartRows = new List<CThreeChartAnaly>();
            CThreeChartAnaly item = new CThreeChartAnaly();
            List<string> nameList = (from a in Enumerable.Range(0, 10) select a.ToString()).ToList<string>();
            // Each history starts with one all-zero array so the first draw has a previous state
            // to update; that seed is removed after the loop.
            List<int[]> hashMissCounts = new List<int[]> { new int[10] };
            List<int[]> numbersAMissCounts = new List<int[]> { new int[10] };
            List<int[]> numbersBMissCounts = new List<int[]> { new int[10] };
            List<int[]> numbersCMissCounts = new List<int[]> { new int[10] };
            int[] missCounts = new int[10];
            ChartBindData data = new ChartBindData();
            foreach (CLottDataItem dataItem in p_aDataItem)
            {
                item = new CThreeChartAnaly {
                    LottNumb = ChartHelper.BuildNumberRowWithSeparator(dataItem, 7, false, null)
                };
                // ToArray copies the last array, so the helper works on a new array and earlier
                // history entries are not changed through it.
                missCounts = ChartHelper.pVokseAYWx(nameList, hashMissCounts.Last<int[]>().ToArray<int>(), dataItem.LottNumb.Select<int, int>(a => a).ToList<int>(), out data);
                hashMissCounts.Add(missCounts);
                item.LottNumbHash = data;
                // Indexes 0 to 2 require every draw to hold at least three numbers, otherwise this
                // throws.
                int lottNumber = dataItem.LottNumb[0];
                missCounts = ChartHelper.UpdateMissCounts(nameList, numbersAMissCounts.Last<int[]>().ToArray<int>(), lottNumber, out data);
                numbersAMissCounts.Add(missCounts);
                item.NumbersA = data;
                lottNumber = dataItem.LottNumb[1];
                missCounts = ChartHelper.UpdateMissCounts(nameList, numbersBMissCounts.Last<int[]>().ToArray<int>(), lottNumber, out data);
                numbersBMissCounts.Add(missCounts);
                item.NumbersB = data;
                lottNumber = dataItem.LottNumb[2];
                missCounts = ChartHelper.UpdateMissCounts(nameList, numbersCMissCounts.Last<int[]>().ToArray<int>(), lottNumber, out data);
                numbersCMissCounts.Add(missCounts);
                item.NumbersC = data;
                chartRows.Add(item);
            }
            // With the seed arrays removed, each history holds exactly one array per draw. With no
            // draws, the histories become empty.
            hashMissCounts.RemoveAt(0);
            numbersAMissCounts.RemoveAt(0);
            numbersBMissCounts.RemoveAt(0);
            numbersCMissCounts.RemoveAt(0);
            // Only the three per-position columns are passed to DrawChartPoints; the whole-set
            // column is not.
            ChartHelper.DrawChartPoints((from a in chartRows select a.NumbersA).ToArray<ChartBindData>(), 1);
            ChartHelper.DrawChartPoints((from a in chartRows select a.NumbersB).ToArray<ChartBindData>(), 1);
            ChartHelper.DrawChartPoints((from a in chartRows select a.NumbersC).ToArray<ChartBindData>(), 1);
            // With eight or more stored rows, the loop takes indices Count-8 up to Count-4. This
            // method's own layout ends with five extra rows plus three summary rows, so those are
            // the five extra rows of the previous build. For example, Count 20 takes indices 12 to
            // 16.
            if (App.AllSeeProject.IsUserRecord && (App.AllSeeProject.AnalyDataDic[emAnalyChart].Count >= 8))
            {
                int index = App.AllSeeProject.AnalyDataDic[emAnalyChart].Count - 8;
                while (index < (App.AllSeeProject.AnalyDataDic[emAnalyChart].Count - 3))
                {
                    // Clone gives new objects for the rebuilt list instead of reusing the old row
                    // instances.
                    chartRows.Add((CThreeChartAnaly) ((CThreeChartAnaly) App.AllSeeProject.AnalyDataDic[emAnalyChart][index]).Clone());
                    index++;
                }
            }
            else
            {
                List<string> names = new List<string> { 
                    "号码一",
                    "号码二",
                    "号码三",
                    "号码四",
                    "号码五"
                 };
                // Placeholder rows list all ten digits in each column through BuildIssuePoints.
                List<int> digits = new List<int> { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                for (int i = 0; i < 5; i++)
                {
                    item = new CThreeChartAnaly {
                        LottNumb = new ChartLottNumber { Nmuber = string.Format("开奖{0}", names[i]), IsMerge = true },
                        LottNumbHash = ChartHelper.BuildIssuePoints(digits, true)
                    };
                    item.NumbersA = ChartHelper.BuildIssuePoints(digits, true);
                    item.NumbersB = ChartHelper.BuildIssuePoints(digits, true);
                    item.NumbersC = ChartHelper.BuildIssuePoints(digits, true);
                    chartRows.Add(item);
                }
            }
            // The three summary rows are computed from the per-draw count histories, so they cover
            // only the draws passed in, never the five rows above.
            item = new CThreeChartAnaly {
                LottNumb = new ChartLottNumber { Nmuber = "冷码", IsMerge = true }
            };
            item.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(hashMissCounts));
            item.NumbersA = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(numbersAMissCounts));
            item.NumbersB = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(numbersBMissCounts));
            item.NumbersC = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(numbersCMissCounts));
            chartRows.Add(item);
            item = new CThreeChartAnaly {
                LottNumb = new ChartLottNumber { Nmuber = "热码", IsMerge = true }
            };
            item.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(hashMissCounts));
            item.NumbersA = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(numbersAMissCounts));
            item.NumbersB = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(numbersBMissCounts));
            item.NumbersC = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(numbersCMissCounts));
            chartRows.Add(item);
            item = new CThreeChartAnaly {
                LottNumb = new ChartLottNumber { Nmuber = "奇数", IsMerge = true }
            };
            item.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(hashMissCounts));
            item.NumbersA = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(numbersAMissCounts));
            item.NumbersB = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(numbersBMissCounts));
            item.NumbersC = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(numbersCMissCounts));
            chartRows.Add(item);
            // Clearing and refilling keeps the same list instance in the dictionary rather than
            // assigning a new one.
            App.AllSeeProject.AnalyDataDic[emAnalyChart].Clear();
            for (int j = 0; j < chartRows.Count; j++)
            {
                App.AllSeeProject.AnalyDataDic[emAnalyChart].Add(chartRows[j]);
            }
        }
    }
}
