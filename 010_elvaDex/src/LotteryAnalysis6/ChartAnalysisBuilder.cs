/*
 * Turns a list of draws into chart rows for the chosen chart and stores them in the shared project
 * data. Each draw is sorted into six categories: sum size, sum parity, sum direction against the
 * previous draw, sum tail digit, count of numbers up to 40, and count of odd numbers. Each
 * category index goes through ChartHelper.UpdateMissCounts together with the previous count array,
 * and the arrays it returns are kept as a history. After the draw rows come five forecast rows,
 * either copied from stored data or built fresh. Three summary rows computed from the histories
 * follow, and the list for the chart is then replaced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using zenleNo.Classs;
using zenleNo.Helper;
using zenleNo.KL8.Classs;
using zenleNo.KL8.Enums;
using lanleTor.拆字;
using LottoChartTools;

namespace LotteryAnalysis6
{
    /// <summary>
    /// Holds no state; all working data is local to BuildAnalysis.
    /// </summary>
    class ChartAnalysisBuilder
    {

        /// <summary>
        /// Builds one row per item in input order, then forecast and summary rows. It reads and
        /// then overwrites zalvaVia.App.AllSeeProject.AnalyDataDic[chart], so that key must already
        /// exist.
        /// </summary>
        internal void BuildAnalysis(EChoiceAnalyChart chart, List<CLottDataItem> items)
        {
            List<string> digitLabels = Enumerable.Range(0, 10).Select(n => n.ToString()).ToList();
            List<string> sumSizeLabels = new List<string>() { Patterns.TextResources.e9BdBjhMTt(226), Patterns.TextResources.e9BdBjhMTt(820), Patterns.TextResources.e9BdBjhMTt(232) };
            List<string> sumParityLabels = new List<string>() { Patterns.TextResources.e9BdBjhMTt(238), Patterns.TextResources.e9BdBjhMTt(244) };
            List<string> sumTrendLabels = new List<string>() { Patterns.TextResources.e9BdBjhMTt(1664), Patterns.TextResources.e9BdBjhMTt(1670), Patterns.TextResources.e9BdBjhMTt(1676) };
            List<string> topDownLabels = new List<string>() { Patterns.TextResources.e9BdBjhMTt(1682), Patterns.TextResources.e9BdBjhMTt(826), Patterns.TextResources.e9BdBjhMTt(1688) };
            List<string> oddEvenLabels = new List<string>() { Patterns.TextResources.e9BdBjhMTt(1510), Patterns.TextResources.e9BdBjhMTt(820), Patterns.TextResources.e9BdBjhMTt(1516) };
            // Each history starts with one zeroed array so that Last() has something to return for
            // the first item. The seed is removed after the loop, so the summaries only see arrays
            // produced per item.
            List<int[]> sumSizeCounts = new List<int[]>() { new int[3] };
            List<int[]> sumParityCounts = new List<int[]>() { new int[2] };
            // Starts at 0, so the first item's sum is compared against 0 and any positive sum
            // gives index 0.
            int previousSum = 0;
            List<int[]> sumTrendCounts = new List<int[]>() { new int[3] };
            List<int[]> sumTailCounts = new List<int[]>() { new int[10] };
            List<int[]> topDownCounts = new List<int[]>() { new int[3] };
            List<int[]> oddEvenCounts = new List<int[]>() { new int[3] };
            List<CAllSeeAnaly> rows = new List<CAllSeeAnaly>();
            CAllSeeAnaly row = new CAllSeeAnaly();
            int[] missCounts = new int[0];
            ChartBindData bindData = new ChartBindData();
            int value;
            foreach (CLottDataItem item in items)
            {
                row = new CAllSeeAnaly();
                row.LottNumb = ChartHelper.BuildNumberRow(item, 7, true);


                value = GetSumRange(item.LottNumb);
                // ToArray passes a fresh copy of the last counts, so the helper cannot change the
                // array already stored in the history.
                missCounts = ChartHelper.UpdateMissCounts(sumSizeLabels, sumSizeCounts.Last().ToArray(), value, out bindData);
                sumSizeCounts.Add(missCounts);
                row.SumSize = bindData;

                // An odd sum gives 0 and an even sum gives 1; for example, a sum of 811 gives 0.
                value = item.LottNumb.Sum() % 2 == 1 ? 0 : 1;
                missCounts = ChartHelper.UpdateMissCounts(sumParityLabels, sumParityCounts.Last().ToArray(), value, out bindData);
                sumParityCounts.Add(missCounts);
                row.SumSingleDouble = bindData;

                // This must run before previousSum is updated on the next line, otherwise every
                // draw would be compared with itself and always give 1.
                value = CompareSumToPrevious(previousSum, item.LottNumb);
                missCounts = ChartHelper.UpdateMissCounts(sumTrendLabels, sumTrendCounts.Last().ToArray(), value, out bindData);
                sumTrendCounts.Add(missCounts);
                row.SumNumberAdd = bindData;
                previousSum = item.LottNumb.Sum();

                // Takes the last decimal digit of the sum as text, so a sum of 811 gives 1. The
                // index lines up with digitLabels 0 to 9.
                value = int.Parse(item.LottNumb.Sum().ToString().Last().ToString());
                missCounts = ChartHelper.UpdateMissCounts(digitLabels, sumTailCounts.Last().ToArray(), value, out bindData);
                sumTailCounts.Add(missCounts);
                row.SumTial = bindData;

                value = ClassifySmallNumberCount(item.LottNumb);
                missCounts = ChartHelper.UpdateMissCounts(topDownLabels, topDownCounts.Last().ToArray(), value, out bindData);
                topDownCounts.Add(missCounts);
                row.TopDown = bindData;

                value = ClassifyOddNumberCount(item.LottNumb);
                missCounts = ChartHelper.UpdateMissCounts(oddEvenLabels, oddEvenCounts.Last().ToArray(), value, out bindData);
                oddEvenCounts.Add(missCounts);
                row.SingleDouble = bindData;

                rows.Add(row);
            }

            // Drops the seed arrays so that each history holds exactly one array per input item.
            sumSizeCounts.RemoveAt(0);
            sumParityCounts.RemoveAt(0);
            sumTrendCounts.RemoveAt(0);
            sumTailCounts.RemoveAt(0);
            topDownCounts.RemoveAt(0);
            oddEvenCounts.RemoveAt(0);

            ChartHelper.DrawChartPoints(rows.Select(r => r.SumTial).ToArray(), 1);

            // Stored rows are reused only when the user-record flag is set and at least eight rows
            // exist.
            if (zalvaVia.App.AllSeeProject.IsUserRecord && zalvaVia.App.AllSeeProject.AnalyDataDic[chart].Count >= 8)
            {
                // Copies the five entries from Count-8 to Count-4; with Count 12 that is indices 4
                // to 8. If the list was last filled by this method, its final three entries are
                // summary rows, so this range picks the five rows just before them.
                for (int index = zalvaVia.App.AllSeeProject.AnalyDataDic[chart].Count - 8; index < zalvaVia.App.AllSeeProject.AnalyDataDic[chart].Count - 3; index++)
                {
                    // Cloned rather than shared, because the stored list is cleared further down.
                    rows.Add((CAllSeeAnaly)((CAllSeeAnaly)zalvaVia.App.AllSeeProject.AnalyDataDic[chart][index]).Clone());
                }
            }
            else
            {
                List<string> forecastLabels = new List<string>() { Patterns.TextResources.e9BdBjhMTt(1196), Patterns.TextResources.e9BdBjhMTt(1202), Patterns.TextResources.e9BdBjhMTt(1208), Patterns.TextResources.e9BdBjhMTt(1214), Patterns.TextResources.e9BdBjhMTt(1220) };
                List<int> digits = new List<int>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                for (int index = 0; index < 5; index++)
                {
                    row = new CAllSeeAnaly();
                    row.LottNumb = new ChartLottNumber() { Nmuber = string.Format(Patterns.TextResources.e9BdBjhMTt(1226), forecastLabels[index]), IsMerge = true };
                    // Each column gets as many points as its category has labels: 3 for size, 2
                    // for parity, 3 for direction, 10 for tail, and 3 each for the two count
                    // columns.
                    row.SumSize = ChartHelper.BuildIssuePoints(digits.Take(3).ToList(), true);
                    row.SumSingleDouble = ChartHelper.BuildIssuePoints(digits.Take(2).ToList(), true);
                    row.SumNumberAdd = ChartHelper.BuildIssuePoints(digits.Take(3).ToList(), true);
                    row.SumTial = ChartHelper.BuildIssuePoints(digits, true);
                    row.TopDown = ChartHelper.BuildIssuePoints(digits.Take(3).ToList(), true);
                    row.SingleDouble = ChartHelper.BuildIssuePoints(digits.Take(3).ToList(), true);
                    rows.Add(row);
                }
            }

            row = new CAllSeeAnaly();
            row.LottNumb = new ChartLottNumber() { Nmuber = Patterns.TextResources.e9BdBjhMTt(1244), IsMerge = true };
            // The three summary rows each pass every column's full history through a different
            // ChartHelper routine.
            row.SumSize = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(sumSizeCounts));
            row.SumSingleDouble = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(sumParityCounts));
            row.SumNumberAdd = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(sumTrendCounts));
            row.SumTial = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(sumTailCounts));
            row.TopDown = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(topDownCounts));
            row.SingleDouble = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(oddEvenCounts));
            rows.Add(row);

            row = new CAllSeeAnaly();
            row.LottNumb = new ChartLottNumber() { Nmuber = Patterns.TextResources.e9BdBjhMTt(1260), IsMerge = true };
            row.SumSize = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(sumSizeCounts));
            row.SumSingleDouble = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(sumParityCounts));
            row.SumNumberAdd = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(sumTrendCounts));
            row.SumTial = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(sumTailCounts));
            row.TopDown = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(topDownCounts));
            row.SingleDouble = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(oddEvenCounts));
            rows.Add(row);

            row = new CAllSeeAnaly();
            row.LottNumb = new ChartLottNumber() { Nmuber = Patterns.TextResources.e9BdBjhMTt(1276), IsMerge = true };
            row.SumSize = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(sumSizeCounts));
            row.SumSingleDouble = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(sumParityCounts));
            row.SumNumberAdd = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(sumTrendCounts));
            row.SumTial = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(sumTailCounts));
            row.TopDown = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(topDownCounts));
            row.SingleDouble = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(oddEvenCounts));
            rows.Add(row);

            // Clearing happens only after the reuse branch has cloned its rows, so the copied
            // values survive the refill.
            zalvaVia.App.AllSeeProject.AnalyDataDic[chart].Clear();
            for (int index = 0; index < rows.Count; index++)
            {
                zalvaVia.App.AllSeeProject.AnalyDataDic[chart].Add(rows[index]);
            }
        }

        /// <summary>
        /// Maps the sum against 810: above it gives 0, below gives 2, equal gives 1. For example, a
        /// sum of 900 gives 0. The three branches cover every case, so -1 is never returned.
        /// </summary>
        internal int GetSumRange(List<int> numbers)
        {
            int result = -1;
            int sum = numbers.Sum();
            if (sum > 810)
            {
                result = 0;
            }
            else if (sum < 810)
            {
                result = 2;
            }
            else
            {
                result = 1;
            }
            return result;
        }

        /// <summary>
        /// Follows the same index scheme, with the previous sum as the threshold. A sum of 700
        /// after 750 gives 2, and an equal sum gives 1.
        /// </summary>
        internal int CompareSumToPrevious(int previousSum, List<int> numbers)
        {
            int result = -1;
            int sum = numbers.Sum();
            if (sum > previousSum)
            {
                result = 0;
            }
            else if (sum < previousSum)
            {
                result = 2;
            }
            else
            {
                result = 1;
            }
            return result;
        }

        /// <summary>
        /// Counts numbers that are 40 or less and compares the count with 10. A count of 12 gives
        /// 0, 10 gives 1, and 7 gives 2.
        /// </summary>
        internal int ClassifySmallNumberCount(List<int> numbers)
        {
            int result = -1;
            int count = numbers.Count(n => n <= 40);
            if (count > 10)
            {
                result = 0;
            }
            else if (count < 10)
            {
                result = 2;
            }
            else
            {
                result = 1;
            }
            return result;
        }

        /// <summary>
        /// Counts odd numbers; n % 2 != 0 also catches negative odd values, where the remainder is
        /// -1. The count is then classified against 10 exactly as in ClassifySmallNumberCount.
        /// </summary>
        internal int ClassifyOddNumberCount(List<int> numbers)
        {
            int result = -1;
            int count = numbers.Count(n => n % 2 != 0);
            if (count > 10)
            {
                result = 0;
            }
            else if (count < 10)
            {
                result = 2;
            }
            else
            {
                result = 1;
            }
            return result;
        }

    }
}
