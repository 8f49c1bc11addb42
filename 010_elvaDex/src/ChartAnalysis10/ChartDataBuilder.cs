/*
 * Builds the row set for one analysis chart from a list of draws and stores it under the chart
 * type in the shared AnalyDataDic. For each draw it derives six category values (the draw numbers,
 * a threshold trend, parity, a binary trend, the spacing and the sum tail). Each value is passed
 * to ChartHelper together with that category's previous row of counts, producing a new row and the
 * row's bind data. After the draw rows come five filler rows, either cloned from the previously
 * stored list or freshly generated, and then three summary rows computed from the count matrices.
 * The stored list is read for cloning before it is cleared and refilled, so that order must be
 * kept.
 */
using System.Linq;

namespace ChartAnalysis10
{
    internal class ChartDataBuilder
    {
        internal void BuildAnalysisCharts(zenleNo.SSL.Enums.EChoiceAnalyChart chartType, System.Collections.Generic.List<zenleNo.Classs.CLottDataItem> lottItems)
        {
            // numberTitles and digitTitles hold the same labels "0" to "9"; numberTitles goes with
            // the multi-value update for the numbers column, and digitTitles serves both spacing
            // and sum tail.
            System.Collections.Generic.List<System.String> numberTitles = System.Linq.Enumerable.Range(0,10).Select((int n) => n.ToString()).ToList<string>();
            System.Collections.Generic.List<System.String> digitTitles = System.Linq.Enumerable.Range(0, 10).Select((int n) => n.ToString()).ToList<string>();
            System.Collections.Generic.List<System.String> sizeTitles = new System.Collections.Generic.List<string> { "4 - 10", "0 - 3", "11 - 13", "14 - 16" };
            System.Collections.Generic.List<System.String> parityTitles = new System.Collections.Generic.List<string> { "开奖期数", ("df_ss_" + "order".ToString()), "开奖数字6", "开奖数字7" };
            System.Collections.Generic.List<System.String> primeTitles = new System.Collections.Generic.List<string> { ("df_ss_" + "hardware".ToString()), "2020-08-16", ("df_ss_" + "present".ToString()), "开奖数字10" };

            System.Collections.Generic.List<zenleNo.SSL.Classs.CFitsAnaly> analyses = new System.Collections.Generic.List<zenleNo.SSL.Classs.CFitsAnaly>();
            zenleNo.SSL.Classs.CFitsAnaly analysis = new zenleNo.SSL.Classs.CFitsAnaly();
            // Every matrix starts with one all-zero seed row, so the first draw has a previous row
            // to read through Last(). Each seed's width matches its category's title count: 10 or
            // 4.
            System.Collections.Generic.List<System.Int32[]> numberMiss = new System.Collections.Generic.List<System.Int32[]> { new int[10] };
            System.Collections.Generic.List<System.Int32[]> spacingMiss = new System.Collections.Generic.List<System.Int32[]> { new int[10] };
            System.Collections.Generic.List<System.Int32[]> sumTailMiss = new System.Collections.Generic.List<System.Int32[]> { new int[10] };
            System.Collections.Generic.List<System.Int32[]> sizeMiss = new System.Collections.Generic.List<System.Int32[]> { new int[4] };
            System.Collections.Generic.List<System.Int32[]> parityMiss = new System.Collections.Generic.List<System.Int32[]> { new int[4] };
            System.Collections.Generic.List<System.Int32[]> primeMiss = new System.Collections.Generic.List<System.Int32[]> { new int[4] };

            System.Int32[] missRow = new int[0];
            zenleNo.Classs.ChartBindData bindData = new zenleNo.Classs.ChartBindData();
            System.Int32 value;

            foreach (zenleNo.Classs.CLottDataItem item in lottItems)
            {
                // A fresh CFitsAnaly per draw keeps each added row a distinct object; the instance
                // created before the loop is never added.
                analysis = new zenleNo.SSL.Classs.CFitsAnaly();

                analysis.LottNumb = LottoChartTools.ChartHelper.BuildNumberRowWithSeparator(item, 7, false, null);
                // Last().ToArray() hands the helper a copy of the previous row, so the helper
                // cannot change the row already stored in the matrix. Only this call receives the
                // whole LottNumb array; the other categories pass one derived value.
                missRow = LottoChartTools.ChartHelper.UpdateMultiMissCounts(numberTitles, numberMiss.Last().ToArray(), item.LottNumb, out bindData);
                numberMiss.Add(missRow);
                analysis.LottNumbHash = bindData;

                value = LottoChartTools.ChartHelper.GetThresholdTrend(item.LottNumb, 4);
                missRow = LottoChartTools.ChartHelper.UpdateMissCounts(sizeTitles, sizeMiss.Last().ToArray(), value, out bindData);
                sizeMiss.Add(missRow);
                analysis.SizeThan = bindData;

                value = LottoChartTools.ChartHelper.GetParityTrend(item.LottNumb);
                missRow = LottoChartTools.ChartHelper.UpdateMissCounts(parityTitles, parityMiss.Last().ToArray(), value, out bindData);
                parityMiss.Add(missRow);
                analysis.SingleDoubleThan = bindData;

                value = LottoChartTools.ChartHelper.GetBinaryTrend(item.LottNumb);
                missRow = LottoChartTools.ChartHelper.UpdateMissCounts(primeTitles, primeMiss.Last().ToArray(), value, out bindData);
                primeMiss.Add(missRow);
                analysis.PrimeNumberThan = bindData;

                // Spacing is the largest draw number minus the smallest, e.g. {3, 7, 1} gives 6.
                // An empty LottNumb makes Max() throw InvalidOperationException.
                value = item.LottNumb.Max() - item.LottNumb.Min();
                missRow = LottoChartTools.ChartHelper.UpdateMissCounts(digitTitles, spacingMiss.Last().ToArray(), value, out bindData);
                spacingMiss.Add(missRow);
                analysis.Spacing = bindData;

                // Takes the last decimal digit of the sum through its string form, e.g. numbers
                // summing to 23 give "23", then '3', then 3.
                value = System.Int32.Parse(item.LottNumb.Sum().ToString().Last().ToString());
                missRow = LottoChartTools.ChartHelper.UpdateMissCounts(digitTitles, sumTailMiss.Last().ToArray(), value, out bindData);
                sumTailMiss.Add(missRow);
                analysis.SumTial = bindData;
                analyses.Add(analysis);
            }

            // Dropping the seed rows leaves exactly one row per draw in each matrix, so the
            // summary rows below count only real draws.
            numberMiss.RemoveAt(0);
            spacingMiss.RemoveAt(0);
            sumTailMiss.RemoveAt(0);
            sizeMiss.RemoveAt(0);
            parityMiss.RemoveAt(0);
            primeMiss.RemoveAt(0);

            // Only the spacing and sum-tail bind data are drawn. These calls run before filler and
            // summary rows are appended, so they see draw rows only.
            LottoChartTools.ChartHelper.DrawChartPoints(analyses.Select((zenleNo.SSL.Classs.CFitsAnaly f) => (zenleNo.Classs.ChartBindData)f.Spacing).ToArray(), 1);
            LottoChartTools.ChartHelper.DrawChartPoints(analyses.Select((zenleNo.SSL.Classs.CFitsAnaly f) => (zenleNo.Classs.ChartBindData)f.SumTial).ToArray(), 1);

            // When the stored list has at least 8 entries, it reuses five earlier rows. The loop
            // covers indexes Count-8 to Count-4: with Count 12, k runs 4 to 8. If that list was
            // last written by this method, its final three entries are the CN, CM and CC rows, so
            // the range picks the five rows just before them.
            if(zalvaVia.App.AllSeeProject.IsUserRecord && zalvaVia.App.AllSeeProject.AnalyDataDic[chartType].Count>=8)
            {
                 for (System.Int32 k = (zalvaVia.App.AllSeeProject.AnalyDataDic[chartType].Count - 8); k < zalvaVia.App.AllSeeProject.AnalyDataDic[chartType].Count - 3; k++)
                 {
                     // Cloning keeps these rows separate from the stored instances, which the
                     // Clear() below removes from the list.
                     analyses.Add((zenleNo.SSL.Classs.CFitsAnaly)((zenleNo.SSL.Classs.CFitsAnaly)zalvaVia.App.AllSeeProject.AnalyDataDic[chartType][k]).Clone());
                 }
            }

            else
            {
                // Otherwise five placeholder rows are built, labelled with the format string and
                // rowNames[k].
                System.Collections.Generic.List<System.String> rowNames = new System.Collections.Generic.List<string> { "One", "Two", "Three", "Four", "Five" };
                System.Collections.Generic.List<System.Int32> digits = new System.Collections.Generic.List<int> { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                for (System.Int32 k = 0; k < 5; k++)
                {
                    analysis = new zenleNo.SSL.Classs.CFitsAnaly();
                    analysis.LottNumb = new zenleNo.Classs.ChartLottNumber 
                    {
                        Nmuber = string.Format("🤣 {0}  万 千 百 十 个 😄", rowNames[k]),
                        IsMerge = true,
                    };

                    // Ten-column categories get points for digits 0 to 9.
                    analysis.LottNumbHash = LottoChartTools.ChartHelper.BuildIssuePoints(digits, true);
                    analysis.Spacing = LottoChartTools.ChartHelper.BuildIssuePoints(digits, true);
                    analysis.SumTial = LottoChartTools.ChartHelper.BuildIssuePoints(digits, true);

                    // Four-column categories use only the first four digits, 0 to 3, matching
                    // their four titles.
                    analysis.SizeThan = LottoChartTools.ChartHelper.BuildIssuePoints(digits.Take(4).ToList(), true);
                    analysis.SingleDoubleThan = LottoChartTools.ChartHelper.BuildIssuePoints(digits.Take(4).ToList(), true);
                    analysis.PrimeNumberThan = LottoChartTools.ChartHelper.BuildIssuePoints(digits.Take(4).ToList(), true);
                    analyses.Add(analysis);
                }
            }

            // Summary rows follow the filler rows. Each one fills every category column from a
            // per-column reduction of that category's count matrix, rendered as text points.
            analysis = new zenleNo.SSL.Classs.CFitsAnaly();
            analysis.LottNumb = new zenleNo.Classs.ChartLottNumber { Nmuber = "CN", IsMerge = true };
            // CountZerosPerColumn is applied to each of the six matrices in turn, so every
            // category gets its own CN values.
            analysis.LottNumbHash = LottoChartTools.ChartHelper.BuildTextPoints(LottoChartTools.ChartHelper.CountZerosPerColumn(numberMiss));
            analysis.Spacing = LottoChartTools.ChartHelper.BuildTextPoints(LottoChartTools.ChartHelper.CountZerosPerColumn(spacingMiss));
            analysis.SumTial = LottoChartTools.ChartHelper.BuildTextPoints(LottoChartTools.ChartHelper.CountZerosPerColumn(sumTailMiss));
            analysis.SizeThan = LottoChartTools.ChartHelper.BuildTextPoints(LottoChartTools.ChartHelper.CountZerosPerColumn(sizeMiss));
            analysis.SingleDoubleThan = LottoChartTools.ChartHelper.BuildTextPoints(LottoChartTools.ChartHelper.CountZerosPerColumn(parityMiss));
            analysis.PrimeNumberThan = LottoChartTools.ChartHelper.BuildTextPoints(LottoChartTools.ChartHelper.CountZerosPerColumn(primeMiss));
            analyses.Add(analysis);


            analysis = new zenleNo.SSL.Classs.CFitsAnaly();
            analysis.LottNumb = new zenleNo.Classs.ChartLottNumber { Nmuber = "CM", IsMerge = true };
            // The CM row repeats the same per-category pattern using MaxZeroRunPerColumn.
            analysis.LottNumbHash = LottoChartTools.ChartHelper.BuildTextPoints(LottoChartTools.ChartHelper.MaxZeroRunPerColumn(numberMiss));
            analysis.Spacing = LottoChartTools.ChartHelper.BuildTextPoints(LottoChartTools.ChartHelper.MaxZeroRunPerColumn(spacingMiss));
            analysis.SumTial = LottoChartTools.ChartHelper.BuildTextPoints(LottoChartTools.ChartHelper.MaxZeroRunPerColumn(sumTailMiss));
            analysis.SizeThan = LottoChartTools.ChartHelper.BuildTextPoints(LottoChartTools.ChartHelper.MaxZeroRunPerColumn(sizeMiss));
            analysis.SingleDoubleThan = LottoChartTools.ChartHelper.BuildTextPoints(LottoChartTools.ChartHelper.MaxZeroRunPerColumn(parityMiss));
            analysis.PrimeNumberThan = LottoChartTools.ChartHelper.BuildTextPoints(LottoChartTools.ChartHelper.MaxZeroRunPerColumn(primeMiss));
            analyses.Add(analysis);

            analysis = new zenleNo.SSL.Classs.CFitsAnaly();
            analysis.LottNumb = new zenleNo.Classs.ChartLottNumber { Nmuber = "CC", IsMerge = true };
            // The CC row does the same with MaxNonZeroPerColumn.
            analysis.LottNumbHash = LottoChartTools.ChartHelper.BuildTextPoints(LottoChartTools.ChartHelper.MaxNonZeroPerColumn(numberMiss));
            analysis.Spacing = LottoChartTools.ChartHelper.BuildTextPoints(LottoChartTools.ChartHelper.MaxNonZeroPerColumn(spacingMiss));
            analysis.SumTial = LottoChartTools.ChartHelper.BuildTextPoints(LottoChartTools.ChartHelper.MaxNonZeroPerColumn(sumTailMiss));
            analysis.SizeThan = LottoChartTools.ChartHelper.BuildTextPoints(LottoChartTools.ChartHelper.MaxNonZeroPerColumn(sizeMiss));
            analysis.SingleDoubleThan = LottoChartTools.ChartHelper.BuildTextPoints(LottoChartTools.ChartHelper.MaxNonZeroPerColumn(parityMiss));
            analysis.PrimeNumberThan = LottoChartTools.ChartHelper.BuildTextPoints(LottoChartTools.ChartHelper.MaxNonZeroPerColumn(primeMiss));
            analyses.Add(analysis);

            // The stored list is cleared and refilled in place rather than replaced, so anything
            // holding this list object sees the new rows. Final order: draw rows, five filler
            // rows, then CN, CM and CC.
            zalvaVia.App.AllSeeProject.AnalyDataDic[chartType].Clear();
            for (System.Int32 k = 0; k < analyses.Count; k++)
            {
                zalvaVia.App.AllSeeProject.AnalyDataDic[chartType].Add(analyses[k]);
            }
        }
    }
}
