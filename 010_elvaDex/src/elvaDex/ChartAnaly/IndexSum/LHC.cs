/*
 * Builds a frequency chart of the first number in each formatted draw, over a window of lottery
 * data, for the one analysis item chosen in App.IndexSumProject. Start cuts the window from
 * App.AppCoreProject.LotteryData, formats it, and dispatches on AnalyPositionItem.Name to one
 * private counting method. Each counting method tallies that number into a fixed list of counters
 * and turns each counter into an SChartResultData holding an X label, a numeric Y value and the
 * same count as text. Start then optionally reorders the bars by count and wraps them, with a
 * title and the first and last issue of the window, in an SChartAnalyResult. The counting methods
 * share no state, and all settings are read from App on each call to Start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using zalvaVia.ClassTypes;
using zalvaVia;
using zenleNo;
using zenleNo.Classs;
using zenleNo.Enums;
using zenleNo.LHC.Enums;
namespace elvaDex.ChartAnaly.IndexSum
{
    /// <summary>
    /// Stateless analyser, so one instance can run Start any number of times; the results depend
    /// only on the App settings and data at the moment of the call.
    /// </summary>
    internal class LHC
    {
        /// <summary>
        /// Takes SumDataCount draws that end DelayDataCount draws before the newest draw. For
        /// example, with 500 draws, SumDataCount 100 and DelayDataCount 20, dataStart is 500 - 120
        /// = 380, so items 380 to 479 are analysed and the last 20 are skipped.
        /// </summary>
        internal SChartAnalyResult Start()
        {
            //读取分析的位数
            List<int> analyNumbPosition = App.IndexSumProject.AnalyPositionItem.Name.ToAnalyPosition();
            //读取源数据
            int dataStart = App.AppCoreProject.LotteryData.Count - (App.IndexSumProject.SumDataCount + App.IndexSumProject.DelayDataCount);
            // If SumDataCount plus DelayDataCount exceeds the number of draws, dataStart is
            // negative and GetRange throws ArgumentOutOfRangeException. The counting methods read
            // only LottNumb.First(), so the positions and the value 7 passed here decide which
            // number they see.
            List<CLottDataItem> sourceDatas = App.AppCoreProject.LotteryData.GetRange(dataStart, App.IndexSumProject.SumDataCount).FormatLottData(analyNumbPosition, 7);   
            // First and Last throw InvalidOperationException when the window is empty, for example
            // when SumDataCount is 0, so Start needs at least one draw.
            string startissue = sourceDatas.First().LottIssue;
            string endissue = sourceDatas.Last().LottIssue;
            // Stays an empty list when the selected item matches none of the cases below, so Start
            // then returns a result with no bars rather than an error.
            List<SChartResultData> resultdata = new List<SChartResultData>();
            //根据分析的要素进行处理
            switch (App.IndexSumProject.AnalyPositionItem.Name)
            {
                //特码——特码
                case EChoiceItemList.TeMa_TeMa:
                    // Each case calls the method with the matching name, and each method returns
                    // its bars in natural bucket order; the sort below relies on that order when
                    // Number is selected.
                    resultdata = TeMa_TeMa(sourceDatas);
                    break;
                //特码——头数
                case EChoiceItemList.TeMa_TuSou:
                    resultdata = TeMa_TuSou(sourceDatas);
                    break;
                //特码——尾数
                case EChoiceItemList.TeMa_WeiSou:
                    resultdata = TeMa_WeiSou(sourceDatas);
                    break;
                //特码——和数
                case EChoiceItemList.TeMa_HeSou:
                    resultdata = TeMa_HeSou(sourceDatas);
                    break;
                //特码——段数
                case EChoiceItemList.TeMa_DuanSou:
                    resultdata = TeMa_DuanSou(sourceDatas);
                    break;
                //特码——波色
                case EChoiceItemList.TeMa_BuoSe:
                    resultdata = TeMa_BuoSe(sourceDatas);
                    break;
                //特码——大小
                case EChoiceItemList.TeMa_DaXiao:
                    resultdata = TeMa_DaXiao(sourceDatas);
                    break;
                //特码——单双
                case EChoiceItemList.TeMa_DanShuang:
                    resultdata = TeMa_DanShuang(sourceDatas);
                    break;
                //特码——尾大小
                case EChoiceItemList.TeMa_WeiDaXiao:
                    resultdata = TeMa_WeiDaXiao(sourceDatas);
                    break;
                //特码——尾单双
                case EChoiceItemList.TeMa_WeiDanShuang:
                    resultdata = TeMa_WeiDanShuang(sourceDatas);
                    break;
                //特码——和大小
                case EChoiceItemList.TeMa_HeDaXiao:
                    resultdata = TeMa_HeDaXiao(sourceDatas);
                    break;
                //特码——和单双
                case EChoiceItemList.TeMa_HeDanShuang:
                    resultdata = TeMa_HeDanShuang(sourceDatas);
                    break;
            }
            //排序
            if (App.IndexSumProject.DataSort == EDataSost.Number) { }
            else if (App.IndexSumProject.DataSort == EDataSost.ColdHeat)
            {
                // ColdHeat puts the least frequent bars first. OrderBy is a stable sort, so bars
                // with equal counts keep their natural bucket order. The Number setting, and any
                // other value, leaves the list as the counting method built it.
                resultdata = resultdata.OrderBy(m => m.YValue).ToList();
            }
            //返回计算完成的结果
            SChartAnalyResult result = new SChartAnalyResult();
            // The title is the description text of the same enum value that chose the counting
            // method, so the title and the bars always describe the same item.
            result.Title = App.IndexSumProject.AnalyPositionItem.Name.ToDescription();
            result.StartIssue = startissue;
            result.LastIssue = endissue;
            result.ResultData = resultdata;
            // Error is always null here. Failures in Start surface as exceptions, not through this
            // field.
            result.Error = null;
            return result;
        }

        #region 处理【特码】开始
        /// <summary>
        /// 处理【特码】——【特码】
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> TeMa_TeMa(List<CLottDataItem> sourceData)
        {
            //定义好计算需要的容器
            List<int> analyrange = Enumerable.Range(1, 49).Select(m => 0).ToList();
            //根据分析数据统计各号码的情况 
            for (int idx = 0; idx < sourceData.Count; idx++)
            {
                // The number is used as a 1-based index, for example 12 increments analyrange[11].
                // This assumes numbers from 1 to 49; any other value throws
                // ArgumentOutOfRangeException.
                analyrange[sourceData[idx].LottNumb[0] - 1]++;
            }
            //处理返回的数据
            List<SChartResultData> result = new List<SChartResultData>();
            for (int idx = 0; idx < analyrange.Count; idx++)
            {
                // Adding 1 back to the index restores the number as the label, so the 49 bars run
                // from "1" to "49" and numbers that never occur still get a bar with count 0.
                result.Add(new SChartResultData { XLabel = (idx + 1).ToString(), YValue = analyrange[idx], YLabel = analyrange[idx].ToString() });
            }
            return result;
        }
        /// <summary>
        /// 处理【特码】——【头数】
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> TeMa_TuSou(List<CLottDataItem> sourceData)
        {
            //定义好计算需要的容器
            List<int> analyrange = Enumerable.Range(0, 5).Select(m => 0).ToList();
            int tempNumb = 0;         //临时存储值
            //根据分析数据统计各头数的情况
            for (int idx = 0; idx < sourceData.Count; idx++)
            {
                // Pads the number to two digits and takes the tens digit. For example, 7 becomes
                // "07" and goes to bucket 0, and 49 goes to bucket 4. The five buckets cover
                // numbers up to 49; a number of 50 or more throws.
                tempNumb = int.Parse(sourceData[idx].LottNumb.First().ToString().PadLeft(2, '0').First().ToString());
                analyrange[tempNumb]++;
            }
            //处理返回的数据
            List<SChartResultData> result = new List<SChartResultData>();
            for (int idx = 0; idx < analyrange.Count; idx++)
            {
                // Labels are the tens digits themselves, "0" to "4", because the bucket index
                // equals the digit.
                result.Add(new SChartResultData { XLabel = idx.ToString(), YValue = analyrange[idx], YLabel = analyrange[idx].ToString() });
            }
            return result;
        }
        /// <summary>
        /// 处理【特码】——【尾数】
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> TeMa_WeiSou(List<CLottDataItem> sourceData)
        {
            //定义好计算需要的容器
            List<int> analyrange = Enumerable.Range(0, 10).Select(m => 0).ToList();
            int tempNumb = 0;         //临时存储值
            //根据分析数据统计各尾数的情况
            for (int idx = 0; idx < sourceData.Count; idx++)
            {
                // Takes the last digit of the padded number as the bucket. For example, 7 becomes
                // "07" and goes to bucket 7, and 40 goes to bucket 0. All ten digits have a
                // bucket, so no number overflows here.
                tempNumb = int.Parse(sourceData[idx].LottNumb.First().ToString().PadLeft(2, '0').Last().ToString());
                analyrange[tempNumb]++;
            }
            //处理返回的数据
            List<SChartResultData> result = new List<SChartResultData>();
            for (int idx = 0; idx < analyrange.Count; idx++)
            {
                result.Add(new SChartResultData { XLabel = idx.ToString(), YValue = analyrange[idx], YLabel = analyrange[idx].ToString() });
            }
            return result;
        }
        /// <summary>
        /// 处理【特码】——【和数】
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> TeMa_HeSou(List<CLottDataItem> sourceData)
        {
            //定义好计算需要的容器
            List<int> analyrange = Enumerable.Range(1, 13).Select(m => 0).ToList();
            int tempNumb = 0;         //临时存储值
            //根据分析数据统计各和数的情况
            for (int idx = 0; idx < sourceData.Count; idx++)
            {
                // Sums the decimal digits of the unpadded number, which gives the same sum as the
                // padded form because a leading zero adds nothing. For example, 49 gives 4 + 9 =
                // 13 and 10 gives 1.
                tempNumb = sourceData[idx].LottNumb.First().ToString().Sum(m => int.Parse(m.ToString()));
                // Sums run from 1 to 13 for numbers 1 to 49, so they are stored 1-based, with 13
                // in analyrange[12]. A sum of 0 or above 13 throws.
                analyrange[tempNumb - 1]++;
            }
            //处理返回的数据
            List<SChartResultData> result = new List<SChartResultData>();
            for (int idx = 0; idx < analyrange.Count; idx++)
            {
                // Labels are the digit sums 1 to 13, matching the 1-based storage above.
                result.Add(new SChartResultData { XLabel = (idx + 1).ToString(), YValue = analyrange[idx], YLabel = analyrange[idx].ToString() });
            }
            return result;
        }
        /// <summary>
        /// 处理【特码】——【段数】
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> TeMa_DuanSou(List<CLottDataItem> sourceData)
        {
            //定义好计算需要的容器
            List<int> analyrange = Enumerable.Range(1, 7).Select(m => 0).ToList();      //数值范围
            int tempNumb = 0;       //临时存储数据
            //根据分析数据统计各段数的情况
            for (int idx = 0; idx < sourceData.Count; idx++)
            {
                // Integer ceiling of number / 7 splits the range into groups of seven. For
                // example, 14 gives 2 + 0 = 2 (group 2, index 1), 15 gives 2 + 1 = 3, and 49 gives
                // 7, the last of the seven buckets.
                tempNumb = sourceData[idx].LottNumb.First() / 7 + (sourceData[idx].LottNumb.First() % 7 > 0 ? 1 : 0);
                analyrange[tempNumb - 1]++;
            }
            //处理返回的数据
            List<SChartResultData> result = new List<SChartResultData>();
            for (int idx = 0; idx < analyrange.Count; idx++)
            {
                result.Add(new SChartResultData { XLabel = (idx + 1).ToString(), YValue = analyrange[idx], YLabel = analyrange[idx].ToString() });
            }
            return result;
        }
        /// <summary>
        /// 处理【特码】——【波色】
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> TeMa_BuoSe(List<CLottDataItem> sourceData)
        {
            //定义好计算需要的容器
            List<string> redList = new List<string> { ELHC.Red1, ELHC.Red2, ELHC.Red3, ELHC.Red4, ELHC.Red5, ELHC.Red6, ELHC.Red7, ELHC.Red8, ELHC.Red9, ELHC.Red10, ELHC.Red11, ELHC.Red12, ELHC.Red13, ELHC.Red14, ELHC.Red15, ELHC.Red16, ELHC.Red17 };
            // The three lists hold 17, 16 and 16 ELHC constants, matched below as strings against
            // the two-digit padded number.
            List<string> blueList = new List<string> { ELHC.Bule1, ELHC.Bule2, ELHC.Bule3, ELHC.Bule4, ELHC.Bule5, ELHC.Bule6, ELHC.Bule7, ELHC.Bule8, ELHC.Bule9, ELHC.Bule10, ELHC.Bule11, ELHC.Bule12, ELHC.Bule13, ELHC.Bule14, ELHC.Bule15, ELHC.Bule16 };
            List<string> greenList = new List<string> { ELHC.Green1, ELHC.Green2, ELHC.Green3, ELHC.Green4, ELHC.Green5, ELHC.Green6, ELHC.Green7, ELHC.Green8, ELHC.Green9, ELHC.Green10, ELHC.Green11, ELHC.Green12, ELHC.Green13, ELHC.Green14, ELHC.Green15, ELHC.Green16 };
            // The order of these labels must match the bucket indices assigned below: 0 red, 1
            // blue, 2 green.
            List<string> analyOrder = new List<string> { EColor.Red, EColor.Blue, EColor.Green };      //分析排序
            List<int> analyrange = Enumerable.Range(0, 3).Select(m => 0).ToList();      //数值范围 0 红波 1 蓝  2 绿
            int tempNumb = -1;       //分析存储临时数据
            for (int idx = 0; idx < sourceData.Count; idx++)
            {
                // Reset on every draw, so a number from the previous draw can never carry its
                // colour over to this one.
                tempNumb = -1;
                // Lists are tested in the order red, blue, green, and the first match wins, so a
                // value found in more than one list is counted only once.
                if (redList.Contains(sourceData[idx].LottNumb.First().ToString().PadLeft(2, '0')))
                {
                    tempNumb = 0;
                }
                else if (blueList.Contains(sourceData[idx].LottNumb.First().ToString().PadLeft(2, '0')))
                {
                    tempNumb = 1;
                }
                else if (greenList.Contains(sourceData[idx].LottNumb.First().ToString().PadLeft(2, '0')))
                {
                    tempNumb = 2;
                }
                // A number found in no list leaves tempNumb at -1 and is skipped, so the three
                // counts can add up to less than the number of draws.
                if (tempNumb >= 0)
                {
                    analyrange[tempNumb]++;
                }
            }
            //处理返回的数据
            List<SChartResultData> result = new List<SChartResultData>();
            for (int idx = 0; idx < analyrange.Count; idx++)
            {
                result.Add(new SChartResultData { XLabel = analyOrder[idx], YValue = analyrange[idx], YLabel = analyrange[idx].ToString() });
            }
            return result;
        }
        /// <summary>
        /// 处理【特码】——【大小】
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> TeMa_DaXiao(List<CLottDataItem> sourceData)
        {
            //定义好计算需要的容器
            List<int> analyrange = Enumerable.Range(0, 2).Select(m => 0).ToList();      //数值范围
            int tempNumb = 0;       //临时存储数据
            //根据分析数据统计大小的情况
            for (int idx = 0; idx < sourceData.Count; idx++)
            {
                // Numbers 25 and above count as big (bucket 0) and all others as small (bucket 1).
                // For example, 25 is big and 24 is small.
                tempNumb = sourceData[idx].LottNumb.First() >= 25 ? 0 : 1;
                analyrange[tempNumb]++;
            }
            //处理返回的数据
            List<SChartResultData> result = new List<SChartResultData>();
            for (int idx = 0; idx < analyrange.Count; idx++)
            {
                // Only index 0 gets the Big label, which matches the bucket that the comparison
                // above fills for large numbers.
                result.Add(new SChartResultData { XLabel = idx <= 0 ? EBigSmall.Big : EBigSmall.Small, YValue = analyrange[idx], YLabel = analyrange[idx].ToString() });
            }
            return result;
        }
        /// <summary>
        /// 处理【特码】——【单双】
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> TeMa_DanShuang(List<CLottDataItem> sourceData)
        {
            //定义好计算需要的容器
            List<int> analyrange = Enumerable.Range(0, 2).Select(m => 0).ToList();      //数值范围
            int tempNumb = 0;       //临时存储数据
            //根据分析数据统计单双的情况
            for (int idx = 0; idx < sourceData.Count; idx++)
            {
                // Odd numbers go to bucket 0 and even numbers to bucket 1. For example, 13 is odd
                // and 20 is even.
                tempNumb = sourceData[idx].LottNumb.First() % 2 != 0 ? 0 : 1;
                analyrange[tempNumb]++;
            }
            //处理返回的数据
            List<SChartResultData> result = new List<SChartResultData>();
            for (int idx = 0; idx < analyrange.Count; idx++)
            {
                // Bucket 0 is labelled Odd and bucket 1 Even, following the assignment above.
                result.Add(new SChartResultData { XLabel = idx <= 0 ? EOddEven.Odd : EOddEven.Even, YValue = analyrange[idx], YLabel = analyrange[idx].ToString() });
            }
            return result;
        }
        /// <summary>
        /// 处理【特码】——【尾大小】
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> TeMa_WeiDaXiao(List<CLottDataItem> sourceData)
        {
            //定义好计算需要的容器
            List<int> analyrange = Enumerable.Range(0, 2).Select(m => 0).ToList();      //数值范围
            int tempNumb = 0;       //临时存储数据
            //根据分析数据统计尾大小的情况
            for (int idx = 0; idx < sourceData.Count; idx++)
            {
                // Uses the last digit of the padded number. Digits 5 to 9 count as big (bucket 0)
                // and 0 to 4 as small (bucket 1). For example, 15 is big and 24 is small.
                tempNumb = int.Parse(sourceData[idx].LottNumb.First().ToString().PadLeft(2, '0').Last().ToString()) >= 5 ? 0 : 1;
                analyrange[tempNumb]++;
            }
            //处理返回的数据
            List<SChartResultData> result = new List<SChartResultData>();
            for (int idx = 0; idx < analyrange.Count; idx++)
            {
                result.Add(new SChartResultData { XLabel = idx <= 0 ? EBigSmall.Big : EBigSmall.Small, YValue = analyrange[idx], YLabel = analyrange[idx].ToString() });
            }
            return result;
        }
        /// <summary>
        /// 处理【特码】——【尾单双】
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> TeMa_WeiDanShuang(List<CLottDataItem> sourceData)
        {
            //定义好计算需要的容器
            List<int> analyrange = Enumerable.Range(0, 2).Select(m => 0).ToList();      //数值范围
            int tempNumb = 0;       //临时存储数据
            //根据分析数据统计尾单双的情况
            for (int idx = 0; idx < sourceData.Count; idx++)
            {
                // The parity of the last digit equals the parity of the whole number. For example,
                // 27 has last digit 7, so it is odd and goes to bucket 0, and 30 has last digit 0,
                // so it goes to bucket 1.
                tempNumb = int.Parse(sourceData[idx].LottNumb.First().ToString().PadLeft(2, '0').Last().ToString()) % 2 != 0 ? 0 : 1;
                analyrange[tempNumb]++;
            }
            //处理返回的数据
            List<SChartResultData> result = new List<SChartResultData>();
            for (int idx = 0; idx < analyrange.Count; idx++)
            {
                result.Add(new SChartResultData { XLabel = idx <= 0 ? EOddEven.Odd : EOddEven.Even, YValue = analyrange[idx], YLabel = analyrange[idx].ToString() });
            }
            return result;
        }
        /// <summary>
        /// 处理【特码】——【合大小】
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> TeMa_HeDaXiao(List<CLottDataItem> sourceData)
        {
            //定义好计算需要的容器
            List<int> analyrange = Enumerable.Range(0, 2).Select(m => 0).ToList();      //数值范围
            int tempNumb = 0;       //临时存储数据
            //根据分析数据统计合大小的情况
            for (int idx = 0; idx < sourceData.Count; idx++)
            {
                // A digit sum of 7 or more counts as big (bucket 0). For example, 16 gives 7 and
                // is big, while 33 gives 6 and is small.
                tempNumb = sourceData[idx].LottNumb.First().ToString().Sum(m => int.Parse(m.ToString())) >= 7 ? 0 : 1;
                analyrange[tempNumb]++;
            }
            //处理返回的数据
            List<SChartResultData> result = new List<SChartResultData>();
            for (int idx = 0; idx < analyrange.Count; idx++)
            {
                result.Add(new SChartResultData { XLabel = idx <= 0 ? EBigSmall.Big : EBigSmall.Small, YValue = analyrange[idx], YLabel = analyrange[idx].ToString() });
            }
            return result;
        }
        /// <summary>
        /// 处理【特码】——【合单双】
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> TeMa_HeDanShuang(List<CLottDataItem> sourceData)
        {
            //定义好计算需要的容器
            List<int> analyrange = Enumerable.Range(0, 2).Select(m => 0).ToList();      //数值范围
            int tempNumb = 0;       //临时存储数据
            //根据分析数据统计合单双的情况
            for (int idx = 0; idx < sourceData.Count; idx++)
            {
                // Classifies by the parity of the digit sum, not of the number. For example, 23
                // gives 5 and is odd, while 11 gives 2 and is even, although 11 itself is odd.
                tempNumb = sourceData[idx].LottNumb.First().ToString().Sum(m => int.Parse(m.ToString())) % 2 != 0 ? 0 : 1;
                analyrange[tempNumb]++;
            }
            //处理返回的数据
            List<SChartResultData> result = new List<SChartResultData>();
            for (int idx = 0; idx < analyrange.Count; idx++)
            {
                // Bucket 0 collects the odd digit sums, so it gets the Odd label and bucket 1 gets
                // Even.
                result.Add(new SChartResultData { XLabel = idx <= 0 ? EOddEven.Odd : EOddEven.Even, YValue = analyrange[idx], YLabel = analyrange[idx].ToString() });
            }
            return result;
        }
        #endregion
    }
}
