/*
 * Builds the row list for one chart type and stores it in the shared project's analysis
 * dictionary. Each draw in dataItems becomes one row, with its numbers formatted for display and a
 * per-number miss array carried forward from the previous draw. Footer rows come next: either five
 * rows copied from the chart's stored rows or five statistic rows, then three summary rows
 * computed from the collected miss arrays. The chart's stored list is cleared and refilled only
 * after everything is built.
 */
using zalvaVia;
using zenleNo.Classs;
using zenleNo.LHC.Enums;
using zenleNo.LHC.Classs;
using LottoChartTools;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace LotteryAnalysis5
{
    class ChartDataBuilder
    {


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void BuildChartData(zenleNo.LHC.Enums.EChoiceAnalyChart chartType, System.Collections.Generic.List<zenleNo.Classs.CLottDataItem> dataItems)
        {
            List<CAllChart> allcharts = new List<CAllChart>();
            CAllChart curScoDefSpit = new CAllChart();
            // Column labels "01" to "49"; padding keeps every label two characters wide.
            var numberTexts = Enumerable.Range(1, 49).Select(n => { return n.ToString().PadLeft(2, '0'); }).ToList();
            // Seeded with one all-zero row so the first draw has a previous row to read; the seed
            // is removed after the loop.
            List<int[]> missHistory = new List<int[]>() { new int[49] };
            int[] currentMiss = new int[0];
            ChartBindData binddata = new ChartBindData();
            foreach (var item in dataItems)
            {
                curScoDefSpit = new CAllChart();
                curScoDefSpit.LottNumb = ChartHelper.BuildNumberRow(item, 7, true);
                var numsplit = curScoDefSpit.LottNumb.Nmuber.Split(new char[] { ',' });
                if (numsplit.Length >= 7)
                {
                    // With seven or more parts, for example "01,02,03,04,05,06,07", the text
                    // becomes "01+02+03+04+05+06-07". Any parts between the sixth and the last are
                    // dropped, and a row with fewer than seven parts keeps its commas.
                    curScoDefSpit.LottNumb.Nmuber = string.Join("+", numsplit.Take(6)) + "-" + numsplit.Last();
                }
                // ToArray passes a copy of the last row, so the helper cannot alter a stored
                // history row. Drawn numbers are shifted down by one to match the zero-based
                // column indexes.
                currentMiss = ChartHelper.pVokseAYWx(numberTexts, missHistory.Last().ToArray(), item.LottNumb.Select(n => { return n - 1; }).ToList(), out binddata);
                missHistory.Add(currentMiss);
                curScoDefSpit.LottNumbHash = binddata;
                allcharts.Add(curScoDefSpit);
            }
            missHistory.RemoveAt(0);

            if (App.AllSeeProject.IsUserRecord && App.AllSeeProject.AnalyDataDic[chartType].Count >= 8)
            {
                // Copies the five rows from Count-8 through Count-4; with 10 stored rows that is
                // indexes 2 to 6. This happens before the Clear near the end, so the stored rows
                // are still there to copy.
                for (int index = App.AllSeeProject.AnalyDataDic[chartType].Count - 8; index < App.AllSeeProject.AnalyDataDic[chartType].Count - 3; index++)
                {
                    allcharts.Add((CAllChart)((CAllChart)App.AllSeeProject.AnalyDataDic[chartType][index]).Clone());
                }
            }
            else
            {
                #region 统计
                var tjnums = new List<string> { "大", "小", "奇", "偶", "彩色" };
                var statIndexes = Enumerable.Range(0, numberTexts.Count).Select(n => { return n; }).ToList();
                for (int k = 0; k < 5; k++)
                {
                    curScoDefSpit = new CAllChart();
                    curScoDefSpit.LottNumb = new ChartLottNumber() { Nmuber = string.Format("{0}个数", tjnums[k]), IsMerge = true };
                    curScoDefSpit.LottNumbHash = ChartHelper.BuildIssuePoints(statIndexes, true);
                    allcharts.Add(curScoDefSpit);
                }
                #endregion
            }
            #region 最大遗漏 保号遗漏 最早遗漏

            curScoDefSpit = new CAllChart();
            curScoDefSpit.LottNumb = new ChartLottNumber() { Nmuber = "最大遗漏", IsMerge = true};
            curScoDefSpit.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(missHistory));
            allcharts.Add(curScoDefSpit);
            curScoDefSpit = new CAllChart();
            curScoDefSpit.LottNumb = new ChartLottNumber() { Nmuber = "保号遗漏", IsMerge = true};
            curScoDefSpit.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(missHistory));
            allcharts.Add(curScoDefSpit);
            curScoDefSpit = new CAllChart();
            curScoDefSpit.LottNumb = new ChartLottNumber() { Nmuber = "最早遗漏", IsMerge = true };
            // All three summary rows come only from missHistory, so they cover just the draws
            // passed in.
            curScoDefSpit.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(missHistory));
            allcharts.Add(curScoDefSpit);
            #endregion
            App.AllSeeProject.AnalyDataDic[chartType].Clear();
            for (int k = 0; k < allcharts.Count; k++)
            {
                App.AllSeeProject.AnalyDataDic[chartType].Add(allcharts[k]);
            }
        }
    }
}
