/*
 * Builds the two-period trend chart rows for an 11-choose-5 draw list and stores them in the
 * shared analysis dictionary under the chosen chart. One loop walks the draws in order and, for
 * six columns, passes the previous row's array and the current draw's value to the AnalyHelper
 * routines, which return the next row and the cell to show. After the loop come five forecast
 * rows, either copied from the previous run or filled as placeholders, then three summary rows
 * built from the six row histories. The stored list is then replaced with the new rows.
 */
using zenleNo;
using zenleNo.C11X5.Classs;
using zenleNo.C11X5.Enums;
using zenleNo.Classs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace elvaDex.ChartAllSee.C11X5
{
    /// <summary>
    /// 11选5的两期走势分析操作
    /// </summary>
    internal class TwoSeeAnaly

    {
        /// <summary>
        /// 开始进行分析
        /// </summary>
        /// <param name="eChoiceItem"></param>
        /// <param name="waitData"></param>
        internal void StartAnaly(EChoiceAnalyChart eChoiceItem, List<CLottDataItem> waitData)
        {
            int[] bl_numArr;

            //备选号码
            List<string> waitLottStr = Enumerable.Range(1, 11).Select((a) => a.ToString().PadLeft(2, '0')).ToList();
            // Span values (largest minus smallest minus one) are shown against 10 labels, the same
            // width as the busiSize seed array.
            List<string> waitDQStr = Enumerable.Range(1, 10).Select((a) => a.ToString()).ToList();
            // Digits 0 to 9, one for each possible last digit of the draw's sum.
            List<string> waitSumStr = Enumerable.Range(0, 10).Select((a) => a.ToString()).ToList();
            // Each of the three four-category columns pairs a 4-label list with a 4-slot seed
            // array.
            List<string> waitSizeStr = new List<string>() { "双", "小", "奇", "合" };
            List<string> waitSDoubleStr = new List<string>() { "102双", "111小", "201奇", "012合" };
            List<string> waitPrimeStr = new List<string>() { "0质", "1质", "2质", "合质" };
            ChartBindData ctemp;//临时 对象存储
            int curData;//中间数据
            List<CFitsAnaly> lstAnalys = new List<CFitsAnaly>();

            CFitsAnaly tfill1 = new CFitsAnaly();//前
            // Each history list starts with one all-zero row, so the first draw has a previous row
            // to pass in. The seed rows are removed after the loop so the summary rows count only
            // real draws.
            List<int[]> busisHash = new List<int[]>() { new int[11], };//遍历号码定位
            List<int[]> busiSize = new List<int[]>() { new int[10] };//遍历区间
            List<int[]> busiSum = new List<int[]>() { new int[10] };//遍历和数

            List<int[]> busiSizeThan = new List<int[]>() { new int[4] };//遍历大小
            List<int[]> busiDoubleThan = new List<int[]>() { new int[4] };//遍历单双
            List<int[]> busiPrimeThan = new List<int[]>() { new int[4] };//遍历质数


            bl_numArr = new int[] { };
            foreach (CLottDataItem item in waitData)
            {
                tfill1 = new CFitsAnaly();
                tfill1.LottNumb = AnalyHelper.GetFormatLottery(item, 6, true);
                // Subtracting one turns the 1-based numbers 01 to 11 into slots 0 to 10 of the
                // 11-slot array, so a 5 marks slot 4. ToArray passes a copy, so the stored
                // previous row is left unchanged.
                bl_numArr = AnalyHelper.SetLottNumbHash(waitLottStr, busisHash.Last().ToArray(), item.LottNumb.Select((a) => a - 1).ToList(), out ctemp);
                busisHash.Add(bl_numArr);
                tfill1.LottNumbHash = ctemp;

                // The category value is worked out from the draw's numbers and the constant 5,
                // then used with the 4-entry size list.
                curData = AnalyHelper.GetTwoSizeNumber(item.LottNumb, 5);
                bl_numArr = AnalyHelper.SetMissList(waitSizeStr, busiSizeThan.Last().ToArray(), curData, out ctemp);
                busiSizeThan.Add(bl_numArr);
                tfill1.SizeThan = ctemp;

                curData = AnalyHelper.GetTwoSingleDoubleNumber(item.LottNumb);
                bl_numArr = AnalyHelper.SetMissList(waitSDoubleStr, busiDoubleThan.Last().ToArray(), curData, out ctemp);
                busiDoubleThan.Add(bl_numArr);
                tfill1.SingleDoubleThan = ctemp;

                curData = AnalyHelper.GetTwoPrimeNumberNumber(item.LottNumb);
                bl_numArr = AnalyHelper.SetMissList(waitPrimeStr, busiPrimeThan.Last().ToArray(), curData, out ctemp);
                busiPrimeThan.Add(bl_numArr);
                tfill1.PrimeNumberThan = ctemp;

                // For a draw whose smallest number is 2 and largest is 9, the value is 9 - 2 - 1 =
                // 6.
                curData = item.LottNumb.Max() - item.LottNumb.Min() - 1;//设置相差
                bl_numArr = AnalyHelper.SetMissList(waitDQStr, busiSize.Last().ToArray(), curData, out ctemp);
                busiSize.Add(bl_numArr);
                tfill1.Spacing = ctemp;

                // Only the last decimal digit of the sum is kept, so a sum of 37 gives 7, which
                // keeps the value within the ten digits of waitSumStr.
                curData = int.Parse(item.LottNumb.Sum().ToString().Last().ToString());
                bl_numArr = AnalyHelper.SetMissList(waitSumStr, busiSum.Last().ToArray(), curData, out ctemp);
                busiSum.Add(bl_numArr);
                tfill1.SumTial = ctemp;


                //行步骤
                lstAnalys.Add(tfill1);
            }
            // Drops the all-zero seed rows from all six histories before the summary rows are
            // built.
            busisHash.RemoveAt(0);//清除空数组
            busiSize.RemoveAt(0);
            busiSum.RemoveAt(0);

            busiSizeThan.RemoveAt(0);//清除空数组
            busiDoubleThan.RemoveAt(0);
            busiPrimeThan.RemoveAt(0);
            // Runs after every draw row exists, so each call gets the whole Spacing or SumTial
            // column at once.
            AnalyHelper.SetChartLinePath(lstAnalys.Select((a) => a.Spacing).ToArray(), 2);
            AnalyHelper.SetChartLinePath(lstAnalys.Select((a) => a.SumTial).ToArray(), 1);

            //预测数组化
            if (zalvaVia.App.AllSeeProject.IsUserRecord && zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceItem].Count >= 8)
            {
                // The last stored run ended with five forecast rows followed by three summary
                // rows. So items Count-8 through Count-4 are those five forecast rows, and they
                // are carried over to the new list.
                for (int j = zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 8; j < zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 3; j++)
                {
                    // Clones are added instead of the stored objects, since the stored list is
                    // cleared and refilled at the end.
                    lstAnalys.Add((CFitsAnaly)((CFitsAnaly)zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceItem][j]).Clone());
                }
            }
            else
            {
                // Without earlier forecasts, five placeholder rows are made, one for each label
                // here, so the loop below must not run past five.
                List<string> currRankMust = new List<string> { "AND", "OR", "NOT", "IN", "EXIST" };
                // The ten-value columns use 0 to 9, and the four-category columns use the first
                // four values to match their four labels.
                List<int> repeatTemp = new List<int> { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                for (int j = 0; j < 5; j++)
                {
                    tfill1 = new CFitsAnaly();
                    tfill1.LottNumb = new ChartLottNumber()
                    {
                        Nmuber = string.Format("({0})逻辑性", currRankMust[j]),
                        IsMerge = true
                    };
                    tfill1.LottNumbHash = AnalyHelper.ForecastFormat(repeatTemp, true);
                    tfill1.Spacing = AnalyHelper.ForecastFormat(repeatTemp, true);
                    tfill1.SumTial = AnalyHelper.ForecastFormat(repeatTemp, true);
                    tfill1.SizeThan = AnalyHelper.ForecastFormat(repeatTemp.Take(4).ToList(), true);
                    tfill1.SingleDoubleThan = AnalyHelper.ForecastFormat(repeatTemp.Take(4).ToList(), true);
                    tfill1.PrimeNumberThan = AnalyHelper.ForecastFormat(repeatTemp.Take(4).ToList(), true);
                    lstAnalys.Add(tfill1);
                }
            }

            // Three summary rows follow: totals, longest run and longest miss. Each one applies a
            // single helper to all six histories and formats the result with SumDataFormat.
            tfill1 = new CFitsAnaly();

            tfill1.LottNumb = new ChartLottNumber() { Nmuber = "累计统计", IsMerge = true };
            tfill1.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(busisHash));
            tfill1.Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(busiSize));
            tfill1.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(busiSum));
            tfill1.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(busiSizeThan));
            tfill1.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(busiDoubleThan));
            tfill1.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(busiPrimeThan));
            lstAnalys.Add(tfill1);
            tfill1 = new CFitsAnaly();
            tfill1.LottNumb = new ChartLottNumber() { Nmuber = "最大连出", IsMerge = true };
            // Reads the same cleaned histories as the totals row above, so all summary rows
            // describe the same set of draws.
            tfill1.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(busisHash));
            tfill1.Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(busiSize));
            tfill1.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(busiSum));
            tfill1.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(busiSizeThan));
            tfill1.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(busiDoubleThan));
            tfill1.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(busiPrimeThan));
            lstAnalys.Add(tfill1);


            // This is the last summary row, so each stored run ends with eight fixed rows. The
            // forecast window at the top of this block depends on that count.
            tfill1 = new CFitsAnaly();
            tfill1.LottNumb = new ChartLottNumber() { Nmuber = "最大遗漏", IsMerge = true };
            tfill1.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(busisHash));
            tfill1.Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(busiSize));
            tfill1.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(busiSum));
            tfill1.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(busiSizeThan));
            tfill1.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(busiDoubleThan));
            tfill1.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(busiPrimeThan));
            lstAnalys.Add(tfill1);

            //每次重新导入分析
            zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceItem].Clear();
            // The list was cleared just before this loop, so after it the dictionary holds only
            // this run's rows, in order: draws, forecasts, then summaries.
            for (int yuj = 0; yuj < lstAnalys.Count; yuj++)
            {
                zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceItem].Add(lstAnalys[yuj]);
            }

        }








    }
}
