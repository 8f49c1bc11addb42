/*
 * Builds the rows of the sum trend chart, one row per draw, followed by five prediction rows and
 * three summary rows, and stores them in App.AllSeeProject.AnalyDataDic under the chosen chart
 * type. For each draw, the sum of its numbers is sorted into six column groups: the sum itself,
 * big/small, odd/even, middle/edge, tail big/small and tail digit. Each group keeps a running list
 * of miss-count arrays, which ChartHelper.UpdateMissCounts advances from the previous array. The
 * summary rows then reduce those lists column by column. The stored list is read for the
 * predictions before it is cleared and refilled.
 */
namespace LotteryAnalysis11
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using zenleNo.Classs;
    using zenleNo.Helper;
    using zenleNo.Helper.Chart;
    using LottoChartTools;
    using zenleNo.XY28.Classs;
    using zalvaVia;
    using System.Windows;
    using zenleNo.XY28.Enums;

    /// <summary>
    /// 和值走势分析
    /// </summary>
    internal class LotteryChartBuilder
    {
        #region Methods
        //走势分析
        internal void UpdateAnalysisData(EChoiceAnalyChart chartType, List<CLottDataItem> lottData)
        {
            //尾数分析集合
            List<string> ZoneList = Enumerable.Range(0, 10).Select(c => c.ToString()).ToList();
            //和值分析集合
            List<string> RoadList = Enumerable.Range(0, 28).Select(c => c.ToString().PadLeft(2, '0')).ToList();
            // In each two-label group, the value computed per draw is a position in its list, so 0
            // selects the first label and 1 the second.
            List<string> SizeThanStr = new List<string>()
                                       {
                                           "Sys_大",
                                           "Sys_小"
                                       };
            List<string> SinglDoubleStr = new List<string>()
                                          {
                                              "Sys_单",
                                              "Sys_双"
                                          };
            List<string> MiddleStr = new List<string>()
                                     {
                                         "mm_中",
                                         "mm_边"
                                     };
            List<string> SumTailSizeThanStr = new List<string>()
                                              {
                                                  "mm_尾大",
                                                  "mm_尾小"
                                              };

            // Rows end up in a fixed order: one row per draw, then five prediction rows, then the
            // cold/hot, 冲和 and miss summary rows.
            List<CAllSeeAnaly> ResultMain = new List<CAllSeeAnaly>();

            //中间值
            CAllSeeAnaly item = new CAllSeeAnaly();

            // Each miss list starts with an all-zero array sized to its group. This lets Last()
            // give the first draw something to advance from; the seed is removed after the loop.
            List<int[]> sumMissList = new List<int[]>() { new int[28] };
            List<int[]> sizeMissList = new List<int[]>() { new int[2] };
            List<int[]> oddEvenMissList = new List<int[]>() { new int[2] };
            List<int[]> middleMissList = new List<int[]>() { new int[2] };
            List<int[]> tailSizeMissList = new List<int[]>() { new int[2] };
            List<int[]> tailMissList = new List<int[]>() { new int[10] };

            int[] missCounts = new int[0];
            ChartBindData bindData = new ChartBindData();
            int value;

            //根据每期开奖数字获取分析数据
            foreach (var v in lottData)
            {
                item = new CAllSeeAnaly();

                item.LottNumb = ChartHelper.BuildNumberRowWithSeparator(v, 7, false, null);
                // Shows the sum with two digits, for example "7" becomes "07", matching the label
                // format of RoadList.
                item.LottNumb.Nmuber = item.LottNumb.NmuberSum.PadLeft(2, '0');

                // The sum is used as a position in RoadList, whose labels cover 0 to 27.
                value = v.LottNumb.Sum();
                // ToArray() hands the helper a copy, so the array already stored as the previous
                // row is not the one passed in.
                missCounts = ChartHelper.UpdateMissCounts(RoadList, sumMissList.Last().ToArray(), value, out bindData);
                sumMissList.Add(missCounts);
                item.LottSum = bindData;

                // A sum of 14 or more gives 0 ("Sys_大"); for example, 13 gives 1 ("Sys_小").
                value = v.LottNumb.Sum() >= 14 ? 0 : 1;
                missCounts = ChartHelper.UpdateMissCounts(SizeThanStr, sizeMissList.Last().ToArray(), value, out bindData);
                sizeMissList.Add(missCounts);
                item.SizeThan = bindData;

                // An odd sum gives 0 ("Sys_单"): 13 gives 0 and 14 gives 1.
                value = v.LottNumb.Sum() % 2 == 1 ? 0 : 1;
                missCounts = ChartHelper.UpdateMissCounts(SinglDoubleStr, oddEvenMissList.Last().ToArray(), value, out bindData);
                oddEvenMissList.Add(missCounts);
                item.SingleDoubleThan = bindData;

                // Sums from 10 to 17 inclusive give 0 ("mm_中"); 9 or 18 give 1 ("mm_边").
                value = v.LottNumb.Sum() >= 10 && v.LottNumb.Sum() <= 17 ? 0 : 1;
                missCounts = ChartHelper.UpdateMissCounts(MiddleStr, middleMissList.Last().ToArray(), value, out bindData);
                middleMissList.Add(missCounts);
                item.MiddleThan = bindData;

                // The tail is the last decimal digit of the sum. For a sum of 23 the tail is 3,
                // which is below 5, so the value is 1 ("mm_尾小").
                value = int.Parse(v.LottNumb.Sum().ToString().Last().ToString()) >= 5 ? 0 : 1;
                missCounts = ChartHelper.UpdateMissCounts(SumTailSizeThanStr, tailSizeMissList.Last().ToArray(), value, out bindData);
                tailSizeMissList.Add(missCounts);
                item.SumTailSizeThan = bindData;

                // The tail digit itself picks the column in ZoneList, so a sum of 23 selects "3".
                value = int.Parse(v.LottNumb.Sum().ToString().Last().ToString());
                missCounts = ChartHelper.UpdateMissCounts(ZoneList, tailMissList.Last().ToArray(), value, out bindData);
                tailMissList.Add(missCounts);
                item.SumTial = bindData;

                ResultMain.Add(item);
            }

            // Dropping the seed arrays leaves exactly one miss array per draw, so the summary rows
            // reduce only real draws. With no draws the lists end up empty.
            sumMissList.RemoveAt(0);
            sizeMissList.RemoveAt(0);
            oddEvenMissList.RemoveAt(0);
            middleMissList.RemoveAt(0);
            tailSizeMissList.RemoveAt(0);
            tailMissList.RemoveAt(0);

            // Only the sum and tail-digit groups get chart points drawn.
            ChartHelper.DrawChartPoints(ResultMain.Select(c => c.LottSum).ToArray(), 1);
            ChartHelper.DrawChartPoints(ResultMain.Select(c => c.SumTial).ToArray(), 1);

            #region 预测

            //如果开启大数据统计并且开奖数据够8期
            if (App.AllSeeProject.IsUserRecord && App.AllSeeProject.AnalyDataDic[chartType].Count >= 8)
            {
                // If the stored list was written by this method, its last eight rows are the five
                // prediction rows followed by the three summary rows. This range therefore picks
                // those five prediction rows, from Count-8 up to but not including Count-3.
                for (int k = App.AllSeeProject.AnalyDataDic[chartType].Count - 8; k < App.AllSeeProject.AnalyDataDic[chartType].Count - 3; k++)
                {
                    // The rows are cloned so the new list does not hold the same objects as the
                    // stored list, which is cleared further down.
                    ResultMain.Add((CAllSeeAnaly)((CAllSeeAnaly)App.AllSeeProject.AnalyDataDic[chartType][k]).Clone());
                }
            }
            else
            {
                // Without enough stored rows, five placeholder prediction rows are built, labelled
                // ① to ⑤.
                List<string> PreAnalyStr = new List<string>() { "①", "②", "③", "④", "⑤" };
                // The numbers 0 to 27 serve as column positions. Take(2) gives the two columns of
                // each two-label group, and Take(10) gives the ten tail digits.
                List<int> SumLottParm = Enumerable.Range(0, 28).Select(c => c).ToList();

                for (int k = 0; k < 5; k++)
                {
                    item = new CAllSeeAnaly();
                    item.LottNumb = new ChartLottNumber
                                    {
                                        Nmuber = string.Format("Lotto_预测{0}", PreAnalyStr[k]),
                                        IsMerge = true
                                    };
                    item.LottSum = ChartHelper.BuildIssuePoints(SumLottParm, true);
                    item.SizeThan = ChartHelper.BuildIssuePoints(SumLottParm.Take(2).ToList(), true);
                    item.SingleDoubleThan = ChartHelper.BuildIssuePoints(SumLottParm.Take(2).ToList(), true);
                    item.MiddleThan = ChartHelper.BuildIssuePoints(SumLottParm.Take(2).ToList(), true);
                    item.SumTailSizeThan = ChartHelper.BuildIssuePoints(SumLottParm.Take(2).ToList(), true);
                    item.SumTial = ChartHelper.BuildIssuePoints(SumLottParm.Take(10).ToList(), true);
                    ResultMain.Add(item);
                }
            }

            #endregion 预测

            #region 冷热分析

            // 冷热分析 row: for each column, the number of zeros across that group's miss arrays.
            item = new CAllSeeAnaly();
            item.LottNumb = new ChartLottNumber
                            {
                                Nmuber = "Lotto_冷热分析",
                                IsMerge = true
                            };
            item.LottSum = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(sumMissList));
            item.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(sizeMissList));
            item.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(oddEvenMissList));
            item.MiddleThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(middleMissList));
            item.SumTailSizeThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(tailSizeMissList));
            item.SumTial = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(tailMissList));
            ResultMain.Add(item);

            #endregion 冷热分析

            #region 冲和分析

            // 冲和分析 row: for each column, the longest run of zeros in that group's miss arrays.
            item = new CAllSeeAnaly();
            item.LottNumb = new ChartLottNumber
                            {
                                Nmuber = "Sys_冲和分析",
                                IsMerge = true
                            };
            item.LottSum = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(sumMissList));
            item.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(sizeMissList));
            item.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(oddEvenMissList));
            item.MiddleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(middleMissList));
            item.SumTailSizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(tailSizeMissList));
            item.SumTial = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(tailMissList));
            ResultMain.Add(item);

            #endregion 冲和分析

            #region 遗漏分析

            // 遗漏分析 row: for each column, the value that ChartHelper.MaxNonZeroPerColumn takes over
            // that group's miss arrays.
            item = new CAllSeeAnaly();
            item.LottNumb = new ChartLottNumber
                            {
                                Nmuber = "Sys_遗漏分析",
                                IsMerge = true
                            };
            item.LottSum = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(sumMissList));
            item.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(sizeMissList));
            item.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(oddEvenMissList));
            item.MiddleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(middleMissList));
            item.SumTailSizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(tailSizeMissList));
            item.SumTial = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(tailMissList));
            ResultMain.Add(item);

            #endregion 遗漏分析

            //清空上次分析记录，并且集合赋值
            App.AllSeeProject.AnalyDataDic[chartType].Clear();
            // This runs only after the prediction branch has read the old rows, because the Clear
            // above discards them. The rows are added in the order described for ResultMain.
            for (int k = 0; k < ResultMain.Count; k++)
            {
                App.AllSeeProject.AnalyDataDic[chartType].Add(ResultMain[k]);
            }
        }
        #endregion
    }
}
