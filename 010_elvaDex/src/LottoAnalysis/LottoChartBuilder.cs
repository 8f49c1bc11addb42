/*
 * Turns a list of draws into rows of chart data for one analysis chart type and stores them in the
 * project's analysis dictionary under that type. For each draw it works out seven traits: the
 * numbers themselves, how many are large, how many are odd, how many are in a small prime set, the
 * spread, the last digit of the sum, and how many distinct values there are. Each trait keeps a
 * running list of count rows, fed back into ChartHelper one draw at a time. After the draws come
 * five forecast rows, either copied from the previous stored result or newly built, then three
 * summary rows computed from the accumulated count rows.
 */
namespace LottoAnalysis
{
    using zenleNo.Classs;
    using zenleNo.SSC.Classs;
    using zenleNo.SSC.Enums;
    using zalvaVia;
    using LottoChartTools;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Holds no state; each call rebuilds the whole chart list for the given chart type.
    /// </summary>
    internal class LottoChartBuilder
    {
        /// <summary>
        /// Replaces the stored list for chartType with the draw rows, then five forecast rows, then
        /// three summary rows, in that order. The branch at the user-record check relies on this
        /// layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void BuildAnalysisCharts(EChoiceAnalyChart chartType, List<CLottDataItem> lottData)
        {
            // Ten column labels "0" to "9", one per possible digit of a drawn number.
            List<string> numberLabels = (from  n in Enumerable.Range(0, 10)
                                       select n.ToString()).ToList();
            // Ten labels "0" to "9", shared by the spread and sum-tail columns, whose values also
            // fall in 0..9.
            List<string> digitLabels = (from  n in Enumerable.Range(0, 10)
                                       select n.ToString()).ToList();
            List<string> sizeLabels = new List<string>() { Patterns.TextResources.e9BdBjhMTt(1522), Patterns.TextResources.e9BdBjhMTt(1532), Patterns.TextResources.e9BdBjhMTt(1542), Patterns.TextResources.e9BdBjhMTt(1552) };
            List<string> oddEvenLabels = new List<string>() { Patterns.TextResources.e9BdBjhMTt(1522), Patterns.TextResources.e9BdBjhMTt(1532), Patterns.TextResources.e9BdBjhMTt(1542), Patterns.TextResources.e9BdBjhMTt(1552) };
            List<string> primeLabels = new List<string>() { Patterns.TextResources.e9BdBjhMTt(1522), Patterns.TextResources.e9BdBjhMTt(1532), Patterns.TextResources.e9BdBjhMTt(1542), Patterns.TextResources.e9BdBjhMTt(1552) };
            List<string> formLabels = new List<string>() { Patterns.TextResources.e9BdBjhMTt(1052), Patterns.TextResources.e9BdBjhMTt(1060), Patterns.TextResources.e9BdBjhMTt(1068) };
            List<CFitsAnaly> results = new List<CFitsAnaly>();
            CFitsAnaly item = new CFitsAnaly();
            // Each count list starts with one all-zero row sized to its labels. This lets the
            // first draw call Last() and get a previous row; the seed row is removed after the
            // loop.
            List<int[]> numberMiss = new List<int[]>() { new int[numberLabels.Count] };
            List<int[]> spacingMiss = new List<int[]>() { new int[digitLabels.Count] };
            List<int[]> sumTailMiss = new List<int[]>() { new int[digitLabels.Count] };
            List<int[]> sizeMiss = new List<int[]>() { new int[sizeLabels.Count] };
            List<int[]> oddEvenMiss = new List<int[]>() { new int[oddEvenLabels.Count] };
            List<int[]> primeMiss = new List<int[]>() { new int[primeLabels.Count] };
            List<int[]> formMiss = new List<int[]>() { new int[formLabels.Count] };
            int[] missRow = new int[0];
            int count;
            ChartBindData bindData = new ChartBindData();
            // Numbers counted as prime for the prime column; a digit in this array counts once per
            // occurrence in a draw.
            var primeNumber = new int[] { 1, 2, 3, 5, 7 };
            
            foreach(CLottDataItem lottItem in lottData)
            {
                item = new CFitsAnaly();
                item.LottNumb = ChartHelper.BuildNumberRowWithSeparator(lottItem, 7, false, null);
                // ToArray passes a new copy of the previous row, so the row already stored in the
                // list is not modified by the helper.
                missRow = ChartHelper.pVokseAYWx(numberLabels, numberMiss.Last().ToArray(), lottItem.LottNumb, out bindData);
                numberMiss.Add(missRow);
                item.LottNumbHash = bindData;
                // Counts numbers of 5 or more; for the draw 2,5,9 this gives 2, which indexes one
                // of the four sizeLabels.
                count = lottItem.LottNumb.FindAll(n => n >= 5).Count;
                missRow = ChartHelper.UpdateMissCounts(sizeLabels, sizeMiss.Last().ToArray(), count, out bindData);
                sizeMiss.Add(missRow);
                item.SizeThan = bindData;
                // Counts odd numbers; for 2,5,9 the count is 2 (5 and 9).
                count = lottItem.LottNumb.FindAll(n => ((n % 2 == 1))).Count;
                missRow = ChartHelper.UpdateMissCounts(oddEvenLabels, oddEvenMiss.Last().ToArray(), count, out bindData);
                oddEvenMiss.Add(missRow);
                item.SingleDoubleThan = bindData;
                count = lottItem.LottNumb.FindAll((int number) =>
                {
                    return primeNumber.Contains(number);
                }).Count;
                missRow = ChartHelper.UpdateMissCounts(primeLabels, primeMiss.Last().ToArray(), count, out bindData);
                primeMiss.Add(missRow);
                item.PrimeNumberThan = bindData;
                // Spread is largest minus smallest; for 2,5,9 it is 9 − 2 = 7. Max and Min throw
                // InvalidOperationException on a draw with no numbers.
                count = ((lottItem.LottNumb.Max() - lottItem.LottNumb.Min()));
                missRow = ChartHelper.UpdateMissCounts(digitLabels, spacingMiss.Last().ToArray(), count, out bindData);
                spacingMiss.Add(missRow);
                item.Spacing = bindData;
                // The sum is turned into text so its last character can be taken. For 2,5,9 the
                // sum is 16, the last character is '6', and the column index is 6.
                count = lottItem.LottNumb.Sum();
                string tmp = count.ToString();
                missRow = ChartHelper.UpdateMissCounts(digitLabels, sumTailMiss.Last().ToArray(), int.Parse(tmp.Last().ToString()), out bindData);
                sumTailMiss.Add(missRow);
                item.SumTial = bindData;
                // Distinct values minus one gives 0 when all numbers match, 1 for 4,4,7, and 2
                // when three numbers all differ. This fits the three formLabels.
                count = lottItem.LottNumb.Distinct().Count() - 1;
                missRow = ChartHelper.UpdateMissCounts(formLabels, formMiss.Last().ToArray(), count, out bindData);
                formMiss.Add(missRow);
                item.ThreeForm = bindData;
                results.Add(item);
            }
            
            // Dropping the seed rows leaves exactly one count row per draw, in draw order. With no
            // draws, every list ends up empty.
            numberMiss.RemoveAt(0);
            spacingMiss.RemoveAt(0);
            sumTailMiss.RemoveAt(0);
            sizeMiss.RemoveAt(0);
            oddEvenMiss.RemoveAt(0);
            primeMiss.RemoveAt(0);
            formMiss.RemoveAt(0);

            // Applied only to the spread and sum-tail columns. The forecast and summary rows added
            // below are not included.
            ChartHelper.DrawChartPoints(results.Select(n => n.Spacing).ToArray(), 1);
            ChartHelper.DrawChartPoints(results.Select(n => n.SumTial).ToArray(), 1);
            // Reuses the previous forecast rows when a user record exists and the stored list has
            // at least eight entries. The last eight entries of a list written by this method are
            // five forecast rows followed by three summary rows.
            if (App.AllSeeProject.IsUserRecord && App.AllSeeProject.AnalyDataDic[chartType].Count >= 8)
            {
                // For a stored count of 20, k runs 12 to 16, the five forecast rows just before
                // the three summary rows. Each row is cloned rather than moved, because the stored
                // list is cleared at the end.
                for (int k = App.AllSeeProject.AnalyDataDic[chartType].Count - 8; k < App.AllSeeProject.AnalyDataDic[chartType].Count - 3; k++)
                {
                    results.Add((CFitsAnaly)((CFitsAnaly)App.AllSeeProject.AnalyDataDic[chartType][k]).Clone());
                }
            }
            else
            {
                List<string> forecastLabels = new List<string>() { Patterns.TextResources.e9BdBjhMTt(1196), Patterns.TextResources.e9BdBjhMTt(1202), Patterns.TextResources.e9BdBjhMTt(1208), Patterns.TextResources.e9BdBjhMTt(1214), Patterns.TextResources.e9BdBjhMTt(1220) };
                // Ten candidate digits for the number, spread and sum-tail columns. The Take(4)
                // and Take(3) calls below trim this list to match the four-label and three-label
                // columns.
                List<int> numer = new List<int>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                // Builds exactly five placeholder forecast rows, one per forecastLabels entry, so
                // this branch adds the same number of rows as the reuse branch.
                for (int i = 0; i < 5; i++)
                {
                    item = new CFitsAnaly();
                    item.LottNumb = new ChartLottNumber()
                    {
                        Nmuber = string.Format(Patterns.TextResources.e9BdBjhMTt(1226), forecastLabels[i]),
                        IsMerge = true,
                    };
                    item.LottNumbHash = ChartHelper.BuildIssuePoints(numer, true);
                    item.Spacing = ChartHelper.BuildIssuePoints(numer, true);
                    item.SumTial = ChartHelper.BuildIssuePoints(numer, true);
                    item.SizeThan = ChartHelper.BuildIssuePoints(numer.Take(4).ToList(), true);
                    item.SingleDoubleThan = ChartHelper.BuildIssuePoints(numer.Take(4).ToList(), true);
                    item.PrimeNumberThan = ChartHelper.BuildIssuePoints(numer.Take(4).ToList(), true);
                    item.ThreeForm = ChartHelper.BuildIssuePoints(numer.Take(3).ToList(), true);
                    results.Add(item);
                }
            }
            // The first of three summary rows. Each one applies the same ChartHelper function to
            // the per-draw count rows of all seven columns.
            item = new CFitsAnaly();
            item.LottNumb =  new ChartLottNumber()
            {
                Nmuber = Patterns.TextResources.e9BdBjhMTt(1244),
                IsMerge = true,
            };
            item.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(numberMiss));
            item.Spacing = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(spacingMiss));
            item.SumTial = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(sumTailMiss));
            item.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(sizeMiss));
            item.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(oddEvenMiss));
            item.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(primeMiss));
            item.ThreeForm = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(formMiss));
            results.Add(item);

            // The second summary row runs MaxZeroRunPerColumn over the same count lists, so its
            // columns line up with the first summary row.
            item = new CFitsAnaly();
            item.LottNumb = new ChartLottNumber()
            {
                Nmuber = Patterns.TextResources.e9BdBjhMTt(1260),
                IsMerge = true,
            };
            item.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(numberMiss));
            item.Spacing = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(spacingMiss));
            item.SumTial = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(sumTailMiss));
            item.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(sizeMiss));
            item.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(oddEvenMiss));
            item.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(primeMiss));
            item.ThreeForm = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(formMiss));
            results.Add(item);

            // The third and last summary row uses MaxNonZeroPerColumn; it must stay last so the
            // Count − 3 bound at the reuse check still skips exactly the summary rows.
            item = new CFitsAnaly();
            item.LottNumb = new ChartLottNumber()
            {
                Nmuber = Patterns.TextResources.e9BdBjhMTt(1276),
                IsMerge = true,
            };
            item.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(numberMiss));
            item.Spacing = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(spacingMiss));
            item.SumTial = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(sumTailMiss));
            item.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(sizeMiss));
            item.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(oddEvenMiss));
            item.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(primeMiss));
            item.ThreeForm = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(formMiss));
            results.Add(item);
            // Clears and refills the existing list instead of assigning a new one, so the same
            // list object now holds the draws, forecast rows and summary rows in order.
            App.AllSeeProject.AnalyDataDic[chartType].Clear();
            for (int i = 0; i < results.Count; i++)
            {
                App.AllSeeProject.AnalyDataDic[chartType].Add(results[i]);
            }
        }

    }
}
