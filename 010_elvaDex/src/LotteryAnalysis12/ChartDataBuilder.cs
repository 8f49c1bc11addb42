/*
 * Builds the rows of a lottery trend chart from a list of draws and stores them in the shared
 * project data under the chosen chart kind. Each draw becomes one row: the drawn numbers, plus
 * miss-count rows for the 11 numbers, the spread, the sum's last digit and three count-based
 * ratios, each row derived from the row before it. After the per-draw rows it adds five labelled
 * summary rows, either reused from the stored data or freshly made. It then adds three statistic
 * rows computed from the whole history. The list in AnalyDataDic[a] is then replaced with this
 * output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using zenleNo.Classs;
using zenleNo.C11X5.Classs;
using zalvaVia;
using LottoChartTools;

namespace LotteryAnalysis12
{
    /// <summary>
    /// Holds no state; every intermediate list lives inside BuildAnalysisData, so separate calls do
    /// not affect each other except through the shared AnalyDataDic.
    /// </summary>
    class ChartDataBuilder
    {
        #region 分析数据

        /// <summary>
        /// 分析数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void BuildAnalysisData(zenleNo.C11X5.Enums.EChoiceAnalyChart a, List<CLottDataItem> lottData)
        {
            //所有数字
            List<string> AllNumber = Enumerable.Range(1, 11).Select(n => n.ToString().PadLeft(2, '0')).ToList();
            // Column labels for the spread value; OddNumber holds the ten possible last digits of
            // a sum, 0 to 9.
            List<string> HigLowNumber = Enumerable.Range(1, 10).Select(n => n.ToString()).ToList();
            List<string> OddNumber = Enumerable.Range(0, 10).Select(n => n.ToString()).ToList();

            // The three ratio charts share these six labels, so each count from 0 to 5 picks one
            // column.
            List<string> SizeThanRate = new List<string>()
            {
                "0:6", "1:5", "2:4", "3:3", "4:2", "5:1"
            };
            List<string> SingleDoubleThanRate = new List<string>()
            {
                "0:6", "1:5", "2:4", "3:3", "4:2", "5:1"
            };
            List<string> PrimeNumberThanRate = new List<string>()
            {
                "0:6", "1:5", "2:4", "3:3", "4:2", "5:1"
            };

            //分析临时数据
            List<CFitsAnaly> AnalyDatas = new List<CFitsAnaly>();
            CFitsAnaly tempData = new CFitsAnaly();
            // Every history list starts with an all-zero seed row, so Last() already has a
            // previous row for the first draw. Each seed has the same width as its label list,
            // except HigLow, whose seed has 11 slots for 10 labels.
            List<int[]> HigLow = new List<int[]> { new int[11] };
            List<int[]> Size = new List<int[]> { new int[11] };
            List<int[]> Ood = new List<int[]> { new int[10] };
            List<int[]> SizeThan = new List<int[]> { new int[6] };
            List<int[]> SingleDoubleThan = new List<int[]> { new int[6] };
            List<int[]> PrimeNumberThan = new List<int[]> { new int[6] };
            int[] temp = new int[0]; ChartBindData ChartBind = new ChartBindData();
            int[] primeNumber = new int[] { 1, 2, 3, 5, 7, 11 };

            //计算普遍趋势
            foreach (CLottDataItem item in lottData)
            {
                tempData = new CFitsAnaly();
                #region 趋势计算
                tempData.LottNumb = ChartHelper.BuildNumberRow(item, 6, true);
                // Numbers are 1-based and columns are 0-based, so a drawn 3 maps to column 2,
                // labelled "03". Last().ToArray() passes a copy, so rows already stored in the
                // history are never changed.
                temp = ChartHelper.UpdateMultiMissCounts(AllNumber, Size.Last().ToArray(), item.LottNumb.Select(n => n - 1).ToList(), out ChartBind);
                Size.Add(temp);
                tempData.LottNumbHash = ChartBind;

                // Counts the drawn numbers of 6 and above. For example, 2, 6, 7, 9, 11 gives 4.
                int tempHigCount = item.LottNumb.FindAll(n => n >= 6).Count;
                temp = ChartHelper.UpdateMissCounts(SizeThanRate, SizeThan.Last().ToArray(), tempHigCount, out ChartBind);
                SizeThan.Add(temp);
                tempData.SizeThan = ChartBind;

                int tempOddCount = item.LottNumb.FindAll(n => n % 2 == 1).Count;
                temp = ChartHelper.UpdateMissCounts(SingleDoubleThanRate, SingleDoubleThan.Last().ToArray(), tempOddCount, out ChartBind);
                SingleDoubleThan.Add(temp);
                tempData.SingleDoubleThan = ChartBind;

                int tempPrimeCount = item.LottNumb.FindAll(n => primeNumber.Contains(n)).Count;
                temp = ChartHelper.UpdateMissCounts(PrimeNumberThanRate, PrimeNumberThan.Last().ToArray(), tempPrimeCount, out ChartBind);
                PrimeNumberThan.Add(temp);
                tempData.PrimeNumberThan = ChartBind;

                // Spread is the gap between the highest and lowest numbers, minus one. For
                // example, 2 and 9 give 9 - 2 - 1 = 6. Max and Min throw if a draw has no numbers.
                int tempGapNumbCount = item.LottNumb.Max() - item.LottNumb.Min() - 1;
                temp = ChartHelper.UpdateMissCounts(HigLowNumber, HigLow.Last().ToArray(), tempGapNumbCount, out ChartBind);
                HigLow.Add(temp);
                tempData.Spacing = ChartBind;

                // Takes the last decimal digit of the sum through its text. For example, a sum of
                // 27 gives "27", then '7', then 7.
                int SumTialTotal = int.Parse(item.LottNumb.Sum().ToString().Last().ToString());
                temp = ChartHelper.UpdateMissCounts(OddNumber, Ood.Last().ToArray(), SumTialTotal, out ChartBind);
                Ood.Add(temp);
                tempData.SumTial = ChartBind;
                #endregion
                AnalyDatas.Add(tempData);
            }

            //开奖统计
            HigLow.RemoveAt(0);
            Size.RemoveAt(0);
            Ood.RemoveAt(0);
            SizeThan.RemoveAt(0);
            SingleDoubleThan.RemoveAt(0);
            PrimeNumberThan.RemoveAt(0);
            ChartHelper.DrawChartPoints(AnalyDatas.Select(n => n.Spacing).ToArray(), 2);
            ChartHelper.DrawChartPoints(AnalyDatas.Select(n => n.SumTial).ToArray(), 1);

            // Reuse needs at least 8 stored rows, because a stored build ends with five labelled
            // rows followed by three statistic rows. If there are fewer rows, or IsUserRecord is
            // false, fresh rows are built instead.
            if (zalvaVia.App.AllSeeProject.IsUserRecord && zalvaVia.App.AllSeeProject.AnalyDataDic[a].Count >= 8)
            {
                // Counts - 8 up to Counts - 4 picks exactly the five labelled rows and skips the
                // three statistic rows after them. The rows are cloned, so the new list gets its
                // own objects rather than those held in the list that is cleared below.
                for (int ii = zalvaVia.App.AllSeeProject.AnalyDataDic[a].Count - 8; ii < zalvaVia.App.AllSeeProject.AnalyDataDic[a].Count - 3; ii++)
                {
                    AnalyDatas.Add((CFitsAnaly)((CFitsAnaly)zalvaVia.App.AllSeeProject.AnalyDataDic[a][ii]).Clone());
                }
            }
            else
            {
                //生成5条统计数据
                List<string> OccursLable = new List<string>() { "连开", "隔一", "隔二", "隔三", "隔四" };
                // Ten values are used for the wider columns, and only the first six for the ratio
                // columns, which have six labels.
                List<int> OccursData = new List<int> { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                for (int ii = 0; ii < 5; ii++)
                {
                    tempData = new CFitsAnaly();
                    tempData.LottNumb = new ChartLottNumber { Nmuber = string.Format("{0}期未出", OccursLable[ii]), IsMerge = true };
                    tempData.LottNumbHash = ChartHelper.BuildIssuePoints(OccursData, true);
                    tempData.Spacing = ChartHelper.BuildIssuePoints(OccursData, true);
                    tempData.SumTial = ChartHelper.BuildIssuePoints(OccursData, true);
                    tempData.SizeThan = ChartHelper.BuildIssuePoints(OccursData.Take(6).ToList(), true);
                    tempData.SingleDoubleThan = ChartHelper.BuildIssuePoints(OccursData.Take(6).ToList(), true);
                    tempData.PrimeNumberThan = ChartHelper.BuildIssuePoints(OccursData.Take(6).ToList(), true);
                    AnalyDatas.Add(tempData);
                }
            }

            //添加出现次数
            tempData = new CFitsAnaly();
            tempData.LottNumb = new ChartLottNumber { Nmuber = "均值分布图", IsMerge = true };
            // Each statistic row is computed per column over the seedless per-draw history of its
            // series. BuildTextPoints turns each column's value into a text cell.
            tempData.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(Size));
            tempData.Spacing = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(HigLow));
            tempData.SumTial = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(Ood));
            tempData.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(SizeThan));
            tempData.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(SingleDoubleThan));
            tempData.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(PrimeNumberThan));
            AnalyDatas.Add(tempData);

            //添加最大连出
            tempData = new CFitsAnaly();
            tempData.LottNumb = new ChartLottNumber { Nmuber = "标准偏差", IsMerge = true };
            // Uses the same series and the same column order as the row above; only the per-column
            // reduction differs.
            tempData.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(Size));
            tempData.Spacing = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(HigLow));
            tempData.SumTial = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(Ood));
            tempData.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(SizeThan));
            tempData.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(SingleDoubleThan));
            tempData.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(PrimeNumberThan));
            AnalyDatas.Add(tempData);

            //添加最大遗漏
            tempData = new CFitsAnaly();
            tempData.LottNumb = new ChartLottNumber { Nmuber = "重复", IsMerge = true };
            // The third statistic row is the last one added, which is why the reuse offset above
            // skips three trailing rows.
            tempData.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(Size));
            tempData.Spacing = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(HigLow));
            tempData.SumTial = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(Ood));
            tempData.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(SizeThan));
            tempData.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(SingleDoubleThan));
            tempData.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(PrimeNumberThan));
            AnalyDatas.Add(tempData);

            //重置数据列
            zalvaVia.App.AllSeeProject.AnalyDataDic[a].Clear();
            // The final order is fixed: one row per draw, then five labelled rows, then three
            // statistic rows. The reuse branch on the next build relies on this layout.
            for (int ii = 0; ii < AnalyDatas.Count; ii++)
            {
                zalvaVia.App.AllSeeProject.AnalyDataDic[a].Add(AnalyDatas[ii]);
            }
        }
        #endregion
    }
}
