/*
 * Builds one trend chart series from a window of recent draw records. It picks the per-draw metric
 * from the analysis item currently selected in App.IndexTrendProject. BuildAnalysisResult slices
 * the shared App.AppCoreProject.LotteryData, reduces each record to the numbers at the selected
 * positions, then sends the list to one GetChart method based on the item's group. Each GetChart
 * method turns every record into one SChartResultData point, keyed by issue, with a numeric YValue
 * and a text YLabel, keeping input order. Some GetChart methods read the selected item again, so
 * the selection must not change while a build runs.
 */
using zalvaVia;
using zalvaVia.ClassTypes;
using zalvaVia.Proj;
using zenleNo;
using zenleNo.C11X5.Enums;
using zenleNo.Classs;
using zenleNo.Structs;
using lanleTor;
using LotteryUtilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LotteryChartAnalysis11
{
    /// <summary>
    /// Holds no state of its own; every input is read from the App-wide projects at call time.
    /// </summary>
    internal class TrendChartBuilder
    {

        /// <summary>
        /// Always sets Error to null, so a failure while slicing or projecting reaches the caller
        /// as an exception, not as an error value.
        /// </summary>
        internal SChartAnalyResult BuildAnalysisResult()
        {
            ListViewChoiceItem dataItem = App.IndexTrendProject.AnalyPositionItem;
            string firIssue = null;
            string endIssue = null;
            int firPos = 11;
            List<CLottDataItem> gameData = null;
            List<SChartResultData> resData = null;
            SChartAnalyResult result = new SChartAnalyResult();

            {
                // The start index leaves out the delayed tail. With 1000 records, SumDataCount 100
                // and DelayDataCount 20, firPos is 880, so records 880 to 979 are charted and the
                // newest 20 are skipped. If the two counts add up to more than the record count,
                // firPos goes negative and GetRange throws ArgumentOutOfRangeException.
                firPos = App.AppCoreProject.LotteryData.Count() - (App.IndexTrendProject.SumDataCount + App.IndexTrendProject.DelayDataCount);
                gameData = App.AppCoreProject.LotteryData.GetRange(firPos, (App.IndexTrendProject.SumDataCount));
                // Positions come from the selected item's name. The GetChart methods read LottNumb
                // by index, so they work on these projected positions, not on the full draw.
                List<int> xValue = dataItem.Name.ToAnalyPosition();

                // Reassigns gameData to the projected list; the issue range and every chart method
                // read this result, not the raw slice.
                gameData = LotteryExtensions.ProjectNumbersAndTrimIssue(gameData, xValue, 7);

                // First and Last throw InvalidOperationException if the projected list is empty.
                firIssue = gameData.First().LottIssue;
                endIssue = gameData.Last().LottIssue;

                resData = new List<SChartResultData>();

                // A group with no matching case falls to default and leaves resData as the empty
                // list created above, so the caller gets an empty but non-null series.
                switch ((EChoiceItemList_Group)dataItem.GroupItem.GroupName)
                {

                    case EChoiceItemList_Group.G0_PositionNumber:
                        #region MyRegion

                        resData = GetChart2(gameData);

                        #endregion
                        break;
                    case EChoiceItemList_Group.G6_PositionBigSmall:
                        #region MyRegion

                        resData = GetChart4(gameData);

                        #endregion
                        break;
                    case EChoiceItemList_Group.G7_PositionDouEven:
                        #region MyRegion

                        resData = GetChart3(gameData);

                        #endregion
                        break;
                    case EChoiceItemList_Group.G8_PositionPrime:
                        #region MyRegion

                        resData = GetChart7(gameData);

                        #endregion
                        break;
                    case EChoiceItemList_Group.G9_PositionRemainder:
                        #region MyRegion

                        resData = GetChart5(gameData);

                        #endregion
                        break;
                    case EChoiceItemList_Group.G10_PositionGroup:
                        #region MyRegion

                        resData = GetChart9(gameData);

                        #endregion
                        break;
                    case EChoiceItemList_Group.G11_PositionSum:
                        #region MyRegion

                        resData = GetChart8(gameData);

                        #endregion
                        break;
                    case EChoiceItemList_Group.G12_PositionSumTail:
                        #region MyRegion

                        resData = GetChart6(gameData);

                        #endregion
                        break;
                    case EChoiceItemList_Group.G13_PositionRiseFall:
                        #region MyRegion

                        resData = GetChart10(gameData);

                        #endregion
                        break;
                    case EChoiceItemList_Group.G14_PositionSumExt:
                        #region MyRegion

                        resData = GetChart1(gameData);

                        #endregion
                        break;
                    default:
                        break;
                }
            }

            // The title comes from the selected item's name, not the group, so items that share a
            // chart method still get their own titles.
            result.Title = App.IndexTrendProject.AnalyPositionItem.Name.ToDescription();
            result.StartIssue = firIssue;
            result.ResultData = resData;
            result.LastIssue = endIssue;
            result.Error = null;
            return result;
        }


        #region 


        /// <summary>
        /// 和值0|1
        /// </summary>
        /// <param name="lotterydata"></param>
        /// <returns></returns>
        private List<SChartResultData> GetChart1(List<CLottDataItem> lotterydata)
        {
            // Branches on the exact item. Big/small cuts the sum at 30 (a sum of 32 gives 1).
            // Odd/even uses the sum's parity (27 gives 1). Tail big/small uses the sum's last
            // digit (27 ends in 7, which is at least 5, so it gives 1). Any other item returns an
            // empty list.
            List<SChartResultData> result = new List<SChartResultData>();

            {
                EChoiceItemList currentItemName = (EChoiceItemList)App.IndexTrendProject.AnalyPositionItem.Name;

                if (currentItemName == EChoiceItemList.R18_Big)
                {
                    foreach (var item in lotterydata)
                    {
                        // Sums all projected numbers of the record, not just the first.
                        int val = item.LottNumb.Sum();
                        result.Add(new SChartResultData { XLabel = item.LottIssue, YValue = val >= 30 ? 1 : 0, YLabel = val >= 30 ? "大" : "小" });
                    }
                }
                else if (currentItemName == EChoiceItemList.R19_Odd)
                {
                    foreach (var item in lotterydata)
                    {
                        int val = item.LottNumb.Sum();
                        result.Add(new SChartResultData { XLabel = item.LottIssue, YValue = val % 2 == 0 ? 0 : 1, YLabel = val % 2 != 0 ? "奇" : "偶" });
                    }
                }
                else if (currentItemName == EChoiceItemList.R20_Tail_Big)
                {
                    foreach (var item in lotterydata)
                    {
                        int val = item.LottNumb.Sum();
                        result.Add(new SChartResultData { XLabel = item.LottIssue, YValue = val % 10 >= 5 ? 1 : 0, YLabel = val % 10 >= 5 ? "大" : "小" });
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 号码
        /// </summary>
        /// <param name="lotterydata"></param>
        /// <returns></returns>
        private List<SChartResultData> GetChart2(List<CLottDataItem> lotterydata)
        {
            // Plots the first projected number itself, so the Y axis carries raw ball values; a
            // record with no numbers makes the indexer throw.
            return lotterydata.Select(item => new SChartResultData { XLabel = item.LottIssue, YValue = item.LottNumb[0], YLabel = item.LottNumb[0].ToString() }).ToList();

        }

        /// <summary>
        /// 质数
        /// </summary>
        /// <param name="lotterydata"></param>
        /// <returns></returns>
        private List<SChartResultData> GetChart7(List<CLottDataItem> lotterydata)
        {
            // CpApi.IsPrimeNumber decides whether the first projected number is prime; 1 is
            // plotted for prime and 0 otherwise.
            List<SChartResultData> result = new List<SChartResultData>();

            {
                CpApi api = new CpApi();
                foreach (var item in lotterydata)
                {
                    int val = api.IsPrimeNumber(item.LottNumb.First()) ? 1 : 0;
                    result.Add(new SChartResultData { XLabel = item.LottIssue, YValue = val, YLabel = val > 0 ? "质" : "非" });
                }

            }
            return result;
        }

        /// <summary>
        /// 奇偶
        /// </summary>
        /// <param name="lotterydata"></param>
        /// <returns></returns>
        private List<SChartResultData> GetChart3(List<CLottDataItem> lotterydata)
        {
            // Uses the parity of the first projected number: 7 plots 1 and 4 plots 0.
            List<SChartResultData> result = new List<SChartResultData>();
            {
                foreach (var item in lotterydata)
                {
                    int val = item.LottNumb.First() % 2 == 0 ? 0 : 1;
                    result.Add(new SChartResultData { XLabel = item.LottIssue, YValue = val, YLabel = val > 0 ? "奇" : "偶" });
                }

            }
            return result;

        }


        /// <summary>
        /// 大小0|1
        /// </summary>
        /// <param name="lotterydata"></param>
        /// <returns></returns>
        private List<SChartResultData> GetChart4(List<CLottDataItem> lotterydata)
        {
            // The cut lies between 5 and 6: values up to 5 plot 0 and values of 6 or more plot 1,
            // so 5 counts as small and 6 as big.
            List<SChartResultData> result = new List<SChartResultData>();

            {
                foreach (var item in lotterydata)
                {
                    int val = item.LottNumb.First() <= 5 ? 0 : 1;
                    result.Add(new SChartResultData { XLabel = item.LottIssue, YValue = val, YLabel = val > 0 ? "大" : "小" });
                }

            }
            return result;
        }



        /// <summary>
        /// 除三余数
        /// </summary>
        /// <param name="lotterydata"></param>
        /// <returns></returns>
        private List<SChartResultData> GetChart5(List<CLottDataItem> lotterydata)
        {
            // Takes the first number modulo 3, so non-negative input stays in 0 to 2; 7 gives 1.
            List<SChartResultData> result = new List<SChartResultData>();
            {
                int M = 3;
                int val = 0;
                foreach (var item in lotterydata)
                {
                    val = item.LottNumb.First() % M;
                    result.Add(new SChartResultData { XLabel = item.LottIssue, YValue = val, YLabel = val.ToString() });
                }

            }
            return result;
        }

        /// <summary>
        /// 余数
        /// </summary>
        /// <param name="lotterydata"></param>
        /// <returns></returns>
        private List<SChartResultData> GetChart9(List<CLottDataItem> lotterydata)
        {
            List<SChartResultData> result = new List<SChartResultData>();

            // The divisor starts at 5 and only names containing "定二" lower it to 4. The "定三"
            // branch keeps 5, so every other name also divides by 5. For a first number of 7, M=4
            // gives 3 and M=5 gives 2.
            int M = 5;
            string currentItemName = (string)App.IndexTrendProject.AnalyPositionItem.Name.ToString();
            if (currentItemName.Contains("定二"))
            {
                M = 4;
            }
            else if (currentItemName.Contains("定三"))
            {
                M = 5;
            }
            {
                // The remainder is used both as the plotted value and as its label text.
                int val = 0;
                foreach (var item in lotterydata)
                {
                    val = item.LottNumb.First() % M;
                    result.Add(new SChartResultData { XLabel = item.LottIssue, YValue = val, YLabel = val.ToString() });
                }
            }

            return result;
        }

        /// <summary>
        /// 和值
        /// </summary>
        /// <param name="lotterydata"></param>
        /// <returns></returns>
        private List<SChartResultData> GetChart8(List<CLottDataItem> lotterydata)
        {
            // Plots the plain sum of the projected numbers; the middle ToList only builds the
            // pairs eagerly and does not change any value.
            return lotterydata.Select(item => new { item, val = item.LottNumb.Sum() }).ToList()
                .Select(item => new SChartResultData { XLabel = item.item.LottIssue, YValue = item.val, YLabel = item.val.ToString() }).ToList();

        }

        /// <summary>
        /// 和值尾数
        /// </summary>
        /// <param name="lotterydata"></param>
        /// <returns></returns>
        private List<SChartResultData> GetChart6(List<CLottDataItem> lotterydata)
        {
            // Takes the last digit from the decimal text of the sum. For 27 the text is "27", its
            // last char is '7', and parsing gives 7, the same as 27 % 10 for a non-negative sum.
            return lotterydata.Select(item => new { item, val = int.Parse(item.LottNumb.Sum().ToString().Last().ToString()) })
                .Select(item => new SChartResultData { XLabel = item.item.LottIssue, YValue = item.val, YLabel = item.val.ToString() }).ToList();

        }

        /// <summary>
        /// 升降
        /// </summary>
        /// <param name="lotterydata"></param>
        /// <returns></returns>
        private List<SChartResultData> GetChart10(List<CLottDataItem> lotterydata)
        {
            // Compares the first two projected numbers, so each record needs at least two of them
            // or indexing throws.
            List<SChartResultData> result = new List<SChartResultData>();
            int val = 0;
            string label = null;
            foreach (var item in lotterydata)
            {
                int cur = item.LottNumb[0];
                int pre = item.LottNumb[1];
                // Only a strictly larger first number counts as rising. Equal values, such as 5
                // and 5, go to the else branch and plot 0 with the falling label.
                if (cur > pre)
                {
                    val = 1; label = "升";
                }
                else
                {
                    val = 0; label = "降";
                }
                // val and label are set on both branches before each Add, so no value carries over
                // from the previous record.
                result.Add(new SChartResultData { XLabel = item.LottIssue, YValue = val, YLabel = label });
            }

            return result;
        }

        #endregion


    }
}
