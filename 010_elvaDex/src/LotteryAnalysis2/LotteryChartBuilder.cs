/*
 * Turns a list of draws into the row set for one analysis chart and stores it in the shared
 * AllSeeProject.AnalyDataDic entry for chartType. For each draw it derives six features: the
 * numbers themselves, how many are at least 6, how many are odd, how many fall in a fixed set, the
 * max-minus-min gap, and the last digit of the sum. Each feature runs through its own history
 * list, where every helper call takes the previous row and its result becomes the next row. After
 * the draw rows come five rows, either cloned from the previous result or built as placeholders,
 * and then three summary rows computed from the histories. The dictionary entry is overwritten
 * only at the end, after its old rows have been read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using static zalvaVia.App;
using zenleNo.PK10;
using zenleNo.PK10.Classs;
using zenleNo.Classs;
using zenleNo.Enums;
using zenleNo.PK10.Enums;
using LottoChartTools;

namespace LotteryAnalysis2
{
    /// <summary>
    /// Has no state of its own; everything it produces goes into AllSeeProject.AnalyDataDic.
    /// </summary>
    internal class LotteryChartBuilder
    {
        /// <summary>
        /// Every item's LottNumb must be non-empty, because Max and Min are called on it. The
        /// output keeps the input order, one row per draw, followed by eight extra rows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void BuildChartData(EChoiceAnalyChart chartType, List<CLottDataItem> lottDataItems)
        {
            int[] primeNumber = new int[] { 1, 2, 3, 5, 7 };
            // Ten column labels "01".."10", one per ball number.
            List<string> ticket_old = Enumerable.Range(1, 10).Select(a => (a.ToString()).PadLeft(2, '0')).ToList();
            // Nine labels "1".."9" for the gap chart, matching the range of max - min - 1 when
            // numbers lie in 1..10.
            List<string> danTicket_old = Enumerable.Range(1, 9).Select(a => (a.ToString())).ToList();
            // Labels "0".."9", one per possible last digit of the sum.
            List<string> sumTial_old = Enumerable.Range(0, 10).Select(a => (a.ToString())).ToList();
            List<string> merge = new List<string>() { "机选方案[2-3码]", "机选方案[4-5码]", "机选方案[7-8码]", "机选方案[10-20码]", "机选方案[30-50码]" };
            List<string> merge_old = new List<string>() { "机选方案[2-3码]", "机选方案[4-5码]", "机选方案[7-8码]", "机选方案[10-20码]", "机选方案[30-50码]" };
            List<string> spacing_old = new List<string>() { "机选方案[2-3码]", "机选方案[4-5码]", "机选方案[7-8码]", "机选方案[10-20码]", "机选方案[30-50码]" };

            List<CFitsAnaly> anaDataTemp = new List<CFitsAnaly>();
       
            CFitsAnaly tempData = new CFitsAnaly();
            // Each history starts with one all-zero row, so Last() already has a "previous row" on
            // the first draw. Row widths differ per chart: 10, 10, 10, 5, 5, 5 and 4.
            var ticketTemp = new List<int[]>() { new int[10] };
            var danTicketTemp = new List<int[]>() { new int[10] };
            var sumTialTemp = new List<int[]>() { new int[10] };
            var sizeThanTemp = new List<int[]>() { new int[5] };
            var singleDoubleThanTemp = new List<int[]>() { new int[5] };
            var primeNumberThanTemp = new List<int[]>() { new int[5] };
            var spacingTemp = new List<int[]>() { new int[4] };

            int[] rearangeKeys;
            zenleNo.Classs.ChartBindData hashData = new ChartBindData();

            foreach (var item in lottDataItems)
            {
                tempData = new CFitsAnaly();
                tempData.LottNumb = ChartHelper.BuildNumberRow(item, 6, true);
                // Numbers are shifted to 0-based column indexes before the update, so ball 10 maps
                // to column 9.
                rearangeKeys = ChartHelper.UpdateNumberMissCounts(ticket_old, ticketTemp.Last().ToArray(), item.LottNumb.Select(a => a - 1).ToList(), out hashData);
                ticketTemp.Add(rearangeKeys);
                tempData.LottNumbHash = hashData;

                // Counts numbers of 6 or more; for 2, 6, 9 the value is 2.
                var temp = item.LottNumb.FindAll(a => a >= 6).Count;
                rearangeKeys = ChartHelper.UpdateMissCounts(merge, sizeThanTemp.Last().ToArray(), temp, out hashData);
                sizeThanTemp.Add(rearangeKeys);
                tempData.SizeThan = hashData;

                temp = item.LottNumb.FindAll(a => a % 2 == 1).Count;
                rearangeKeys = ChartHelper.UpdateMissCounts(merge_old, singleDoubleThanTemp.Last().ToArray(), temp, out hashData);
                singleDoubleThanTemp.Add(rearangeKeys);
                tempData.SingleDoubleThan = hashData;


                temp = item.LottNumb.FindAll(a => primeNumber.Contains(a)).Count;
                rearangeKeys = ChartHelper.UpdateMissCounts(spacing_old, primeNumberThanTemp.Last().ToArray(), temp, out hashData);
                primeNumberThanTemp.Add(rearangeKeys);
                tempData.PrimeNumberThan = hashData;

                // Gap between the largest and smallest number, minus one; for 1 and 10 it gives 8.
                // The result is stored in Spacing but tracked in danTicketTemp.
                temp = item.LottNumb.Max() - item.LottNumb.Min() - 1;
                rearangeKeys = ChartHelper.UpdateMissCounts(danTicket_old, danTicketTemp.Last().ToArray(), temp, out hashData);
                danTicketTemp.Add(rearangeKeys);
                tempData.Spacing = hashData;

                // Keeps the last decimal digit of the sum, so a sum of 27 gives 7.
                temp =int.Parse( item.LottNumb.Sum().ToString().Last().ToString());
                rearangeKeys = ChartHelper.UpdateMissCounts(sumTial_old, sumTialTemp.Last().ToArray(), temp, out hashData);
                sumTialTemp.Add(rearangeKeys);
                tempData.SumTial = hashData;

                anaDataTemp.Add(tempData);
            }

           
       
            ticketTemp.RemoveAt(0);
            danTicketTemp.RemoveAt(0);
            sumTialTemp.RemoveAt(0);
            sizeThanTemp.RemoveAt(0);
            singleDoubleThanTemp.RemoveAt(0);
            primeNumberThanTemp.RemoveAt(0);
            spacingTemp.RemoveAt(0);
            ChartHelper.DrawChartPoints(anaDataTemp.Select(a => a.Spacing).ToArray(), 2);

          
            ChartHelper.DrawChartPoints(anaDataTemp.Select(a => a.SumTial).ToArray(), 1);

            #region 判断是否匿名;是则读初始数据
            // With a user record and at least eight stored rows, it reuses the five rows that sit
            // before the last three. In a list built earlier by this method, those are the
            // previous extra rows.
            if (zalvaVia.App.AllSeeProject.IsUserRecord && AllSeeProject.AnalyDataDic[chartType].Count >= 8)
            {
                // With Count 20, i runs from 12 to 16, giving five rows.
                for (int i = AllSeeProject.AnalyDataDic[chartType].Count-8; i < AllSeeProject.AnalyDataDic[chartType].Count-3; i++)
                {
                    anaDataTemp.Add((CFitsAnaly)((CFitsAnaly)AllSeeProject.AnalyDataDic[chartType][i]).Clone());
                }
            }
            else
            {
                // Five labeled placeholder rows are built instead. The number, gap and sum-tail
                // charts get 10 cells, and the three count charts get 4.
                var merge_new = new List<string>() { "机选21码", "机选32码", "机选43码", "机选54码", "机选65码" };
                var indexs = new List<int>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                for (int i = 0; i < 5; i++)
                {
                    tempData = new CFitsAnaly();
                    tempData.LottNumb = new ChartLottNumber() { Nmuber = string.Format("匿名方案{0}", merge_new[i]), IsMerge = true };
                    tempData.LottNumbHash = ChartHelper.BuildIssuePoints(indexs, true);
                    tempData.Spacing = ChartHelper.BuildIssuePoints(indexs, true);
                    tempData.SumTial = ChartHelper.BuildIssuePoints(indexs, true);
                    tempData.SizeThan = ChartHelper.BuildIssuePoints(indexs.Take(4).ToList(), true);
                    tempData.SingleDoubleThan = ChartHelper.BuildIssuePoints(indexs.Take(4).ToList(), true);
                    tempData.PrimeNumberThan = ChartHelper.BuildIssuePoints(indexs.Take(4).ToList(), true);
                    anaDataTemp.Add(tempData);
                }
            }
            #endregion

            // The three summary rows below each turn a per-column statistic of the full history
            // lists into text cells. Every chart is filled the same way, only with a different
            // helper.
            tempData = new CFitsAnaly();
            tempData.LottNumb = new ChartLottNumber() { Nmuber = "机选10码", IsMerge = true };
            tempData.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(ticketTemp));
            tempData.Spacing = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(danTicketTemp));
            tempData.SumTial = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(sumTialTemp));
            tempData.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(sizeThanTemp));
            tempData.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(singleDoubleThanTemp));
            tempData.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(primeNumberThanTemp));
            anaDataTemp.Add(tempData);


            tempData = new CFitsAnaly();
            tempData.LottNumb = new ChartLottNumber() { Nmuber = "近10期", IsMerge = true };
            tempData.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(ticketTemp));
            tempData.Spacing = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(danTicketTemp));
            tempData.SumTial = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(sumTialTemp));
            tempData.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(sizeThanTemp));
            tempData.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(singleDoubleThanTemp));
            tempData.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(primeNumberThanTemp));
            anaDataTemp.Add(tempData);


            tempData = new CFitsAnaly();
            tempData.LottNumb = new ChartLottNumber() { Nmuber = "近30期", IsMerge = true };
            tempData.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(ticketTemp));
            tempData.Spacing = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(danTicketTemp));
            tempData.SumTial = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(sumTialTemp));
            tempData.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(sizeThanTemp));
            tempData.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(singleDoubleThanTemp));
            tempData.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(primeNumberThanTemp));
            anaDataTemp.Add(tempData);


            AllSeeProject.AnalyDataDic[chartType].Clear();
            for (int i = 0; i < anaDataTemp.Count; i++)
            {
                AllSeeProject.AnalyDataDic[chartType].Add(anaDataTemp[i]);
            }

        }

    }
}
