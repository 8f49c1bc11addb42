/*
 * Builds the analysis chart's rows for one chart kind from a list of draws, and stores them in
 * App.AllSeeProject.AnalyDataDic under that chart. For each draw it derives six groups: the drawn
 * numbers, the count of numbers of 5 or more, the count of odd numbers, the count of numbers in a
 * fixed set, the spread, and the last digit of the sum. For each group it keeps a history of
 * per-draw count arrays, each built from the previous one, and uses the histories to add three
 * summary rows after five filler rows. The stored list is cleared and refilled only after the
 * earlier stored rows have been read.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using zenleNo.SSC.Enums;
using zenleNo.SSC.Classs;
using zalvaVia;
using zenleNo.Classs;
using LottoChartTools;

namespace LotteryAnalysis9
{
    class AnalysisDataBuilder
    {
        internal void BuildAnalysisData(zenleNo.SSC.Enums.EChoiceAnalyChart chart, List<CLottDataItem> items)
        {
            var primeNumber = new int[] { 1, 2, 3, 5, 7 };
            var numberLabels = Enumerable.Range(0, 10).Select(c => c.ToString()).ToList();
            var digitLabels = Enumerable.Range(0, 10).Select(c => c.ToString()).ToList();
            var sizeLabels = new List<string>() { "0", "1", "2", "3", "4", "5" };
            var oddLabels = new List<string>() { "0", "1", "2", "3", "4", "5" };
            var primeLabels = new List<string>() { "0", "1", "2", "3", "4", "5" };
            var rows = new List<CFitsAnaly>();
            CFitsAnaly row = new CFitsAnaly();
            // Each history starts with one all-zero array, sized to its group's label count, so
            // the first draw has a previous row to build on. The seeds are removed after the loop.
            List<int[]> numberCounts = new List<int[]>() { new int[10] };
            List<int[]> spacingCounts = new List<int[]>() { new int[10] };
            List<int[]> sumTailCounts = new List<int[]>() { new int[10] };
            List<int[]> sizeCounts = new List<int[]>() { new int[6] };
            List<int[]> oddCounts = new List<int[]>() { new int[6] };
            List<int[]> primeCounts = new List<int[]>() { new int[6] };
            int[] counts;
            ChartBindData bindData;
            int value;
            foreach (var item in items)
            {
                row = new CFitsAnaly();
                row.LottNumb = ChartHelper.BuildNumberRowWithSeparator(item, 7, false, null);
                // ToArray passes a new array, so the helper never gets the array already stored in
                // the history. The number group passes every drawn number; the other groups pass
                // one derived value.
                counts = ChartHelper.UpdateNumberMissCounts(numberLabels, numberCounts.Last().ToArray(), item.LottNumb, out bindData);
                numberCounts.Add(counts);
                row.LottNumbHash = bindData;
                // Example draw {1,6,8,3,5}: three values are 5 or more, so value is 3. Odd values
                // give 3 (1, 3, 5), and values in {1,2,3,5,7} also give 3.
                value = item.LottNumb.FindAll(c => c >= 5).Count;
                counts = ChartHelper.UpdateMissCounts(sizeLabels, sizeCounts.Last().ToArray(), value, out bindData);
                sizeCounts.Add(counts);
                row.SizeThan = bindData;
                value = item.LottNumb.FindAll(c => c % 2 == 1).Count;
                counts = ChartHelper.UpdateMissCounts(oddLabels, oddCounts.Last().ToArray(), value, out bindData);
                oddCounts.Add(counts);
                row.SingleDoubleThan = bindData;
                value = item.LottNumb.FindAll(c => primeNumber.Contains(c)).Count;
                counts = ChartHelper.UpdateMissCounts(primeLabels, primeCounts.Last().ToArray(), value, out bindData);
                primeCounts.Add(counts);
                row.PrimeNumberThan = bindData;
                // For {1,6,8,3,5} the spread is 8 - 1 = 7. Max and Min throw
                // InvalidOperationException on an empty list.
                value = item.LottNumb.Max() - item.LottNumb.Min();
                counts = ChartHelper.UpdateMissCounts(digitLabels, spacingCounts.Last().ToArray(), value, out bindData);
                spacingCounts.Add(counts);
                row.Spacing = bindData;
                // Takes the last character of the sum's decimal text. For {1,6,8,3,5} the sum is
                // 23, so value is 3.
                value = int.Parse(item.LottNumb.Sum().ToString().Last().ToString());
                counts = ChartHelper.UpdateMissCounts(digitLabels, sumTailCounts.Last().ToArray(), value, out bindData);
                sumTailCounts.Add(counts);
                row.SumTial = bindData;
                rows.Add(row);
            }
            // Removing the seeds leaves exactly one count array per draw for the summary rows.
            numberCounts.RemoveAt(0);
            spacingCounts.RemoveAt(0);
            sumTailCounts.RemoveAt(0);
            sizeCounts.RemoveAt(0);
            oddCounts.RemoveAt(0);
            primeCounts.RemoveAt(0);
            ChartHelper.DrawChartPoints(rows.Select(c => (ChartBindData)c.Spacing).ToArray(), 1);
            ChartHelper.DrawChartPoints(rows.Select(c => (ChartBindData)c.SumTial).ToArray(), 1);
            // Needs at least eight stored rows. If this method wrote the stored list, rows Count-8
            // to Count-4 are the five rows just before its three summary rows.
            if (App.AllSeeProject.IsUserRecord && App.AllSeeProject.AnalyDataDic[chart].Count >= 8)
            {
                // With 20 stored rows this copies indices 12 to 16, five rows in all.
                for (int i = App.AllSeeProject.AnalyDataDic[chart].Count - 8; i < App.AllSeeProject.AnalyDataDic[chart].Count - 3; i++)
                {
                    // Read and cloned here, before the stored list is cleared further down.
                    rows.Add((CFitsAnaly)((CFitsAnaly)App.AllSeeProject.AnalyDataDic[chart][i]).Clone());
                }
            }
            else
            {
                // Without a usable record, add five blank rows. The size, odd and prime groups get
                // six columns.
                var nums = new List<string> { (0).ToString(), (1).ToString(), (2).ToString(), (3).ToString(), (4).ToString() };
                // Take(6) gives 0 to 5, matching the six size, odd and prime columns.
                var nums2 = new List<int> { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                for (int i = 0; i < 5; i++)
                {
                    row = new CFitsAnaly();
                    // Index i runs 0 to 4, so the five labels differ only in that digit.
                    row.LottNumb = new ChartLottNumber() { Nmuber = string.Format("最后-{0}-次", nums[i]), IsMerge = true };
                    row.LottNumbHash = ChartHelper.BuildIssuePoints(nums2, true);
                    row.Spacing = ChartHelper.BuildIssuePoints(nums2, true);
                    row.SumTial = ChartHelper.BuildIssuePoints(nums2, true);
                    row.SizeThan = ChartHelper.BuildIssuePoints(nums2.Take(6).ToList(), true);
                    row.SingleDoubleThan = ChartHelper.BuildIssuePoints(nums2.Take(6).ToList(), true);
                    row.PrimeNumberThan = ChartHelper.BuildIssuePoints(nums2.Take(6).ToList(), true);
                    rows.Add(row);
                }
            }
            // Each of the three summary rows applies one helper to every group's history. The
            // histories hold only per-draw arrays, because the seeds were removed.
            row = new CFitsAnaly();
            row.LottNumb = new ChartLottNumber() { Nmuber = "频率", IsMerge = true };
            row.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(numberCounts));
            row.Spacing = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(spacingCounts));
            row.SumTial = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(sumTailCounts));
            row.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(sizeCounts));
            row.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(oddCounts));
            row.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(primeCounts));
            rows.Add(row);
            row = new CFitsAnaly();
            row.LottNumb = new ChartLottNumber() { Nmuber = "几率", IsMerge = true };
            row.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(numberCounts));
            row.Spacing = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(spacingCounts));
            row.SumTial = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(sumTailCounts));
            row.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(sizeCounts));
            row.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(oddCounts));
            row.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(primeCounts));
            rows.Add(row);
            row = new CFitsAnaly();
            row.LottNumb = new ChartLottNumber() { Nmuber = "遗漏", IsMerge = true };
            row.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(numberCounts));
            row.Spacing = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(spacingCounts));
            row.SumTial = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(sumTailCounts));
            row.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(sizeCounts));
            row.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(oddCounts));
            row.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(primeCounts));
            rows.Add(row);
            // The stored list is cleared and refilled in place rather than replaced. Any code
            // holding this same list object sees the new rows.
            App.AllSeeProject.AnalyDataDic[chart].Clear();
            for (int i = 0; i < rows.Count; i++)
            {
                App.AllSeeProject.AnalyDataDic[chart].Add(rows[i]);
            }
        }
    }
}
