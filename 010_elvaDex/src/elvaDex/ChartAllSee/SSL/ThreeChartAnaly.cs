/*
 * Builds the chart rows for one chart choice from a list of draws, following the first three drawn
 * numbers as three ten-column series labeled 0 to 9. For each draw and position,
 * AnalyHelper.SetMissList derives a new row from the last row of that position's history and the
 * drawn digit. It also outputs the bind data stored in NumbersA, NumbersB or NumbersC. Five
 * placeholder rows and three summary rows follow the draw rows, and the whole list replaces what
 * App.AllSeeProject.AnalyDataDic holds for the choice.
 */
using zenleNo.Classs;
using System;
using System.Collections.Generic;
using System.Linq;
using zenleNo.SSL;
using zenleNo.SSL.Classs;
using zenleNo.SSL.Enums;
using zalvaVia;

namespace elvaDex.ChartAllSee.SSL
{
    class ThreeChartAnaly
    {
        /// <summary>
        /// Each draw needs at least three entries in LottNumb; with an empty waitData the three
        /// histories end up empty once their seed rows are removed.
        /// </summary>
        internal void StartAnaly(EChoiceAnalyChart eChoiceItem, List<CLottDataItem> waitData)
        {

            var result = new List<CFiveChart>();
            var chart = new CFiveChart();
            var tailTitle = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();
            // Each history starts with one zero row so the first draw has a previous row to read.
            var zeroAnaly = new List<int[]> { new int[10] };
            var firstAnaly = new List<int[]> { new int[10] };
            var secondAnaly = new List<int[]> { new int[10] };
            int[] temp = new int[10];
            ChartBindData temp1 = new ChartBindData();

            foreach (CLottDataItem a in waitData)
            {
                chart = new CFiveChart();
                chart.LottNumb = AnalyHelper.GetFormatLottery(a, 7, false, null);

                int number = a.LottNumb[0];
                // ToArray passes a copy of the last row, so the row already kept in the history is
                // not altered; the returned row becomes the input for the next draw.
                temp = AnalyHelper.SetMissList(tailTitle, zeroAnaly.Last().ToArray(), number, out temp1);
                zeroAnaly.Add(temp);
                chart.NumbersA = temp1;

                number = a.LottNumb[1];
                temp = AnalyHelper.SetMissList(tailTitle, firstAnaly.Last().ToArray(), number, out temp1);
                firstAnaly.Add(temp);
                chart.NumbersB = temp1;

                number = a.LottNumb[2];
                temp = AnalyHelper.SetMissList(tailTitle, secondAnaly.Last().ToArray(), number, out temp1);
                secondAnaly.Add(temp);
                chart.NumbersC = temp1;
                
                result.Add(chart);
            }

            // Removing the seed rows leaves exactly one row per draw in each history; this must
            // come after the loop, since every pass reads Last().
            zeroAnaly.RemoveAt(0);
            firstAnaly.RemoveAt(0);
            secondAnaly.RemoveAt(0);

            // Runs while result still holds only draw rows, so no placeholder or summary row is
            // given a line path.
            AnalyHelper.SetChartLinePath(result.Select(a => a.NumbersA).ToArray(), 1);
            AnalyHelper.SetChartLinePath(result.Select(a => a.NumbersB).ToArray(), 1);
            AnalyHelper.SetChartLinePath(result.Select(a => a.NumbersC).ToArray(), 1);

            // The stored list ends with five placeholder rows and then three summary rows, so
            // indices Count-8 to Count-4 are the previous placeholders; for 20 stored rows, i runs
            // 12 to 16. The copies must be taken before the stored list is cleared below.
            if (App.AllSeeProject.IsUserRecord && App.AllSeeProject.AnalyDataDic[eChoiceItem].Count >= 8)
            {
                for (int i = App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 8; i < App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 3; i++)
                {
                    result.Add((CFiveChart)((CFiveChart)App.AllSeeProject.AnalyDataDic[eChoiceItem][i]).Clone());
                }
            }
            else
            {
                // Fresh placeholders: each label is formatted into Resources.Jue, and each column
                // is filled from ForecastFormat over the values 0 to 9.
                var extralTitle = new List<string> { "前五", "中五", "后五", "左五", "中右", };
                var forecastSum = new List<int> { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                for (int i = 0; i < 5; i++)
                {
                    chart = new CFiveChart();
                    chart.LottNumb = new ChartLottNumber
                    {
                        Nmuber = string.Format(Resources.Jue, extralTitle[i]),
                        IsMerge = true,
                    };
                    chart.NumbersA = AnalyHelper.ForecastFormat(forecastSum, true);
                    chart.NumbersB = AnalyHelper.ForecastFormat(forecastSum, true);
                    chart.NumbersC = AnalyHelper.ForecastFormat(forecastSum, true);
                    result.Add(chart);
                }
            }

            // The summary rows keep this fixed order so that they are always the last three
            // entries, which the reuse branch above relies on.
            chart = new CFiveChart();
            chart.LottNumb = new ChartLottNumber
            {
                Nmuber = Resources.OccursNumbers,
                IsMerge = true,
            };
            chart.NumbersA = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(zeroAnaly));
            chart.NumbersB = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(firstAnaly));
            chart.NumbersC = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(secondAnaly));
            result.Add(chart);

            chart = new CFiveChart();
            chart.LottNumb = new ChartLottNumber
            {
                Nmuber = Resources.MaxConsecutive,
                IsMerge = true,
            };
            chart.NumbersA = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(zeroAnaly));
            chart.NumbersB = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(firstAnaly));
            chart.NumbersC = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(secondAnaly));
            result.Add(chart);

            chart = new CFiveChart();
            chart.LottNumb = new ChartLottNumber
            {
                Nmuber = Resources.MaximumMiss,
                IsMerge = true,
            };
            chart.NumbersA = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(zeroAnaly));
            chart.NumbersB = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(firstAnaly));
            chart.NumbersC = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(secondAnaly));
            result.Add(chart);

            // Clearing and refilling keeps the same list object inside AnalyDataDic rather than
            // replacing it.
            App.AllSeeProject.AnalyDataDic[eChoiceItem].Clear();
            for (int i = 0; i < result.Count; i++)
            {
                App.AllSeeProject.AnalyDataDic[eChoiceItem].Add(result[i]);
            }
        }
    }
}
