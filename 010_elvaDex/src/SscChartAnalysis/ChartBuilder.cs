/*
 * Turns a list of draws into the rows of a five-position digit chart and stores them under the
 * chart type in App.AllSeeProject.AnalyDataDic. BuildChartData walks the draws once, passing a
 * running ten-slot count array per position through UpdateMissCounts and keeping every array it
 * returns. It then hands each position's per-draw bind data to DrawChartPoints. After the draw
 * rows it appends five rows, either cloned from the stored list or built fresh, and three summary
 * rows computed from the kept count arrays. The stored list is read for cloning before it is
 * cleared and refilled, so that order must hold.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zenleNo.SSC;
using zenleNo.SSC.Classs;
using zenleNo.SSC.Enums;

using zenleNo;
using zenleNo.Classs;

using zalvaVia;

using LottoChartTools;

namespace SscChartAnalysis
{
    internal class ChartBuilder
    {
        /// <summary>
        /// Expects each item's LottNumb to hold at least five entries, one per position. An empty
        /// items list still yields the five extra rows and three summary rows, with the summaries
        /// computed over empty count lists.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void BuildChartData(EChoiceAnalyChart chartType, List<CLottDataItem> items)
        {
            List<CFiveChart> charts = new List<CFiveChart>();
            CFiveChart chart = new CFiveChart();
            // Labels "0" through "9", used as the receiver of UpdateMissCounts.
            List<string> digitTexts = Enumerable.Range(0, 10).Select(digit => digit.ToString()).ToList();

            // Each list is seeded with a zeroed array so that the first draw has a previous row to
            // read through Last(). The seed is removed after the loop, leaving one array per draw.
            List<int[]> missA = new List<int[]>() { new int[10] };
            List<int[]> missB = new List<int[]>() { new int[10] };
            List<int[]> missC = new List<int[]>() { new int[10] };
            List<int[]> missD = new List<int[]>() { new int[10] };
            List<int[]> missE = new List<int[]>() { new int[10] };

            int[] counts = new int[10];
            ChartBindData bindData = new ChartBindData();

            int number;
            foreach (CLottDataItem item in items)
            {
                chart = new CFiveChart();
                chart.LottNumb = item.BuildNumberRowWithSeparator(7, false, null);
                number = item.LottNumb[0];
                // ToArray passes a copy, so whatever UpdateMissCounts does to its argument cannot
                // change the row already stored in missA. The returned array becomes the next row.
                // Positions B to E repeat this with LottNumb[1] to LottNumb[4].
                counts = digitTexts.UpdateMissCounts(missA.Last().ToArray(), number, out bindData);
                missA.Add(counts);
                chart.NumbersA = bindData;

                number = item.LottNumb[1];
                counts = digitTexts.UpdateMissCounts(missB.Last().ToArray(), number, out bindData);
                missB.Add(counts);
                chart.NumbersB = bindData;

                number = item.LottNumb[2];
                counts = digitTexts.UpdateMissCounts(missC.Last().ToArray(), number, out bindData);
                missC.Add(counts);
                chart.NumbersC = bindData;

                number = item.LottNumb[3];
                counts = digitTexts.UpdateMissCounts(missD.Last().ToArray(), number, out bindData);
                missD.Add(counts);
                chart.NumbersD = bindData;

                number = item.LottNumb[4];
                counts = digitTexts.UpdateMissCounts(missE.Last().ToArray(), number, out bindData);
                missE.Add(counts);
                chart.NumbersE = bindData;

                charts.Add(chart);
            }

            // Dropping the seeds keeps missA to missE aligned index for index with the draw rows
            // in charts.
            missA.RemoveAt(0);
            missB.RemoveAt(0);
            missC.RemoveAt(0);
            missD.RemoveAt(0);
            missE.RemoveAt(0);

            // Only the items.Count draw rows exist at this point, so DrawChartPoints sees just
            // those rows, one position column at a time.
            charts.Select(c => c.NumbersA).ToArray().DrawChartPoints(1);
            charts.Select(c => c.NumbersB).ToArray().DrawChartPoints(1);
            charts.Select(c => c.NumbersC).ToArray().DrawChartPoints(1);
            charts.Select(c => c.NumbersD).ToArray().DrawChartPoints(1);
            charts.Select(c => c.NumbersE).ToArray().DrawChartPoints(1);

            // With at least eight stored rows, indices Count-8 through Count-4 are cloned; for
            // Count = 20 that is indices 12 to 16, five rows. If the stored list came from this
            // method, these are the five rows just before its three summary rows. Clones are taken
            // because the stored list is cleared further down.
            if (App.AllSeeProject.IsUserRecord && App.AllSeeProject.AnalyDataDic[chartType].Count >= 8)
            {
                for (int i = App.AllSeeProject.AnalyDataDic[chartType].Count - 8; i < App.AllSeeProject.AnalyDataDic[chartType].Count - 3; i++)
                {
                    charts.Add((CFiveChart)((CFiveChart)App.AllSeeProject.AnalyDataDic[chartType][i]).Clone());
                }
            }
            else
            {
                // Otherwise five fresh rows are added, one per group label, with every position
                // column built from digits 0 to 9 by BuildIssuePoints.
                List<string> groupNames = new List<string>() { "后四", "前四", "二星", "三星", "五星" };
                List<int> digits = new List<int>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                for (int i = 0; i < 5; i++)
                {
                    chart = new CFiveChart();
                    chart.LottNumb = new ChartLottNumber() { Nmuber = String.Format("{0}万能", groupNames[i]), IsMerge = true };
                    chart.NumbersA = digits.BuildIssuePoints(true);
                    chart.NumbersB = digits.BuildIssuePoints(true);
                    chart.NumbersC = digits.BuildIssuePoints(true);
                    chart.NumbersD = digits.BuildIssuePoints(true);
                    chart.NumbersE = digits.BuildIssuePoints(true);
                    charts.Add(chart);
                }
            }

            // Each of the three summary rows reduces a position's list of count arrays to one
            // value per digit through its own extension method, then renders those values as text
            // points.
            chart = new CFiveChart();
            chart.LottNumb = new ChartLottNumber() { Nmuber = "启用号码\n(发:个位;走:十位)", IsMerge = true };
            chart.NumbersA = missA.CountZerosPerColumn().BuildTextPoints();
            chart.NumbersB = missB.CountZerosPerColumn().BuildTextPoints();
            chart.NumbersC = missC.CountZerosPerColumn().BuildTextPoints();
            chart.NumbersD = missD.CountZerosPerColumn().BuildTextPoints();
            chart.NumbersE = missE.CountZerosPerColumn().BuildTextPoints();
            charts.Add(chart);

            chart = new CFiveChart();
            chart.LottNumb = new ChartLottNumber() { Nmuber = "豹子01\n(发:个位;走:十位)", IsMerge = true };
            chart.NumbersA = missA.MaxZeroRunPerColumn().BuildTextPoints();
            chart.NumbersB = missB.MaxZeroRunPerColumn().BuildTextPoints();
            chart.NumbersC = missC.MaxZeroRunPerColumn().BuildTextPoints();
            chart.NumbersD = missD.MaxZeroRunPerColumn().BuildTextPoints();
            chart.NumbersE = missE.MaxZeroRunPerColumn().BuildTextPoints();
            charts.Add(chart);

            chart = new CFiveChart();
            chart.LottNumb = new ChartLottNumber() { Nmuber = "组六01\n(发:个位;走:十位)", IsMerge = true };
            chart.NumbersA = missA.MaxNonZeroPerColumn().BuildTextPoints();
            chart.NumbersB = missB.MaxNonZeroPerColumn().BuildTextPoints();
            chart.NumbersC = missC.MaxNonZeroPerColumn().BuildTextPoints();
            chart.NumbersD = missD.MaxNonZeroPerColumn().BuildTextPoints();
            chart.NumbersE = missE.MaxNonZeroPerColumn().BuildTextPoints();
            charts.Add(chart);

            // Refills the existing list instead of assigning a new one, so anything already
            // holding this list sees the new rows. The final length is items.Count + 8.
            App.AllSeeProject.AnalyDataDic[chartType].Clear();
            for (int i = 0; i < charts.Count; i++)
            {
                App.AllSeeProject.AnalyDataDic[chartType].Add(charts[i]);
            }
        }
    }
}
