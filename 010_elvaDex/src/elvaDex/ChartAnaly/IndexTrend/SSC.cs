/*
 * Builds chart series for an index-trend view of lottery draws. Start takes a window of draws from
 * the shared application data and formats it for the selected analysis position. It then uses the
 * position's group to pick one per-group method. That method turns each draw into one
 * SChartResultData point: XLabel is the draw's issue, and YValue/YLabel come from a rule over the
 * draw's numbers, such as the first number, the sum, the sum's last digit, the span or a weighted
 * sum. Several methods read the selected position's name from the same shared state to choose a
 * threshold, modulus or variant, so that state must be set before Start runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zenleNo.Classs;
using zenleNo.SSC.Enums;
using zalvaVia.ClassTypes;

namespace elvaDex.ChartAnaly.IndexTrend
{
    /// <summary>
    /// Has no fields; every input comes from zalvaVia.App state and from the sourceData list that
    /// Start passes to the per-group method.
    /// </summary>
    class SSC
    {
        /// <summary>
        /// 开始统计---启动
        /// </summary>
        internal SChartAnalyResult Start()
        {
            //转换样本数据集
            var length = zalvaVia.App.AppCoreProject.LotteryData.Count - (zalvaVia.App.IndexTrendProject.SumDataCount + zalvaVia.App.IndexTrendProject.DelayDataCount);
            var positoion = zalvaVia.App.IndexTrendProject.AnalyPositionItem;
            var analyPt = PublicExtendedFun.ToAnalyPosition(positoion.Name);
            // length is the start index of a window of SumDataCount draws that stops
            // DelayDataCount entries before the end of LotteryData. Example: 100 draws,
            // SumDataCount 30 and DelayDataCount 5 give length 65, so GetRange takes indices 65–94
            // and leaves out the last 5. If SumDataCount plus DelayDataCount is more than the
            // count, length is negative and GetRange throws ArgumentOutOfRangeException.
            var sourceData = ExtendedFun.FormatLottData(zalvaVia.App.AppCoreProject.LotteryData.GetRange(length, zalvaVia.App.IndexTrendProject.SumDataCount), analyPt, 7);
            // First and Last throw InvalidOperationException on an empty list, so an empty
            // formatted window fails here before any group method runs.
            var startIssue = sourceData.First().LottIssue; //样本数据的起始期次
            var lastIssue = sourceData.Last().LottIssue; //样本数据的结束期次

            //执行命令
            var resultList = new List<SChartResultData>();
            // The group name is cast to EChoiceItemList_Group. A value that matches no case leaves
            // resultList empty, and the result is still returned with Error set to null.
            switch ((EChoiceItemList_Group)zalvaVia.App.IndexTrendProject.AnalyPositionItem.GroupItem.GroupName)
            {
                case EChoiceItemList_Group.DinWeiDan:
                    resultList = DinWeiDan(sourceData);
                    break;
                case EChoiceItemList_Group.DaXiaoDin:
                    resultList = DaXiaoDin(sourceData);
                    break;

                case EChoiceItemList_Group.DaXiaoHei:
                    resultList = DaXiaoHei(sourceData);
                    break;
                case EChoiceItemList_Group.DaXiaoWei:
                    resultList = DaXiaoWei(sourceData);
                    break;
                case EChoiceItemList_Group.DanShuangDin:
                    resultList = DanShuangDin(sourceData);
                    break;
                case EChoiceItemList_Group.DanShuangHei:
                    resultList = DanShuangHei(sourceData);
                    break;
                case EChoiceItemList_Group.ZhiHeDin:
                    resultList = ZhiHeDin(sourceData);
                    break;
                case EChoiceItemList_Group.ZhiHeWei:
                    resultList = ZhiHeWei(sourceData);
                    break;
                case EChoiceItemList_Group.HeWei:
                    resultList = HeWei(sourceData);
                    break;
                case EChoiceItemList_Group.HeZhi:
                    resultList = HeZhi(sourceData);
                    break;
                case EChoiceItemList_Group.LongHu:
                    resultList = LongHu(sourceData);
                    break;
                case EChoiceItemList_Group.KuaDou:
                    resultList = KuaDou(sourceData);
                    break;
                case EChoiceItemList_Group.LouSou:
                    resultList = LouSou(sourceData);
                    break;
                case EChoiceItemList_Group.RuShou:
                    resultList = RuShou(sourceData);
                    break;
                case EChoiceItemList_Group.HeWeiRuShou:
                    resultList = HeWeiRuShou(sourceData);
                    break;
                case EChoiceItemList_Group.ZhuenZhi:
                    resultList = ZhuenZhi(sourceData);
                    break;
                case EChoiceItemList_Group.JiZhi:
                    resultList = JiZhi(sourceData);
                    break;
                case EChoiceItemList_Group.WeiJiHe:
                    resultList = WeiJiHe(sourceData);
                    break;
                case EChoiceItemList_Group.HeBian:
                    resultList = HeBian(sourceData);
                    break;
                case EChoiceItemList_Group.ChaBian:
                    resultList = ChaBian(sourceData);
                    break;
            }

            // Title comes from the description of the position's Name, and the issue range comes
            // from the formatted window, not from the raw LotteryData slice.
            return new SChartAnalyResult()
            {
                Title = PublicExtendedFun.ToDescription(zalvaVia.App.IndexTrendProject.AnalyPositionItem.Name),
                StartIssue = startIssue,
                LastIssue = lastIssue,
                ResultData = resultList,
                Error = null
            };
        }


        /// <summary>
        /// 顶位单
        /// </summary>
        List<SChartResultData> DinWeiDan(List<CLottDataItem> sourceData)
        {
            // Plots the first formatted number of each draw as both the value and its label.
            return sourceData.Select(a => new SChartResultData
            {
                XLabel = a.LottIssue,
                YValue = a.LottNumb[0],
                YLabel = a.LottNumb[0].ToString()
            }).ToList();
        }
        /// <summary>
        /// 顶大小单双
        /// </summary>
        List<SChartResultData> DaXiaoDin(List<CLottDataItem> sourceData)
        {
            // Splits on the first number: below 5 is 0 (TaiXiao label), otherwise 1 (TaiDa label).
            // Example: 3 gives 0 and 7 gives 1.
            var resultList = new List<SChartResultData>();
            int type;
            foreach (var item in sourceData)
            {
                type = item.LottNumb.First() < 5 ? 0 : 1;
                resultList.Add(new SChartResultData()
                {
                    XLabel = item.LottIssue,
                    YValue = type,
                    YLabel = type <= 0 ? zenleNo.Classs.SysClass_ObvonexData.TwSscObvonex.TaiXiao : zenleNo.Classs.SysClass_ObvonexData.TwSscObvonex.TaiDa
                });
            }
            return resultList;
        }
        /// <summary>
        /// 大小黑
        /// </summary>
        List<SChartResultData> DaXiaoHei(List<CLottDataItem> sourceData)
        {
            var resultList = new List<SChartResultData>();
            // The sum threshold depends on which substring the position's name contains, tested in
            // this order, so a name containing both "ErXin" and "SanXin" uses 10.
            var positoion = zalvaVia.App.IndexTrendProject.AnalyPositionItem.Name.ToString();
            int n = -1;
            if (positoion.Contains("ErXin"))
            {
                n = 10;
            }
            else if (positoion.Contains("SanXin"))
            {
                n = 14;
            }
            else if (positoion.Contains("SiXin"))
            {
                n = 19;
            }
            else if (positoion.Contains("WuXin"))
            {
                n = 23;
            }
            // If no substring matches, n stays -1, so any sum of -1 or more gives type 1.
            int type;
            foreach (var item in sourceData)
            {
                // Example with "SanXin" (threshold 14): sum 13 gives 0 (TaiXiao) and sum 14 gives
                // 1 (TaiDa).
                type = item.LottNumb.Sum() < n ? 0 : 1;
                resultList.Add(new SChartResultData()
                {
                    XLabel = item.LottIssue,
                    YValue = type,
                    YLabel = type <= 0 ? zenleNo.Classs.SysClass_ObvonexData.TwSscObvonex.TaiXiao : zenleNo.Classs.SysClass_ObvonexData.TwSscObvonex.TaiDa
                });
            }
            return resultList;
        }
        /// <summary>
        /// 大小尾
        /// </summary>
        List<SChartResultData> DaXiaoWei(List<CLottDataItem> sourceData)
        {
            var resultList = new List<SChartResultData>();
            int type;
            foreach (var item in sourceData)
            {
                var value = item.LottNumb.Sum();
                // Classifies by the last character of the sum's decimal text. Example: sum 17
                // gives '7', which is not below 5, so the type is 1; sum 23 gives 3, so the type
                // is 0.
                type = int.Parse(value.ToString().Last().ToString()) < 5 ? 0 : 1;
                resultList.Add(new SChartResultData()
                {
                    XLabel = item.LottIssue,
                    YValue = type,
                    YLabel = type <= 0 ? zenleNo.Classs.SysClass_ObvonexData.TwSscObvonex.TaiXiao : zenleNo.Classs.SysClass_ObvonexData.TwSscObvonex.TaiDa
                });
            }
            return resultList;
        }
        /// <summary>
        /// 顶单双
        /// </summary>
        List<SChartResultData> DanShuangDin(List<CLottDataItem> sourceData)
        {
            var resultList = new List<SChartResultData>();
            int type;
            foreach (var item in sourceData)
            {
                // Even first number maps to 0 with the DanShuangShuang label; odd maps to 1 with
                // DanShuangDan.
                type = item.LottNumb.First() % 2 == 0 ? 0 : 1;
                resultList.Add(new SChartResultData()
                {
                    XLabel = item.LottIssue,
                    YValue = type,
                    YLabel = type <= 0 ? zenleNo.Classs.SysClass_ObvonexData.TwSscObvonex.DanShuangShuang : zenleNo.Classs.SysClass_ObvonexData.TwSscObvonex.DanShuangDan
                });
            }
            return resultList;
        }
        /// <summary>
        /// 单双黑
        /// </summary>
        List<SChartResultData> DanShuangHei(List<CLottDataItem> sourceData)
        {
            var resultList = new List<SChartResultData>();
            int type;
            foreach (var item in sourceData)
            {
                // Same parity split as DanShuangDin but applied to the sum of all numbers.
                // Example: 2+5+6 = 13 is odd, so the type is 1.
                type = item.LottNumb.Sum() % 2 == 0 ? 0 : 1;
                resultList.Add(new SChartResultData()
                {
                    XLabel = item.LottIssue,
                    YValue = type,
                    YLabel = type <= 0 ? zenleNo.Classs.SysClass_ObvonexData.TwSscObvonex.DanShuangShuang : zenleNo.Classs.SysClass_ObvonexData.TwSscObvonex.DanShuangDan
                });
            }
            return resultList;
        }
        /// <summary>
        /// 质合定
        /// </summary>
        List<SChartResultData> ZhiHeDin(List<CLottDataItem> sourceData)
        {
            var resultList = new List<SChartResultData>();
            int type;
            foreach (var item in sourceData)
            {
                // The first number is turned into text and tested against PrimeNumbers; a match
                // gives 0 (ZhiShu label) and anything else gives 1 (HeShu label).
                type = zenleNo.Classs.SysClass_ObvonexData.TwSscObvonex.PrimeNumbers.Contains(item.LottNumb.First().ToString()) ? 0 : 1;
                resultList.Add(new SChartResultData
                {
                    XLabel = item.LottIssue,
                    YValue = type,
                    YLabel = type <= 0 ? zenleNo.Classs.SysClass_ObvonexData.TwSscObvonex.ZhiShu : zenleNo.Classs.SysClass_ObvonexData.TwSscObvonex.HeShu
                });
            }
            return resultList;
        }
        /// <summary>
        /// 质合尾
        /// </summary>
        List<SChartResultData> ZhiHeWei(List<CLottDataItem> sourceData)
        {
            var resultList = new List<SChartResultData>();
            string bb;
            int type;
            foreach (var item in sourceData)
            {
                var value = item.LottNumb.Sum();
                // Takes the last digit of the sum as text so it can be tested against the same
                // PrimeNumbers value used by ZhiHeDin. Example: sum 23 gives "3".
                bb = value.ToString().Last().ToString();
                type = zenleNo.Classs.SysClass_ObvonexData.TwSscObvonex.PrimeNumbers.Contains(bb) ? 0 : 1;
                resultList.Add(new SChartResultData
                {
                    XLabel = item.LottIssue,
                    YValue = type,
                    YLabel = type <= 0 ? zenleNo.Classs.SysClass_ObvonexData.TwSscObvonex.ZhiShu : zenleNo.Classs.SysClass_ObvonexData.TwSscObvonex.HeShu
                });
            }
            return resultList;
        }
        /// <summary>
        /// 和尾
        /// </summary>
        List<SChartResultData> HeWei(List<CLottDataItem> sourceData)
        {
            // Plots the last digit of the sum, read from its decimal text. Example: 8+9+6 = 23
            // gives 3.
            return sourceData.Select(a => new { a, val = int.Parse(a.LottNumb.Sum().ToString().Last().ToString()) }).Select(a => new SChartResultData
            {
                XLabel = a.a.LottIssue,
                YValue = a.val,
                YLabel = a.val.ToString()
            }).ToList();
        }
        /// <summary>
        /// 和值
        /// </summary>
        List<SChartResultData> HeZhi(List<CLottDataItem> sourceData)
        {
            // Plots the plain sum of all formatted numbers.
            return sourceData.Select(a => new { a, val = a.LottNumb.Sum() }).Select(a => new SChartResultData
            {
                XLabel = a.a.LottIssue,
                YValue = a.val,
                YLabel = a.val.ToString()
            }).ToList();
        }
        /// <summary>
        /// 龙虎
        /// </summary>
        List<SChartResultData> LongHu(List<CLottDataItem> sourceData)
        {
            // Compares only the first two numbers, so each draw needs at least two entries in
            // LottNumb or the indexer throws.
            var resultList = new List<SChartResultData>();
            int a, b;
            int type = 0;
            string cc;
            foreach (var item in sourceData)
            {
                a = item.LottNumb[0];
                b = item.LottNumb[1];
                // First greater than second gives 2 (LongHu_Long), smaller gives 1 (LongHu_Hu),
                // and equal gives 0 (LongHu_He). Example: 7 and 3 give 2.
                if (a > b)
                {
                    type = 2;
                    cc = zenleNo.Classs.SysClass_ObvonexData.TwSscObvonex.LongHu_Long;
                }
                else if (a < b)
                {
                    type = 1;
                    cc = zenleNo.Classs.SysClass_ObvonexData.TwSscObvonex.LongHu_Hu;
                }
                else
                {
                    type = 0;
                    cc = zenleNo.Classs.SysClass_ObvonexData.TwSscObvonex.LongHu_He;
                }
                resultList.Add(new SChartResultData
                {
                    XLabel = item.LottIssue,
                    YValue = type,
                    YLabel = cc
                });
            }

            return resultList;
        }
        /// <summary>
        /// 跨度
        /// </summary>
        List<SChartResultData> KuaDou(List<CLottDataItem> sourceData)
        {
            // Span is the largest number minus the smallest. Example: [1, 8, 4] gives 7; a draw
            // whose numbers are all equal gives 0.
            return sourceData.Select(a => new { a, val = a.LottNumb.Max() - a.LottNumb.Min() }).Select(a => new SChartResultData
            {
                XLabel = a.a.LottIssue,
                YValue = a.val,
                YLabel = a.val.ToString()
            }).ToList();
        }
        /// <summary>
        /// 楼数
        /// </summary>
        List<SChartResultData> LouSou(List<CLottDataItem> sourceData)
        {
            // The modulus is fixed at 3, so the plotted value is the remainder of the first number
            // divided by 3. Example: 8 gives 2.
            var resultList = new List<SChartResultData>();
            int a = 3;
            int type = 0;
            foreach (var item in sourceData)
            {
                type = item.LottNumb.First() % a;
                resultList.Add(new SChartResultData
                {
                    XLabel = item.LottIssue,
                    YValue = type,
                    YLabel = type.ToString()
                });
            }
            return resultList;

        }
        /// <summary>
        /// 乳数
        /// </summary>
        List<SChartResultData> RuShou(List<CLottDataItem> sourceData)
        {
            // Default modulus is 5. "RuSi" switches it to 4, and "RuWu" sets 5 again, so any name
            // without "RuSi" uses 5.
            int a = 5;
            var positoion = zalvaVia.App.IndexTrendProject.AnalyPositionItem.Name.ToString();
            if (positoion.Contains("RuSi"))
            {
                a = 4;
            }
            else if (positoion.Contains("RuWu"))
            {
                a = 5;
            }
            var resultList = new List<SChartResultData>();
            int type = 0;
            foreach (var item in sourceData)
            {
                // Example with "RuSi": a first number of 7 gives 7 % 4 = 3.
                type = item.LottNumb.First() % a;
                resultList.Add(new SChartResultData
                {
                    XLabel = item.LottIssue,
                    YValue = type,
                    YLabel = type.ToString()
                });
            }
            return resultList;
        }
        /// <summary>
        /// 和尾乳数
        /// </summary>
        List<SChartResultData> HeWeiRuShou(List<CLottDataItem> sourceData)
        {
            // Modulus is picked from "RuSan", "RuSi" or "RuWu" in that order, and stays at 5 when
            // none match.
            int a = 5;
            var positoion = zalvaVia.App.IndexTrendProject.AnalyPositionItem.Name.ToString();
            if (positoion.Contains("RuSan"))
            {
                a = 3;
            }
            else if (positoion.Contains("RuSi"))
            {
                a = 4;
            }
            else if (positoion.Contains("RuWu"))
            {
                a = 5;
            }
            var resultList = new List<SChartResultData>();
            int type = 0;
            foreach (var item in sourceData)
            {
                var value = item.LottNumb.Sum();
                var bb = value.ToString().Last();
                // Takes the last digit of the sum, then the remainder for the chosen modulus.
                // Example: sum 27 with "RuSi" gives 7 % 4 = 3.
                type = int.Parse(bb.ToString()) % a;
                resultList.Add(new SChartResultData
                {
                    XLabel = item.LottIssue,
                    YValue = type,
                    YLabel = type.ToString()
                });
            }
            return resultList;
        }
        /// <summary>
        /// 转石和值
        /// </summary>
        List<SChartResultData> ZhuenZhi(List<CLottDataItem> sourceData)
        {
            // Average of the numbers, computed in double because Count is cast, then rounded half
            // away from zero. Example: [2, 3] gives 2.5, which rounds to 3 (ToEven rounding would
            // give 2).
            return sourceData.Select(a => new { a, val = (int)Math.Round(a.LottNumb.Sum() / ((double)a.LottNumb.Count +
                             0), 0, MidpointRounding.AwayFromZero) }).Select(a => new SChartResultData
                             {
                                 XLabel = a.a.LottIssue,
                                 YValue = a.val,
                                 YLabel = a.val.ToString()
                             }).ToList();
        }
        /// <summary>
        /// 鸡子和值
        /// </summary>
        List<SChartResultData> JiZhi(List<CLottDataItem> sourceData)
        {
            // "DaZhi" is checked first and plots the largest number; "XaoZhi" plots the smallest.
            var positoion = zalvaVia.App.IndexTrendProject.AnalyPositionItem.Name.ToString();
            if (positoion.Contains("DaZhi"))
            {
                return sourceData.Select(a => new SChartResultData
                {
                    XLabel = a.LottIssue,
                    YValue = a.LottNumb.Max(),
                    YLabel = a.LottNumb.Max().ToString()
                }).ToList();
            }
            if (positoion.Contains("XaoZhi"))
            {
                return sourceData.Select(a => new SChartResultData
                {
                    XLabel = a.LottIssue,
                    YValue = a.LottNumb.Min(),
                    YLabel = a.LottNumb.Min().ToString()
                }).ToList();
            }
            // A name with neither substring gives an empty series.
            return new List<SChartResultData>();

        }
        /// <summary>
        /// 尾积和
        /// </summary>
        List<SChartResultData> WeiJiHe(List<CLottDataItem> sourceData)
        {
            var resultList = new List<SChartResultData>();
            int val, type;
            // With "Zhen" in the name, weights run 1..n from the first number; otherwise they run
            // n..1. Only the last digit of the weighted sum is plotted.
            if (zalvaVia.App.IndexTrendProject.AnalyPositionItem.Name.ToString().Contains("Zhen"))
            {
                foreach (var item in sourceData)
                {
                    val = 0;
                    for (int i = 0; i < item.LottNumb.Count; i++)
                    {
                        // Example [3, 5, 7]: 3*1 + 5*2 + 7*3 = 34, so the plotted value is 4.
                        val += item.LottNumb[i] * (i + 1);
                    }
                    var value = val.ToString().Last();
                    type = int.Parse(value.ToString());
                    resultList.Add(new SChartResultData
                    {
                        XLabel = item.LottIssue,
                        YValue = type,
                        YLabel = type.ToString()
                    });
                }
            }
            else
            {
                foreach (var item in sourceData)
                {
                    val = 0;
                    var n = item.LottNumb.Count;
                    for (int i = 0; i < n; i++)
                    {
                        // (n + 1) - (i + 1) equals n - i. Example [3, 5, 7]: 3*3 + 5*2 + 7*1 = 26,
                        // so the plotted value is 6.
                        val += item.LottNumb[i] * ((n + 1) - (i + 1));
                    }
                    var value = val.ToString().Last();
                    type = int.Parse(value.ToString());
                    resultList.Add(new SChartResultData
                    {
                        XLabel = item.LottIssue,
                        YValue = type,
                        YLabel = type.ToString()
                    });
                }
            }
            return resultList;
        }
        /// <summary>
        /// 和边
        /// </summary>
        List<SChartResultData> HeBian(List<CLottDataItem> sourceData)
        {
            var resultList = new List<SChartResultData>();
            int b, type = 0, val;
            foreach (var item in sourceData)
            {
                // Adds the two adjacent pair sums, which counts the second number twice, and reads
                // the first three numbers only. Example [4, 6, 9]: 10 + 15 = 25, so the plotted
                // value is 5.
                val = item.LottNumb[0] + item.LottNumb[1];
                b = item.LottNumb[1] + item.LottNumb[2];
                var cc = val + b;
                var aa = cc.ToString().Last();
                type = int.Parse(aa.ToString());
                resultList.Add(new SChartResultData
                {
                    XLabel = item.LottIssue,
                    YValue = type,
                    YLabel = type.ToString()
                });
            }
            return resultList;
        }
        /// <summary>
        /// 差边
        /// </summary>
        List<SChartResultData> ChaBian(List<CLottDataItem> sourceData)
        {
            var resultList = new List<SChartResultData>();
            int b, type = 0, val;
            foreach (var item in sourceData)
            {
                // Each pair difference wraps round 10 when the first number is smaller, so a draw
                // needs at least three numbers. Example [2, 5, 1]: first pair is 2 + (10 - 5) = 7,
                // second pair is 5 - 1 = 4, and the plotted value is |7 - 4| = 3.
                val = item.LottNumb[0] < item.LottNumb[1] ? (item.LottNumb[0] + (10 - item.LottNumb[1])) : item.LottNumb[0] - item.LottNumb[1];
                b = item.LottNumb[1] < item.LottNumb[2] ? item.LottNumb[1] + (10 - item.LottNumb[2]) : item.LottNumb[1] - item.LottNumb[2];
                var cc = Math.Abs(val - b);
                // cc is already a non-negative int, so the parse returns the same value.
                type = int.Parse(cc.ToString());
                resultList.Add(new SChartResultData
                {
                    XLabel = item.LottIssue,
                    YValue = type,
                    YLabel = type.ToString()
                });
            }
            return resultList;
        }
    }
}
