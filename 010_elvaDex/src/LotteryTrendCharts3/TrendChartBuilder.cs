/*
 * Turns a window of past draws in App.AppCoreProject.LotteryData into one chart series for the
 * analysis item chosen in App.IndexTrendProject. BuildAnalysis cuts the window and projects each
 * draw onto the numbers of the chosen position. It then picks one private getChart method by the
 * item's group. Each getChart method maps every draw to one point, with the issue as the X label
 * and a derived integer and its text as Y. All of them read only the shared App state and the list
 * they are given, so that state must be filled before BuildAnalysis is called.
 */
using System.Collections.Generic;
using System.Linq;
using zalvaVia;
using zalvaVia.ClassTypes;
using zenleNo;
using zenleNo.Classs;
using zenleNo.KL10;
using zenleNo.KL10.Enums;
using zenleNo.Structs;
using lanleTor;
using LotteryUtilities;

namespace LotteryTrendCharts3
{
    internal class TrendChartBuilder
    {
        /// <summary>
        /// StartIssue and LastIssue come from the first and last projected draws, so an empty
        /// window throws from First() before any chart is built.
        /// </summary>
        internal SChartAnalyResult BuildAnalysis()
        {
            var result = new SChartAnalyResult();
            result.Title = App.IndexTrendProject.AnalyPositionItem.Name.ToDescription();

            var splitNumbs = App.IndexTrendProject.AnalyPositionItem.Name.ToAnalyPosition();
            List<SChartResultData> chartData;
            // The window ends DelayDataCount draws before the newest one and holds SumDataCount
            // draws. For example, 100 draws with SumDataCount 30 and DelayDataCount 5 give
            // startIndex 65 and draws 65 through 94. If the two counts together exceed the data,
            // startIndex goes negative and GetRange throws.
            var startIndex = App.AppCoreProject.LotteryData.Count - (App.IndexTrendProject.SumDataCount + App.IndexTrendProject.DelayDataCount);
            var minIssueItem = App.AppCoreProject.LotteryData.GetRange(startIndex, App.IndexTrendProject.SumDataCount);
            // splitNumbs, taken from the item name, tells the projection which numbers of each
            // draw to keep; every getChart method reads those kept numbers through LottNumb.
            var minIssueData = LotteryExtensions.ProjectNumbersAndTrimIssue(minIssueItem, splitNumbs, 7);
            result.StartIssue = minIssueData.First().LottIssue;

            chartData = new List<SChartResultData>();
            var groupItem = App.IndexTrendProject.AnalyPositionItem.GroupItem;
            // The group name is cast to the enum to choose the chart. Groups with no builder here
            // keep the empty list created above, so the result then carries no points rather than
            // an error.
            switch ((EChoiceItemList_Group)groupItem.GroupName)
            {
                case EChoiceItemList_Group.IndexTrend:
                    chartData = getChart0(minIssueData);
                    break;
                case EChoiceItemList_Group.IndexTrend_Info:
                case EChoiceItemList_Group.IndexTrend_NumbDiv:
                case EChoiceItemList_Group.IndexTrend_NumbEx:
                case EChoiceItemList_Group.IndexTrend_NumbRangeEx:
                    break;
                case EChoiceItemList_Group.IndexTrend_OES:
                    chartData = getChart3(minIssueData);
                    break;
                case EChoiceItemList_Group.IndexTrend_OXDiv:
                    chartData = getChart4(minIssueData);
                    break;
                case EChoiceItemList_Group.IndexTrend_Prime:
                    chartData = getChart5(minIssueData);
                    break;
                case EChoiceItemList_Group.IndexTrend_SM:
                    chartData = getChart8(minIssueData);
                    break;
                case EChoiceItemList_Group.IndexTrend_SumEx:
                    chartData = getChart9(minIssueData);
                    break;
                case EChoiceItemList_Group.IndexTrend_SumMod:
                    chartData = getChart10(minIssueData);
                    break;
                case EChoiceItemList_Group.IndexTrend_SumSM:
                    chartData = getChart11(minIssueData);
                    break;
                case EChoiceItemList_Group.IndexTrend_SZ012:
                    chartData = getChart12(minIssueData);
                    break;
                default:
                    break;
            }

            result.ResultData = chartData;
            result.LastIssue = minIssueData.Last().LottIssue;
            // Error is cleared on every path that reaches here, including the groups that produced
            // no points.
            result.Error = null;

            return result;
        }



        #region 根据分析的组合数据进行加工处理数据


        /// <summary>
        /// 获取号码值
        /// </summary>
        /// <param name="minIssueData"></param>
        /// <returns></returns>
        private List<SChartResultData> getChart0(List<CLottDataItem> minIssueData)
        {
            // One point per draw, valued and labelled with the first projected number; for
            // example, a first number of 7 gives YValue 7 and YLabel "7".
            return minIssueData.Select(p => new SChartResultData()
            {
                XLabel = p.LottIssue,
                YValue = p.LottNumb[0],
                YLabel = p.LottNumb[0].ToString()
            }).ToList(); 
        }
        /// <summary>
        /// 获取大小分布
        /// </summary>
        /// <param name="minIssueData"></param>
        /// <returns></returns>
        private List<SChartResultData> getChart3(List<CLottDataItem> minIssueData)
        {
            var result = new List<SChartResultData>();
            foreach (var item in minIssueData)
            {
                // Numbers below 11 score 0 and the rest score 1, so 10 gives 0 and 11 gives 1.
                // DataArr[0] labels score 1 and DataArr[1] labels score 0, so the order of DataArr
                // must match.
                var yVal = item.LottNumb.First() < 11 ? 0 : 1;
                result.Add(new SChartResultData()
                {
                    XLabel = item.LottIssue,
                    YValue = yVal,
                    YLabel = yVal > 0 ? App.IndexTrendProject.DataArr[0] : App.IndexTrendProject.DataArr[1]
                });
            }
            return result;
        }
        /// <summary>
        /// 获取奇偶分布
        /// </summary>
        /// <param name="minIssueData"></param>
        /// <returns></returns>
        private List<SChartResultData> getChart4(List<CLottDataItem> minIssueData)
        {
            var result = new List<SChartResultData>();
            foreach (var item in minIssueData)
            {
                // Even first numbers score 0 and odd ones score 1; DataArr[2] labels the odd case
                // and DataArr[3] the even case.
                var yVal = item.LottNumb.First() % 2 == 0 ? 0 : 1;
                result.Add(new SChartResultData()
                {
                    XLabel = item.LottIssue,
                    YValue = yVal,
                    YLabel = yVal > 0 ? App.IndexTrendProject.DataArr[2] : App.IndexTrendProject.DataArr[3]
                });
            }
            return result;
        }
        /// <summary>
        /// 获取质合分布
        /// </summary>
        /// <param name="minIssueData"></param>
        /// <returns></returns>
        private List<SChartResultData> getChart5(List<CLottDataItem> minIssueData)
        {
            var result = new List<SChartResultData>();
            // CpApi supplies the prime test. A prime first number scores 1 and is labelled
            // DataArr[4]; any other number scores 0 and is labelled DataArr[5].
            ICpApi cp = new CpApi();
            foreach (var item in minIssueData)
            {
                var yVal = cp.IsPrimeNumber(item.LottNumb.First()) ? 1 : 0;
                result.Add(new SChartResultData()
                {
                    XLabel = item.LottIssue,
                    YValue = yVal,
                    YLabel = yVal > 0 ? App.IndexTrendProject.DataArr[4] : App.IndexTrendProject.DataArr[5]
                });
            }
            return result;
        }

        /// <summary>
        /// 获取余数值
        /// </summary>
        /// <param name="minIssueData"></param>
        /// <returns></returns>
        private List<SChartResultData> getChart8(List<CLottDataItem> minIssueData)
        {
            var divisor = 3;

            var result = new List<SChartResultData>();
            int yVal = 0;
            foreach (var item in minIssueData)
            {
                // The remainder of the first number by 3 gives values 0 to 2; for example, 17
                // gives 2.
                yVal = item.LottNumb.First() % divisor;
                result.Add(new SChartResultData()
                {
                    XLabel = item.LottIssue,
                    YValue = yVal,
                    YLabel = yVal.ToString()
                });
            }
            return result;
        }
        /// <summary>
        /// 获取余数值
        /// </summary>
        /// <param name="minIssueData"></param>
        /// <returns></returns>
        private List<SChartResultData> getChart9(List<CLottDataItem> minIssueData)
        {
            #region 获取当前分析组合号码和循环方式

            var divisor = 5;
            var numbers = App.IndexTrendProject.AnalyPositionItem.Name.ToString();
            // The divisor depends on the text of the item name. Names containing "0-2" use 4, so
            // 13 gives 1, while all others, including "1-2", keep 5, so 13 gives 3. The "0-2" test
            // runs first, so a name containing both patterns uses 4.
            if (numbers.Contains("0-2"))
            {
                divisor = 4;
            }
            else if (numbers.Contains("1-2"))
            {
                divisor = 5;
            }
            #endregion
            var result = new List<SChartResultData>();
            int yVal = 0;
            foreach (var item in minIssueData)
            {
                yVal = item.LottNumb.First() % divisor;
                result.Add(new SChartResultData()
                {
                    XLabel = item.LottIssue,
                    YValue = yVal,
                    YLabel = yVal.ToString()
                });
            }
            return result;
        }
        /// <summary>
        /// 和值
        /// </summary>
        /// <param name="minIssueData"></param>
        /// <returns></returns>
        private List<SChartResultData> getChart10(List<CLottDataItem> minIssueData)
        {
            // The sum of all projected numbers of a draw is both the value and the label; for
            // example, numbers 3, 8 and 12 give 23.
            return minIssueData.Select(p => new { item = p, val = p.LottNumb.Sum() })
                .Select(p => new SChartResultData()
                {
                    XLabel = p.item.LottIssue,
                    YValue = p.val,
                    YLabel = p.val.ToString()
                }
                ).ToList();

        }
        /// <summary>
        /// 和值尾数
        /// </summary>
        /// <param name="minIssueData"></param>
        /// <returns></returns>
        private List<SChartResultData> getChart11(List<CLottDataItem> minIssueData)
        {
            // The last character of the sum's decimal text is parsed back to a number, so the
            // value is the sum's last digit; for example, a sum of 47 becomes "47", then '7', then
            // 7.
            return minIssueData.Select(p => new { item = p, val = int.Parse(p.LottNumb.Sum().ToString().Last().ToString()) })
                .Select(p => new SChartResultData()
                {
                    XLabel = p.item.LottIssue,
                    YValue = p.val,
                    YLabel = p.val.ToString()
                }).ToList();
        }

        /// <summary>
        /// 前两位号码大小比较
        /// </summary>
        /// <param name="minIssueData"></param>
        /// <returns></returns>
        private List<SChartResultData> getChart12(List<CLottDataItem> minIssueData)
        {
            var result = new List<SChartResultData>();
            // nStatus is set in both branches below, so no value carries over from the previous
            // draw.
            int nStatus = 0;
            foreach (var item in minIssueData)
            {
                var l1 = item.LottNumb[0];
                var l2 = item.LottNumb[1];
                string strStatus;
                // Only a strictly larger first number scores 1. Equal first and second numbers
                // fall to 0 with the second label. Each draw must hold at least two projected
                // numbers, or reading LottNumb[1] fails.
                if (l1 > l2)
                {
                    nStatus = 1;
                    strStatus = "质大于合";
                }
                else
                {
                    nStatus = 0;
                    strStatus = "质小于合";
                }

                result.Add(new SChartResultData()
                {
                    XLabel = item.LottIssue,
                    YValue = nStatus,
                    YLabel = strStatus
                });
            }
            return result;

        }

        #endregion
    }
}
