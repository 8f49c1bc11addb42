/*
 * Builds the rows of a four-period trend chart from lottery draws and stores them in the shared
 * AllSeeProject.AnalyDataDic under the chosen chart key. Each draw in waitData becomes one
 * CFitsAnaly row with six columns: drawn numbers, count of values 6 or above, count of odd values,
 * count of values in the prime set, spread, and sum tail digit. Each column carries its own list
 * of per-draw arrays, where every new array is built from the one before, and those lists later
 * feed three summary rows. Five forecast rows sit between the draw rows and the summaries, either
 * copied from the previously stored result or built fresh.
 */
using zalvaVia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using zenleNo.PK10.Classs;
using zenleNo.PK10.Enums;
using static zalvaVia.App;
using zenleNo.Classs;

namespace elvaDex.ChartAllSee.PK10
{
    //四期走势分析
    class FourSeeAnaly
    {
        /// <summary>
        /// 四期走势图分析
        /// </summary>
        /// <param name="eChoiceItem">选择项目</param>
        /// <param name="waitData">等待分析数据</param>
        internal void StartAnaly(EChoiceAnalyChart eChoiceItem, List<CLottDataItem> waitData)
        {
            // Membership set for the prime column; only drawn values found in these five numbers
            // are counted.
            var primeNumber = new int[] { 1, 2, 3, 5, 7 };
            Func<int, bool> PrimeNumber = (a) => primeNumber.Contains(a);
            // Two-digit labels "01" to "10", one per possible drawn number.
            List<string> LstrLottNumber = Enumerable.Range(1, 10).Select(a => a.ToString().PadLeft(2, '0')).ToList();               //01~10
            List<string> Lstr1t10Num = Enumerable.Range(1, 9).Select(a => a.ToString()).ToList();        //1～9之差
            List<string> LstrNum10 = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();        //0~9
            // Five labels each for the size, odd/even and prime columns, matching the five-slot
            // seed arrays of their index lists below; the three lists are built the same way.
            List<string> LstrBigSmall = new List<string>() { PK10Constant.四754763四期走势四六定位2.ToString(), PK10Constant.四754765四期走势四六定位2.ToString(), PK10Constant.四754773四期走势四六定位7.ToString(), PK10Constant.四754775四期走势四六定位7.ToString(), PK10Constant.四754783四期走势四六定位4.ToString() };
            List<string> LstrSingleDouble = new List<string>() { PK10Constant.四754763四期走势四六定位2.ToString(), PK10Constant.四754765四期走势四六定位2.ToString(), PK10Constant.四754773四期走势四六定位7.ToString(), PK10Constant.四754775四期走势四六定位7.ToString(), PK10Constant.四754783四期走势四六定位4.ToString() };
            List<string> LstrPrimeNumber = new List<string>() { PK10Constant.四754763四期走势四六定位2.ToString(), PK10Constant.四754765四期走势四六定位2.ToString(), PK10Constant.四754773四期走势四六定位7.ToString(), PK10Constant.四754775四期走势四六定位7.ToString(), PK10Constant.四754783四期走势四六定位4.ToString() };

            List<CFitsAnaly> lstFitsAnaly = new List<CFitsAnaly>();
            CFitsAnaly fitsAnaly = new CFitsAnaly();
            // Each index list starts with one zero-filled array so that Last() has a previous row
            // for the first draw; these seeds are removed after the loop so that only per-draw
            // rows reach the statistics.
            List<int[]> LstLottNumbIndex = new List<int[]>() { new int[10] };
            List<int[]> LstSpacingIndex = new List<int[]>() { new int[10] };
            List<int[]> LstSumTialIndex = new List<int[]>() { new int[10] };
            List<int[]> LstSizeThanIndex = new List<int[]>() { new int[5] };
            List<int[]> LstSingleDoubleThanIndex = new List<int[]>() { new int[5] };
            List<int[]> LstPrimeNumberThanIndex = new List<int[]>() { new int[5] };
            List<int[]> LstMerge = new List<int[]>() { new int[4] };
            int[] merge = new int[] { };

            ChartBindData chartBindData = new ChartBindData();
            foreach (var item in waitData)
            {
                //开奖号码
                fitsAnaly = new CFitsAnaly();
                fitsAnaly.LottNumb = item.GetFormatLottery(6, true);
                // Drawn numbers run 1 to 10, so subtracting 1 maps them to indexes 0 to 9 of
                // LstrLottNumber; the previous row goes in, the new row comes back and is
                // appended, and the cell data comes out through chartBindData.
                merge = LstrLottNumber.SetLottNumbHash(LstLottNumbIndex.Last().ToArray(), item.LottNumb.Select(a => a - 1).ToList(), out chartBindData);
                LstLottNumbIndex.Add(merge);
                fitsAnaly.LottNumbHash = chartBindData;
                //大小
                var addSum = item.LottNumb.FindAll(a => a >= 6).Count;
                // addSum counts drawn values of 6 or more; for a draw of 2, 7, 9, 4 it is 2, and
                // it is passed to SetMissList with the previous size row.
                merge = LstrBigSmall.SetMissList(LstSizeThanIndex.Last().ToArray(), addSum, out chartBindData);
                LstSizeThanIndex.Add(merge);
                fitsAnaly.SizeThan = chartBindData;
                //单双
                addSum = item.LottNumb.FindAll(a => a % 2 == 1).Count;
                // Counts odd values: 2, 7, 9, 4 gives 2.
                merge = LstrSingleDouble.SetMissList(LstSingleDoubleThanIndex.Last().ToArray(), addSum, out chartBindData);
                LstSingleDoubleThanIndex.Add(merge);
                fitsAnaly.SingleDoubleThan = chartBindData;
                //质合 
                addSum = item.LottNumb.FindAll(a => PrimeNumber(a)).Count;
                // Counts values in the prime set: 2, 7, 9, 4 gives 2.
                merge = LstrPrimeNumber.SetMissList(LstPrimeNumberThanIndex.Last().ToArray(), addSum, out chartBindData);
                LstPrimeNumberThanIndex.Add(merge);
                fitsAnaly.PrimeNumberThan = chartBindData;
                //间距
                addSum = item.LottNumb.Max() - item.LottNumb.Min() - 1;
                // Spread is max minus min minus 1: for 2, 7, 9, 4 that is 9 - 2 - 1 = 6.
                merge = Lstr1t10Num.SetMissList(LstSpacingIndex.Last().ToArray(), addSum, out chartBindData);
                LstSpacingIndex.Add(merge);
                fitsAnaly.Spacing = chartBindData;
                //和值尾数
                addSum = Convert.ToInt32(item.LottNumb.Sum().ToString().Last().ToString());
                // Takes the last decimal digit of the sum through its string form: 2 + 7 + 9 + 4 =
                // 22 gives 2, so a non-negative sum always yields 0 to 9.
                merge = LstrNum10.SetMissList(LstSumTialIndex.Last().ToArray(), addSum, out chartBindData);
                LstSumTialIndex.Add(merge);
                fitsAnaly.SumTial = chartBindData;
                // Rows are appended in draw order, so index i of lstFitsAnaly matches draw i of
                // waitData.
                lstFitsAnaly.Add(fitsAnaly);
            }
            //开奖号码
            LstLottNumbIndex.RemoveAt(0);
            //大小
            LstSizeThanIndex.RemoveAt(0);
            //单双
            LstSingleDoubleThanIndex.RemoveAt(0);
            //质合
            LstPrimeNumberThanIndex.RemoveAt(0);
            //间距
            LstSpacingIndex.RemoveAt(0);
            //和值尾数
            LstSumTialIndex.RemoveAt(0);
            //统计
            LstMerge.RemoveAt(0);

            //处理间距与和值尾数曲线
            AnalyHelper.SetChartLinePath(lstFitsAnaly.Select(a => a.Spacing).ToArray(), 2);
            // Line paths are set for the spread and sum tail columns only, and only over the draw
            // rows, since forecast and summary rows are appended afterwards.
            AnalyHelper.SetChartLinePath(lstFitsAnaly.Select(a => a.SumTial).ToArray(), 1);


            //读取历史记录中的五行预测
            if (zalvaVia.App.AllSeeProject.IsUserRecord && zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceItem].Count >= 8)
            {
                // The stored list written at the end of this method ends with five forecast rows
                // followed by three summary rows, so copying indexes Count-8 to Count-4 takes the
                // forecasts and skips the summaries; for example, Count 20 copies indexes 12 to
                // 16.
                int indexBegin = zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 8;
                for (int i = indexBegin; i < zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 3; i++)
                {
                    // Cloning gives the new list its own row objects instead of sharing the stored
                    // ones, which are cleared from the dictionary list below.
                    lstFitsAnaly.Add((CFitsAnaly)((CFitsAnaly)zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceItem][i]).Clone());
                }
            }
            else
            {
                //预测行标题
                List<string> LstBit = new List<string>() { PK10Constant.四754796四754796四期走势四六, PK10Constant.四754802四754802四期走势四六, PK10Constant.四754808四754808四期走势四六, PK10Constant.四754814四754814四期走势四六, PK10Constant.四754820四754820四期走势四六 };
                List<int> LstNum0t9 = new List<int>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                // Builds five placeholder forecast rows, one per LstBit title, with the title
                // formatted into the row label; the number, spread and sum tail columns use 0 to
                // 9, while the three count columns use only 0 to 3.
                for (int i = 0; i < 5; i++)
                {
                    fitsAnaly = new CFitsAnaly();
                    fitsAnaly.LottNumb = new ChartLottNumber()
                    {
                        IsMerge = true,
                        Nmuber = string.Format(PK10Constant.四754826第四期26期不显示0, LstBit[i])
                    };

                    fitsAnaly.LottNumbHash = LstNum0t9.ForecastFormat(true);
                    fitsAnaly.Spacing = LstNum0t9.ForecastFormat(true);
                    fitsAnaly.SumTial = LstNum0t9.ForecastFormat(true);
                    fitsAnaly.SizeThan = LstNum0t9.Take(4).ToList().ForecastFormat(true);
                    fitsAnaly.SingleDoubleThan = LstNum0t9.Take(4).ToList().ForecastFormat(true);
                    fitsAnaly.PrimeNumberThan = LstNum0t9.Take(4).ToList().ForecastFormat(true);
                    lstFitsAnaly.Add(fitsAnaly);
                }
            }
            //数据统计
            #region 数据统计
            //开奖号码
            fitsAnaly = new CFitsAnaly();
            fitsAnaly.LottNumb = new ChartLottNumber()
            {
                IsMerge = true,
                Nmuber = PK10Constant.四754844四754844四期走势四六
            };
            // Summary rows reduce the per-draw arrays that each column accumulated; this first one
            // applies GetIndexCount to every column.
            fitsAnaly.LottNumbHash = LstLottNumbIndex.GetIndexCount().SumDataFormat();
            //间距
            fitsAnaly.Spacing = LstSpacingIndex.GetIndexCount().SumDataFormat();
            //和值尾数
            fitsAnaly.SumTial = LstSumTialIndex.GetIndexCount().SumDataFormat();
            //大小
            fitsAnaly.SizeThan = LstSizeThanIndex.GetIndexCount().SumDataFormat();
            //单双
            fitsAnaly.SingleDoubleThan = LstSingleDoubleThanIndex.GetIndexCount().SumDataFormat();
            //质合
            fitsAnaly.PrimeNumberThan = LstPrimeNumberThanIndex.GetIndexCount().SumDataFormat();
            lstFitsAnaly.Add(fitsAnaly);

            //最大连出
            fitsAnaly = new CFitsAnaly();
            fitsAnaly.LottNumb = new ChartLottNumber()
            {
                IsMerge = true,
                Nmuber = PK10Constant.六四754860六期走势四六最大
            };
            // Same six columns, each reduced with GetMaxConnect.
            fitsAnaly.LottNumbHash = LstLottNumbIndex.GetMaxConnect().SumDataFormat();
            //间距
            fitsAnaly.Spacing = LstSpacingIndex.GetMaxConnect().SumDataFormat();
            //和值尾数
            fitsAnaly.SumTial = LstSumTialIndex.GetMaxConnect().SumDataFormat();
            //大小
            fitsAnaly.SizeThan = LstSizeThanIndex.GetMaxConnect().SumDataFormat();
            //单双
            fitsAnaly.SingleDoubleThan = LstSingleDoubleThanIndex.GetMaxConnect().SumDataFormat();
            //质合
            fitsAnaly.PrimeNumberThan = LstPrimeNumberThanIndex.GetMaxConnect().SumDataFormat();
            lstFitsAnaly.Add(fitsAnaly);

            //最大遗漏
            fitsAnaly = new CFitsAnaly();
            fitsAnaly.LottNumb = new ChartLottNumber()
            {
                IsMerge = true,
                Nmuber = PK10Constant.四四754876六四754876四期走势四六最大

            };
            // Same six columns, each reduced with GetMaxMissing.
            fitsAnaly.LottNumbHash = LstLottNumbIndex.GetMaxMissing().SumDataFormat();
            //间距
            fitsAnaly.Spacing = LstSpacingIndex.GetMaxMissing().SumDataFormat();
            //和值尾数
            fitsAnaly.SumTial = LstSumTialIndex.GetMaxMissing().SumDataFormat();
            //大小
            fitsAnaly.SizeThan = LstSizeThanIndex.GetMaxMissing().SumDataFormat();
            //单双
            fitsAnaly.SingleDoubleThan = LstSingleDoubleThanIndex.GetMaxMissing().SumDataFormat();
            //质合
            fitsAnaly.PrimeNumberThan = LstPrimeNumberThanIndex.GetMaxMissing().SumDataFormat();
            lstFitsAnaly.Add(fitsAnaly);
            #endregion
            //添加显示
            AllSeeProject.AnalyDataDic[eChoiceItem].Clear();
            // The stored list is refilled in place in the order draw rows, five forecast rows,
            // three summaries; on the next run the history branch above relies on this order to
            // find the forecast rows.
            for (int i = 0; i < lstFitsAnaly.Count; i++)
            {
                AllSeeProject.AnalyDataDic[eChoiceItem].Add(lstFitsAnaly[i]);
            }
        }
    }
}
