/*
 * Builds the chart rows for one chart choice from a list of draws, following the sum of each
 * draw's numbers in six series. These are the sum itself over 28 columns, four two-way categories,
 * and the sum's last digit over ten columns. Each series keeps a history seeded with a zero row;
 * per draw, AnalyHelper.SetMissList derives a new row from that history's last row and a column
 * index. Its bind data fills the matching CAllSeeAnaly property. Five placeholder rows, either
 * rebuilt or cloned from the stored result, and three summary rows from the histories follow. The
 * full list then replaces the entry in App.AllSeeProject.AnalyDataDic.
 */
using zenleNo.Classs;
using System;
using System.Collections.Generic;
using System.Linq;
using lanleTor;
using zenleNo.XY28;
using zalvaVia;
using zenleNo.XY28.Enums;
using zenleNo.XY28.Classs;

namespace elvaDex.ChartAllSee.XY28
{
    /// <summary>
    /// 三表
    /// </summary>
    class ThreeSeeAnaly
    {

        /// <summary>
        /// 开始三表统计
        /// </summary>
        /// <param name="eChoiceItem"></param>
        /// <param name="waitData"></param>
        internal void StartAnaly(EChoiceAnalyChart eChoiceItem, List<CLottDataItem> waitData)
        {
            var tailTitle = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();
            // Sum columns are labeled "00" to "27", padded to two characters like the displayed
            // sum below.
            var sumTitle = Enumerable.Range(0, 28).Select(a => a.ToString().PadLeft(2, '0')).ToList();

            // In each two-way list the first label sits at index 0, the index chosen below when
            // the category's condition holds.
            var sizeThan = new List<string> { Resources.Da, Resources.Xiao };
            var singleDoubleThan = new List<string> { Resources.Dan, Resources.Shuang };
            var middleThan = new List<string> { Resources.DaoBian, Resources.YuanBian };
            var sumTailSizeThan = new List<string> { Resources.TailSumDa, Resources.TailSumXiao };

            List<CAllSeeAnaly> result = new List<CAllSeeAnaly>();
            CAllSeeAnaly chart = new CAllSeeAnaly();

            // Each seed row is sized to its series' column count, so the first draw has a previous
            // row to read.
            List<int[]> sumAnaly = new List<int[]> { new int[28] };
            List<int[]> sizeAnaly = new List<int[]> { new int[2] };
            List<int[]> singleDoubleAnaly = new List<int[]> { new int[2] };
            List<int[]> middleAnaly = new List<int[]> { new int[2] };
            List<int[]> sumTailAnaly = new List<int[]> { new int[2] };
            List<int[]> tailAnaly = new List<int[]> { new int[10] };
            int[] temp = new int[0];

            ChartBindData temp1 = new ChartBindData();

            foreach (var a in waitData)//在所有开奖数据遍历
            {
                chart = new CAllSeeAnaly();

                ChartLottNumber dataSource = AnalyHelper.GetFormatLottery(a, 7, false, null);
                // The shown number becomes the sum text padded to two characters, so "7" is shown
                // as "07".
                dataSource.Nmuber = dataSource.NmuberSum.PadLeft(2, '0');
                chart.LottNumb = dataSource;

                int number = a.LottNumb.Sum();
                temp = AnalyHelper.SetMissList(sumTitle, sumAnaly.Last().ToArray(), number, out temp1);
                sumAnaly.Add(temp);
                chart.LottSum = temp1;

                // Index 0 when the sum is 14 or more: sum 14 gives 0, sum 13 gives 1.
                number = a.LottNumb.Sum() >= 14 ? 0 : 1;
                temp = AnalyHelper.SetMissList(sizeThan, sizeAnaly.Last().ToArray(), number, out temp1);
                sizeAnaly.Add(temp);
                chart.SizeThan = temp1;

                // Odd sums take index 0: sum 9 gives 0, sum 12 gives 1.
                number = a.LottNumb.Sum() % 2 == 1 ? 0 : 1;
                temp = AnalyHelper.SetMissList(singleDoubleThan, singleDoubleAnaly.Last().ToArray(), number, out temp1);
                singleDoubleAnaly.Add(temp);
                chart.SingleDoubleThan = temp1;

                // Index 0 only for sums 10 through 17 inclusive; both 9 and 18 give 1.
                number = a.LottNumb.Sum() >= 10 && a.LottNumb.Sum() <= 17 ? 0 : 1;
                temp = AnalyHelper.SetMissList(middleThan, middleAnaly.Last().ToArray(), number, out temp1);
                middleAnaly.Add(temp);
                chart.MiddleThan = temp1;

                // The last character of the sum's decimal text is its final digit: sum 23 gives 3,
                // below 5, so index 1; sum 17 gives 7, so index 0.
                number = int.Parse(a.LottNumb.Sum().ToString().Last().ToString()) >= 5 ? 0 : 1;
                temp = AnalyHelper.SetMissList(sumTailSizeThan, sumTailAnaly.Last().ToArray(), number, out temp1);
                sumTailAnaly.Add(temp);
                chart.SumTailSizeThan = temp1;

                // The same final digit picks one of the ten tail columns, so sum 23 lands in
                // column 3.
                number = int.Parse(a.LottNumb.Sum().ToString().Last().ToString());
                temp = AnalyHelper.SetMissList(tailTitle, tailAnaly.Last().ToArray(), number, out temp1);
                tailAnaly.Add(temp);
                chart.SumTial = temp1;

                result.Add(chart);
            }

            // Removing the seed rows leaves one row per draw in every history; it must follow the
            // loop, which reads Last() on each pass.
            sumAnaly.RemoveAt(0);
            sizeAnaly.RemoveAt(0);
            singleDoubleAnaly.RemoveAt(0);
            middleAnaly.RemoveAt(0);
            sumTailAnaly.RemoveAt(0);
            tailAnaly.RemoveAt(0);

            // Line paths are set only for the sum and tail columns, and only while result still
            // holds just the draw rows.
            AnalyHelper.SetChartLinePath(result.Select(a => a.LottSum).ToArray(), 1);
            AnalyHelper.SetChartLinePath(result.Select(a => a.SumTial).ToArray(), 1);

            if (App.AllSeeProject.IsUserRecord && App.AllSeeProject.AnalyDataDic[eChoiceItem].Count >= 8)
            {
                // The stored list ends with five placeholder rows followed by three summary rows,
                // so Count-8 to Count-4 picks the previous placeholders; with 30 stored rows, i
                // runs 22 to 26. Cloning must happen before the stored list is cleared at the end.
                for (int i = App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 8; i < App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 3; i++)
                {
                    result.Add((CAllSeeAnaly)((CAllSeeAnaly)App.AllSeeProject.AnalyDataDic[eChoiceItem][i]).Clone());
                }
            }
            else
            {
                List<string> extralTitle = new List<string> { "前五", "后五", "大小", "单双", "尾数", };
                // Candidate values 0 to 27 feed the sum column; Take(2) gives 0 and 1 for each
                // two-way column, and Take(10) gives 0 to 9 for the tail.
                List<int> forecastSum = Enumerable.Range(0, 28).Select(a => a).ToList();
                for (int i = 0; i < 5; i++)
                {
                    chart = new CAllSeeAnaly();
                    chart.LottNumb = new ChartLottNumber
                    {
                        Nmuber = string.Format(Resources.Jue, extralTitle[i]),
                        IsMerge = true,
                    };
                    chart.LottSum = AnalyHelper.ForecastFormat(forecastSum, true);
                    chart.SizeThan = AnalyHelper.ForecastFormat(forecastSum.Take(2).ToList(), true);
                    chart.SingleDoubleThan = AnalyHelper.ForecastFormat(forecastSum.Take(2).ToList(), true);
                    chart.MiddleThan = AnalyHelper.ForecastFormat(forecastSum.Take(2).ToList(), true);
                    chart.SumTailSizeThan = AnalyHelper.ForecastFormat(forecastSum.Take(2).ToList(), true);
                    chart.SumTial = AnalyHelper.ForecastFormat(forecastSum.Take(10).ToList(), true);
                    result.Add(chart);
                }
            }

            #region //统计计算

            //↓开出次数
            chart = new CAllSeeAnaly();
            // Summary rows are appended in a fixed order, so they are always the last three
            // entries that the reuse branch skips over.
            chart.LottNumb = new ChartLottNumber
            {
                Nmuber = Resources.OccursNumbers,
                IsMerge = true,
            };
            chart.LottSum = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(sumAnaly));
            chart.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(sizeAnaly));
            chart.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(singleDoubleAnaly));
            chart.MiddleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(middleAnaly));
            chart.SumTailSizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(sumTailAnaly));
            chart.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(tailAnaly));

            result.Add(chart);

            //↓最大连出
            chart = new CAllSeeAnaly();
            chart.LottNumb = new ChartLottNumber
            {
                Nmuber = Resources.MaxConsecutive,
                IsMerge = true,
            };
            chart.LottSum = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(sumAnaly));
            chart.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(sizeAnaly));
            chart.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(singleDoubleAnaly));
            chart.MiddleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(middleAnaly));
            chart.SumTailSizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(sumTailAnaly));
            chart.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(tailAnaly));

            result.Add(chart);

            //↓最大遗漏
            chart = new CAllSeeAnaly();
            chart.LottNumb = new ChartLottNumber
            {
                Nmuber = Resources.MaximumMiss,
                IsMerge = true,
            };
            chart.LottSum = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(sumAnaly));
            chart.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(sizeAnaly));
            chart.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(singleDoubleAnaly));
            chart.MiddleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(middleAnaly));
            chart.SumTailSizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(sumTailAnaly));
            chart.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(tailAnaly));

            result.Add(chart);

            #endregion
            // Clearing and refilling updates the existing list inside AnalyDataDic instead of
            // storing a new one.
            App.AllSeeProject.AnalyDataDic[eChoiceItem].Clear();
            for (int i = 0; i < result.Count; i++)
            {
                App.AllSeeProject.AnalyDataDic[eChoiceItem].Add(result[i]);
            }
        }
    }
}
