/*
 * Turns the lottery history held by App into one chart series for the statistic chosen in
 * App.IndexTrendProject.AnalyPositionItem. BuildAnalysisResult cuts a window of draws from
 * App.AppCoreProject.LotteryData and passes it through
 * LotteryExtensions.ProjectNumbersAndTrimIssue. It then uses the item's group to pick one private
 * indicator method. Each indicator walks the projected draws in order and emits one
 * SChartResultData per draw: the issue is the X label, and a number derived from LottNumb is both
 * the Y value and the Y label. Several indicators read the selected item's Name again to choose a
 * boundary, divisor or variant, so that item must be set before a build starts and must not change
 * while it runs.
 */
using zalvaVia;
using zalvaVia.ClassTypes;
using zalvaVia.DependencyTrend;
using zenleNo.Classs;
using zenleNo.SSC.Enums;
using zenleNo.Structs;
using LotteryUtilities;
using Patterns;
using System;
using System.Collections.Generic;
using System.Linq;

//这里是对图表数据的解析和准备
namespace ChartAnalysis2
{
    /// <summary>
    /// Has no fields. Every input is read from the App project objects, and every call returns a
    /// new SChartAnalyResult.
    /// </summary>
    internal class TrendChartBuilder
    {
        //这里根据当下的统计指标扭动的情况来进行数据处理并返回
        internal SChartAnalyResult BuildAnalysisResult()
        {
            //得到当下进行的扭动是哪一个，根据当下的描述信息
            ListViewChoiceItem positionItem = App.IndexTrendProject.AnalyPositionItem;
            //得到当下具体是哪一个组
            ListViewChoiceItemGroup selectedGroup = positionItem.GroupItem;
            //根据当下具体的分组来判断
            EChoiceItemList_Group groupName = (EChoiceItemList_Group)selectedGroup.GroupName;

            //在这里得到我们要参加统计的数据范围
            int startIndex = App.AppCoreProject.LotteryData.Count - (App.IndexTrendProject.SumDataCount + App.IndexTrendProject.DelayDataCount);
            // The startIndex above selects SumDataCount draws that end DelayDataCount draws before
            // the last one in LotteryData. With 100 draws, SumDataCount 30 and DelayDataCount 5,
            // startIndex is 65 and GetRange takes items 65 to 94, which leaves out the last five.
            // If the two counts together exceed the history, startIndex is negative and GetRange
            // throws ArgumentOutOfRangeException.
            List<int> analyPositionList = positionItem.Name.ToAnalyPosition();
            // The window, the list that ToAnalyPosition builds from the item's Name, and the value
            // 7 all go to ProjectNumbersAndTrimIssue. Every indicator below reads only the
            // LottNumb and LottIssue of the items returned here.
            List<CLottDataItem> selectedData = LotteryExtensions.ProjectNumbersAndTrimIssue(App.AppCoreProject.LotteryData.GetRange(startIndex, App.IndexTrendProject.SumDataCount), analyPositionList, 7);
            //得到当下的起始期号，和截止期号
            string startIssue = selectedData.First().LottIssue;
            // First above and Last here throw InvalidOperationException when the projected list is
            // empty, so an empty window fails at this point, before any indicator runs.
            string lastIssue = selectedData.Last().LottIssue;
            // Stays empty when the group matches no case in the switch, so an unhandled group
            // gives a result with no points instead of an error.
            List<SChartResultData> lottDataStatis = new List<SChartResultData>();

            // The title and the issue range are set before dispatch and do not depend on which
            // indicator runs.
            SChartAnalyResult tmp = new SChartAnalyResult();
            tmp.Title = App.IndexTrendProject.AnalyPositionItem.Name.ToDescription();//得到类型
            tmp.StartIssue = startIssue;//得到起始期号
            tmp.LastIssue = lastIssue;//得到截止期号

            //根据当下需要分析的类型，来进行数据的解析
            switch (groupName)
            {
                //和值相关
                case EChoiceItemList_Group.和值_单期:  //和值单期
                    // Each case passes the same projected list to one indicator. sumValeBigSmall,
                    // sumValeEndRem, numValeRem, extremeValue and endWeightSumVale also read the
                    // item's Name again to choose how they compute.
                    lottDataStatis = sumValePre(selectedData);
                    break;
                case EChoiceItemList_Group.和值_除2:  //和值除2
                    lottDataStatis = sumValeDivideTwo(selectedData);
                    break;
                case EChoiceItemList_Group.和值大小:  //和值大小
                    lottDataStatis = sumValeBigSmall(selectedData);
                    break;
                case EChoiceItemList_Group.和值尾数:  //和值尾数大小
                    lottDataStatis = sumValeEnd(selectedData);
                    break;
                case EChoiceItemList_Group.和值尾数_出现:  //和值尾数出现
                    lottDataStatis = sumValeEndAppear(selectedData);
                    break;
                case EChoiceItemList_Group.和值尾数_余数:  //和值尾数余数
                    lottDataStatis = sumValeEndRem(selectedData);
                    break;
                //数值相关
                case EChoiceItemList_Group.数值_单期:  //数值
                    lottDataStatis = numValeFirst(selectedData);
                    break;
                case EChoiceItemList_Group.数值_大小:  //数值大小
                    lottDataStatis = numValeBigSma(selectedData);
                    break;
                case EChoiceItemList_Group.数值_单双:  //数值单双
                    lottDataStatis = numValeSingDou(selectedData);
                    break;
                case EChoiceItemList_Group.数值_出现:  //数值出现
                    lottDataStatis = numValeAppear(selectedData);
                    break;
                case EChoiceItemList_Group.数值_对比:  //数值对比
                    lottDataStatis = numValeCompare(selectedData);
                    break;
                case EChoiceItemList_Group.数值_余3:  //数值除3
                    lottDataStatis = numValeRem3(selectedData);
                    break;
                case EChoiceItemList_Group.数值_余数:  //数值余数
                    lottDataStatis = numValeRem(selectedData);
                    break;
                case EChoiceItemList_Group.数值_极值:  //最大值、最小值
                    lottDataStatis = extremeValue(selectedData);
                    break;

                //跨度相关
                case EChoiceItemList_Group.跨度: //跨度
                    lottDataStatis = spanLength(selectedData);
                    break;

                //均值相关
                case EChoiceItemList_Group.均值: //均值
                    lottDataStatis = aveValue(selectedData);
                    break;

                //尾数相关
                case EChoiceItemList_Group.和值_余数:  //和值尾数
                    // The group 和值_余数 goes to endSumTendination, which plots the plain last digit
                    // of the sum. It does not go to sumValeEndRem, which serves 和值尾数_余数.
                    lottDataStatis = endSumTendination(selectedData);
                    break;
                case EChoiceItemList_Group.尾数_和值尾数和:  //和值尾数和
                    lottDataStatis = endPairSumTail(selectedData);
                    break;
                case EChoiceItemList_Group.尾数_百位十位除:  //百十位除
                    lottDataStatis = endHunTenDivide(selectedData);
                    break;
                case EChoiceItemList_Group.尾数_加权_和值尾数:  //加权和值尾数
                    lottDataStatis = endWeightSumVale(selectedData);
                    break;
            }
            //将数据进行赋值
            tmp.ResultData = lottDataStatis;
            //正确输出
            tmp.Error = null;
            // A null Error marks the result as built. Nothing here catches exceptions, so failures
            // from the window or from an indicator propagate to the caller instead of being stored
            // in Error.
            return tmp;
        }

        #region 和值相关统计指标
        //和值单期
        private List<SChartResultData> sumValePre(List<CLottDataItem> IssDatas)
        {
            // Y value and label are the plain sum of the draw's numbers, so 3, 5, 8 gives 16.
            // There is one point per draw, in the order of the projected list.
            List<SChartResultData> retSChartResultDatas = new List<SChartResultData>();
            IssDatas.ForEach(delegate(CLottDataItem R)
           {
               SChartResultData tmp = new SChartResultData();
               tmp.YValue = R.LottNumb.Sum();
               tmp.YLabel = R.LottNumb.Sum().ToString();
               tmp.XLabel = R.LottIssue;
               retSChartResultDatas.Add(tmp);
           });
            return retSChartResultDatas;
        }

        //和值除以2
        private List<SChartResultData> sumValeDivideTwo(List<CLottDataItem> IssDatas)
        {
            // Plots the parity of the sum: even sums give 0 and 双, odd sums give 1 and 单, so a sum
            // of 13 plots as 1.
            List<SChartResultData> retSChartResultDatas = new List<SChartResultData>();
            IssDatas.ForEach(delegate(CLottDataItem R)
            {
                SChartResultData tmp = new SChartResultData();
                tmp.YValue = R.LottNumb.Sum()%2 ==0? 0: 1;
                tmp.YLabel=(R.LottNumb.Sum()%2==0)? "双": "单";
                tmp.XLabel = R.LottIssue;
                retSChartResultDatas.Add(tmp);
            });
            return retSChartResultDatas;
        }

        //和值大小
        private List<SChartResultData> sumValeBigSmall(List<CLottDataItem> IssDatas)
        {
            List<SChartResultData> retSChartResultDatas = new List<SChartResultData>();
            //根据当下的分析项来确定大小的分界值
            string itemName = App.IndexTrendProject.AnalyPositionItem.Name.ToString();
            // boundary starts at -1. The first of four text resources found in the Name replaces
            // it with 10, 14, 19 or 23. The checks run in that order, so a Name that contains
            // several of them takes the earliest match.
            int boundary = -1;
            if (itemName.Contains(TextResources.e9BdBjhMTt(952)))
            {
                boundary = 10;
            }
            else if (itemName.Contains(TextResources.e9BdBjhMTt(966)))
            {
                boundary = 14;
            }
            else if (itemName.Contains(TextResources.e9BdBjhMTt(982)))
            {
                boundary = 19;
            }
            else if (itemName.Contains(TextResources.e9BdBjhMTt(996)))
            {
                boundary = 23;
            }
            // A sum below boundary plots as 0 小, and any other sum as 1 大, so with boundary 14 a
            // sum of 13 gives 0 and 14 gives 1. If no resource matched, boundary stays -1 and
            // every non-negative sum plots as 1.
            IssDatas.ForEach(delegate(CLottDataItem R)
            {
                SChartResultData tmp = new SChartResultData();
                tmp.YValue = R.LottNumb.Sum() < boundary ? 0 : 1;
                tmp.YLabel = (R.LottNumb.Sum() < boundary) ? "小" : "大";
                tmp.XLabel = R.LottIssue;
                retSChartResultDatas.Add(tmp);
            });
            return retSChartResultDatas;
        }

        //和值尾数大小
        private List<SChartResultData> sumValeEnd(List<CLottDataItem> IssDatas)
        {
            List<SChartResultData> retSChartResultDatas = new List<SChartResultData>();
            IssDatas.ForEach(delegate(CLottDataItem R)
            {
                SChartResultData tmp = new SChartResultData();
                int value = R.LottNumb.Sum();
                // Only the last decimal digit of the sum counts. A sum of 17 ends in 7, which is 5
                // or more, so it plots as 1 大. A sum of 23 ends in 3 and plots as 0 小.
                if(int.Parse(string.Concat(value.ToString().Last()))<5)
                {
                    tmp.YValue = 0;
                    tmp.YLabel = "小";
                }else
                {
                    tmp.YValue = 1;
                    tmp.YLabel = "大";
                }
                tmp.XLabel = R.LottIssue;
                retSChartResultDatas.Add(tmp);
            });
            return retSChartResultDatas;
        }

        //和值尾数出现
        private List<SChartResultData> sumValeEndAppear(List<CLottDataItem> IssDatas)
        {
            List<SChartResultData> retSChartResultDatas = new List<SChartResultData>();
            IssDatas.ForEach(delegate(CLottDataItem R)
            {
                SChartResultData tmp = new SChartResultData();
                // suffix is the last digit of the sum as a one-character string, so "49".Contains
                // is true only for 4 and 9. Those digits plot as 0 with resource 256, and every
                // other digit plots as 1 with resource 250. A sum of 19 gives 0 and a sum of 16
                // gives 1.
                string suffix = string.Concat(R.LottNumb.Sum().ToString().Last());
                tmp.YValue = "49".Contains(suffix) ? 0 : 1;
                tmp.YLabel = ("49".Contains(suffix)) ? TextResources.e9BdBjhMTt(256) : TextResources.e9BdBjhMTt(250);
                tmp.XLabel = R.LottIssue;
                retSChartResultDatas.Add(tmp);
            });
            return retSChartResultDatas;
        }

        //和值尾数余数
        private List<SChartResultData> sumValeEndRem(List<CLottDataItem> IssDatas)
        {
            //根据当下的分析项来确定除数
            int divisor = 5;
            string itemName = App.IndexTrendProject.AnalyPositionItem.Name.ToString();
            // divisor starts at 5. The first resource text found in the Name changes it: 794 sets
            // 3 and 262 sets 4, checked in that order.
            if (itemName.Contains(TextResources.e9BdBjhMTt(794)))
            {
                divisor = 3;
            }
            else if (itemName.Contains(TextResources.e9BdBjhMTt(262)))
            {
                divisor = 4;
            }
            else if (itemName.Contains(TextResources.e9BdBjhMTt(274)))
            {
                divisor = 5;
            }
            List<SChartResultData> retSChartResultDatas = new List<SChartResultData>();
            IssDatas.ForEach(delegate(CLottDataItem R)
            {
                char suffix = R.LottNumb.Sum().ToString().Last();
                // Only the last digit of the sum is divided, so the dividend stays within 0 to 9.
                // With divisor 4, a sum of 27 gives 7 % 4 = 3.
                int tempResult = int.Parse(suffix.ToString()) % divisor;

                SChartResultData tmp = new SChartResultData();
                tmp.YValue = tempResult;
                tmp.YLabel = tempResult.ToString();
                tmp.XLabel = R.LottIssue;
                retSChartResultDatas.Add(tmp);
            });
            return retSChartResultDatas;
        }

        #endregion
        #region 数值相关统计指标
        //数值
        private List<SChartResultData> numValeFirst(List<CLottDataItem> IssDatas)
        {
            // numValeFirst, numValeBigSma, numValeSingDou, numValeAppear, numValeRem3 and
            // numValeRem read only LottNumb[0]. numValeCompare also reads LottNumb[1], and
            // extremeValue reads every number.
            List<SChartResultData> retSChartResultDatas = new List<SChartResultData>();
            IssDatas.ForEach(delegate(CLottDataItem R)
                {
                    SChartResultData tmp = new SChartResultData();
                    tmp.YValue = R.LottNumb[0];
                    tmp.YLabel = R.LottNumb[0].ToString();
                    tmp.XLabel = R.LottIssue;
                    retSChartResultDatas.Add(tmp);
                });
            return retSChartResultDatas;
        }

        //数值大小
        private List<SChartResultData> numValeBigSma(List<CLottDataItem> IssDatas)
        {
            List<SChartResultData> retSChartResultDatas = new List<SChartResultData>();
            IssDatas.ForEach(delegate(CLottDataItem R)
            {
                SChartResultData tmp = new SChartResultData();
                // A first number below 5 plots as 0 小, and 5 or above plots as 1 大, so 4 gives 0
                // and 5 gives 1.
                tmp.YValue = R.LottNumb[0] < 5 ? 0 : 1;
                tmp.YLabel = (R.LottNumb[0] < 5) ? "小" : "大";
                tmp.XLabel = R.LottIssue;
                retSChartResultDatas.Add(tmp);
            });
            return retSChartResultDatas;
        }

        //数值单双
        private List<SChartResultData> numValeSingDou(List<CLottDataItem> IssDatas)
        {
            List<SChartResultData> retSChartResultDatas = new List<SChartResultData>();
            IssDatas.ForEach(delegate(CLottDataItem R)
            {
                SChartResultData tmp = new SChartResultData();
                // Plots the parity of the first number: 6 gives 0 双 and 7 gives 1 单.
                tmp.YValue = R.LottNumb[0] % 2 == 0 ? 0 : 1;
                tmp.YLabel = (R.LottNumb[0] % 2 == 0) ? "双" : "单";
                tmp.XLabel = R.LottIssue;
                retSChartResultDatas.Add(tmp);
            });
            return retSChartResultDatas;
        }

        //数值出现
        private List<SChartResultData> numValeAppear(List<CLottDataItem> IssDatas)
        {
            List<SChartResultData> retSChartResultDatas = new List<SChartResultData>();
            IssDatas.ForEach(delegate(CLottDataItem R)
            {
                SChartResultData tmp = new SChartResultData();
                // The whole first number is converted to text before the Contains test. So 4, 9
                // and also 49 give 0 with resource 256, while any other value, including 94, gives
                // 1 with resource 250.
                tmp.YValue = "49".Contains(R.LottNumb[0].ToString()) ? 0 : 1;
                tmp.YLabel = ("49".Contains(R.LottNumb[0].ToString())) ? TextResources.e9BdBjhMTt(256) : TextResources.e9BdBjhMTt(250);
                tmp.XLabel = R.LottIssue;
                retSChartResultDatas.Add(tmp);
            });
            return retSChartResultDatas;
        }

        //数值对比
        private List<SChartResultData> numValeCompare(List<CLottDataItem> IssDatas)
        {
            List<SChartResultData> retSChartResultDatas = new List<SChartResultData>();
            // first and second are declared outside the delegate and overwritten for every draw,
            // so no value carries over from one draw to the next.
            int first;
            int second;
            IssDatas.ForEach(delegate(CLottDataItem R)
           {
               SChartResultData tmp = new SChartResultData();
               //比较第一个数和第二个数
               first = R.LottNumb[0];
               second = R.LottNumb[1];
               // The result has three outcomes, each with its own text resource: a larger first
               // number gives 2, a smaller one gives 1, and equal numbers give 0. So 5, 3 plots as
               // 2 and 3, 5 plots as 1. Each draw needs at least two numbers, or indexing
               // LottNumb[1] fails.
               if (first > second)
               {
                   tmp.YValue = 2;
                   tmp.YLabel = TextResources.e9BdBjhMTt(286);
               }
               else if (first < second)
               {
                   tmp.YValue = 1;
                   tmp.YLabel = TextResources.e9BdBjhMTt(292);
               }
               else
               {
                   tmp.YValue = 0;
                   tmp.YLabel = TextResources.e9BdBjhMTt(820);
               }
               tmp.XLabel = R.LottIssue;//得到期号
               retSChartResultDatas.Add(tmp);
           });
            return retSChartResultDatas;
        }

        //数值除3
        private List<SChartResultData> numValeRem3(List<CLottDataItem> IssDatas)
        {
            List<SChartResultData> retSChartResultDatas = new List<SChartResultData>();
            IssDatas.ForEach(delegate(CLottDataItem R)
            {
                SChartResultData tmp = new SChartResultData();
                // Plots the remainder of the first number divided by 3, which lies in 0 to 2 for
                // non-negative values, so 8 gives 2.
                tmp.YValue = R.LottNumb[0] %3;
                tmp.YLabel = (R.LottNumb[0] % 3).ToString();
                tmp.XLabel = R.LottIssue;
                retSChartResultDatas.Add(tmp);
            });
            return retSChartResultDatas;
        }

        //数值余数
        private List<SChartResultData> numValeRem(List<CLottDataItem> IssDatas)
        {
            //根据当下的分析项来确定除数
            int divisor = 5;
            string itemName = App.IndexTrendProject.AnalyPositionItem.Name.ToString();
            // Has the same default of 5 as sumValeEndRem, but only the 262 and 274 texts are
            // checked here, so the divisor is only ever 4 or 5.
            if (itemName.Contains(TextResources.e9BdBjhMTt(262)))
            {
                divisor = 4;
            }
            else if (itemName.Contains(TextResources.e9BdBjhMTt(274)))
            {
                divisor = 5;
            }
            List<SChartResultData> retSChartResultDatas = new List<SChartResultData>();
            IssDatas.ForEach(delegate(CLottDataItem R)
                {
                    SChartResultData tmp = new SChartResultData();
                    // Unlike sumValeEndRem, this divides the whole first number rather than a last
                    // digit. With divisor 4, a first number of 7 gives 3.
                    tmp.YValue = R.LottNumb[0] % divisor;
                    tmp.YLabel = (R.LottNumb[0] % divisor).ToString();
                    tmp.XLabel = R.LottIssue;
                    retSChartResultDatas.Add(tmp);
                });
            return retSChartResultDatas;
        }

        //最大值、最小值
        private List<SChartResultData> extremeValue(List<CLottDataItem> IssDatas)
        {
            List<SChartResultData> retSChartResultDatas = new List<SChartResultData>();
            string itemName = App.IndexTrendProject.AnalyPositionItem.Name.ToString();
            // Plots Max when the Name contains resource 750, otherwise Min when it contains
            // resource 764. If the Name contains neither, no point is added and the list comes
            // back empty.
            if (itemName.Contains(TextResources.e9BdBjhMTt(750)))
            {
                IssDatas.ForEach(delegate(CLottDataItem R)
                {
                    SChartResultData tmp = new SChartResultData();
                    // Max and Min cover every number in the draw, not just the first, so 2, 9, 4
                    // gives 9 or 2.
                    tmp.YValue = R.LottNumb.Max();
                    tmp.YLabel = R.LottNumb.Max().ToString();
                    tmp.XLabel = R.LottIssue;
                    retSChartResultDatas.Add(tmp);
                });
            }
            else if (itemName.Contains(TextResources.e9BdBjhMTt(764)))
            {
                IssDatas.ForEach(delegate(CLottDataItem R)
                {
                    SChartResultData tmp = new SChartResultData();
                    tmp.YValue = R.LottNumb.Min();
                    tmp.YLabel = R.LottNumb.Min().ToString();
                    tmp.XLabel = R.LottIssue;
                    retSChartResultDatas.Add(tmp);
                });
            }
            return retSChartResultDatas;
        }
        #endregion

        #region 尾数相关统计指数
        //和值尾数
        private List<SChartResultData> endSumTendination(List<CLottDataItem> IssDatas)
        {
            List<SChartResultData> retSChartResultDatas = new List<SChartResultData>();
            // value is shared across all iterations but is set before use in each one.
            int value;
            IssDatas.ForEach(delegate(CLottDataItem R)
            {
                SChartResultData tmp = new SChartResultData();
                value = R.LottNumb.Sum();
                // Plots the last decimal digit of the sum, which lies in 0 to 9 for non-negative
                // sums, so a sum of 23 gives 3.
                tmp.YValue = int.Parse(value.ToString().Last().ToString());
                tmp.YLabel = int.Parse(value.ToString().Last().ToString()).ToString();
                tmp.XLabel = R.LottIssue;
                retSChartResultDatas.Add(tmp);
            });
            return retSChartResultDatas;
        }

        //和值尾数和
        private List<SChartResultData> endPairSumTail(List<CLottDataItem> IssDatas)
        {
            List<SChartResultData> retSChartResultDatas = new List<SChartResultData>();
            IssDatas.ForEach(delegate(CLottDataItem R)
            {
                // Adding the two neighbouring pairs counts the middle number twice, giving a + 2b
                // + c. For 3, 5, 8 that is 8 + 13 = 21, which plots 1. Each draw needs at least
                // three numbers, and any numbers after the third are ignored.
                int firstPair = R.LottNumb[0] + R.LottNumb[1];
                int secondPair = R.LottNumb[1] + R.LottNumb[2];
                char suffix = (firstPair + secondPair).ToString().Last();
                int tempResult = int.Parse(suffix.ToString());

                SChartResultData tmp = new SChartResultData();
                tmp.YValue = tempResult;
                tmp.YLabel = tempResult.ToString();
                tmp.XLabel = R.LottIssue;
                retSChartResultDatas.Add(tmp);
            });
            return retSChartResultDatas;
        }

        //百十位除
        private List<SChartResultData> endHunTenDivide(List<CLottDataItem> IssDatas)
        {
            List<SChartResultData> retSChartResultDatas = new List<SChartResultData>();
            IssDatas.ForEach(delegate(CLottDataItem R)
            {
                // Each difference wraps like a single digit: when the left number is smaller, 10
                // is added, which for digits equals (left - right) mod 10. For 2, 7, 4 the first
                // difference is 2 + 10 - 7 = 5, the second is 7 - 4 = 3, and the plotted value is
                // |5 - 3| = 2.
                int hundTemp = R.LottNumb[0] < R.LottNumb[1] ? R.LottNumb[0] + 10 - R.LottNumb[1] : R.LottNumb[0] - R.LottNumb[1];
                int tenTemp = R.LottNumb[1] < R.LottNumb[2] ? R.LottNumb[1] + 10 - R.LottNumb[2] : R.LottNumb[1] - R.LottNumb[2];
                int tempResult = Math.Abs(hundTemp - tenTemp);

                SChartResultData tmp = new SChartResultData();
                tmp.YValue =int.Parse(tempResult.ToString());
                tmp.YLabel = int.Parse( tempResult.ToString()).ToString();
                tmp.XLabel = R.LottIssue;
                retSChartResultDatas.Add(tmp);
            });
            return retSChartResultDatas;
        }

        //加权和值尾数，根据当下的分析项选择加权方式
        private List<SChartResultData> endWeightSumVale(List<CLottDataItem> IssDatas)
        {
            // Resource 808 in the Name selects weights that rise from the first number. Any other
            // Name falls through to weights that fall from the first number.
            if (App.IndexTrendProject.AnalyPositionItem.Name.ToString().Contains(TextResources.e9BdBjhMTt(808)))
            {
                return endWeight0SumVale(IssDatas);
            }
            return endWeightOneSumVale(IssDatas);
        }

        //加权0和值尾数
        private List<SChartResultData> endWeight0SumVale(List<CLottDataItem> IssDatas)
        {
            List<SChartResultData> retSChartResultDatas = new List<SChartResultData>();
            IssDatas.ForEach(delegate(CLottDataItem R)
            {
                int temp = 0;
                int tempResult;
                for (int i=0;i<R.LottNumb.Count; i++)
                {
                    // Weights are 1, 2, 3 and so on by position, so the draw 1, 2, 3 gives 1 + 4 +
                    // 9 = 14, and its last digit 4 is plotted.
                    temp+=R.LottNumb[i]*(i+1);
                }
                char suffix = temp.ToString().Last();
                tempResult = int.Parse(suffix.ToString());

                SChartResultData tmp = new SChartResultData();
                tmp.YValue = tempResult;
                tmp.YLabel = tempResult.ToString();
                tmp.XLabel = R.LottIssue;
                retSChartResultDatas.Add(tmp);
            });
            return retSChartResultDatas;
        }

        //加权1和值尾数
        private List<SChartResultData> endWeightOneSumVale(List<CLottDataItem> IssDatas)
        {
            int lenNumb;
            List<SChartResultData> retSChartResultDatas = new List<SChartResultData>();
            IssDatas.ForEach(delegate(CLottDataItem R)
            {
                int temp = 0;
                int tempResult;
                // lenNumb is declared outside the delegate but reset from each draw's own count
                // before the loop, so draws of different lengths are weighted correctly.
                lenNumb = R.LottNumb.Count;
                for (int i = 0; i < lenNumb; i++)
                {
                    // The weight lenNumb - (i + 1) + 1 simplifies to lenNumb - i, which runs n,
                    // n-1, down to 1. For 1, 2, 3 that is 3 + 4 + 3 = 10, so 0 is plotted, where
                    // endWeight0SumVale plots 4 for the same draw.
                    temp += R.LottNumb[i] * (lenNumb - (i + 1)+1) ;
                }
                char suffix = temp.ToString().Last();
                tempResult = int.Parse(suffix.ToString());

                SChartResultData tmp = new SChartResultData();
                tmp.YValue = tempResult;
                tmp.YLabel = tempResult.ToString();
                tmp.XLabel = R.LottIssue;
                retSChartResultDatas.Add(tmp);
            });
            return retSChartResultDatas;
        }
        #endregion

        #region 跨度相关统计指标
        private List<SChartResultData> spanLength(List<CLottDataItem> IssDatas)
        {
            List<SChartResultData> retSChartResultDatas = new List<SChartResultData>();
            IssDatas.ForEach(delegate(CLottDataItem R)
            {
                SChartResultData tmp = new SChartResultData();
                // The span is the largest number minus the smallest in the draw, so 2, 9, 4 gives
                // 7. It is never negative.
                tmp.YValue = R.LottNumb.Max()-R.LottNumb.Min();//最大值-最小值
                tmp.YLabel = (R.LottNumb.Max() - R.LottNumb.Min()).ToString();
                tmp.XLabel = R.LottIssue;
                retSChartResultDatas.Add(tmp);
            });
            return retSChartResultDatas;
        }
        #endregion

        #region 均值相关统计指标
        private List<SChartResultData> aveValue(List<CLottDataItem> IssDatas)
        {
            List<SChartResultData> retSChartResultDatas = new List<SChartResultData>();
            IssDatas.ForEach(delegate(CLottDataItem R)
            {
                SChartResultData tmp = new SChartResultData();
                // The mean is computed in double and rounded to a whole number with halves going
                // away from zero. So 1, 2 (mean 1.5) plots as 2, 1, 2, 4 (2.33) plots as 2, and a
                // mean of 2.5 plots as 3, where the default Math.Round would give 2.
                tmp.YValue = (int)Math.Round((double)R.LottNumb.Sum() / R.LottNumb.Count, 0, MidpointRounding.AwayFromZero);
                tmp.YLabel = ((int)Math.Round((double)R.LottNumb.Sum() / R.LottNumb.Count, 0, MidpointRounding.AwayFromZero)).ToString();
                tmp.XLabel = R.LottIssue;
                retSChartResultDatas.Add(tmp);
            });
            return retSChartResultDatas;
        }
        #endregion
    }
}
