/*
 * Builds trend-chart series for the index-trend view from recent draw records. Start takes a
 * window of records from the shared lottery data, formats them for the selected analysis
 * positions, and then dispatches on the selected item's group to one private analyser. Each
 * analyser turns every record into one SChartResultData point: the issue as XLabel, a number
 * derived from that record's LottNumb digits as YValue, and its text as YLabel. Several analysers
 * also pick a variant by testing the selected item's name for a substring. Start then wraps the
 * series with a title and the first and last issues of the window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zenleNo.Classs;
using zenleNo.SSL.Enums;
using zalvaVia;
using System.Windows;
using zalvaVia.ClassTypes;

namespace elvaDex.ChartAnaly.IndexTrend
{
    /// <summary>
    /// Holds no state of its own; every setting is read from zalvaVia.App at the moment Start runs,
    /// so results follow whatever is selected then.
    /// </summary>
    class SSL
    {
        #region "公共操作"
        /// <summary>
        /// 图表分析
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal SChartAnalyResult Start()
        {
            //获取分析位数参数集合
            List<int> analyPosition = PublicExtendedFun.ToAnalyPosition(zalvaVia.App.IndexTrendProject.AnalyPositionItem.Name);
            //开始索引
            int txtStartIndex = zalvaVia.App.AppCoreProject.LotteryData.Count - (zalvaVia.App.IndexTrendProject.SumDataCount + zalvaVia.App.IndexTrendProject.DelayDataCount);
            //原始号码数据并进行格式化
            List<CLottDataItem> tempSourceData = ExtendedFun.FormatLottData(zalvaVia.App.AppCoreProject.LotteryData.GetRange(txtStartIndex, zalvaVia.App.IndexTrendProject.SumDataCount), analyPosition, 7);
            //起始期号
            string startIssue = tempSourceData.First().LottIssue;
            //最后期号
            string lastIssue = tempSourceData.Last().LottIssue;
            //图表分析结果
            List<SChartResultData> result = new List<SChartResultData>();

            //方案选择
            switch (zalvaVia.App.IndexTrendProject.AnalyPositionItem.GroupItem.GroupName)
            {
                #region
                // A group with no case here leaves result as the empty list created above, so the
                // chart gets a title and issues but no points.
                case EChoiceItemList_Group.DinWeiDan:
                    {
                        // Every analyser receives the same formatted list and returns one point
                        // per record in the same order, so the X axis runs from startIssue to
                        // lastIssue.
                        result = DinWeiDan(tempSourceData);
                        break;
                    }
                case EChoiceItemList_Group.ZhuenZhi:
                    {
                        result = ZhuenZhi(tempSourceData);
                        break;
                    }
                case EChoiceItemList_Group.JiZhi:
                    {
                        result = JiZhi(tempSourceData);
                        break;
                    }
                case EChoiceItemList_Group.DaXiao:
                    {
                        result = DaXiao(tempSourceData);
                        break;
                    }
                case EChoiceItemList_Group.DanShuang:
                    {
                        result = DanShuang(tempSourceData);
                        break;
                    }
                case EChoiceItemList_Group.ZhiHe:
                    {
                        result = ZhiHe(tempSourceData);
                        break;
                    }
                case EChoiceItemList_Group.LouSou:
                    {
                        result = LouSou(tempSourceData);
                        break;
                    }
                case EChoiceItemList_Group.RuShou:
                    {
                        result = RuShou(tempSourceData);
                        break;
                    }
                case EChoiceItemList_Group.HeWeiRuShou:
                    {
                        result = HeWeiRuShou(tempSourceData);
                        break;
                    }
                case EChoiceItemList_Group.KuaDou:
                    {
                        result = KuaDou(tempSourceData);
                        break;
                    }
                case EChoiceItemList_Group.HeZhi:
                    {
                        result = HeZhi(tempSourceData);
                        break;
                    }
                case EChoiceItemList_Group.HeWei:
                    {
                        result = HeWei(tempSourceData);
                        break;
                    }
                case EChoiceItemList_Group.WeiJiHe:
                    {
                        result = WeiJiHe(tempSourceData);
                        break;
                    }
                case EChoiceItemList_Group.HeBian:
                    {
                        result = HeBian(tempSourceData);
                        break;
                    }
                case EChoiceItemList_Group.ChaBian:
                    {
                        result = ChaBian(tempSourceData);
                        break;
                    }

                #endregion
            }

            // The window start is Count minus (SumDataCount + DelayDataCount), so the newest
            // DelayDataCount records are skipped. For example, Count 1000, SumDataCount 100 and
            // DelayDataCount 5 give start 895 and take records 895..994. If the two counts add up
            // to more than Count, the index is negative and GetRange throws before this point. If
            // the formatted list is empty, First throws.
            SChartAnalyResult ChartItem = new SChartAnalyResult();
            // The title comes from the selected item's description rather than from the group, so
            // items in the same group get different titles.
            ChartItem.Title = App.IndexTrendProject.AnalyPositionItem.Name.ToDescription();
            ChartItem.StartIssue = startIssue;
            ChartItem.LastIssue = lastIssue;
            ChartItem.ResultData = result;
            // Error is left null here, so a failure shows up as an exception thrown out of Start
            // rather than through this field.
            ChartItem.Error = null;
            return ChartItem;
        }
        #endregion

        #region "分析"
        //定位单
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<SChartResultData> DinWeiDan(List<CLottDataItem> sourceData)
        {
            // Reads index 0 of LottNumb, which is the first digit left after formatting for the
            // selected positions; a record with no digits throws here.
            return sourceData.Select(x => new SChartResultData()
            {
                XLabel = x.LottIssue,
                YValue = x.LottNumb[0],
                YLabel = x.LottNumb[0].ToString(),
            }).ToList();
        }
        //转置制
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<SChartResultData> ZhuenZhi(List<CLottDataItem> sourceData)
        {
            // The mean of the digits, rounded half away from zero. Adding 0.0 forces floating
            // division. Digits 1,2,4 give 7/3 = 2.33, which becomes 2. Digits 2,3 give 2.5, which
            // becomes 3, where default banker's rounding would give 2.
            return sourceData.Select(x => new
            {
                source = x,
                val = (int)Math.Round(x.LottNumb.Sum() / (x.LottNumb.Count + 0.0), 0, MidpointRounding.AwayFromZero)
            }).Select(x => new SChartResultData()
            {
                XLabel = x.source.LottIssue,
                YValue = x.val,
                YLabel = x.val.ToString(),
            }).ToList();
        }
        //积值
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<SChartResultData> JiZhi(List<CLottDataItem> sourceData)
        {
            // The enum name is tested by substring, and "DaZhi" is checked before "XaoZhi". A name
            // that contains neither gives an empty series.
            string lastSelectedItem = App.IndexTrendProject.AnalyPositionItem.Name.ToString();

            if (lastSelectedItem.Contains("DaZhi"))
            {
                // Plots the largest digit of each record. Max runs twice per record, once for the
                // value and once for the label.
                return sourceData.Select(x => new SChartResultData()
                {
                    XLabel = x.LottIssue,
                    YValue = x.LottNumb.Max(),
                    YLabel = x.LottNumb.Max().ToString(),
                }).ToList();
            }
            else if (lastSelectedItem.Contains("XaoZhi"))
            {
                // Plots the smallest digit of each record. An empty LottNumb makes Min throw.
                return sourceData.Select(x => new SChartResultData()
                {
                    XLabel = x.LottIssue,
                    YValue = x.LottNumb.Min(),
                    YLabel = x.LottNumb.Min().ToString(),
                }).ToList();
            }
            else
            {
                return new List<SChartResultData>();
            }
        }
        //大小
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<SChartResultData> DaXiao(List<CLottDataItem> sourceData)
        {
            List<SChartResultData> result = new List<SChartResultData>();

            int yLabel;
            // Any name containing "HeWei" classifies the last decimal digit of the digit sum;
            // every other name classifies the first formatted digit. In both branches 0..4 gives 0
            // and 5 and up gives 1.
            if (App.IndexTrendProject.AnalyPositionItem.Name.ToString().Contains("HeWei"))
            {
                foreach (var t in sourceData)
                {
                    // Digits 3,8,6 sum to 17. The last character '7' parses to 7, which is not
                    // below 5, so the point is 1 and labelled 大.
                    int sum = t.LottNumb.Sum();
                    //和尾为0~4,则为小
                    if (int.Parse((sum.ToString()).Last() + "") < 5)
                    {
                        yLabel = 0;
                    }
                    else
                        yLabel = 1;

                    result.Add(new SChartResultData()
                    {
                        XLabel = t.LottIssue,
                        YValue = yLabel,
                        YLabel = yLabel > 0 ? "大" : "小",
                    });
                }
            }
            else
            {
                foreach (var t in sourceData)
                {
                    //当前分析位为0~4,则为小
                    if (t.LottNumb.First() < 5)
                    {
                        yLabel = 0;
                    }
                    else
                        yLabel = 1;

                    result.Add(new SChartResultData()
                    {
                        XLabel = t.LottIssue,
                        YValue = yLabel,
                        YLabel = yLabel > 0 ? "大" : "小",
                    });
                }
            }
            return result;
        }
        //单双
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<SChartResultData> DanShuang(List<CLottDataItem> sourceData)
        {
            List<SChartResultData> result = new List<SChartResultData>();

            int yLabel;
            // The branches mirror DaXiao. The "HeWei" names test the tail of the sum, and the
            // others test the first digit. Even gives 0 (双) and odd gives 1 (单).
            if (App.IndexTrendProject.AnalyPositionItem.Name.ToString().Contains("HeWei"))
            {
                foreach (var t in sourceData)
                {
                    int sum = t.LottNumb.Sum();
                    // For a non-negative sum the last decimal digit has the same parity as the
                    // sum, so sum 17 gives tail 7, which is odd, so the point is 1.
                    yLabel = int.Parse((sum.ToString()).Last() + "") % 2 == 0 ? 0 : 1;

                    result.Add(new SChartResultData()
                    {
                        XLabel = t.LottIssue,
                        YValue = yLabel,
                        YLabel = yLabel <= 0 ? "双" : "单",
                    });
                }
            }
            else
            {
                foreach (var t in sourceData)
                {
                    yLabel = (t.LottNumb.First() % 2 == 0 ? 0 : 1);
                    result.Add(new SChartResultData()
                    {
                        XLabel = t.LottIssue,
                        YValue = yLabel,
                        YLabel = yLabel <= 0 ? "双" : "单",
                    });
                }
            }
            return result;
        }
        //质合
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<SChartResultData> ZhiHe(List<CLottDataItem> sourceData)
        {
            List<SChartResultData> result = new List<SChartResultData>();
            string whichOne;
            int yLabel;
            // Prime digits map to 0 (质) and all others to 1 (合), so the Y axis has only two
            // levels.
            if (App.IndexTrendProject.AnalyPositionItem.Name.ToString().Contains("HeWei"))
            {
                foreach (var t in sourceData)
                {
                    int sum = t.LottNumb.Sum();
                    whichOne = (sum.ToString()).Last() + "";
                    // The sum tail is checked against the list 1,2,3,5,7, so 1 counts as 质 here
                    // and 0 counts as 合. The match is a substring test on a single digit, so the
                    // commas never match.
                    yLabel = @"1,2,3,5,7".Contains(whichOne) ? 0 : 1;

                    result.Add(new SChartResultData()
                    {
                        XLabel = t.LottIssue,
                        YValue = yLabel,
                        YLabel = (yLabel <= 0 ? "质" : "合"),
                    });
                }
            }
            else
            {
                foreach (var t in sourceData)
                {
                    // The analysed digit is turned into text and checked for membership in the
                    // same 1,2,3,5,7 list. A multi-digit value such as 23 would also match as a
                    // substring.
                    string sp = @"1,2,3,5,7";
                    yLabel = (sp.Contains(t.LottNumb.First() + "") ? 0 : 1);
                    result.Add(new SChartResultData()
                    {
                        XLabel = t.LottIssue,
                        YValue = yLabel,
                        YLabel = (yLabel <= 0 ? "质" : "合"),
                    });
                }
            }
            return result;
        }
        //楼梭
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<SChartResultData> LouSou(List<CLottDataItem> sourceData)
        {
            List<SChartResultData> result = new List<SChartResultData>();

            // Plots the first digit modulo 3, so values are 0, 1 or 2. For example 7 gives 1 and 9
            // gives 0.
            int devider = 3;
            int yLabel = 0;
            foreach (var t in sourceData)
            {
                yLabel = (t.LottNumb.First() % devider);
                result.Add(new SChartResultData()
                {
                    XLabel = t.LottIssue,
                    YValue = yLabel,
                    YLabel = (yLabel.ToString()),
                });
            }
            return result;
        }
        //如龅
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<SChartResultData> RuShou(List<CLottDataItem> sourceData)
        {

            // The divisor defaults to 5. Only a name containing "RuSi" changes it, to 4, so "RuWu"
            // and any other name both use 5.
            int devider = 5;
            string strCurSelectedPositem = App.IndexTrendProject.AnalyPositionItem.Name.ToString();
            if (strCurSelectedPositem.Contains("RuSi"))
            {
                devider = 4;
            }
            else if (strCurSelectedPositem.Contains("RuWu"))
            {
                devider = 5;
            }

            List<SChartResultData> result = new List<SChartResultData>();
            int yLabel = 0;
            foreach (var t in sourceData)
            {
                // The first digit modulo the divisor. For example 7 % 4 = 3 and 7 % 5 = 2, giving
                // 0..3 or 0..4.
                yLabel = (t.LottNumb.First() % devider);
                result.Add(new SChartResultData()
                {
                    XLabel = t.LottIssue,
                    YValue = yLabel,
                    YLabel = (yLabel.ToString()),
                });
            }
            return result;
        }
        //和尾如龅
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<SChartResultData> HeWeiRuShou(List<CLottDataItem> sourceData)
        {
            // The substring checks run in the order "RuSan", "RuSi", "RuWu", so the first match
            // decides the divisor. A name with none of them keeps 5.
            int devider = 5;
            string strCurSelectedPositem = App.IndexTrendProject.AnalyPositionItem.Name.ToString();
            if (strCurSelectedPositem.Contains("RuSan"))
            {
                devider = 3;
            }
            else if (strCurSelectedPositem.Contains("RuSi"))
            {
                devider = 4;
            }
            else if (strCurSelectedPositem.Contains("RuWu"))
            {
                devider = 5;
            }

            List<SChartResultData> result = new List<SChartResultData>();
            int yLabel = 0;
            foreach (var t in sourceData)
            {
                // Only the last decimal digit of the sum is reduced. Digits 4,9,6 sum to 19, whose
                // tail 9 gives 9 % 4 = 1 for the "RuSi" divisor.
                int sum = t.LottNumb.Sum();
                char whichOne = (sum.ToString()).Last();

                yLabel = (int.Parse(whichOne.ToString()) % devider);
                result.Add(new SChartResultData()
                {
                    XLabel = t.LottIssue,
                    YValue = yLabel,
                    YLabel = (yLabel.ToString()),
                });
            }
            return result;
        }
        //跨度
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<SChartResultData> KuaDou(List<CLottDataItem> sourceData)
        {
            // The spread between the largest and smallest digit. Digits 2,7,5 give 5, and equal
            // digits give 0.
            return sourceData.Select(x => new
            {
                source = x,
                val = x.LottNumb.Max() - x.LottNumb.Min()
            }).Select(x => new SChartResultData()
            {
                XLabel = x.source.LottIssue,
                YValue = x.val,
                YLabel = x.val.ToString(),
            }).ToList();
        }
        //和值
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<SChartResultData> HeZhi(List<CLottDataItem> sourceData)
        {
            // The plain sum of the formatted digits, unbounded by any tail or modulus, so its
            // range grows with the number of positions.
            return sourceData.Select(x => new
            {
                source = x,
                val = x.LottNumb.Sum()
            }).Select(x => new SChartResultData()
            {
                XLabel = x.source.LottIssue,
                YValue = x.val,
                YLabel = x.val.ToString(),
            }).ToList();
        }
        //和尾
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<SChartResultData> HeWei(List<CLottDataItem> sourceData)
        {
            // Takes the last character of the sum's decimal text, which for a non-negative sum
            // equals sum % 10. For example 19 gives 9 and 20 gives 0.
            return sourceData.Select(x => new
            {
                source = x,
                val = int.Parse((x.LottNumb.Sum().ToString()).Last().ToString())
            }).Select(x => new SChartResultData()
            {
                XLabel = x.source.LottIssue,
                YValue = x.val,
                YLabel = x.val.ToString(),
            }).ToList();
        }
        //尾积和       
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<SChartResultData> WeiJiHe(List<CLottDataItem> sourceData)
        {
            List<SChartResultData> result = new List<SChartResultData>();
            int sum, yLabel;
            char whichOne;

            // Names containing "Zhen" weight the digits 1, 2, 3, ... from left to right; every
            // other name uses the reverse weights. Only the last decimal digit of the weighted sum
            // is plotted.
            if (App.IndexTrendProject.AnalyPositionItem.Name.ToString().Contains("Zhen"))
            {
                foreach (var t in sourceData)
                {
                    sum = 0;
                    for (int index = 0; index < t.LottNumb.Count; index++)
                    {
                        // Digits 2,5,8 give 2*1 + 5*2 + 8*3 = 36, so the point is 6.
                        sum += t.LottNumb[index] * (index + 1);
                    }
                    whichOne = (sum.ToString()).Last();
                    yLabel = int.Parse(whichOne.ToString());
                    result.Add(new SChartResultData()
                    {
                        XLabel = t.LottIssue,
                        YValue = yLabel,
                        YLabel = yLabel.ToString(),
                    });
                }
            }
            else
            {
                foreach (var t in sourceData)
                {
                    sum = 0;
                    for (int index = 0; index < t.LottNumb.Count; index++)
                    {
                        // The weight Count + 1 - (index + 1) reduces to Count - index, giving n,
                        // n-1, ..., 1. Digits 2,5,8 give 2*3 + 5*2 + 8*1 = 24, so the point is 4.
                        sum += t.LottNumb[index] * (t.LottNumb.Count + 1 - (index + 1));
                    }
                    whichOne = (sum.ToString()).Last();
                    yLabel = int.Parse(whichOne.ToString());
                    result.Add(new SChartResultData()
                    {
                        XLabel = t.LottIssue,
                        YValue = yLabel,
                        YLabel = yLabel.ToString(),
                    });
                }
            }
            return result;
        }
        //和边
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<SChartResultData> HeBian(List<CLottDataItem> sourceData)
        {
            List<SChartResultData> result = new List<SChartResultData>();

            int sum, yLabel;
            char whichOne;
            foreach (var t in sourceData)
            {
                // Uses indices 0..2 directly, so each record needs at least three formatted digits
                // or an index exception is thrown. Digits beyond the third are ignored.
                int wei1 = t.LottNumb[0] + t.LottNumb[1];
                int wei2 = t.LottNumb[1] + t.LottNumb[2];
                // wei1 + wei2 equals d0 + 2*d1 + d2. Digits 3,4,9 give 7 + 13 = 20, so the plotted
                // tail is 0.
                sum = (wei1 + wei2);
                whichOne = (sum.ToString()).Last();
                yLabel = int.Parse(whichOne.ToString());
                result.Add(new SChartResultData()
                {
                    XLabel = t.LottIssue,
                    YValue = yLabel,
                    YLabel = yLabel.ToString(),
                });
            }
            return result;
        }
        //差边
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<SChartResultData> ChaBian(List<CLottDataItem> sourceData)
        {
            List<SChartResultData> result = new List<SChartResultData>();

            int bai, shi, ge, yLabel;
            foreach (var t in sourceData)
            {
                // Each side is the left digit minus the right digit, wrapped by adding 10 when it
                // would be negative, which for digits 0..9 is (left - right) mod 10. Digits 2,7,4
                // give bai = 2 + 10 - 7 = 5 and shi = 7 - 4 = 3.
                bai = (t.LottNumb[0] < t.LottNumb[1] ? t.LottNumb[0] + 10 - t.LottNumb[1] : t.LottNumb[0] - t.LottNumb[1]);
                shi = (t.LottNumb[1] < t.LottNumb[2] ? t.LottNumb[1] + 10 - t.LottNumb[2] : t.LottNumb[1] - t.LottNumb[2]);
                // The absolute difference of the two wrapped gaps. With the example above, |5 - 3|
                // = 2, so the point is 2. Values stay within 0..9.
                ge = Math.Abs(bai - shi);
                // Parsing the text of ge gives back the same integer, so yLabel equals ge.
                yLabel = int.Parse(ge.ToString());
                result.Add(new SChartResultData()
                {
                    XLabel = t.LottIssue,
                    YValue = yLabel,
                    YLabel = yLabel.ToString(),
                });
            }
            return result;
        }
        //龙虎和
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<SChartResultData> LongHu(List<CLottDataItem> sourceData)
        {
            // Compares the first two formatted digits and maps each record to one of three levels,
            // so every record has a point.
            List<SChartResultData> result = new List<SChartResultData>();

            int wan, qian, yLabel;
            string text;
            foreach (var t in sourceData)
            {
                wan = t.LottNumb[0];
                qian = t.LottNumb[1];
                // The first digit greater gives 2 (龙), smaller gives 1 (虎), and equal gives 0 (和).
                // For example 5,3 gives 2 and 4,4 gives 0. The text label is set together with the
                // number so the two always match.
                if (wan > qian)
                {
                    yLabel = 2;
                    text = "龙";
                }
                else if (wan < qian)
                {
                    yLabel = 1;
                    text = "虎";
                }
                else
                {
                    yLabel = 0;
                    text = "和";
                }
                result.Add(new SChartResultData()
                {
                    XLabel = t.LottIssue,
                    YValue = yLabel,
                    YLabel = text,
                });
            }
            return result;
        }
        #endregion
    }
}
