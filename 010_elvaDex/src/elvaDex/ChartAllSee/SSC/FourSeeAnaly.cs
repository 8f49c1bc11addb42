/*
 * Builds the rows of a trend chart from a list of draws. Each draw gets one row with six columns:
 * the numbers themselves, the count of values of 5 or more, the count of odd values, the count of
 * values in a small fixed set, the max-minus-min span and the last digit of the sum. Five forecast
 * rows and three summary rows follow. Each column keeps its own list of count arrays, and each
 * array is built from the one before it, so draws must be handled in list order. The finished rows
 * replace the contents of the AllSeeProject.AnalyDataDic entry for the chosen chart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using static zalvaVia.App;
using zenleNo.SSC.Enums;
using zenleNo.SSC;
using zenleNo.SSC.Classs;
using System.Runtime.CompilerServices;
using zenleNo.Classs;

namespace elvaDex.ChartAllSee.SSC
{
    /// <summary>
    /// Holds no fields, so each StartAnaly call starts from fresh local state and shares data only
    /// through AllSeeProject.AnalyDataDic.
    /// </summary>
    class FourSeeAnaly
    {
        /// <summary>
        /// NoInlining keeps the JIT from inlining this method into its callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void StartAnaly(EChoiceAnalyChart eChoiceItem, List<CLottDataItem> waitData)
        {
            // Labels for the ten-slot columns (numbers, span and sum tail); the slot index is the
            // value itself.
            List<string> spacingFormat = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();
            List<string> sumTialFormat = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();
            // The five-slot columns (size, odd and set counts) index their arrays by a count from
            // 0 to 4.
            List<string> findDataFormat = new List<string>() { "0", "1", "2", "3", "4" };
            List<string> findDataSinDouFormat = new List<string>() { "0", "1", "2", "3", "4" };
            List<string> findDataPriFormat = new List<string>() { "0", "1", "2", "3", "4" };
            List<CFitsAnaly> chartAnaly = new List<CFitsAnaly>();
            CFitsAnaly analy = new CFitsAnaly();
            // Each history starts with one all-zero array so that Last() has a previous row on the
            // first draw; these seed rows are removed after the loop so each history ends with
            // exactly one array per draw.
            List<int[]> resultNumbHash = new List<int[]>() { new int[10] };//结果的统计
            List<int[]> spacingHash = new List<int[]>() { new int[10] };//结果的统计
            List<int[]> sumTialHash = new List<int[]>() { new int[10] };//结果的统计
            List<int[]> findDataSizeHash = new List<int[]>() { new int[5] };//结果的统计
            List<int[]> findDataSinDouHash = new List<int[]>() { new int[5] };//结果的统计
            List<int[]> findDataPriHash = new List<int[]>() { new int[5] };//结果的统计
            int[] analyResult = new int[0];
            ChartBindData chartResult = new ChartBindData();
            // Draw values found in this set are counted for the PrimeNumberThan column.
            int[] primeNumber = new int[] { 1, 2, 3, 5, 7 };
            int analyData;
            foreach (CLottDataItem winItem in waitData)
            {
                analy = new CFitsAnaly();
                analy.LottNumb = AnalyHelper.GetFormatLottery(winItem, 7, false, null);

                // ToArray passes a copy of the previous row, so the helper's result can become the
                // next row while the earlier row in the history stays unchanged.
                analyResult = AnalyHelper.SetLottNumbHash(spacingFormat, resultNumbHash.Last().ToArray(), winItem.LottNumb, out chartResult);
                resultNumbHash.Add(analyResult);
                analy.LottNumbHash = chartResult;
                analyData = winItem.LottNumb.FindAll(a => a >= 5).Count;
                analyResult = AnalyHelper.SetMissList(findDataFormat, findDataSizeHash.Last().ToArray(), analyData, out chartResult);
                findDataSizeHash.Add(analyResult);
                analy.SizeThan = chartResult;
                analyData = winItem.LottNumb.FindAll(a => a % 2 == 1).Count;
                analyResult = AnalyHelper.SetMissList(findDataSinDouFormat, findDataSinDouHash.Last().ToArray(), analyData, out chartResult);
                findDataSinDouHash.Add(analyResult);
                analy.SingleDoubleThan = chartResult;
                analyData = winItem.LottNumb.FindAll(a => primeNumber.Contains(a)).Count;
                analyResult = AnalyHelper.SetMissList(findDataPriFormat, findDataPriHash.Last().ToArray(), analyData, out chartResult);
                findDataPriHash.Add(analyResult);
                analy.PrimeNumberThan = chartResult;
                // For 3, 8, 1, 5, 0 the span is 8 - 0 = 8; it is tracked against the ten 0 to 9
                // labels.
                analyData = winItem.LottNumb.Max() - winItem.LottNumb.Min();
                analyResult = AnalyHelper.SetMissList(sumTialFormat, spacingHash.Last().ToArray(), analyData, out chartResult);
                spacingHash.Add(analyResult);
                analy.Spacing = chartResult;
                // Takes the last decimal character of the sum, so a sum of 17 gives 7.
                analyData = int.Parse(int.Parse(winItem.LottNumb.Sum().ToString())
                    .ToString().Last().ToString());
                analyResult = AnalyHelper.SetMissList(sumTialFormat, sumTialHash.Last().ToArray(), analyData, out chartResult);
                sumTialHash.Add(analyResult);
                analy.SumTial = chartResult;
                chartAnaly.Add(analy);
            }
            // Drops the zero seed rows, which would otherwise skew the summary statistics below.
            resultNumbHash.RemoveAt(0); spacingHash.RemoveAt(0); sumTialHash.RemoveAt(0);
            findDataSizeHash.RemoveAt(0); findDataSinDouHash.RemoveAt(0); findDataPriHash.RemoveAt(0);

            // Line paths are set only for the span and sum-tail columns.
            AnalyHelper.SetChartLinePath(chartAnaly.Select(a => a.Spacing).ToArray(), 1);
            AnalyHelper.SetChartLinePath(chartAnaly.Select(a => a.SumTial).ToArray(), 1);

            if (AllSeeProject.IsUserRecord && AllSeeProject.AnalyDataDic[eChoiceItem].Count >= 8)
            {
                for (int i = AllSeeProject.AnalyDataDic[eChoiceItem].Count - 8; i < AllSeeProject.AnalyDataDic[eChoiceItem].Count - 3; i++)
                {
                    // Adds clones of the stored rows, so the new list does not reuse the objects
                    // that were read from the list about to be cleared.
                    chartAnaly.Add((CFitsAnaly)((CFitsAnaly)AllSeeProject.AnalyDataDic[eChoiceItem][i]).Clone());
                }
            }
            else
            {
                List<string> foreLotteryIndex = new List<string>() { "第一转写期", "第二转写期", "第三转写期", "第四转写期", "第五转写期" };
                // ForecastFormat gets all ten slot indices for the ten-slot columns. Take(5)
                // limits the five-slot columns to indices 0 to 4.
                List<int> randomIndex = new List<int> { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                for (int i = 0; i < 5; i++)
                {
                    analy = new CFitsAnaly();
                    // IsMerge is set on every placeholder and summary row, which marks them apart
                    // from the per-draw rows.
                    analy.LottNumb = new ChartLottNumber() { Nmuber = string.Format("间隔{0}期", foreLotteryIndex[i]), IsMerge = true };
                    analy.LottNumbHash = AnalyHelper.ForecastFormat(randomIndex, true);
                    analy.Spacing = AnalyHelper.ForecastFormat(randomIndex, true);
                    analy.SumTial = AnalyHelper.ForecastFormat(randomIndex, true);
                    analy.SizeThan = AnalyHelper.ForecastFormat(randomIndex.Take(5).ToList(), true);
                    analy.SingleDoubleThan = AnalyHelper.ForecastFormat(randomIndex.Take(5).ToList(), true);
                    analy.PrimeNumberThan = AnalyHelper.ForecastFormat(randomIndex.Take(5).ToList(), true);
                    chartAnaly.Add(analy);
                }
            }
            analy = new CFitsAnaly();
            analy.LottNumb = new ChartLottNumber() { Nmuber = "平均连码次", IsMerge = true };
            // The three summary rows below apply GetIndexCount, GetMaxConnect and GetMaxMissing to
            // each column's history and format the results with SumDataFormat.
            analy.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(resultNumbHash));
            analy.Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(spacingHash));
            analy.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(sumTialHash));
            analy.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(findDataSizeHash));
            analy.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(findDataSinDouHash));
            analy.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(findDataPriHash));
            chartAnaly.Add(analy);
            analy = new CFitsAnaly();
            analy.LottNumb = new ChartLottNumber() { Nmuber = "最长连码次", IsMerge = true };
            analy.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(resultNumbHash));
            analy.Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(spacingHash));
            analy.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(sumTialHash));
            analy.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(findDataSizeHash));
            analy.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(findDataSinDouHash));
            analy.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(findDataPriHash));
            chartAnaly.Add(analy);
            analy = new CFitsAnaly();
            analy.LottNumb = new ChartLottNumber() { Nmuber = "最长漏码次", IsMerge = true };
            analy.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(resultNumbHash));
            analy.Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(spacingHash));
            analy.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(sumTialHash));
            analy.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(findDataSizeHash));
            analy.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(findDataSinDouHash));
            analy.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(findDataPriHash));
            chartAnaly.Add(analy);

            // The list under this key is cleared and refilled in place rather than replaced. Any
            // reference to it sees the new rows: per-draw rows first, then five forecast rows,
            // then three summary rows.
            AllSeeProject.AnalyDataDic[eChoiceItem].Clear();
            for (int i = 0; i < chartAnaly.Count; i++)
            {
                AllSeeProject.AnalyDataDic[eChoiceItem].Add(chartAnaly[i]);
            }
        }
    }
}
