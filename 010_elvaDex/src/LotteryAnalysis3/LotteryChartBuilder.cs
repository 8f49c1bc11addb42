/*
 * Turns a list of draws into chart rows and writes them into the shared collection stored under
 * the chosen chart type. For each draw it adds one row that holds the numbers and five groupings:
 * number 1–20, count of numbers of 11 or more, count of odd numbers, count of primes, and last
 * digit of the sum. For each grouping, a ChartHelper call takes the previous count array and
 * returns the next one plus the row's cell data. After the draw rows come five extra rows and then
 * three summary rows computed from each grouping's full history of arrays.
 */
using zenleNo.Classs;
using zenleNo.KL10.Classs;
using zenleNo.KL10.Enums;
using lanleTor;
using LottoChartTools;
using Patterns;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace LotteryAnalysis3
{
    internal class LotteryChartBuilder
    {
        /// <summary>
        /// Each value in item.LottNumb is used as column value minus one against 20 number labels.
        /// With an empty lotteryData the loop is skipped and every history ends up empty after the
        /// seed removal.
        /// </summary>
        internal void BuildAnalysisData(EChoiceAnalyChart chartType, List<CLottDataItem> lotteryData)
        {
            ICpApi cpapi = new CpApi();
            // Number labels are zero-padded to two characters, for example 7 becomes "07".
            List<string> numberLabels = Enumerable.Range(1, 20).Select(n => n.ToString().PadLeft(2, '0')).ToList();
            List<string> tailLabels = Enumerable.Range(0, 10).Select(n => n.ToString()).ToList();
            List<string> sizeLabels = new List<string>() { TextResources.e9BdBjhMTt(1522), TextResources.e9BdBjhMTt(1532), TextResources.e9BdBjhMTt(1542), TextResources.e9BdBjhMTt(1552) };
            List<string> oddEvenLabels = new List<string>() { TextResources.e9BdBjhMTt(1522), TextResources.e9BdBjhMTt(1532), TextResources.e9BdBjhMTt(1542), TextResources.e9BdBjhMTt(1552) };
            List<string> primeLabels = new List<string>() { TextResources.e9BdBjhMTt(1522), TextResources.e9BdBjhMTt(1532), TextResources.e9BdBjhMTt(1542), TextResources.e9BdBjhMTt(1552) };
            List<CFitsAnaly> rows = new List<CFitsAnaly>();
            CFitsAnaly row;
            // Every history starts with one all-zero array so the first draw has a previous array
            // to read through Last(); that seed is removed after the loop.
            List<int[]> numberMisses = new List<int[]>() { new int[20] };
            List<int[]> tailMisses = new List<int[]>() { new int[10] };
            List<int[]> sizeMisses = new List<int[]>() { new int[4] };
            List<int[]> oddEvenMisses = new List<int[]>() { new int[4] };
            List<int[]> primeMisses = new List<int[]>() { new int[4] };
            int[] misses;
            ChartBindData bindData;
            int count;
            foreach (CLottDataItem item in lotteryData)
            {
                row = new CFitsAnaly();
                row.LottNumb = ChartHelper.BuildNumberRow(item, 7, true);

                // ToArray() passes a fresh copy, so the array already stored in the history is not
                // changed by the helper. Subtracting one maps drawn numbers to zero-based columns,
                // so 1 goes to column 0 and 20 to column 19.
                misses = ChartHelper.pVokseAYWx(numberLabels, numberMisses.Last().ToArray(), item.LottNumb.Select(n => n - 1).ToList(), out bindData);
                numberMisses.Add(misses);
                row.LottNumbHash = bindData;

                // For example, a draw of {3, 11, 15, 20} gives a count of 3, which is the value
                // passed for the size grouping.
                count = item.LottNumb.FindAll(n => n >= 11).Count;
                misses = ChartHelper.UpdateMissCounts(sizeLabels, sizeMisses.Last().ToArray(), count, out bindData);
                sizeMisses.Add(misses);
                row.SizeThan = bindData;

                count = item.LottNumb.FindAll(n => n % 2 == 1).Count;
                misses = ChartHelper.UpdateMissCounts(oddEvenLabels, oddEvenMisses.Last().ToArray(), count, out bindData);
                oddEvenMisses.Add(misses);
                row.SingleDoubleThan = bindData;

                count = item.LottNumb.FindAll(n => cpapi.IsPrimeNumber(n)).Count;
                misses = ChartHelper.UpdateMissCounts(primeLabels, primeMisses.Last().ToArray(), count, out bindData);
                primeMisses.Add(misses);
                row.PrimeNumberThan = bindData;

                // Takes the last decimal digit of the sum, so a sum of 87 becomes "87", then '7',
                // then 7, which selects tail column 7.
                count = int.Parse(item.LottNumb.Sum().ToString().Last().ToString());
                misses = ChartHelper.UpdateMissCounts(tailLabels, tailMisses.Last().ToArray(), count, out bindData);
                tailMisses.Add(misses);
                row.SumTial = bindData;

                rows.Add(row);
            }
            // Removing the seeds leaves one array per real draw, so the summary rows count only
            // actual draws.
            numberMisses.RemoveAt(0);
            tailMisses.RemoveAt(0);
            sizeMisses.RemoveAt(0);
            oddEvenMisses.RemoveAt(0);
            primeMisses.RemoveAt(0);
            ChartHelper.DrawChartPoints(rows.Select(r => r.SumTial).ToArray(), 1);

            ObservableCollection<object> savedRows = zalvaVia.App.AllSeeProject.AnalyDataDic[chartType];
            // With at least 8 saved rows, indices Count-8 through Count-4 are copied, which is
            // five rows; with Count 20 that is indices 12 to 16. In the layout this method writes,
            // these are the five extra rows just before the three summary rows. They are cloned
            // because savedRows is cleared below.
            if (zalvaVia.App.AllSeeProject.IsUserRecord && savedRows.Count >= 8)
            {
                for (int index = savedRows.Count - 8; index < savedRows.Count - 3; index++)
                {
                    rows.Add((CFitsAnaly)((CFitsAnaly)savedRows[index]).Clone());
                }
            }
            else
            {
                List<string> placeholderNames = new List<string>() { TextResources.e9BdBjhMTt(1196), TextResources.e9BdBjhMTt(1202), TextResources.e9BdBjhMTt(1208), TextResources.e9BdBjhMTt(1214), TextResources.e9BdBjhMTt(1220) };
                List<int> digits = new List<int>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                for (int index = 0; index < 5; index++)
                {
                    row = new CFitsAnaly();
                    row.LottNumb = new ChartLottNumber() { Nmuber = string.Format(TextResources.e9BdBjhMTt(1226), placeholderNames[index]), IsMerge = true };
                    row.LottNumbHash = ChartHelper.BuildIssuePoints(digits, true);
                    row.SumTial = ChartHelper.BuildIssuePoints(digits, true);
                    // The size, odd and prime groupings use only the first four digits, matching
                    // their four-column label lists.
                    row.SizeThan = ChartHelper.BuildIssuePoints(digits.Take(4).ToList(), true);
                    row.SingleDoubleThan = ChartHelper.BuildIssuePoints(digits.Take(4).ToList(), true);
                    row.PrimeNumberThan = ChartHelper.BuildIssuePoints(digits.Take(4).ToList(), true);
                    rows.Add(row);
                }
            }

            // The three summary rows are appended in a fixed order, each applying a single
            // ChartHelper reducer to all five histories.
            row = new CFitsAnaly();
            row.LottNumb = new ChartLottNumber() { Nmuber = TextResources.e9BdBjhMTt(1244), IsMerge = true };
            row.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(numberMisses));
            row.SumTial = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(tailMisses));
            row.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(sizeMisses));
            row.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(oddEvenMisses));
            row.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(primeMisses));
            rows.Add(row);

            row = new CFitsAnaly();
            row.LottNumb = new ChartLottNumber() { Nmuber = TextResources.e9BdBjhMTt(1260), IsMerge = true };
            row.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(numberMisses));
            row.SumTial = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(tailMisses));
            row.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(sizeMisses));
            row.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(oddEvenMisses));
            row.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(primeMisses));
            rows.Add(row);

            row = new CFitsAnaly();
            row.LottNumb = new ChartLottNumber() { Nmuber = TextResources.e9BdBjhMTt(1276), IsMerge = true };
            row.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(numberMisses));
            row.SumTial = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(tailMisses));
            row.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(sizeMisses));
            row.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(oddEvenMisses));
            row.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(primeMisses));
            rows.Add(row);

            // The existing collection instance is cleared and refilled rather than replaced, so
            // the dictionary entry keeps referring to the same ObservableCollection.
            savedRows.Clear();
            foreach (CFitsAnaly item in rows)
            {
                savedRows.Add(item);
            }
        }
    }
}
