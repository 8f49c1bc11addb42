/*
 * Builds the points for a lottery trend chart. BuildAnalysisResult reads the selected analysis
 * item and the window sizes from the global App projects, cuts a window out of the stored draw
 * list and projects it, then picks one Get…Data method by the item's group. Each Get method turns
 * every draw into one SChartResultData point: the issue is the X label, and a derived integer is
 * the Y value and label. Several Get methods read the same global AnalyPositionItem again and
 * choose a variant by a substring of its Name, so that selection must not change while a build
 * runs.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using zenleNo.Classs;
using zenleNo.Structs;
using zenleNo.SSL.Global.Static;
using zalvaVia.ClassTypes;
using LotteryUtilities;

namespace LotteryChartAnalysis13
{
    /// <summary>
    /// Holds no fields; all input comes from the global App projects and the list passed into each
    /// Get method.
    /// </summary>
    internal class ChartResultBuilder
    {
        /// <summary>
        /// Returns a result whose ResultData has one point per draw in the window, in the same
        /// order as the stored data, and sets Error to null.
        /// </summary>
        internal zalvaVia.ClassTypes.SChartAnalyResult BuildAnalysisResult()
        {
            // The as-casts give null when the project is not a MenuIndexTrend, and the member
            // access that follows then throws NullReferenceException.
            zenleNo.Structs.ListViewChoiceItem listViewChooseItem = (zalvaVia.App.IndexTrendProject as zalvaVia.MenuIndexTrend).AnalyPositionItem;
            // The positions parsed from the item name choose which numbers of each draw are kept
            // by the projection below.
            List<int> lotteryIndex = PublicExtendedFun.ToAnalyPosition(listViewChooseItem.Name);
            // The window ends DelayDataCount draws before the newest one. Example: Count 100,
            // SumDataCount 30, DelayDataCount 5 gives startIndex 65, and GetRange then takes
            // indices 65 to 94. If the two counts add up to more than Count, startIndex is
            // negative and GetRange throws.
            int startIndex = (zalvaVia.App.AppCoreProject as zalvaVia.AppCore).LotteryData.Count - ((zalvaVia.App.IndexTrendProject as zalvaVia.MenuIndexTrend).SumDataCount + (zalvaVia.App.IndexTrendProject as zalvaVia.MenuIndexTrend).DelayDataCount);
            // Every Get method below reads only LottNumb and LottIssue from the items that this
            // projection returns.
            List<CLottDataItem> analyData = LotteryExtensions.ProjectNumbersAndTrimIssue((zalvaVia.App.AppCoreProject as zalvaVia.AppCore).LotteryData.GetRange(startIndex, (zalvaVia.App.IndexTrendProject as zalvaVia.MenuIndexTrend).SumDataCount), lotteryIndex, 7);
            // First and Last throw InvalidOperationException when the window is empty, for example
            // when SumDataCount is 0.
            string startIssue = (string)(analyData.First().LottIssue);
            string lastIssue = (string)(analyData.Last().LottIssue);
            // Starts as an empty list, so a group that no case matches still yields a result with
            // no points instead of null.
            List<zalvaVia.ClassTypes.SChartResultData> result_data = new List<zalvaVia.ClassTypes.SChartResultData>();
            // GroupName is cast straight to the enum; a value with no matching case falls through
            // the switch without any error.
            zenleNo.SSL.Enums.EChoiceItemList_Group type = (zenleNo.SSL.Enums.EChoiceItemList_Group)listViewChooseItem.GroupItem.GroupName;
            switch (type)
            {
                case zenleNo.SSL.Enums.EChoiceItemList_Group.G21差值:
                    result_data = GetDifferenceData(analyData); break;
                case zenleNo.SSL.Enums.EChoiceItemList_Group.G10大小:
                    result_data = GetBigSmallData(analyData); break;
                case zenleNo.SSL.Enums.EChoiceItemList_Group.G0号码:
                    result_data = GetFirstNumberData(analyData); break;
                case zenleNo.SSL.Enums.EChoiceItemList_Group.G16跨度:
                    result_data = GetSpanData(analyData); break;
                case zenleNo.SSL.Enums.EChoiceItemList_Group.G8平均值:
                    result_data = GetAverageData(analyData); break;
                case zenleNo.SSL.Enums.EChoiceItemList_Group.G17和值:
                    result_data = GetSumData(analyData); break;
                case zenleNo.SSL.Enums.EChoiceItemList_Group.G9最大最小:
                    result_data = GetMaxMinData(analyData); break;
                case zenleNo.SSL.Enums.EChoiceItemList_Group.G12奇偶:
                    result_data = GetOddEvenData(analyData); break;
                case zenleNo.SSL.Enums.EChoiceItemList_Group.G15和尾余数:
                    result_data = GetSumTailRemainderData(analyData); break;
                case zenleNo.SSL.Enums.EChoiceItemList_Group.G13除3余数:
                    result_data = GetRemainder3Data(analyData); break;
                case zenleNo.SSL.Enums.EChoiceItemList_Group.G11单双:
                    result_data = GetSingleDoubleData(analyData); break;
                case zenleNo.SSL.Enums.EChoiceItemList_Group.G14除余数:
                    result_data = GetRemainderData(analyData); break;
                case zenleNo.SSL.Enums.EChoiceItemList_Group.G19加权和尾:
                    result_data = GetWeightedSumTailData(analyData); break;
                case zenleNo.SSL.Enums.EChoiceItemList_Group.G20相邻和尾:
                    result_data = GetAdjacentSumTailData(analyData); break;
                case zenleNo.SSL.Enums.EChoiceItemList_Group.G18和尾:
                    result_data = GetSumTailData(analyData); break;
            }
            zalvaVia.ClassTypes.SChartAnalyResult result = new zalvaVia.ClassTypes.SChartAnalyResult();
            // The title is the description of the selected item, not its raw name.
            result.Title = (string)(PublicExtendedFun.ToDescription(listViewChooseItem.Name));
            result.StartIssue = startIssue;
            result.LastIssue = lastIssue;
            result.ResultData = result_data;
            result.Error = null;
            return result;
        }

        /// <summary>
        /// Charts the first kept number of each draw; draws with an empty LottNumb make the index
        /// throw.
        /// </summary>
        private List<zalvaVia.ClassTypes.SChartResultData> GetFirstNumberData(List<CLottDataItem> lotteryData)
        {
            return lotteryData.Select(a =>
            {
                zalvaVia.ClassTypes.SChartResultData data = new zalvaVia.ClassTypes.SChartResultData();
                data.YValue = a.LottNumb[0];
                data.YLabel = a.LottNumb[0].ToString();
                data.XLabel = a.LottIssue;
                return data;
            }).ToList();
        }
        /// <summary>
        /// Averages the numbers of each draw and rounds the result to an integer.
        /// </summary>
        private List<zalvaVia.ClassTypes.SChartResultData> GetAverageData(List<CLottDataItem> lotteryData)
        {
            // Adding 0.0 turns the sum division into floating point. Midpoints round away from
            // zero: 1,2 gives 1.5 and becomes 2, while 1,2,4 gives 2.33 and becomes 2.
            return lotteryData.Select(a => new
            {
                a,
                val = (int)Math.Round((a.LottNumb.Sum() / (a.LottNumb.Count + 0.0)), 0, MidpointRounding.AwayFromZero)
            })
            .Select(a => new zalvaVia.ClassTypes.SChartResultData()
            {
                XLabel = a.a.LottIssue,
                YValue = a.val,
                YLabel = a.val.ToString(),
            })
            .ToList();
        }
        /// <summary>
        /// Chooses between the largest and the smallest number of each draw, based on the selected
        /// item's name.
        /// </summary>
        private List<zalvaVia.ClassTypes.SChartResultData> GetMaxMinData(List<CLottDataItem> lotteryData)
        {
            string analyItemName = (zalvaVia.App.IndexTrendProject.AnalyPositionItem.Name.ToString());
            // This check comes first, so a name that contains both substrings takes this branch
            // and charts the maximum.
            if (analyItemName.Contains("和值"))
            {
                return lotteryData.Select(a =>
                {
                    zalvaVia.ClassTypes.SChartResultData data = new zalvaVia.ClassTypes.SChartResultData();
                    data.XLabel = a.LottIssue;
                    data.YValue = a.LottNumb.Max();
                    data.YLabel = a.LottNumb.Max().ToString();
                    return data;
                }).ToList();
            }
            // Only reached when the name lacks the first substring; in that case each point is the
            // minimum number.
            if (analyItemName.Contains("极差"))
            {
                return lotteryData.Select(a =>
                        {
                            zalvaVia.ClassTypes.SChartResultData data = new zalvaVia.ClassTypes.SChartResultData();
                            data.XLabel = a.LottIssue;
                            data.YValue = a.LottNumb.Min();
                            data.YLabel = a.LottNumb.Min().ToString();
                            return data;
                        }).ToList();
            }
            // A name that matches neither substring gives an empty series rather than an error.
            return new List<zalvaVia.ClassTypes.SChartResultData>();
        }
        /// <summary>
        /// Encodes each draw as 0 for 小 or 1 for 大, using either the tail digit of the sum or the
        /// first number, depending on the item name.
        /// </summary>
        private List<zalvaVia.ClassTypes.SChartResultData> GetBigSmallData(List<CLottDataItem> lotteryData)
        {
            List<zalvaVia.ClassTypes.SChartResultData> result = new List<zalvaVia.ClassTypes.SChartResultData>();
            int val = 0;
            zenleNo.Structs.ListViewChoiceItem listViewChooseItem = zalvaVia.App.IndexTrendProject.AnalyPositionItem;
            if (listViewChooseItem.Name.ToString().Contains("和值大小"))
            {
                foreach (CLottDataItem item in lotteryData)
                {
                    int sum = item.LottNumb.Sum();
                    // Compares only the last decimal digit of the sum: a sum of 23 has tail 3,
                    // which is below 5, so it gives 0 and 小; a sum of 17 has tail 7 and gives 1
                    // and 大.
                    if ((int.Parse(sum.ToString().Last().ToString())) < 5)
                    {
                        val = 0;
                    }
                    else
                    {
                        val = 1;
                    }
                    result.Add(new zalvaVia.ClassTypes.SChartResultData()
                    {
                        XLabel = item.LottIssue,
                        YValue = val,
                        YLabel = val <= 0 ? "小" : "大",
                    });
                };
            }
            else
            {
                foreach (CLottDataItem item in lotteryData)
                {
                    // Here the first kept number is compared directly, so 0 to 4 give 小 and 5 or
                    // more give 大.
                    if (item.LottNumb.First() < 5)
                    {
                        val = 0;
                    }
                    else
                    {
                        val = 1;
                    }
                    result.Add(new zalvaVia.ClassTypes.SChartResultData()
                    {
                        XLabel = item.LottIssue,
                        YValue = val,
                        YLabel = val <= 0 ? "小" : "大",
                    });
                };
            }
            return result;
        }
        /// <summary>
        /// Encodes parity as 0 for 双 or 1 for 单, taken from the sum or from the first number,
        /// depending on the item name.
        /// </summary>
        private List<zalvaVia.ClassTypes.SChartResultData> GetSingleDoubleData(List<CLottDataItem> lotteryData)
        {
            List<zalvaVia.ClassTypes.SChartResultData> result = new List<zalvaVia.ClassTypes.SChartResultData>();
            int val = 0;
            zenleNo.Structs.ListViewChoiceItem listViewChooseItem = zalvaVia.App.IndexTrendProject.AnalyPositionItem;
            if (listViewChooseItem.Name.ToString().Contains("和值单双"))
            {
                foreach (CLottDataItem item in lotteryData)
                {
                    int sum = item.LottNumb.Sum();
                    // The last digit of a sum has the same parity as the sum itself, so a sum of
                    // 14 gives tail 4, which is even, and therefore 0 and 双.
                    val = int.Parse(sum.ToString().Last().ToString()) % 2 == 0 ? 0 : 1;
                    result.Add(new zalvaVia.ClassTypes.SChartResultData()
                    {
                        XLabel = item.LottIssue,
                        YValue = val,
                        YLabel = val <= 0 ? "双" : "单",
                    });
                };
            }
            else
            {
                foreach (CLottDataItem item in lotteryData)
                {
                    // % 2 on the first kept number gives 0 for even and 1 for odd.
                    val = item.LottNumb.First() % 2 == 0 ? 0 : 1;
                    result.Add(new zalvaVia.ClassTypes.SChartResultData()
                    {
                        XLabel = item.LottIssue,
                        YValue = val,
                        YLabel = val <= 0 ? "双" : "单",
                    });
                };
            }
            return result;
        }
        /// <summary>
        /// Encodes parity as 0 for 偶 or 1 for 奇 by looking up digit characters in the string
        /// "024680", not by arithmetic.
        /// </summary>
        private List<zalvaVia.ClassTypes.SChartResultData> GetOddEvenData(List<CLottDataItem> lotteryData)
        {
            List<zalvaVia.ClassTypes.SChartResultData> result = new List<zalvaVia.ClassTypes.SChartResultData>();
            string lastString = "";
            int val = 0;
            zenleNo.Structs.ListViewChoiceItem listViewChooseItem = zalvaVia.App.IndexTrendProject.AnalyPositionItem;
            // The sum branch tests the single tail character, so a sum of 15 has tail "5", which
            // is not in the string, and gives 1 and 奇.
            if (listViewChooseItem.Name.ToString().Contains("和值奇偶"))
            {
                foreach (CLottDataItem item in lotteryData)
                {
                    int sum = item.LottNumb.Sum();
                    lastString = sum.ToString().Last().ToString();
                    val = ("024680").Contains(lastString) ? 0 : 1;
                    result.Add(new zalvaVia.ClassTypes.SChartResultData()
                    {
                        XLabel = item.LottIssue,
                        YValue = val,
                        YLabel = val <= 0 ? "偶" : "奇",
                    });
                };
            }
            else
            {
                foreach (CLottDataItem item in lotteryData)
                {
                    string tmpStr = "024680";
                    // The whole decimal text of the first number is looked up as a substring of
                    // "024680", so single digits map the same way as a parity test.
                    val = tmpStr.Contains(item.LottNumb.First().ToString()) ? 0 : 1;
                    result.Add(new zalvaVia.ClassTypes.SChartResultData()
                    {
                        XLabel = item.LottIssue,
                        YValue = val,
                        YLabel = val <= 0 ? "偶" : "奇",
                    });
                };
            }
            return result;
        }
        /// <summary>
        /// Each point is the first kept number modulo 3, so values fall in 0 to 2 when the number
        /// is not negative; for example 8 gives 2.
        /// </summary>
        private List<zalvaVia.ClassTypes.SChartResultData> GetRemainder3Data(List<CLottDataItem> lotteryData)
        {
            List<zalvaVia.ClassTypes.SChartResultData> result = new List<zalvaVia.ClassTypes.SChartResultData>();
            int mod = 3;
            int val = 0;
            foreach (CLottDataItem item in lotteryData)
            {
                val = item.LottNumb.First() % mod;
                result.Add(new zalvaVia.ClassTypes.SChartResultData()
                {
                    XLabel = item.LottIssue,
                    YValue = val,
                    YLabel = val.ToString(),
                });
            }
            return result;
        }
        /// <summary>
        /// Uses the remainder of the first number divided by 4 or 5; the divisor is chosen from the
        /// item name.
        /// </summary>
        private List<zalvaVia.ClassTypes.SChartResultData> GetRemainderData(List<CLottDataItem> lotteryData)
        {
            // 5 is the default, so a name with neither substring still divides by 5.
            int mod = 5;
            string analyItemName = (zalvaVia.App.IndexTrendProject.AnalyPositionItem.Name.ToString());
            if (analyItemName.Contains("除4余数"))
            {
                mod = 4;
            }
            else if (analyItemName.Contains("除5余数"))
            {
                mod = 5;
            }

            List<zalvaVia.ClassTypes.SChartResultData> sumListData = new List<zalvaVia.ClassTypes.SChartResultData>();
            int val = 0;
            foreach (CLottDataItem item in lotteryData)
            {
                // Example: with divisor 4, a first number of 7 gives 3.
                val = item.LottNumb.First() % mod;
                sumListData.Add(new zalvaVia.ClassTypes.SChartResultData()
                {
                    XLabel = item.LottIssue,
                    YValue = val,
                    YLabel = val.ToString(),
                });
            }
            return sumListData;
        }
        /// <summary>
        /// Takes the tail digit of each draw's sum and divides it by 3, 4 or 5, choosing the
        /// divisor by the first substring that the item name contains.
        /// </summary>
        private List<zalvaVia.ClassTypes.SChartResultData> GetSumTailRemainderData(List<CLottDataItem> lotteryData)
        {
            int mod = 5;
            string analyItemName = (zalvaVia.App.IndexTrendProject.AnalyPositionItem.Name.ToString());
            // The sum-specific "和值除3余数" text is tested before the general 4 and 5 checks. A name
            // that matches none of them keeps the default of 5.
            if (analyItemName.Contains("和值除3余数"))
            {
                mod = 3;
            }
            else if (analyItemName.Contains("除4余数"))
            {
                mod = 4;
            }
            else if (analyItemName.Contains("除5余数"))
            {
                mod = 5;
            }
            List<zalvaVia.ClassTypes.SChartResultData> sumListData = new List<zalvaVia.ClassTypes.SChartResultData>();
            int val = 0;
            foreach (CLottDataItem item in lotteryData)
            {
                int sum = item.LottNumb.Sum();
                var strEach = sum.ToString().Last();
                // Only the tail digit is divided. Example: a sum of 17 has tail 7, and 7 % 3 gives
                // 1, while 17 % 3 would be 2.
                val = (int.Parse(strEach.ToString())) % mod;
                sumListData.Add(new zalvaVia.ClassTypes.SChartResultData()
                {
                    XLabel = item.LottIssue,
                    YValue = val,
                    YLabel = val.ToString(),
                });
            }
            return sumListData;
        }
        /// <summary>
        /// The span is the largest number minus the smallest; for example 3,7,1 gives 6.
        /// </summary>
        private List<zalvaVia.ClassTypes.SChartResultData> GetSpanData(List<CLottDataItem> lotteryData)
        {
            return lotteryData.Select(a => new
            {
                a,
                val = (a.LottNumb.Max() - a.LottNumb.Min())
            })
            .Select(a => new zalvaVia.ClassTypes.SChartResultData()
            {
                XLabel = a.a.LottIssue,
                YValue = a.val,
                YLabel = a.val.ToString(),
            })
            .ToList();
        }
        /// <summary>
        /// Charts the plain sum of the kept numbers of each draw; for example 3,5,2 gives 10.
        /// </summary>
        private List<zalvaVia.ClassTypes.SChartResultData> GetSumData(List<CLottDataItem> lotteryData)
        {
            return lotteryData.Select(a => new
            {
                a,
                val = a.LottNumb.Sum()
            })
            .Select(a => new zalvaVia.ClassTypes.SChartResultData()
            {
                XLabel = a.a.LottIssue,
                YValue = a.val,
                YLabel = a.val.ToString(),
            })
            .ToList();
        }
        private List<zalvaVia.ClassTypes.SChartResultData> GetSumTailData(List<CLottDataItem> lotteryData)
        {
            // Keeps only the last decimal digit of the sum, so a sum of 17 charts as 7 and a sum
            // of 20 charts as 0.
            return lotteryData.Select(a => new
            {
                a,
                val = int.Parse(a.LottNumb.Sum().ToString().Last().ToString())
            })
            .Select(a => new zalvaVia.ClassTypes.SChartResultData()
            {
                XLabel = a.a.LottIssue,
                YValue = a.val,
                YLabel = a.val.ToString(),
            })
            .ToList();
        }
        /// <summary>
        /// Weights each number by its position, sums the products and charts the last digit of that
        /// sum. The direction of the weights depends on the item name.
        /// </summary>
        private List<zalvaVia.ClassTypes.SChartResultData> GetWeightedSumTailData(List<CLottDataItem> lotteryData)
        {
            List<zalvaVia.ClassTypes.SChartResultData> result = new List<zalvaVia.ClassTypes.SChartResultData>();
            int val;
            zenleNo.Structs.ListViewChoiceItem listViewChooseItem = zalvaVia.App.IndexTrendProject.AnalyPositionItem;
            if (listViewChooseItem.Name.ToString().Contains("顺子加权合值"))
            {
                foreach (CLottDataItem item in lotteryData)
                {
                    int sum = 0;
                    for (int i = 0; i < item.LottNumb.Count; i++)
                    {
                        // Weights run upward from 1, so 3,5,2 gives 3*1 + 5*2 + 2*3 = 19, which
                        // charts as 9.
                        sum += item.LottNumb[i] * (i + 1);
                    }
                    char last = sum.ToString().Last();
                    val = int.Parse(last.ToString());
                    result.Add(new zalvaVia.ClassTypes.SChartResultData()
                    {
                        XLabel = item.LottIssue,
                        YValue = val,
                        YLabel = val.ToString(),
                    });
                }
            }
            else
            {
                foreach (CLottDataItem item in lotteryData)
                {
                    int numLen = item.LottNumb.Count;
                    int sum = 0;
                    for (int i = 0; i < numLen; i++)
                    {
                        // Here the weights run downward from the count to 1, so 3,5,2 gives 3*3 +
                        // 5*2 + 2*1 = 21, which charts as 1.
                        sum += item.LottNumb[i] * (numLen - (i + 1 - 1));
                    }
                    char last = sum.ToString().Last();
                    val = int.Parse(last.ToString());
                    result.Add(new zalvaVia.ClassTypes.SChartResultData()
                    {
                        XLabel = item.LottIssue,
                        YValue = val,
                        YLabel = val.ToString(),
                    });
                }
            }
            return result;
        }
        /// <summary>
        /// Adds the two adjacent pair sums of the first three numbers and charts the last digit of
        /// the total; every draw needs at least three kept numbers.
        /// </summary>
        private List<zalvaVia.ClassTypes.SChartResultData> GetAdjacentSumTailData(List<CLottDataItem> lotteryData)
        {
            List<zalvaVia.ClassTypes.SChartResultData> result = new List<zalvaVia.ClassTypes.SChartResultData>();
            int val = 0;
            foreach (CLottDataItem item in lotteryData)
            {
                int addNum = item.LottNumb[0] + item.LottNumb[1];
                int addNum2 = item.LottNumb[1] + item.LottNumb[2];
                // The middle number is counted twice. Example: 3,5,2 gives (3+5) + (5+2) = 15,
                // which charts as 5.
                int addSum = addNum + addNum2;
                char last = addSum.ToString().Last();
                val = int.Parse(last.ToString());
                result.Add(new zalvaVia.ClassTypes.SChartResultData()
                {
                    XLabel = item.LottIssue,
                    YValue = val,
                    YLabel = val.ToString(),
                });
            }
            return result;
        }
        /// <summary>
        /// Takes two adjacent differences wrapped into the range 0 to 9 and charts the absolute gap
        /// between them; every draw needs at least three kept numbers.
        /// </summary>
        private List<zalvaVia.ClassTypes.SChartResultData> GetDifferenceData(List<CLottDataItem> lotteryData)
        {
            List<zalvaVia.ClassTypes.SChartResultData> result = new List<zalvaVia.ClassTypes.SChartResultData>();
            int val = 0;
            foreach (CLottDataItem item in lotteryData)
            {
                // When the left number is smaller, 10 is added before subtracting, so the
                // difference wraps around instead of going negative: 3 and 5 give 3 + 10 - 5 = 8.
                int addNum = item.LottNumb[0] < item.LottNumb[1] ? item.LottNumb[0] + 10 - item.LottNumb[1] : item.LottNumb[0] - item.LottNumb[1];
                int addNum2 = item.LottNumb[1] < item.LottNumb[2] ? item.LottNumb[1] + 10 - item.LottNumb[2] : item.LottNumb[1] - item.LottNumb[2];
                // Continuing the example 3,5,2: the second difference is 5 - 2 = 3, and |8 - 3|
                // gives 5.
                int res = Math.Abs(addNum - addNum2);
                val = int.Parse(res.ToString());
                result.Add(new zalvaVia.ClassTypes.SChartResultData()
                {
                    XLabel = item.LottIssue,
                    YValue = val,
                    YLabel = val.ToString(),
                });
            }
            return result;
        }
        /// <summary>
        /// Compares the first two kept numbers: 2 means the first is larger (前大), 1 means it is
        /// smaller (前小), and 0 means they are equal; the label carries the matching text.
        /// </summary>
        private List<zalvaVia.ClassTypes.SChartResultData> GetShapeData(List<CLottDataItem> lotteryData)
        {
            List<zalvaVia.ClassTypes.SChartResultData> result = new List<zalvaVia.ClassTypes.SChartResultData>();
            int val = 0;
            int leftVal, rightVal;
            string tmpChart;
            foreach (CLottDataItem item in lotteryData)
            {
                leftVal = item.LottNumb[0];
                rightVal = item.LottNumb[1];
                // The YValue codes are not in order of size: 2 comes from the larger-first case
                // and 1 from the smaller-first case.
                if (leftVal > rightVal)
                {
                    val = 2;
                    tmpChart = "前大";
                }
                else if (leftVal < rightVal)
                {
                    val = 1;
                    tmpChart = "前小";
                }
                else
                {
                    val = 0;
                    tmpChart = "两数相等";
                }
                result.Add(new zalvaVia.ClassTypes.SChartResultData()
                {
                    XLabel = item.LottIssue,
                    YValue = val,
                    YLabel = tmpChart,
                });
            }
            return result;
        }
    }
}
