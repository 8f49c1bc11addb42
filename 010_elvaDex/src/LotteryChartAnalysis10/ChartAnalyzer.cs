/*
 * Builds the rows of a three-column chart from a list of draws and stores them under the chosen
 * chart key. Each draw's first three numbers drive one column each, and each column's count array
 * is rebuilt from the previous row's array. Five extra rows are then appended: either clones of
 * the previously stored ones or placeholder rows. Three summary rows computed from the count
 * arrays follow. The stored list for the key is replaced with the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zenleNo.Classs;
using zalvaVia;
using zenleNo.K3.Classs;
using zenleNo.K3.Enums;
using LottoChartTools;

namespace LotteryChartAnalysis10
{
    internal class ChartAnalyzer
    {
        /// <summary>
        /// 计算走势图
        /// </summary>
        /// <param name="anChart"></param>
        /// <param name="lottDataItems"></param>
        internal void BuildChartData(EChoiceAnalyChart anChart, List<CLottDataItem> lottDataItems)
        {
            List<CThreeChart> list = new List<CThreeChart>();

            // Column titles "1" to "6", so each drawn number is expected to be between 1 and 6.
            List<string> _titles = Enumerable.Range(1, 6).Select(C => C.ToString()).ToList();
            CThreeChart oneThreeChart = new CThreeChart();
            // Each history starts with one all-zero array so that Last() has a previous row for
            // the first draw; this seed is removed after the loop so the summaries only cover real
            // draws.
            List<int[]> oneNumbersA = new List<int[]>() { new int[6] };
            List<int[]> oneNumbersB = new List<int[]>() { new int[6] };
            List<int[]> oneNumbersC = new List<int[]>() { new int[6] };
            int[] getLength = new int[0]; ChartBindData cbd = new ChartBindData();
            int analyIndex = 0;
            foreach (var item in lottDataItems)
            {
                oneThreeChart = new CThreeChart();
                oneThreeChart.LottNumb = ChartHelper.BuildNumberRowWithSeparator(item, 7, false, null);
                // Maps a number from 1–6 to a column index from 0–5; for example, a drawn 4 gives
                // index 3.
                analyIndex = item.LottNumb[0] - 1;
                // A copy of the previous row's array is passed in, and the returned array becomes
                // this row's entry in the history.
                getLength = ChartHelper.UpdateMissCounts(_titles, oneNumbersA.Last().ToArray(), analyIndex, out cbd);
                oneNumbersA.Add(getLength); oneThreeChart.NumbersA = cbd;
                analyIndex = item.LottNumb[1] - 1;
                getLength = ChartHelper.UpdateMissCounts(_titles, oneNumbersB.Last().ToArray(), analyIndex, out cbd);
                oneNumbersB.Add(getLength); oneThreeChart.NumbersB = cbd;
                analyIndex = item.LottNumb[2] - 1;
                getLength = ChartHelper.UpdateMissCounts(_titles, oneNumbersC.Last().ToArray(), analyIndex, out cbd);
                oneNumbersC.Add(getLength); oneThreeChart.NumbersC = cbd;

                list.Add(oneThreeChart);
            }
            oneNumbersA.RemoveAt(0);
            oneNumbersB.RemoveAt(0);
            oneNumbersC.RemoveAt(0);

            ChartHelper.DrawChartPoints(list.Select(C => C.NumbersA).ToArray(), 1);
            ChartHelper.DrawChartPoints(list.Select(C => C.NumbersB).ToArray(), 1);
            ChartHelper.DrawChartPoints(list.Select(C => C.NumbersC).ToArray(), 1);

            // Reads the old stored list before it is cleared below, so this block must stay ahead
            // of the Clear call.
            if (App.AllSeeProject.IsUserRecord && App.AllSeeProject.AnalyDataDic[anChart].Count >= 8)
            {
                // Copies five rows, from Count-8 to Count-4. For example, with Count 20 this
                // copies indices 12 to 16. When the stored list was built by this method, these
                // are its five appended rows, and the last three skipped rows are its summary
                // rows.
                for (int i = App.AllSeeProject.AnalyDataDic[anChart].Count - 8; i < App.AllSeeProject.AnalyDataDic[anChart].Count - 3; i++)
                {
                    list.Add((CThreeChart)((CThreeChart)App.AllSeeProject.AnalyDataDic[anChart][i]).Clone());
                }
            }
            else
            {//自动更新追加模拟数据
                List<string> add = new List<string>() { "西瓜", "橙子", "葡萄", "苹果", "芒果" };
                List<int> ss = new List<int>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                // Five placeholder rows, each labelled with one name from the list plus a "3D"
                // line, with points built over the digits 0–9.
                for (int i = 0; i < 5; i++)
                {
                    oneThreeChart = new CThreeChart();
                    oneThreeChart.LottNumb = new ChartLottNumber { Nmuber = string.Format("{0}\n3D", add[i]), IsMerge = true };
                    oneThreeChart.NumbersA = ChartHelper.BuildIssuePoints(ss, true);
                    oneThreeChart.NumbersB = ChartHelper.BuildIssuePoints(ss, true);
                    oneThreeChart.NumbersC = ChartHelper.BuildIssuePoints(ss, true);
                    list.Add(oneThreeChart);
                }

            }
            //最新添加追加分析
            oneThreeChart = new CThreeChart();
            oneThreeChart.LottNumb = new ChartLottNumber { Nmuber = "各位", IsMerge = true };
            // Summary rows: each of the three takes one statistic per column from all of a
            // column's count arrays.
            oneThreeChart.NumbersA = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(oneNumbersA));
            oneThreeChart.NumbersB = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(oneNumbersB));
            oneThreeChart.NumbersC = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(oneNumbersC));
            list.Add(oneThreeChart);
            oneThreeChart = new CThreeChart();
            oneThreeChart.LottNumb = new ChartLottNumber { Nmuber = "百位", IsMerge = true };
            oneThreeChart.NumbersA = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(oneNumbersA));
            oneThreeChart.NumbersB = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(oneNumbersB));
            oneThreeChart.NumbersC = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(oneNumbersC));
            list.Add(oneThreeChart);
            oneThreeChart = new CThreeChart();
            oneThreeChart.LottNumb = new ChartLottNumber { Nmuber = "十位", IsMerge = true };
            oneThreeChart.NumbersA = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(oneNumbersA));
            oneThreeChart.NumbersB = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(oneNumbersB));
            oneThreeChart.NumbersC = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(oneNumbersC));
            list.Add(oneThreeChart);

            // Replaces the contents of the stored list in place rather than swapping in a new list
            // object.
            App.AllSeeProject.AnalyDataDic[anChart].Clear();
            for (int i = 0; i < list.Count; i++)
            {
                App.AllSeeProject.AnalyDataDic[anChart].Add(list[i]);
            }
        }
    }
}
