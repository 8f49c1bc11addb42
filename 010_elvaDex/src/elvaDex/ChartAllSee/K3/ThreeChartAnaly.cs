/*
 * Builds the rows of a three-position chart from a sequence of draws and stores them in the shared
 * project dictionary under the chosen chart key. Each draw becomes one row. Its three column sets
 * come from AnalyHelper.SetMissList, and each call is chained to the previous draw's array for
 * that position. Line paths are then set over each column series. Five forecast rows and three
 * summary rows follow, and the stored list is replaced only at the end, after the forecast rows
 * have been read from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using lanleTor;
using zalvaVia;
using zenleNo;
using zenleNo.Classs;
using zenleNo.K3.Classs;
using zenleNo.K3.Enums;

namespace elvaDex.ChartAllSee.K3
{
    /// <summary>
    /// 三叠图-分析逻辑
    /// </summary>
    internal class ThreeChartAnaly
    {
        /// <summary>
        /// 开始分析
        /// </summary>
        /// <param name="eChoiceItem">选择图表</param>
        /// <param name="waitData">传入数据</param>
        internal void StartAnaly(EChoiceAnalyChart eChoiceItem, List<CLottDataItem> waitData)
        {
            List<CThreeChart> InterChartList = new List<CThreeChart>();

            // The six labels "1" to "6" name the columns used by all three positions.
            List<string> interCharInit = Enumerable.Range(1, 6).Select(a => a.ToString()).ToList();
            CThreeChart CThreeItem = new CThreeChart();

            // Each list starts with one all-zero array, so the first draw has a previous state to
            // chain from. The seed is removed after the loop, leaving one array per draw.
            List<int[]> KIColumns = new List<int[]>() { new int[6] };
            List<int[]> KIIColumns = new List<int[]>() { new int[6] };
            List<int[]> KIIIColumns = new List<int[]>() { new int[6] };
            int[] theItemIndex = new int[0];
            ChartBindData ColCollection = new ChartBindData();

            int theItem;
            foreach (CLottDataItem item in waitData)
            {
                CThreeItem = new CThreeChart();
                CThreeItem.LottNumb = AnalyHelper.GetFormatLottery(item, 7, false, null);

                // Subtracting 1 maps a drawn value onto a zero-based column, so a drawn 4 selects
                // index 3 of interCharInit.
                theItem = item.LottNumb[0] - 1;
                // ToArray hands SetMissList a copy of the previous array rather than the instance
                // already held in KIColumns.
                theItemIndex = AnalyHelper.SetMissList(interCharInit, KIColumns.Last().ToArray(), theItem, out ColCollection);
                KIColumns.Add(theItemIndex);
                CThreeItem.NumbersA = ColCollection;

                theItem = item.LottNumb[1] - 1;
                theItemIndex = AnalyHelper.SetMissList(interCharInit, KIIColumns.Last().ToArray(), theItem, out ColCollection);
                KIIColumns.Add(theItemIndex);
                CThreeItem.NumbersB = ColCollection;

                theItem = item.LottNumb[2] - 1;
                theItemIndex = AnalyHelper.SetMissList(interCharInit, KIIIColumns.Last().ToArray(), theItem, out ColCollection);
                KIIIColumns.Add(theItemIndex);
                CThreeItem.NumbersC = ColCollection;

                InterChartList.Add(CThreeItem);
            }

            // The zero seeds are dropped here so that the summary helpers below see only arrays
            // that came from real draws.
            KIColumns.RemoveAt(0);
            KIIColumns.RemoveAt(0);
            KIIIColumns.RemoveAt(0);

            // Each call receives one position's column sets in draw order, so its path runs down
            // the rows of a single position.
            AnalyHelper.SetChartLinePath(InterChartList.Select(a => a.NumbersA).ToArray(), 1);
            AnalyHelper.SetChartLinePath(InterChartList.Select(a => a.NumbersB).ToArray(), 1);
            AnalyHelper.SetChartLinePath(InterChartList.Select(a => a.NumbersC).ToArray(), 1);

            //预测行
            if (App.AllSeeProject.IsUserRecord && App.AllSeeProject.AnalyDataDic[eChoiceItem].Count >= 8)
            {
                // A list built by this method ends with five forecast rows followed by three
                // summary rows, so indices Count-8 through Count-4 hold the forecast rows. For
                // example, with 13 stored rows, i runs from 5 to 9. Cloning keeps these rows
                // intact when the stored list is cleared below.
                for (int i = App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 8; i < App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 3; i++)
                {
                    InterChartList.Add((CThreeChart)((CThreeChart)App.AllSeeProject.AnalyDataDic[eChoiceItem][i]).Clone());
                }
            }
            else
            {
                // Without a usable stored list, five fresh rows are built, labelled by ball
                // ordinal, each with forecast entries for indices 0 to 5.
                List<string> selectForecast = new List<string>() { "一", "二", "三", "四", "五" };
                List<int> indexForecast = new List<int>() { 0, 1, 2, 3, 4, 5 };
                for (int i = 0; i < 5; i++)
                {
                    CThreeItem = new CThreeChart();
                    CThreeItem.LottNumb = new ChartLottNumber() { Nmuber = string.Format("第{0}球", selectForecast[i]), IsMerge = true };
                    CThreeItem.NumbersA = AnalyHelper.ForecastFormat(indexForecast, true);
                    CThreeItem.NumbersB = AnalyHelper.ForecastFormat(indexForecast, true);
                    CThreeItem.NumbersC = AnalyHelper.ForecastFormat(indexForecast, true);
                    InterChartList.Add(CThreeItem);
                }
            }

            //遗漏次数
            CThreeItem = new CThreeChart();
            CThreeItem.LottNumb = new ChartLottNumber() { Nmuber = "遗", IsMerge = true };
            // Each summary row applies one helper to every position's per-draw arrays, and this
            // row uses GetIndexCount.
            CThreeItem.NumbersA = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(KIColumns));
            CThreeItem.NumbersB = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(KIIColumns));
            CThreeItem.NumbersC = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(KIIIColumns));
            InterChartList.Add(CThreeItem);
            //最大连出
            CThreeItem = new CThreeChart();
            CThreeItem.LottNumb = new ChartLottNumber() { Nmuber = "连", IsMerge = true };
            CThreeItem.NumbersA = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(KIColumns));
            CThreeItem.NumbersB = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(KIIColumns));
            CThreeItem.NumbersC = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(KIIIColumns));
            InterChartList.Add(CThreeItem);
            //最大漏出
            CThreeItem = new CThreeChart();
            CThreeItem.LottNumb = new ChartLottNumber() { Nmuber = "漏", IsMerge = true };
            CThreeItem.NumbersA = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(KIColumns));
            CThreeItem.NumbersB = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(KIIColumns));
            CThreeItem.NumbersC = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(KIIIColumns));
            InterChartList.Add(CThreeItem);

            // The clear must come after the forecast rows were cloned from this same list. The
            // existing list object is refilled rather than replaced.
            App.AllSeeProject.AnalyDataDic[eChoiceItem].Clear();
            for (int i = 0; i < InterChartList.Count; i++)
            {
                App.AllSeeProject.AnalyDataDic[eChoiceItem].Add(InterChartList[i]);
            }
        }
    }
}
