/*
 * Builds the chart rows for one selected analysis from a list of draws, then stores them in the
 * shared project data for that analysis. Each draw is reduced to five features: the number hit,
 * the count of numbers of 6 or more, the count of odd numbers, the count of numbers in the prime
 * set, the span, and the last digit of the sum. Each feature goes through an AnalyHelper call that
 * takes the previous history row and returns the next one plus the display data. After the draw
 * rows come five forecast rows, then three summary rows computed from the histories. The whole
 * list then replaces the dictionary entry's contents.
 */
using System.Collections.Generic;
using zalvaVia;
using zenleNo.Classs;
using zenleNo.PK10.Classs;
using zenleNo.PK10.Enums;
using zenleNo.Structs;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System;
using zenleNo;

namespace elvaDex.ChartAllSee.PK10
{
    internal class FiveSeeAnaly
    {
        /// <summary>
        /// 开始分析
        /// </summary>
        /// <param name="eChoiceItem">选择的玩法</param>
        /// <param name="waitData">使用数据</param>
        #region 冷热 遗漏分析


        internal void StartAnaly(EChoiceAnalyChart eChoiceItem, List<CLottDataItem> waitData)
        {
            // Labels "01" to "10", so a drawn number n maps to index n - 1.
            var nums = Enumerable.Range(1, 10).Select(a => a.ToString().PadLeft(2, '0')).ToList();
            // The set counted as prime here includes 1.
            var primeNumber = new int[] { 1, 2, 3, 5, 7 };

            var standardNumShow = Enumerable.Range(1, 9).Select(a => a.ToString()).ToList();
            var standardSizeThan = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();

            // Categories for the three count features, covering counts 0 to 5.
            var missStandard = new List<string>() { "0", "1", "2", "3", "4", "5" };

            var fitsAnaly = new List<CFitsAnaly>();
            CFitsAnaly analy = new CFitsAnaly();

            // Each history starts with one all-zero row, so Last() has a previous row for the
            // first draw; these seed rows are removed after the loop.
            var LottNumbHash = new List<int[]> { new int[10] };
            var Spacing = new List<int[]> { new int[10] };
            var SumTial = new List<int[]> { new int[10] };
            var SizeThan = new List<int[]> { new int[6] };
            var SingleDoubleThan = new List<int[]> { new int[6] };
            var PrimeNumberThan = new List<int[]> { new int[6] };
            var SpacingM = new List<int[]> { new int[5] };

            int[] currentItem = new int[] { };
            ChartBindData thisChart = new ChartBindData();
            foreach (var item in waitData)
            {
                analy = new CFitsAnaly();
                analy.LottNumb = AnalyHelper.GetFormatLottery(item, 6, true);
                // ToArray hands the helper a copy of the previous row, so the stored row is not
                // changed in place; the numbers are shifted to zero-based indexes to match nums.
                currentItem = AnalyHelper.SetLottNumbHash(nums, LottNumbHash.Last().ToArray(), item.LottNumb.Select(a => a - 1).ToList(), out thisChart);
                LottNumbHash.Add(currentItem);
                analy.LottNumbHash = thisChart;
                // For example, the numbers 3, 8, 1, 6 and 10 give 3, from 8, 6 and 10.
                var lengthMount = item.LottNumb.FindAll(a => a >= 6).Count;
                currentItem = AnalyHelper.SetMissList(missStandard, SizeThan.Last().ToArray(), lengthMount, out thisChart);
                SizeThan.Add(currentItem);
                analy.SizeThan = thisChart;
                var singleMount = item.LottNumb.FindAll(a => a % 2 == 1).Count;
                currentItem = AnalyHelper.SetMissList(missStandard, SingleDoubleThan.Last().ToArray(), singleMount, out thisChart);
                SingleDoubleThan.Add(currentItem);
                analy.SingleDoubleThan = thisChart;
                var primeNumberMount = item.LottNumb.FindAll(a => primeNumber.Contains(a)).Count;
                currentItem = AnalyHelper.SetMissList(missStandard, PrimeNumberThan.Last().ToArray(), primeNumberMount, out thisChart);
                PrimeNumberThan.Add(currentItem);
                analy.PrimeNumberThan = thisChart;
                // The span counts the values strictly between the largest and smallest number. For
                // example, max 10 and min 1 give 8, which is the category "8" in standardNumShow.
                var cvm = item.LottNumb.Max() - item.LottNumb.Min() - 1;
                currentItem = AnalyHelper.SetMissList(standardNumShow, Spacing.Last().ToArray(), cvm, out thisChart);
                Spacing.Add(currentItem);
                analy.Spacing = thisChart;
                // Takes the last decimal digit of the sum. For example, a sum of 28 gives 8, which
                // matches the "0" to "9" categories.
                var cs = int.Parse(item.LottNumb.Sum().ToString().Last().ToString());
                currentItem = AnalyHelper.SetMissList(standardSizeThan, SumTial.Last().ToArray(), cs, out thisChart);
                SumTial.Add(currentItem);
                analy.SumTial = thisChart;
                fitsAnaly.Add(analy);
            }
            // Dropping the seed rows means the summary statistics below cover only the rows built
            // from real draws.
            LottNumbHash.RemoveAt(0);
            Spacing.RemoveAt(0);
            SumTial.RemoveAt(0);
            SizeThan.RemoveAt(0);
            SingleDoubleThan.RemoveAt(0);
            PrimeNumberThan.RemoveAt(0);
            SpacingM.RemoveAt(0);
            AnalyHelper.SetChartLinePath(fitsAnaly.Select(a => a.Spacing).ToArray(), 2);
            AnalyHelper.SetChartLinePath(fitsAnaly.Select(a => a.SumTial).ToArray(), 1);
            // This reads the stored list before it is cleared at the end of the method. When
            // records are kept and at least 8 rows exist, the five rows that sit before the last
            // three summary rows are carried over. For example, with Count 108, i runs from 100 to
            // 104.
            if (zalvaVia.App.AllSeeProject.IsUserRecord && zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceItem].Count >= 8)
            {
                for (int i = zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 8; i < zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 3; i++)
                {
                    // Clone puts a copy, not the stored object, into the new list.
                    fitsAnaly.Add((CFitsAnaly)((CFitsAnaly)zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceItem][i]).Clone());
                }
            }
            else
            {
                // Each forecast row's label ends with one of these suffixes, one per row in order.
                List<string> lotts = new List<string>() { "6", "7", "8", "9", "0" };
                List<int> openNumb = new List<int>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                for (int i = 0; i < 5; i++)
                {
                    analy = new CFitsAnaly();
                    analy.LottNumb = new ChartLottNumber() { Nmuber = string.Format(AnalyData.ForcastLottNumbers + "{0}", lotts[i]), IsMerge = true };
                    analy.LottNumbHash = AnalyHelper.ForecastFormat(openNumb, true);
                    analy.Spacing = AnalyHelper.ForecastFormat(openNumb, true);
                    analy.SumTial = AnalyHelper.ForecastFormat(openNumb, true);
                    // The three count features get forecast cells for only the first four values,
                    // 0 to 3.
                    analy.SizeThan = AnalyHelper.ForecastFormat(openNumb.Take(4).ToList(), true);
                    analy.SingleDoubleThan = AnalyHelper.ForecastFormat(openNumb.Take(4).ToList(), true);
                    analy.PrimeNumberThan = AnalyHelper.ForecastFormat(openNumb.Take(4).ToList(), true);
                    fitsAnaly.Add(analy);
                }
            }
            // This is the first of three summary rows. Each one feeds the full history of every
            // feature into a different helper: GetIndexCount here, then GetMaxConnect, then
            // GetMaxMissing.
            analy = new CFitsAnaly();
            analy.LottNumb = new ChartLottNumber() { Nmuber = AnalyData.OpenTotal, IsMerge = true };
            analy.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(LottNumbHash));
            analy.Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(Spacing));
            analy.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(SumTial));
            analy.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(SizeThan));
            analy.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(SingleDoubleThan));
            analy.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(PrimeNumberThan));
            fitsAnaly.Add(analy);
            analy = new CFitsAnaly();
            analy.LottNumb = new ChartLottNumber() { Nmuber = AnalyData.ConnectTotal, IsMerge = true };
            analy.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(LottNumbHash));
            analy.Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(Spacing));
            analy.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(SumTial));
            analy.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(SizeThan));
            analy.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(SingleDoubleThan));
            analy.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(PrimeNumberThan));
            fitsAnaly.Add(analy);
            analy = new CFitsAnaly();
            analy.LottNumb = new ChartLottNumber() { Nmuber = AnalyData.MissingMaxTotal, IsMerge = true };
            analy.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(LottNumbHash));
            analy.Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(Spacing));
            analy.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(SumTial));
            analy.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(SizeThan));
            analy.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(SingleDoubleThan));
            analy.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(PrimeNumberThan));
            fitsAnaly.Add(analy);
            #region 绑定数据 
            // The existing list is cleared and refilled rather than replaced, so anything that
            // holds this list instance sees the new rows.
            zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceItem].Clear();
            for (int i = 0; i < fitsAnaly.Count; i++)
            {
                zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceItem].Add(fitsAnaly[i]);
            }
            #endregion
        }
        #endregion
    }
}
