/*
 * Builds the rows of a trend chart for the given draws and stores them in the
 * App.AllSeeProject.AnalyDataDic entry for the chosen chart: one row per draw, then five forecast
 * rows, then three summary rows. Each draw yields five measures: which of the positions 01 to 20
 * appeared, how many numbers are 11 or above, how many are odd, how many are prime, and the last
 * digit of the sum. Each measure goes to AnalyHelper together with the array produced for the
 * previous draw, so each period's array builds on the one before. The summary rows are then
 * derived from these per-draw arrays.
 */
#region

using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using zalvaVia;
using zenleNo.Classs;
using zenleNo.KL10.Classs;
using zenleNo.KL10.Enums;
using lanleTor;

#endregion

namespace elvaDex.ChartAllSee.KL10
{
    internal class ThreeSeeAnaly
    {
        #region 方法

        /// <summary>
        ///     11 大小比例
        /// </summary>
        /// <param name="waitData">号码数据</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void StartAnaly(EChoiceAnalyChart eChoiceItem, List<CLottDataItem> waitData)
        {
            ICpApi cpapi = new CpApi();

            #region 分析数据前置

            // Column keys "01" to "20" for the number-position column; draw numbers are shifted
            // down by one to index into them.
            var allData = Enumerable.Range(1, 20).Select(a => a.ToString().PadLeft(2, '0')).ToList();
            // Keys "0" to "9" for the sum-tail column.
            var numbData = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();
            var nameResult = new List<string> { "类似于", "完全相等", "不类似", "无规律接近" };
            var nameResultthan = new List<string> { "类似于", "完全相等", "不类似", "无规律接近" };
            var natureNameThan = new List<string> { "类似于", "完全相等", "不类似", "无规律接近" };
            // Collects rows in display order; its final content replaces the stored list at the
            // end.
            var chartData = new List<CFitsAnaly>();

            // 预测对象
            var chartAnaly = new CFitsAnaly();
            // 上期哈希
            var hashList = new List<int[]> { new int[20] };
            // 上期和值尾数
            var getSumList = new List<int[]> { new int[10] };
            // 上期大小比
            var getSizeList = new List<int[]> { new int[4] };
            // 上期单双比
            var getDoubleList = new List<int[]> { new int[4] };
            // 上期质合比
            var getPCList = new List<int[]> { new int[4] };
            var getSmallList = new List<int[]> { new int[3] };

            int[] getList;

            var getChartData = new ChartBindData();
            #endregion

            // Each list below is read through Last() before it is appended to. Its previous entry
            // is always the array from the prior draw, or the all-zero seed for the first draw.
            foreach (var nowItem in waitData)
            {
                // 清理之前的预测值
                chartAnaly = new CFitsAnaly { LottNumb = AnalyHelper.GetFormatLottery(nowItem, 7, true) };

                // 哈希
                getList = AnalyHelper.SetLottNumbHash(allData, hashList.Last().ToArray(),
                    nowItem.LottNumb.Select(a => a - 1).ToList(), out getChartData);

                // Appending here makes this array the "previous" one for the next draw, so the
                // order of waitData decides the chain.
                hashList.Add(getList);
                chartAnaly.LottNumbHash = getChartData;

                // 大小的数字
                var getSmallCount = nowItem.LottNumb.FindAll(a => a >= 11).Count;
                // For example, numbers 3, 12, 15 and 20 give a count of 3.
                getList = AnalyHelper.SetMissList(nameResult, getSizeList.Last().ToArray(), getSmallCount, out getChartData);
                getSizeList.Add(getList);
                chartAnaly.SizeThan = getChartData;

                // 单双
                var getDoubleCount = nowItem.LottNumb.FindAll(a => a % 2 == 1).Count;
                getList = AnalyHelper.SetMissList(nameResultthan, getDoubleList.Last().ToArray(), getDoubleCount, out getChartData);
                getDoubleList.Add(getList);
                chartAnaly.SingleDoubleThan = getChartData;
                // 质合

                var getPCCount = nowItem.LottNumb.FindAll(a => cpapi.IsPrimeNumber(a)).Count;
                // Primality comes from cpapi.IsPrimeNumber; the count is handled like the size and
                // odd counts, against a four-slot previous array.
                getList = AnalyHelper.SetMissList(natureNameThan, getPCList.Last().ToArray(), getPCCount, out getChartData);
                getPCList.Add(getList);
                chartAnaly.PrimeNumberThan = getChartData;
                // 和值尾数
                var getSumName = int.Parse(nowItem.LottNumb.Sum().ToString().Last().ToString());
                getList = AnalyHelper.SetMissList(numbData, getSumList.Last().ToArray(), getSumName, out getChartData);
                getSumList.Add(getList);

                chartAnaly.SumTial = getChartData;

                chartData.Add(chartAnaly);
            }

            // 去除第一个
            hashList.RemoveAt(0);
            // Removing the seeds leaves one array per draw, so the seed zeros do not enter the
            // summary rows below.
            getSumList.RemoveAt(0);
            getSizeList.RemoveAt(0);
            getDoubleList.RemoveAt(0);
            getPCList.RemoveAt(0);
            getSmallList.RemoveAt(0);

            // Called before any forecast or summary row is added, so only the per-draw sum-tail
            // cells are passed.
            AnalyHelper.SetChartLinePath(chartData.Select(a => a.SumTial).ToArray(), 1);

            // 如果用户记录在本地，则取出之前保存的5条预测数据.
            if (App.AllSeeProject.IsUserRecord && App.AllSeeProject.AnalyDataDic[eChoiceItem].Count >= 8)
            {
                // Covers indices Count-8 through Count-4, five rows. The stored list written at
                // the end of this method ends with five forecast rows followed by three summary
                // rows, so this range picks the previous run's forecast rows. The Count >= 8 check
                // keeps the start index non-negative.
                for (var i = App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 8;
                    i < App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 3;
                    i++)
                {
                    chartData.Add((CFitsAnaly)((CFitsAnaly)App.AllSeeProject.AnalyDataDic[eChoiceItem][i]).Clone());
                }
            }
            else
            {
                // Without a usable stored record, five labelled placeholder rows are built
                // instead. The hash and sum-tail cells get ten values, and the three ratio columns
                // get the first four.
                var lottNumb = new List<string> { "首期", "二期", "三期", "四期", "五期" };
                var hashList2 = new List<int> { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                for (var i = 0; i < 5; i++)
                {
                    chartAnaly = new CFitsAnaly
                    {
                        LottNumb = new ChartLottNumber { Nmuber = $"第{lottNumb[i]}期", IsMerge = true },
                        LottNumbHash = AnalyHelper.ForecastFormat(hashList2, true),
                        SumTial = AnalyHelper.ForecastFormat(hashList2, true),
                        SizeThan = AnalyHelper.ForecastFormat(hashList2.Take(4).ToList(), true),
                        SingleDoubleThan = AnalyHelper.ForecastFormat(hashList2.Take(4).ToList(), true),
                        PrimeNumberThan = AnalyHelper.ForecastFormat(hashList2.Take(4).ToList(), true)
                    };
                    chartData.Add(chartAnaly);
                }
            }

            // The three summary rows share one pattern: a merged label cell, and each column
            // computed by one AnalyHelper routine over that column's per-draw arrays.
            chartAnaly = new CFitsAnaly() { LottNumb = new ChartLottNumber() { Nmuber = "连出次数", IsMerge = true } };
            // Row of repeat counts, from GetIndexCount.
            chartAnaly.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(hashList));
            chartAnaly.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(getSumList));
            chartAnaly.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(getSizeList));
            chartAnaly.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(getDoubleList));
            chartAnaly.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(getPCList));

            chartData.Add(chartAnaly);

            chartAnaly = new CFitsAnaly() { LottNumb = new ChartLottNumber() { Nmuber = "最大连出", IsMerge = true } };
            // Row of longest runs, from GetMaxConnect.
            chartAnaly.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(hashList));
            chartAnaly.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(getSumList));
            chartAnaly.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(getSizeList));
            chartAnaly.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(getDoubleList));
            chartAnaly.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(getPCList));

            chartData.Add(chartAnaly);

            chartAnaly = new CFitsAnaly() { LottNumb = new ChartLottNumber() { Nmuber = "最大遗漏", IsMerge = true } };
            // Row of longest gaps, from GetMaxMissing.
            chartAnaly.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(hashList));
            chartAnaly.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(getSumList));
            chartAnaly.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(getSizeList));
            chartAnaly.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(getDoubleList));
            chartAnaly.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(getPCList));

            chartData.Add(chartAnaly);

            // The stored list is replaced in full, giving the layout of draw rows, five forecast
            // rows and three summary rows. The read at the Count-8 offset depends on this layout
            // on the next call.
            App.AllSeeProject.AnalyDataDic[eChoiceItem].Clear();
            for (var i = 0; i < chartData.Count; i++)
            {
                App.AllSeeProject.AnalyDataDic[eChoiceItem].Add(chartData[i]);
            }
        }

        #endregion
    }
}
