/*
 * Turns a window of stored draw records into one chart series for the index-trend view. Start
 * reads the settings on App.IndexTrendProject, cuts the window out of
 * App.AppCoreProject.LotteryData and formats it for the chosen position. It then dispatches on the
 * selected item's group to one private builder. Each builder maps every record, in input order, to
 * one point: the issue is the X label, a number derived from the record's numbers is the Y value,
 * and there is a display label. Some builders read the selected item's Name again to pick a
 * variant, so they rely on the same shared settings that Start used.
 */
using zalvaVia;
using zalvaVia.ClassTypes;
using zenleNo;
using zenleNo.C11X5.Enums;
using zenleNo.Classs;
using zenleNo.Structs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace elvaDex.ChartAnaly.IndexTrend
{
    class C11X5
    {
        /// <summary>
        /// Error is always set to null here, so any failure while building the window or the series
        /// surfaces as an exception from this call and not through Error.
        /// </summary>
        internal SChartAnalyResult Start()
        {
            var pos = PublicExtendedFun.ToAnalyPosition(App.IndexTrendProject.AnalyPositionItem.Name);

            // The window holds SumDataCount records and ends DelayDataCount records before the
            // newest one. For example, Count 100, SumDataCount 30 and DelayDataCount 5 give skip
            // 65 and records 65 to 94. A negative skip makes GetRange throw.
            int skip = App.AppCoreProject.LotteryData.Count - (App.IndexTrendProject.SumDataCount + App.IndexTrendProject.DelayDataCount);
            var data = App.AppCoreProject.LotteryData.GetRange(skip, App.IndexTrendProject.SumDataCount).FormatLottData(pos, 7);
            // If the formatted list is empty, First and Last throw InvalidOperationException
            // before any series is built.
            var startIssue = data.First().LottIssue;
            var lastIssue = data.Last().LottIssue;
            var resultData = new List<SChartResultData>();
            // A group with no matching case leaves resultData as the empty list, and the result is
            // still returned with the window's issues.
            switch (App.IndexTrendProject.AnalyPositionItem.GroupItem.GroupName)
            {
                case EChoiceItemList_Group.DinWeiDan:
                    resultData = DinWeiDan(data);
                    break;
                case EChoiceItemList_Group.ZongHe:
                    resultData = ZongHe(data);
                    break;
                case EChoiceItemList_Group.DaXiao:
                    resultData = DaXiao(data);
                    break;
                case EChoiceItemList_Group.DanShuang:
                    resultData = DanShuang(data);
                    break;
                case EChoiceItemList_Group.ZhiHe:
                    resultData = ZhiHe(data);
                    break;
                case EChoiceItemList_Group.LouSou:
                    resultData = LouSou(data);
                    break;
                case EChoiceItemList_Group.RuShou:
                    resultData = RuShou(data);
                    break;
                case EChoiceItemList_Group.HeZhi:
                    resultData = HeZhi(data);
                    break;
                case EChoiceItemList_Group.HeWei:
                    resultData = HeWei(data);
                    break;
                case EChoiceItemList_Group.LongHu:
                    resultData = LongHu(data);
                    break;
            }

            SChartAnalyResult result = new SChartAnalyResult();
            result.Title = App.IndexTrendProject.AnalyPositionItem.Name.ToDescription();
            result.StartIssue = startIssue;
            result.LastIssue = lastIssue;
            result.ResultData = resultData;
            result.Error = null;
            return result;
        }

        /// <summary>
        /// 总和
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> ZongHe(List<CLottDataItem> sourceData)
        {
            List<SChartResultData> resultData = new List<SChartResultData>();
            // Only three Names are handled; any other Name yields an empty series.
            switch (App.IndexTrendProject.AnalyPositionItem.Name)
            {
                case EChoiceItemList.ZongHe_HeDaXiao:
                    foreach (var item in sourceData)
                    {
                        // A sum of 29 or less maps to 0 ("小") and 30 or more to 1 ("大"). For
                        // example, a sum of 29 gives 0 and a sum of 30 gives 1.
                        int val = item.LottNumb.Sum() <= 29 ? 0 : 1;
                        resultData.Add(new SChartResultData()
                        {
                            XLabel = item.LottIssue,
                            YValue = val,
                            YLabel = val <= 0 ? "小" : "大",
                        });
                    }
                    break;
                case EChoiceItemList.ZongHe_HeDanShuang:

                    foreach (var item in sourceData)
                    {
                        // An even sum gives 0 ("双") and an odd sum gives 1 ("单").
                        int val = item.LottNumb.Sum() % 2 == 0 ? 0 : 1;
                        resultData.Add(new SChartResultData()
                        {
                            XLabel = item.LottIssue,
                            YValue = val,
                            YLabel = val <= 0 ? "双" : "单",
                        });
                    }
                    break;
                case EChoiceItemList.ZongHe_WeiDaXiao:

                    foreach (var item in sourceData)
                    {
                        // The last decimal digit of the sum is taken through its string form. A
                        // sum of 37 gives 7, which is above 4, so 1. A sum of 24 gives 4, so 0.
                        int val = int.Parse(item.LottNumb.Sum().ToString().Last().ToString()) <= 4 ? 0 : 1;
                        resultData.Add(new SChartResultData()
                        {
                            XLabel = item.LottIssue,
                            YValue = val,
                            YLabel = val <= 0 ? "小" : "大",
                        });
                    }
                    break;
            }
            return resultData;
        }

        /// <summary>
        /// 一位单
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> DinWeiDan(List<CLottDataItem> sourceData)
        {
            // The first number is plotted as is, so the Y value spans whatever range the formatted
            // numbers have.
            return sourceData.Select(a => new SChartResultData()
            {
                XLabel = a.LottIssue,
                YValue = a.LottNumb[0],
                YLabel = a.LottNumb[0].ToString(),
            }).ToList();
        }
        /// <summary>
        /// 大小
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> DaXiao(List<CLottDataItem> sourceData)
        {
            List<SChartResultData> resultData = new List<SChartResultData>();
            foreach (var item in sourceData)
            {
                // Only the first number is tested: 5 or less gives 0 ("小"), so 5 gives 0 and 6
                // gives 1.
                int val = item.LottNumb.First() <= 5 ? 0 : 1;
                resultData.Add(new SChartResultData()
                {
                    XLabel = item.LottIssue,
                    YValue = val,
                    YLabel = val <= 0 ? "小" : "大",
                });
            }
            return resultData;
        }
        /// <summary>
        /// 单双
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> DanShuang(List<CLottDataItem> sourceData)
        {
            List<SChartResultData> resultData = new List<SChartResultData>();
            var posName = App.IndexTrendProject.AnalyPositionItem.Name.ToString();
            foreach (var item in sourceData)
            {
                // Parity of the first number only: an odd value gives 1 ("单") and an even value,
                // including 0, gives 0 ("双").
                int val = item.LottNumb.First() % 2 == 0 ? 0 : 1;
                resultData.Add(new SChartResultData()
                {
                    XLabel = item.LottIssue,
                    YValue = val,
                    YLabel = val <= 0 ? "双" : "单",
                });
            }
            return resultData;
        }

        /// <summary>
        /// 质合
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> ZhiHe(List<CLottDataItem> sourceData)
        {
            List<SChartResultData> resultData = new List<SChartResultData>();
            var posName = App.IndexTrendProject.AnalyPositionItem.Name.ToString();
            // A new api instance is created on each call and used only for the primality test
            // below.
            lanleTor.ICpApi api = new lanleTor.CpApi();
            foreach (var item in sourceData)
            {
                // Only a true result gives 1 ("质"). Every other first number, including whatever
                // IsPrimeNumber rejects among small values, gives 0 ("合").
                int val = api.IsPrimeNumber(item.LottNumb.First()) == true ? 1 : 0;
                resultData.Add(new SChartResultData()
                {
                    XLabel = item.LottIssue,
                    YValue = val,
                    YLabel = val <= 0 ? "合" : "质",
                });
            }
            return resultData;
        }

        /// <summary>
        /// 统计
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> LouSou(List<CLottDataItem> sourceData)
        {
            List<SChartResultData> resultData = new List<SChartResultData>();
            int divisor = 3;
            int val = 0;
            foreach (var item in sourceData)
            {
                // The remainder of the first number by 3, so values are 0, 1 or 2. For example, 8
                // gives 2, and the label is the same digit.
                val = item.LottNumb.First() % divisor;
                resultData.Add(new SChartResultData()
                {
                    XLabel = item.LottIssue,
                    YValue = val,
                    YLabel = val.ToString(),
                });
            }
            return resultData;
        }

        /// <summary>
        /// 如数
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> RuShou(List<CLottDataItem> sourceData)
        {
            // Starts at 5. "RuSi" is checked first, so a name containing both markers gets 4, and
            // a name with neither keeps 5.
            int divisor = 5;
            var posName = App.IndexTrendProject.AnalyPositionItem.Name.ToString();
            if (posName.Contains("RuSi") == true)
            {
                divisor = 4;
            }
            else if (posName.Contains("RuWu") == true)
            {
                divisor = 5;
            }
            List<SChartResultData> resultData = new List<SChartResultData>();
            int val = 0;
            foreach (var item in sourceData)
            {
                // The remainder lies in 0 to divisor-1. With divisor 4, the number 11 gives 3.
                val = item.LottNumb.First() % divisor;
                resultData.Add(new SChartResultData()
                {
                    XLabel = item.LottIssue,
                    YValue = val,
                    YLabel = val.ToString(),
                });
            }
            return resultData;
        }

        /// <summary>
        /// 和值
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> HeZhi(List<CLottDataItem> sourceData)
        {
            // The plain sum of all numbers is the Y value, with the same number as text for the
            // label. The first projection only pairs each record with its sum.
            return sourceData.Select(a => new { a, val = a.LottNumb.Sum() }).Select(a => new SChartResultData() { XLabel = a.a.LottIssue, YValue = a.val, YLabel = a.val.ToString() }).ToList();
        }

        /// <summary>
        /// 和尾
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> HeWei(List<CLottDataItem> sourceData)
        {
            // Plots the last decimal digit of the sum, taken through its string form. A sum of 37
            // plots 7, the same digit that sum % 10 gives for non-negative sums.
            return sourceData.Select(a => new { a, val = int.Parse(a.LottNumb.Sum().ToString().Last().ToString()) }).Select(a => new SChartResultData() { XLabel = a.a.LottIssue, YValue = a.val, YLabel = a.val.ToString() }).ToList();
        }


        /// <summary>
        /// 龙虎
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> LongHu(List<CLottDataItem> sourceData)
        {
            List<SChartResultData> resultData = new List<SChartResultData>();
            int val = 0;
            string label;
            foreach (var item in sourceData)
            {
                // Compares positions 0 and 1, so each record needs at least two numbers. The
                // variable last holds the second number, not the final one.
                var first = item.LottNumb[0];
                var last = item.LottNumb[1];
                // Only a strictly larger first number gives 1 ("大"). Ties go to 0 ("小"), so 4
                // against 4 gives 0.
                if (first > last)
                {
                    val = 1;
                    label = "大";
                }
                else
                {
                    val = 0;
                    label = "小";
                }
                resultData.Add(new SChartResultData()
                {
                    XLabel = item.LottIssue,
                    YValue = val,
                    YLabel = label,
                });
            }
            return resultData;
        }
    }

}
