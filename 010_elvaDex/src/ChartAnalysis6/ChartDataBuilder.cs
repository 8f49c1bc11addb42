/*
 * Builds the table rows for one analysis chart from a list of draws and stores them in the
 * project's per-chart data list. Each draw passes through six ChartHelper updates, each of which
 * takes the previous counter row of its group and returns a new row that is appended to that
 * group's history. The histories then feed three summary rows, and the finished list replaces the
 * contents of AnalyDataDic[chart]. Either five copied rows or five placeholder rows are inserted
 * between the draw rows and the summary rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zenleNo.PK10.Classs;
using zenleNo.PK10.Enums;
using zenleNo.Classs;
using zalvaVia;
using LottoChartTools;

namespace ChartAnalysis6
{
    /// <summary>
    /// 2D专用
    /// </summary>
    internal class ChartDataBuilder
    {
        /// <summary>
        /// 分析数据
        /// </summary>
        /// <param name="dataItems"></param>
        internal void BuildChartData(EChoiceAnalyChart chart, List<CLottDataItem> dataItems)
        {
            // Column labels "01" to "10"; PadLeft makes 1 become "01" while "10" stays as it is.
            var Intervals = Enumerable.Range(1, 10).Select(x => x.ToString().PadLeft(2, '0')).ToList();
            var Intervals1 = Enumerable.Range(1, 9).Select(x => x.ToString()).ToList();
            var Intervals2 = Enumerable.Range(0, 10).Select(x => x.ToString()).ToList();

            var s = new List<string> { "01-05", "06-10", "01-02", "03-04" };
            var s1 = new List<string> { "奇数", "偶数", "质数", "合数" };
            var s2 = new List<string> { "012路", "018路", "0123路", "024路" };
            var result = new List<CFitsAnaly>();
            var result1 = new CFitsAnaly();

            // Each history starts with one all-zero row so that Last() has a previous row for the
            // first draw; the array lengths match the label lists they are paired with (10, 9, 10,
            // 4, 4, 4).
            var intervalHash = new List<int[]> { new int[10] };
            var sHash = new List<int[]> { new int[9] };
            var s1Hash = new List<int[]> { new int[10] };
            var s12Hash = new List<int[]> { new int[4] };
            var s13Hash = new List<int[]> { new int[4] };
            var s14Hash = new List<int[]> { new int[4] };

            var dataTemp = new int[] { };
            ChartBindData conllect;

            #region 分析
            // Each draw adds exactly one row to each of the six histories and one row to result,
            // which keeps them aligned draw by draw.
            foreach (var item in dataItems)
            {
                result1 = new CFitsAnaly();
                result1.LottNumb = ChartHelper.BuildNumberRow(item, 6, true);

                // ToArray hands the helper a separate array, so the stored previous row is not the
                // array passed in; numbers are shifted to zero-based positions, so number 7 maps
                // to index 6, the "07" column.
                dataTemp = ChartHelper.UpdateMultiMissCounts(Intervals, intervalHash.Last().ToArray(), item.LottNumb.Select(x => x - 1).ToList(), out conllect);
                intervalHash.Add(dataTemp);
                result1.LottNumbHash = conllect;

                var count1 = ChartHelper.GetThresholdTrend(item.LottNumb, 5);
                dataTemp = ChartHelper.UpdateMissCounts(s, s12Hash.Last().ToArray(), count1, out conllect);
                s12Hash.Add(dataTemp);
                result1.SizeThan = conllect;

                var count2 = ChartHelper.GetParityTrend(item.LottNumb);
                dataTemp = ChartHelper.UpdateMissCounts(s1, s13Hash.Last().ToArray(), count2, out conllect);
                s13Hash.Add(dataTemp);
                result1.SingleDoubleThan = conllect;

                var count3 = ChartHelper.GetBinaryTrend(item.LottNumb);
                dataTemp = ChartHelper.UpdateMissCounts(s2, s14Hash.Last().ToArray(), count3, out conllect);
                s14Hash.Add(dataTemp);
                result1.PrimeNumberThan = conllect;

                // Distance between the largest and smallest number minus one; for numbers 3 and 8
                // this gives 4, which is then matched against the labels "1" to "9".
                count1 = item.LottNumb.Max() - item.LottNumb.Min() - 1;
                dataTemp = ChartHelper.UpdateMissCounts(Intervals1, sHash.Last().ToArray(), count1, out conllect);
                sHash.Add(dataTemp);
                result1.Spacing = conllect;

                // Takes the last decimal digit of the sum: a sum of 27 becomes "27", then '7',
                // then 7, which lies in the 0 to 9 range of Intervals2.
                count1 = int.Parse(item.LottNumb.Sum().ToString().Last().ToString());
                dataTemp = ChartHelper.UpdateMissCounts(Intervals2, s1Hash.Last().ToArray(), count1, out conllect);
                s1Hash.Add(dataTemp);
                result1.SumTial = conllect;

                result.Add(result1);
            }

            #endregion

            #region 命中属性

            // Removing the seed rows leaves each history with exactly one row per draw before the
            // per-column statistics are taken.
            intervalHash.RemoveAt(0);
            sHash.RemoveAt(0);
            s1Hash.RemoveAt(0);

            s12Hash.RemoveAt(0);
            s13Hash.RemoveAt(0);
            s14Hash.RemoveAt(0);

            // The same Spacing and SumTial objects stored in result are passed here, with 2 and 1
            // as the second argument respectively.
            ChartHelper.DrawChartPoints(result.Select(x => x.Spacing).ToArray(), 2);
            ChartHelper.DrawChartPoints(result.Select(x => x.SumTial).ToArray(), 1);
            #endregion


            // The stored list has fewer than eight entries before the first build, so that case
            // falls through to the placeholder rows.
            if (zalvaVia.App.AllSeeProject.IsUserRecord && zalvaVia.App.AllSeeProject.AnalyDataDic[chart].Count >= 8)
            {
                // Takes five entries, from Count-8 through Count-4; with Count 20 that is indices
                // 12 to 16. When the list was last filled by this method, these are the five rows
                // just before its three summary rows.
                for (int i = zalvaVia.App.AllSeeProject.AnalyDataDic[chart].Count - 8; i < zalvaVia.App.AllSeeProject.AnalyDataDic[chart].Count - 3; i++)
                {
                    result.Add((CFitsAnaly)((CFitsAnaly)zalvaVia.App.AllSeeProject.AnalyDataDic[chart][i]).Clone());
                }
            }
            else
            {
                var titile = new List<string>() { "一个缺失", "二个缺失", "三个缺失", "四个缺失", "五个缺失" };
                var basicck = new List<int> { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                for (int i = 0; i < 5; i++)
                {
                    result1 = new CFitsAnaly();
                    result1.LottNumb = new ChartLottNumber() { Nmuber = string.Format("{0}", titile[i]), IsMerge = true };
                    // Ten-point groups get the values 0 to 9; the three four-column groups at 117
                    // to 119 get only 0 to 3, matching their four labels.
                    result1.LottNumbHash = ChartHelper.BuildIssuePoints(basicck, true);
                    result1.Spacing = ChartHelper.BuildIssuePoints(basicck, true);
                    result1.SumTial = ChartHelper.BuildIssuePoints(basicck, true);
                    result1.SizeThan = ChartHelper.BuildIssuePoints(basicck.Take(4).ToList(), true);
                    result1.SingleDoubleThan = ChartHelper.BuildIssuePoints(basicck.Take(4).ToList(), true);
                    result1.PrimeNumberThan = ChartHelper.BuildIssuePoints(basicck.Take(4).ToList(), true);

                    result.Add(result1);
                }
            }

            result1 = new CFitsAnaly();
            result1.LottNumb = new ChartLottNumber() { Nmuber = "遗漏期数", IsMerge = true };
            // Each summary row applies one per-column statistic to all six histories, so every
            // result column lines up with the column it summarises.
            result1.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(intervalHash));
            result1.Spacing = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(sHash));
            result1.SumTial = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(s1Hash));
            result1.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(s12Hash));
            result1.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(s13Hash));
            result1.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(s14Hash));
            result.Add(result1);


            result1 = new CFitsAnaly();
            result1.LottNumb = new ChartLottNumber() { Nmuber = "最大连错", IsMerge = true };
            result1.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(intervalHash));
            result1.Spacing = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(sHash));
            result1.SumTial = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(s1Hash));
            result1.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(s12Hash));
            result1.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(s13Hash));
            result1.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(s14Hash));
            result.Add(result1);

            result1 = new CFitsAnaly();
            // This row uses MaxNonZeroPerColumn over the same six histories.
            result1.LottNumb = new ChartLottNumber() { Nmuber = "平均遗漏", IsMerge = true };
            result1.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(intervalHash));
            result1.Spacing = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(sHash));
            result1.SumTial = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(s1Hash));
            result1.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(s12Hash));
            result1.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(s13Hash));
            result1.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(s14Hash));
            result.Add(result1);

            // The list object for this chart is kept and refilled in place rather than replaced;
            // the draw rows come first, then five copied or placeholder rows, then three summary
            // rows.
            zalvaVia.App.AllSeeProject.AnalyDataDic[chart].Clear();
            for (int i = 0; i < result.Count; i++)
            {
                zalvaVia.App.AllSeeProject.AnalyDataDic[chart].Add(result[i]);
            }
        }

    }

}
