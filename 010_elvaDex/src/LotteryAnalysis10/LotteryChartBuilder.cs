/*
 * Builds the chart rows for one chart choice from a list of draws and stores them in
 * App.AllSeeProject.AnalyDataDic under that choice. For each draw it makes a number row and five
 * derived values: the count of numbers 6 or higher, the odd count, the count in a fixed prime set,
 * the spacing and the sum tail. Each value goes to a ChartHelper call along with the previous miss
 * row, and the returned rows build one miss matrix per measure. After the draws it appends five
 * pattern rows, either copied from the stored list or built blank, then three summary rows that
 * reduce each miss matrix column by column. The stored list is read before it is cleared and
 * refilled, so that order matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zenleNo;
using zenleNo.Classs;
using zenleNo.C11X5.Classs;
using zenleNo.C11X5.Enums;
using zalvaVia;
using lanleTor;
using LottoChartTools;

namespace LotteryAnalysis10
{

    class LotteryChartBuilder
    {
        /// <summary>
        /// Stored order is one row per draw, then five pattern rows, then three summary rows. The
        /// next call relies on that trailing block of eight.
        /// </summary>
        internal void BuildAnalysisData(EChoiceAnalyChart a, List<CLottDataItem> lottData)
        {
            // Labels "01" to "11". A draw number n maps to position n - 1, so 07 lands on label
            // "07".
            List<string> numberLabels = Enumerable.Range(1, 11).Select(delegate(int n) { return n.ToString().PadLeft(2, '0'); }).ToList();
            List<string> spacingLabels = Enumerable.Range(1, 10).Select(delegate(int n) { return n.ToString(); }).ToList();
            List<string> sumTailLabels = Enumerable.Range(0, 10).Select(delegate(int n) { return n.ToString(); }).ToList();
            // Size, odd and prime share the same four labels, so each of those measures has four
            // columns.
            List<string> sizeLabels = new List<string> { "10+", "20+", "30+", "40+" };
            List<string> oddLabels = new List<string> { "10+", "20+", "30+", "40+" };
            List<string> primeLabels = new List<string> { "10+", "20+", "30+", "40+" };
            List<CFitsAnaly> results = new List<CFitsAnaly>();
            CFitsAnaly _item = new CFitsAnaly();
            // Each matrix starts with an all-zero seed row so the first draw has a previous row
            // for Last(). The seeds are removed after the loop.
            List<int[]> numberMiss = new List<int[]> { new int[11] };
            List<int[]> spacingMiss = new List<int[]> { new int[11] };
            List<int[]> sumTailMiss = new List<int[]> { new int[10] };
            List<int[]> sizeMiss = new List<int[]> { new int[4]};
            List<int[]> oddMiss = new List<int[]> { new int[4] };
            List<int[]> primeMiss = new List<int[]> { new int[4] };
            List<int[]> unusedMiss = new List<int[]> { new int[3] };
            int[] missRow = new int[0];
            ChartBindData bindData = new ChartBindData();

            int[] primeNumber = new int[] { 1, 2, 3, 5, 7, 11 };

            foreach (CLottDataItem item in lottData)
            {
                _item = new CFitsAnaly();

                _item.LottNumb = ChartHelper.BuildNumberRow(item, 6, true);
                // Numbers are shifted to zero-based positions before the call, so draw 07 uses
                // column 6.
                missRow = ChartHelper.pVokseAYWx(numberLabels, numberMiss.Last().ToArray(), item.LottNumb.Select(_a => _a - 1).ToList(), out bindData);
                numberMiss.Add(missRow);
                _item.LottNumbHash = bindData;

                // Example: 02 06 09 gives 2.
                int count = item.LottNumb.FindAll(delegate(int _a) { return _a >= 6; }).Count;
                missRow = ChartHelper.UpdateMissCounts(sizeLabels, sizeMiss.Last().ToArray(), count, out bindData);
                sizeMiss.Add(missRow);
                _item.SizeThan = bindData;

                count = item.LottNumb.FindAll(delegate(int _a) { return _a % 2 == 1; }).Count;
                missRow = ChartHelper.UpdateMissCounts(oddLabels, oddMiss.Last().ToArray(), count, out bindData);
                oddMiss.Add(missRow);
                _item.SingleDoubleThan =  bindData;

                // Membership in primeNumber, which holds 1, 2, 3, 5, 7 and 11. Example: 01 04 11
                // gives 2.
                count = item.LottNumb.FindAll(delegate(int _a) { return primeNumber.Contains(_a); }).Count;
                missRow = ChartHelper.UpdateMissCounts(primeLabels, primeMiss.Last().ToArray(), count, out bindData);
                primeMiss.Add(missRow);
                _item.PrimeNumberThan = bindData;

                // Max minus min minus one. Example: 02 05 09 gives 9 - 2 - 1 = 6.
                count = item.LottNumb.Max() - item.LottNumb.Min() - 1;
                missRow = ChartHelper.UpdateMissCounts(spacingLabels, spacingMiss.Last().ToArray(), count, out bindData);
                spacingMiss.Add(missRow);
                _item.Spacing = bindData;

                // Last decimal digit of the sum. Example: 03 + 08 + 09 = 20 gives 0, which keeps
                // the value in the 0–9 range of sumTailLabels.
                count = int.Parse(item.LottNumb.Sum().ToString().Last().ToString());
                missRow = ChartHelper.UpdateMissCounts(sumTailLabels, sumTailMiss.Last().ToArray(), count, out bindData);
                sumTailMiss.Add(missRow);
                _item.SumTial = bindData;

                results.Add(_item);
            }
            // Dropping the seeds leaves exactly one row per draw, so the summary rows below never
            // count the zero seed.
            numberMiss.RemoveAt(0);
            spacingMiss.RemoveAt(0);
            sumTailMiss.RemoveAt(0);
            sizeMiss.RemoveAt(0);
            oddMiss.RemoveAt(0);
            primeMiss.RemoveAt(0);
            unusedMiss.RemoveAt(0);
            // Runs after all draw rows exist, over only the Spacing and SumTial values of those
            // rows.
            ChartHelper.DrawChartPoints(results.Select(_a => _a.Spacing).ToArray(), 2);
            ChartHelper.DrawChartPoints(results.Select(_a => _a.SumTial).ToArray(), 1);

            // Stored pattern rows are reused only when at least eight entries exist, which is
            // enough for five pattern rows plus three summary rows.
            if (App.AllSeeProject.IsUserRecord && App.AllSeeProject.AnalyDataDic[a].Count >= 8)
            {
                // i runs from Count-8 to Count-4, which is five rows. If the list was last written
                // by this method, these are the five pattern rows just before the three summary
                // rows. This has to run before the list is cleared further down.
                for (int i = App.AllSeeProject.AnalyDataDic[a].Count - 8; i < App.AllSeeProject.AnalyDataDic[a].Count - 3; i++)
                {
                    results.Add((CFitsAnaly)((CFitsAnaly)App.AllSeeProject.AnalyDataDic[a][i]).Clone());
                }
            }
            else
            {
                // Each label is formatted into a merged row label, for example "6+大模式".
                List<string> patternNames = new List<string> { "大", "小", "单", "双", "质" };
                // Ten-column measures get all ten indexes, and four-column measures get the first
                // four.
                List<int> columns = new List<int> { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                for (int i = 0; i < 5; i++)
                {
                    _item = new CFitsAnaly();
                    _item.LottNumb = new ChartLottNumber { Nmuber = string.Format("6+{0}模式", patternNames[i]), IsMerge = true };
                    _item.LottNumbHash = ChartHelper.BuildIssuePoints(columns, true);
                    _item.Spacing = ChartHelper.BuildIssuePoints(columns, true);
                    _item.SumTial = ChartHelper.BuildIssuePoints(columns, true);
                    _item.SizeThan = ChartHelper.BuildIssuePoints(columns.Take(4).ToList(), true);
                    _item.SingleDoubleThan = ChartHelper.BuildIssuePoints(columns.Take(4).ToList(), true);
                    _item.PrimeNumberThan = ChartHelper.BuildIssuePoints(columns.Take(4).ToList(), true);

                    results.Add(_item);
                }
            }
            _item = new CFitsAnaly();
            _item.LottNumb = new ChartLottNumber { Nmuber = "开奖号码模式", IsMerge = true };
            // First summary row: CountZerosPerColumn is applied to each of the six miss matrices
            // and turned into text points.
            _item.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(numberMiss));
            _item.Spacing = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(spacingMiss));
            _item.SumTial = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(sumTailMiss));
            _item.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(sizeMiss));
            _item.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(oddMiss));
            _item.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(primeMiss));
            results.Add(_item);

            _item = new CFitsAnaly();
            _item.LottNumb = new ChartLottNumber { Nmuber = "快选号码模式", IsMerge = true };
            // Second summary row: the same six matrices, reduced with MaxZeroRunPerColumn.
            _item.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(numberMiss));
            _item.Spacing = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(spacingMiss));
            _item.SumTial = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(sumTailMiss));
            _item.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(sizeMiss));
            _item.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(oddMiss));
            _item.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(primeMiss));
            results.Add(_item);

            _item = new CFitsAnaly();
            _item.LottNumb = new ChartLottNumber { Nmuber = "选号助手模式", IsMerge = true };
            // Third summary row: the same six matrices, reduced with MaxNonZeroPerColumn.
            _item.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(numberMiss));
            _item.Spacing = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(spacingMiss));
            _item.SumTial = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(sumTailMiss));
            _item.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(sizeMiss));
            _item.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(oddMiss));
            _item.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(primeMiss));
            results.Add(_item);

            // The old contents are replaced in results order. The pattern rows were already cloned
            // out earlier, so clearing here loses nothing that is still needed.
            App.AllSeeProject.AnalyDataDic[a].Clear();
            for (int i = 0;i < results.Count; i++)
            {
                App.AllSeeProject.AnalyDataDic[a].Add(results[i]);
            }
        }
    }
}
