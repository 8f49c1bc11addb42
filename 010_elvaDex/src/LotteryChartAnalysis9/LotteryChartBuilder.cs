/*
 * Builds a bar chart of how often a derived property occurs across a window of recent lottery
 * draws, for whichever analysis is selected in the app's index-sum settings. BuildAnalysis slices
 * the draw history, projects each draw onto the chosen positions and hands the result to one
 * counting method picked by the selected item. Each counting method reduces a draw's numbers (sum,
 * maximum, minimum or remainder) to a bucket, then returns one chart point per bucket, with the
 * count as both value and label. All inputs are read from App at call time; the builder keeps no
 * state between calls.
 */
using zalvaVia;
using zenleNo.Classs;
using zenleNo.Structs;
using zenleNo.XY28.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using lanleTor;
using zenleNo.Enums;
using zalvaVia.ClassTypes;
using LotteryUtilities;

namespace LotteryChartAnalysis9
{
    internal class LotteryChartBuilder
    {
        /// <summary>
        /// Returns the chart for the current settings, with the first and last issue of the
        /// analysed window and Error left null.
        /// </summary>
        internal SChartAnalyResult BuildAnalysis()
        {
            MenuIndexSum MenuIndexSumPro = App.IndexSumProject;
            ListViewChoiceItem AnalyPositionItem = MenuIndexSumPro.AnalyPositionItem;
            List<int> listSumPosition = AnalyPositionItem.Name.ToAnalyPosition();
            AppCore AppCoreProject = App.AppCoreProject;

            // The window holds SumDataCount draws and ends DelayDataCount draws before the newest
            // one: with 1000 draws, SumDataCount 100 and DelayDataCount 20, RangeCount is 880 and
            // draws 880 to 979 are used, leaving out the latest 20.
            int dataCount = MenuIndexSumPro.SumDataCount + MenuIndexSumPro.DelayDataCount;
            int RangeCount = AppCoreProject.LotteryData.Count - dataCount;
            // GetRange throws ArgumentOutOfRangeException when the history holds fewer draws than
            // SumDataCount plus DelayDataCount, because RangeCount is then negative.
            List<CLottDataItem> lottDataItems = LotteryExtensions.ProjectNumbersAndTrimIssue(AppCoreProject.LotteryData.GetRange(RangeCount, MenuIndexSumPro.SumDataCount), listSumPosition, 7);
            EDataSost DataSort = MenuIndexSumPro.DataSort;
            SChartAnalyResult ChartAnalyResult = new SChartAnalyResult();
            ChartAnalyResult.Title = AnalyPositionItem.Name.ToDescription();
            List<SChartResultData> Analy01Result = new List<SChartResultData>();
            // First and Last throw on an empty list, so the projected window must contain at least
            // one draw.
            string StartIssue = lottDataItems.First().LottIssue;
            string LastIssue = lottDataItems.Last().LottIssue;

            // A selected item with no matching case leaves the result as an empty list rather than
            // failing.
            switch ((EChoiceItemList)AnalyPositionItem.Name)
            {
                case EChoiceItemList.CFTJ_HZ: Analy01Result = AnalyCFTJHZ(lottDataItems); break;
                case EChoiceItemList.CFTJ_HZdx: Analy01Result = AnalyCFTJHZDX(lottDataItems); break;
                case EChoiceItemList.CFTJ_HZjo: Analy01Result = AnalyCFTJHZJO(lottDataItems); break;
                case EChoiceItemList.CFTJ_HZwb: Analy01Result = AnalyCFTJHZWB(lottDataItems); break;
                case EChoiceItemList.CFTJ_KD: Analy01Result = AnalyCFTJKD(lottDataItems); break;
                case EChoiceItemList.CFTJ_SD: Analy01Result = AnalyCFTJSD(lottDataItems); break;
                case EChoiceItemList.CFTJ_DD: Analy01Result = AnalyCFTJDD(lottDataItems); break;
                case EChoiceItemList.CFTJ_HZzbsc: Analy01Result = AnalyCFTJHZZB(lottDataItems); break;
                case EChoiceItemList.CFTJ_HZzbsc_1_17: Analy01Result = AnalyCFTJHZZB_17(lottDataItems); break;
                case EChoiceItemList.CFTJ_MHZHSXB: Analy01Result = AnalyCFTJMHZHSXB(lottDataItems); break;
                case EChoiceItemList.CFTJ_MHZHWLZH: Analy01Result = AnalyCFTJMHZHWLZH(lottDataItems); break;
            }

            // OrderBy is a stable sort, so buckets with equal counts keep their original bucket
            // order.
            if (DataSort == EDataSost.Avg)
            {
                Analy01Result = Analy01Result.OrderBy(a => a.YValue).ToList();
            }

            ChartAnalyResult.StartIssue = StartIssue;
            ChartAnalyResult.Error = null;
            ChartAnalyResult.LastIssue = LastIssue;
            ChartAnalyResult.ResultData = Analy01Result;
            return ChartAnalyResult;
        }

        /// <summary>
        /// Counts draws by the sum of their numbers, with one bucket for each sum from 0 to 27.
        /// </summary>
        private List<SChartResultData> AnalyCFTJHZ(List<CLottDataItem> LotteryDataList)
        {
            List<Int32> listFields = Enumerable.Range(0, 28).Select(a => 0).ToList();
            Int32 group;
            for (Int32 j = 0; j < LotteryDataList.Count; j++)
            {
                group = LotteryDataList[j].LottNumb.Sum();

                // A sum above 27 has no bucket and makes the indexer throw
                // ArgumentOutOfRangeException.
                listFields[group] += 1;
            }
            List<SChartResultData> result = new List<SChartResultData>();
            for (Int32 i = 0; i < listFields.Count; i++)
            {
                result.Add(new SChartResultData { XLabel = i.ToString(), YValue = listFields[i], YLabel = listFields[i].ToString() });
            }

            return result;
        }

        private List<SChartResultData> AnalyCFTJHZDX(List<CLottDataItem> LotteryDataList)
        {
            List<Int32> listFields = Enumerable.Range(0, 2).Select(a => 0).ToList();
            Int32 group;
            foreach (var item in LotteryDataList)
            {
                // Sums of 13 or less count as small (bucket 0) and sums of 14 or more as big
                // (bucket 1).
                group = item.LottNumb.Sum() < 14 ? 0 : 1;
                listFields[group] += 1;
            }

            List<SChartResultData> result = new List<SChartResultData>();
            for (Int32 i = 0; i < listFields.Count; i++)
            {
                result.Add(new SChartResultData { XLabel = i <= 0 ? "小" : "大", YValue = listFields[i], YLabel = listFields[i].ToString() });
            }

            return result;
        }

        private List<SChartResultData> AnalyCFTJHZJO(List<CLottDataItem> LotteryDataList)
        {
            List<Int32> listFields = Enumerable.Range(0, 2).Select(a => 0).ToList();
            Int32 group;
            foreach (var item in LotteryDataList)
            {
                // An even sum goes to bucket 0, labelled even, and an odd sum to bucket 1.
                group = item.LottNumb.Sum() % 2 == 0 ? 0 : 1;
                listFields[group] += 1;
            }

            List<SChartResultData> result = new List<SChartResultData>();
            for (Int32 i = 0; i < listFields.Count; i++)
            {
                result.Add(new SChartResultData { XLabel = i <= 0 ? "偶" : "奇", YValue = listFields[i], YLabel = listFields[i].ToString() });
            }

            return result;
        }

        private List<SChartResultData> AnalyCFTJHZWB(List<CLottDataItem> LotteryDataList)
        {
            List<Int32> listFields = Enumerable.Range(0, 2).Select(a => 0).ToList();
            Int32 group;
            foreach (var item in LotteryDataList)
            {
                group = item.LottNumb.Sum();
                // Sums from 10 to 17 inclusive go to bucket 1 ("有"); any other sum goes to bucket
                // 0 ("无").
                group = group < 10 || group > 17 ? 0 : 1;
                listFields[group] += 1;
            }

            List<SChartResultData> result = new List<SChartResultData>();
            for (Int32 i = 0; i < listFields.Count; i++)
            {
                result.Add(new SChartResultData { XLabel = i <= 0 ? "无" : "有", YValue = listFields[i], YLabel = listFields[i].ToString() });
            }

            return result;
        }

        private List<SChartResultData> AnalyCFTJKD(List<CLottDataItem> LotteryDataList)
        {
            List<Int32> listFields = Enumerable.Range(0, 2).Select(a => 0).ToList();
            Int32 group;
            foreach (var item in LotteryDataList)
            {
                group = item.LottNumb.Sum();
                // Only the last decimal digit of the sum decides the bucket: a sum of 17 ends in 7
                // and counts as big, while 23 ends in 3 and counts as small.
                group = Int32.Parse(group.ToString().Last().ToString()) < 5 ? 0 : 1;
                listFields[group] += 1;
            }

            List<SChartResultData> result = new List<SChartResultData>();
            for (Int32 i = 0; i < listFields.Count; i++)
            {
                result.Add(new SChartResultData { XLabel = i <= 0 ? "小" : "大", YValue = listFields[i], YLabel = listFields[i].ToString() });
            }

            return result;
        }

        /// <summary>
        /// Counts draws by their largest number; a value above 9 has no bucket and throws.
        /// </summary>
        private List<SChartResultData> AnalyCFTJDD(List<CLottDataItem> LotteryDataList)
        {
            List<Int32> listFields = Enumerable.Range(0, 10).Select(a => 0).ToList();
            Int32 group;
            foreach (var item in LotteryDataList)
            {
                group = item.LottNumb.Max();
                listFields[group] += 1;
            }

            List<SChartResultData> result = new List<SChartResultData>();
            for (Int32 i = 0; i < listFields.Count; i++)
            {
                result.Add(new SChartResultData { XLabel = i.ToString(), YValue = listFields[i], YLabel = listFields[i].ToString() });
            }

            return result;
        }

        /// <summary>
        /// Counts draws by their smallest number, in ten buckets from 0 to 9.
        /// </summary>
        private List<SChartResultData> AnalyCFTJSD(List<CLottDataItem> LotteryDataList)
        {
            List<Int32> listFields = Enumerable.Range(0, 10).Select(a => 0).ToList();
            Int32 group;
            foreach (var item in LotteryDataList)
            {
                group = item.LottNumb.Min();
                listFields[group] += 1;
            }

            List<SChartResultData> result = new List<SChartResultData>();
            for (Int32 i = 0; i < listFields.Count; i++)
            {
                result.Add(new SChartResultData { XLabel = i.ToString(), YValue = listFields[i], YLabel = listFields[i].ToString() });
            }

            return result;
        }

        private List<SChartResultData> AnalyCFTJHZZB(List<CLottDataItem> LotteryDataList)
        {
            // Reads the selection again from App rather than taking it as a parameter, so the
            // result depends on the settings at call time.
            String AnalyPositionType = App.IndexSumProject.AnalyPositionItem.Name.ToString();
            // The two type codes are shifted down by one when the selection is CFTJ_HZzbsc, and
            // BuildAnalysis calls this method only for that selection.
            List<String> AnalyPositionTypeGroup = new List<string> { ((Int32)EXYTABLE.hz + (AnalyPositionType == EChoiceItemList.CFTJ_HZzbsc.ToString() ? -1 : 0)).ToString(),
                                ((Int32)EXYTABLE.zb+ (AnalyPositionType == EChoiceItemList.CFTJ_HZzbsc.ToString() ? -1 : 0)).ToString()};
            // The labels returned for these codes become the chart's categories, each starting at
            // zero.
            List<String> cLottGroup = new CpApi().GetValueGroup(AnalyPositionTypeGroup);
            Dictionary<string, int> sumValue = new Dictionary<string, int>();
            cLottGroup.ForEach(a =>
            {
                // Dictionary.Add throws on a repeated key, so the returned labels must be
                // distinct.
                sumValue.Add(a, 0);
            });
            String og = String.Empty, ig = String.Empty;
            foreach (var item in LotteryDataList)
            {
                Int32 HZ_Sum = item.LottNumb.Sum();
                // The size threshold matches AnalyCFTJHZDX, where 14 or more is big; for example a
                // sum of 15 yields the label "大奇".
                ig = HZ_Sum >= 14 ? "大" : "小";
                og = HZ_Sum % 2 != 0 ? "奇" : "偶";
                String str = ig + og;
                // A draw whose combined label is not among the categories is not counted anywhere.
                if (sumValue.Keys.Contains(str)) sumValue[str] += 1;
            }
            List<SChartResultData> result = new List<SChartResultData>();
            // Each category yields one chart point, labelled with its key and carrying its count.
            foreach (var item in sumValue)
            {
                result.Add(new SChartResultData() { XLabel = item.Key, YValue = item.Value, YLabel = item.Value.ToString() });
            }
            return result;
        }

        private List<SChartResultData> AnalyCFTJHZZB_17(List<CLottDataItem> LotteryDataList)
        {
            // These three wrappers differ only in the divisor passed to AnalyCFTJHZZBALL: 3, 4 or
            // 5 buckets.
            return AnalyCFTJHZZBALL(3, LotteryDataList);
        }
        private List<SChartResultData> AnalyCFTJMHZHSXB(List<CLottDataItem> LotteryDataList)
        {
            return AnalyCFTJHZZBALL(4, LotteryDataList);
        }
        private List<SChartResultData> AnalyCFTJMHZHWLZH(List<CLottDataItem> LotteryDataList)
        {
            return AnalyCFTJHZZBALL(5, LotteryDataList);
        }
        /// <summary>
        /// Buckets draws by the remainder of their sum divided by group, giving buckets 0 to group
        /// minus 1.
        /// </summary>
        private List<SChartResultData> AnalyCFTJHZZBALL(Int32 group, List<CLottDataItem> LotteryDataList)
        {
            List<Int32> listFields = Enumerable.Range(0, group).Select(a => 0).ToList();
            Int32 g;
            foreach (var item in LotteryDataList)
            {
                // For example, with group 3 a sum of 17 leaves remainder 2 and is counted in
                // bucket 2.
                g = (Int32)item.LottNumb.Sum() % group;
                listFields[g] += 1;
            }
            List<SChartResultData> result = new List<SChartResultData>();
            for (Int32 i = 0; i < listFields.Count; i++)
            {
                result.Add(new SChartResultData { XLabel = i.ToString(), YValue = listFields[i], YLabel = listFields[i].ToString() });
            }
            return result;
        }
    };
}
