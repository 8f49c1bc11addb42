/*
 * Builds a bar-chart analysis of past lottery draws for the position the user picked in the app's
 * index-sum project. BuildAnalysis takes a window of draws from the app core, passes them through
 * LotteryUtilities.LotteryExtensions.ProjectNumbersAndTrimIssue, and picks one histogram builder
 * by the choice item's group. It can then sort the bars by count and wraps them with a title and
 * the first and last issue. Each builder counts draws into a fixed set of buckets and turns every
 * bucket into one SChartResultData. The static helpers read project and draw fields through object
 * parameters and casts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zenleNo;
using zenleNo.Structs;
using zenleNo.Classs;
using zenleNo.KL10.Enums;
using zenleNo.Enums;
using zalvaVia;
using zalvaVia.ClassTypes;
using lanleTor;
namespace LotteryCharts
{

    internal class LotteryChartBuilder
    {

        /// <summary>
        /// Entry point. Reads every setting from App.IndexSumProject, so that project must be
        /// populated before the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal zalvaVia.ClassTypes.SChartAnalyResult BuildAnalysis()
        {
            zenleNo.Structs.ListViewChoiceItem positionItem = GetAnalyPositionItem(GetIndexSumProject());
            // The chosen item's Name is turned into the list of draw positions to analyse. The
            // list goes only to the projection call two lines below.
            System.Collections.Generic.List<int> analyPositions = PublicExtendedFun.ToAnalyPosition(positionItem.Name);
            // The window ends DelayDataCount draws before the newest one. Example: 100 draws,
            // SumDataCount 30, DelayDataCount 5 gives startIndex 65. GetRange then takes draws
            // 65..94 and leaves out the latest 5. If SumDataCount plus DelayDataCount exceeds the
            // draw count, startIndex is negative and GetRange throws ArgumentOutOfRangeException.
            int startIndex = ((zalvaVia.AppCore)GetAppCore()).LotteryData.Count - (GetSumDataCount(GetIndexSumProject()) + GetDelayDataCount(GetIndexSumProject()));
            System.Collections.Generic.List<zenleNo.Classs.CLottDataItem> lottItems = LotteryUtilities.LotteryExtensions.ProjectNumbersAndTrimIssue(((AppCore)GetAppCore()).LotteryData.GetRange(startIndex, GetSumDataCount(GetIndexSumProject())), analyPositions, 7);
            // Enumerable.First and Last throw InvalidOperationException when lottItems is empty. A
            // zero-length window therefore fails here before any chart is built.
            string startIssue = (string)GetLottIssue(System.Linq.Enumerable.First<zenleNo.Classs.CLottDataItem>(lottItems));
            string lastIssue = (string)GetLottIssue(System.Linq.Enumerable.Last<zenleNo.Classs.CLottDataItem>(lottItems));
            // Starts as an empty list. Groups that match no builder below return a chart with no
            // bars instead of null.
            System.Collections.Generic.List<zalvaVia.ClassTypes.SChartResultData> resultData = new System.Collections.Generic.List<zalvaVia.ClassTypes.SChartResultData>();
            // Reads the item again from the project rather than reusing the earlier value. A
            // change to the project between the two reads would be picked up here.
            positionItem = GetAnalyPositionItem(GetIndexSumProject());
            zenleNo.Structs.ListViewChoiceItemGroup groupItem = positionItem.GroupItem;
            zenleNo.KL10.Enums.EChoiceItemList_Group groupName = (EChoiceItemList_Group)groupItem.GroupName;
            // Each group selects exactly one builder. OrderOfArrival, IndividualNumber,
            // BigSmallSingleDouble and PrimeNumberOrCompositeNumber fall through to a bare break,
            // as does any value not listed, so resultData stays empty.
            switch (groupName)
            {
                case EChoiceItemList_Group.PublicVarious:
                    resultData = BuildPrimeCompositeDistribution(lottItems);
                    break;
                case EChoiceItemList_Group.ThreeNumberOrManyPositions:
                    resultData = BuildCompareDistribution(lottItems);
                    break;
                case EChoiceItemList_Group.OrderOfArrival:
                case EChoiceItemList_Group.IndividualNumber:
                case EChoiceItemList_Group.BigSmallSingleDouble:
                case EChoiceItemList_Group.PrimeNumberOrCompositeNumber:
                    break;
                case EChoiceItemList_Group.NumberOfAyahLocations:
                    resultData = BuildBigSmallDistribution(lottItems);
                    break;
                case EChoiceItemList_Group.Singles:
                    resultData = BuildRemainderDistribution(lottItems);
                    break;
                case EChoiceItemList_Group.TensPlace:
                    resultData = BuildRemainderThreeDistribution(lottItems);
                    break;
                case EChoiceItemList_Group.Hundreds:
                    resultData = BuildSumDistribution(lottItems);
                    break;
                case EChoiceItemList_Group.Thousands:
                    resultData = BuildSumTailDistribution(lottItems);
                    break;
                case EChoiceItemList_Group.TenThousands:
                    resultData = BuildOddEvenDistribution(lottItems);
                    break;
                case EChoiceItemList_Group.Unit:
                    resultData = BuildNumberDistribution(lottItems);
                    break;
            }
            // Enumerable.OrderBy is a stable ascending sort on the bar counts, so buckets with
            // equal counts keep their bucket order. Any other sort setting leaves the bars in
            // bucket order.
            if (GetDataSort(GetIndexSumProject()) == zenleNo.Enums.EDataSost.Ascending)
            {
                resultData = System.Linq.Enumerable.ToList<zalvaVia.ClassTypes.SChartResultData>(System.Linq.Enumerable.OrderBy<zalvaVia.ClassTypes.SChartResultData, int>(resultData, item => item.YValue));
            }
            zalvaVia.ClassTypes.SChartAnalyResult analyResult = default(zalvaVia.ClassTypes.SChartAnalyResult);
            positionItem = GetAnalyPositionItem(GetIndexSumProject());
            // The title is the description text of the chosen item's Name enum value.
            analyResult.Title = (string)GetDescription(positionItem.Name);
            analyResult.StartIssue = startIssue;
            analyResult.LastIssue = lastIssue;
            analyResult.ResultData = resultData;
            // Error is always null on this path. Failures surface as exceptions from the calls
            // above, not through this field.
            analyResult.Error = null;
            return analyResult;
        }

        /// <summary>
        /// Histogram of the first number of each draw over 20 buckets, labelled "1" to "20".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private System.Collections.Generic.List<zalvaVia.ClassTypes.SChartResultData> BuildNumberDistribution(System.Collections.Generic.List<zenleNo.Classs.CLottDataItem> lottItems)
        {
            System.Collections.Generic.List<int> lottData01 = System.Linq.Enumerable.ToList<int>(System.Linq.Enumerable.Select<int, int>(System.Linq.Enumerable.Range(0, 20), x => 0));
            for (int dataIndex01 = 0; dataIndex01 < lottItems.Count; dataIndex01++)
            {
                // Number n is counted in bucket n - 1, so only values 1..20 fit. Example: a first
                // number of 7 increments lottData01[6]. A 0 or a value above 20 throws
                // ArgumentOutOfRangeException.
                lottData01[lottItems[dataIndex01].LottNumb[0] - 1]++;
            }
            System.Collections.Generic.List<zalvaVia.ClassTypes.SChartResultData> returnData01 = new System.Collections.Generic.List<zalvaVia.ClassTypes.SChartResultData>();
            for (int lotteryIndex01 = 0; lotteryIndex01 < lottData01.Count; lotteryIndex01++)
            {
                // The label is shifted back by one so each bar shows the number itself, not the
                // bucket index.
                returnData01.Add(new zalvaVia.ClassTypes.SChartResultData() { XLabel = (lotteryIndex01 + 1).ToString(), YValue = lottData01[lotteryIndex01], YLabel = lottData01[lotteryIndex01].ToString() });
            }
            return returnData01;
        }

        /// <summary>
        /// Two-bucket split of each draw's first number by size.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private System.Collections.Generic.List<zalvaVia.ClassTypes.SChartResultData> BuildBigSmallDistribution(System.Collections.Generic.List<zenleNo.Classs.CLottDataItem> lottItems)
        {
            System.Collections.Generic.List<int> lottData01 = System.Linq.Enumerable.ToList<int>(System.Linq.Enumerable.Select<int, int>(System.Linq.Enumerable.Range(0, 2), x => 0));
            for (int itemIndex01 = 0; itemIndex01 < lottItems.Count; itemIndex01++)
            {
                int sizeKey01;
                // Values up to 10 go to bucket 0 and values of 11 or more go to bucket 1. Example:
                // 10 counts in bucket 0, 11 in bucket 1.
                if (System.Linq.Enumerable.First<int>(lottItems[itemIndex01].LottNumb) < 11)
                    sizeKey01 = 0;
                else
                    sizeKey01 = 1;
                int dataIndex01 = sizeKey01; lottData01[dataIndex01]++;
            }
            System.Collections.Generic.List<zalvaVia.ClassTypes.SChartResultData> returnData01 = new System.Collections.Generic.List<zalvaVia.ClassTypes.SChartResultData>();
            for (int lotteryIndex01 = 0; lotteryIndex01 < lottData01.Count; lotteryIndex01++)
            {
                // Bucket 0 takes its label from text resource 232 and bucket 1 from resource 226.
                returnData01.Add(new zalvaVia.ClassTypes.SChartResultData()
                {
                    XLabel = lotteryIndex01 <= 0 ? Patterns.TextResources.GetString(232) : Patterns.TextResources.GetString(226),
                    YValue = lottData01[lotteryIndex01],
                    YLabel = lottData01[lotteryIndex01].ToString()
                });
            }
            return returnData01;
        }

        /// <summary>
        /// Two-bucket split of each draw's first number by parity.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private System.Collections.Generic.List<zalvaVia.ClassTypes.SChartResultData> BuildOddEvenDistribution(System.Collections.Generic.List<zenleNo.Classs.CLottDataItem> lottItems)
        {
            System.Collections.Generic.List<int> lottData01 = System.Linq.Enumerable.ToList<int>(System.Linq.Enumerable.Select<int, int>(System.Linq.Enumerable.Range(0, 2), x => 0));
            for (int itemIndex01 = 0; itemIndex01 < lottItems.Count; itemIndex01++)
            {
                // Even numbers go to bucket 0 and odd numbers to bucket 1. Example: 8 goes to
                // bucket 0 and 9 to bucket 1.
                int parityKey01 = System.Linq.Enumerable.First<int>(lottItems[itemIndex01].LottNumb) % 2 == 0 ? 0 : 1; lottData01[parityKey01]++;
            }
            System.Collections.Generic.List<zalvaVia.ClassTypes.SChartResultData> returnData01 = new System.Collections.Generic.List<zalvaVia.ClassTypes.SChartResultData>();
            for (int lotteryIndex01 = 0; lotteryIndex01 < lottData01.Count; lotteryIndex01++)
            {
                // Bucket 0 (even) is labelled from text resource 244 and bucket 1 (odd) from
                // resource 238.
                returnData01.Add(new zalvaVia.ClassTypes.SChartResultData()
                {
                    XLabel = lotteryIndex01 <= 0 ? Patterns.TextResources.GetString(244) : Patterns.TextResources.GetString(238),
                    YValue = lottData01[lotteryIndex01],
                    YLabel = lottData01[lotteryIndex01].ToString()
                });
            }
            return returnData01;
        }

        /// <summary>
        /// Two-bucket split of each draw's first number by the result of CpApi.IsPrimeNumber.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private System.Collections.Generic.List<zalvaVia.ClassTypes.SChartResultData> BuildPrimeCompositeDistribution(System.Collections.Generic.List<zenleNo.Classs.CLottDataItem> lottItems)
        {
            System.Collections.Generic.List<int> lottData01 = System.Linq.Enumerable.ToList<int>(System.Linq.Enumerable.Select<int, int>(System.Linq.Enumerable.Range(0, 2), x => 0));
            int curDataKey01 = 0;
            // One CpApi instance is created per call and reused for every draw in the loop.
            ICpApi cpApi01 = new CpApi();
            foreach (var dataItem01 in lottItems)
            {
                // A true result counts in bucket 1. Every other number counts in bucket 0,
                // whatever IsPrimeNumber decides for values such as 1.
                curDataKey01 = cpApi01.IsPrimeNumber(System.Linq.Enumerable.First<int>(dataItem01.LottNumb)) == true ? 1 : 0;
                lottData01[curDataKey01]++;
            }
            System.Collections.Generic.List<zalvaVia.ClassTypes.SChartResultData> returnData01 = new System.Collections.Generic.List<zalvaVia.ClassTypes.SChartResultData>();
            for (int lotteryIndex01 = 0; lotteryIndex01 < lottData01.Count; lotteryIndex01++)
            {
                // Bucket 0 is labelled from text resource 256 and bucket 1 from resource 250.
                returnData01.Add(new zalvaVia.ClassTypes.SChartResultData()
                {
                    XLabel = lotteryIndex01 <= 0 ? Patterns.TextResources.GetString(256) : Patterns.TextResources.GetString(250),
                    YValue = lottData01[lotteryIndex01],
                    YLabel = lottData01[lotteryIndex01].ToString()
                });
            }
            return returnData01;
        }

        /// <summary>
        /// Histogram of each draw's first number modulo 3, with bars labelled "0", "1" and "2".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private System.Collections.Generic.List<zalvaVia.ClassTypes.SChartResultData> BuildRemainderThreeDistribution(System.Collections.Generic.List<zenleNo.Classs.CLottDataItem> lottItems)
        {
            System.Collections.Generic.List<int> lottData01 = System.Linq.Enumerable.ToList<int>(System.Linq.Enumerable.Select<int, int>(System.Linq.Enumerable.Range(0, 3), x => 0));
            int comparisonValue01 = 3;
            int dataArrayKey01 = 0;
            for (int itemIndex01 = 0; itemIndex01 < lottItems.Count; itemIndex01++)
            {
                // Example: 7 % 3 = 1, so a first number of 7 increments bucket 1. A negative
                // number would give a negative remainder and an invalid index.
                dataArrayKey01 = System.Linq.Enumerable.First<int>(lottItems[itemIndex01].LottNumb) % comparisonValue01;
                lottData01[dataArrayKey01]++;
            }
            System.Collections.Generic.List<zalvaVia.ClassTypes.SChartResultData> returnData01 = new System.Collections.Generic.List<zalvaVia.ClassTypes.SChartResultData>();
            for (int lotteryIndex01 = 0; lotteryIndex01 < lottData01.Count; lotteryIndex01++)
            {
                returnData01.Add(new zalvaVia.ClassTypes.SChartResultData() { XLabel = lotteryIndex01.ToString(), YValue = lottData01[lotteryIndex01], YLabel = lottData01[lotteryIndex01].ToString() });
            }
            return returnData01;
        }

        /// <summary>
        /// Histogram of each draw's first number modulo a divisor of 4 or 5. The divisor depends on
        /// the chosen item's name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private System.Collections.Generic.List<zalvaVia.ClassTypes.SChartResultData> BuildRemainderDistribution(System.Collections.Generic.List<zenleNo.Classs.CLottDataItem> lottItems)
        {
            int comparisonValue01 = 5;
            // Reads the project straight from App.IndexSumProject rather than through
            // GetIndexSumProject. Both reach the same static. ToString on the enum Name gives its
            // member name.
            string analyName01 = zalvaVia.App.IndexSumProject.AnalyPositionItem.Name.ToString();
            // A name containing text resource 262 selects 4. One containing resource 274 keeps 5,
            // which is also the value used when neither text matches.
            if (analyName01.Contains(Patterns.TextResources.GetString(262)) == true)
                comparisonValue01 = 4;
            else if (analyName01.Contains(Patterns.TextResources.GetString(274)) == true)
                comparisonValue01 = 5;
            // The bucket count equals the divisor, so every remainder of a non-negative number has
            // a bucket. Example: with divisor 4, a first number of 7 falls in bucket 3.
            System.Collections.Generic.List<int> lottData01 = System.Linq.Enumerable.ToList<int>(System.Linq.Enumerable.Select<int, int>(System.Linq.Enumerable.Range(0, comparisonValue01), x => 0));
            int dataArrayKey01 = 0;
            for (int itemIndex01 = 0; itemIndex01 < lottItems.Count; itemIndex01++)
            {
                dataArrayKey01 = System.Linq.Enumerable.First<int>(lottItems[itemIndex01].LottNumb) % comparisonValue01;
                lottData01[dataArrayKey01]++;
            }
            System.Collections.Generic.List<zalvaVia.ClassTypes.SChartResultData> returnData01 = new System.Collections.Generic.List<zalvaVia.ClassTypes.SChartResultData>();
            for (int lotteryIndex01 = 0; lotteryIndex01 < lottData01.Count; lotteryIndex01++)
            {
                returnData01.Add(new zalvaVia.ClassTypes.SChartResultData() { XLabel = lotteryIndex01.ToString(), YValue = lottData01[lotteryIndex01], YLabel = lottData01[lotteryIndex01].ToString() });
            }
            return returnData01;
        }

        /// <summary>
        /// Histogram of the sum of all numbers in each projected draw, indexed directly by the sum.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private System.Collections.Generic.List<zalvaVia.ClassTypes.SChartResultData> BuildSumDistribution(System.Collections.Generic.List<zenleNo.Classs.CLottDataItem> lottItems)
        {
            // The first draw fixes the array size: 40 buckets (sums 0..39) for two numbers, 58
            // buckets (sums 0..57) for any other count. An empty list makes First throw
            // InvalidOperationException.
            int[] lottData01 = System.Linq.Enumerable.First<zenleNo.Classs.CLottDataItem>(lottItems).LottNumb.Count == 2 ? new int[40] : new int[58];
            for (int dataIndex01 = 0; dataIndex01 < lottItems.Count; dataIndex01++)
            {
                var lottSum01 = System.Linq.Enumerable.Sum(lottItems[dataIndex01].LottNumb);
                // The sum itself is the index, so a sum at or above the array length throws
                // IndexOutOfRangeException. Example: with two numbers, 19 + 20 = 39 lands in the
                // last slot.
                lottData01[lottSum01]++;
            }
            System.Collections.Generic.List<zalvaVia.ClassTypes.SChartResultData> returnData01 = new System.Collections.Generic.List<zalvaVia.ClassTypes.SChartResultData>();
            // One bar is emitted for every possible sum, zero counts included, labelled by the
            // sum.
            for (int lotteryIndex01 = 0; lotteryIndex01 < lottData01.Length; lotteryIndex01++)
            {
                returnData01.Add(new zalvaVia.ClassTypes.SChartResultData() { XLabel = lotteryIndex01.ToString(), YValue = lottData01[lotteryIndex01], YLabel = lottData01[lotteryIndex01].ToString() });
            }
            return returnData01;
        }

        /// <summary>
        /// Histogram of the last decimal digit of each draw's sum over 10 buckets, labelled "0" to
        /// "9".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private System.Collections.Generic.List<zalvaVia.ClassTypes.SChartResultData> BuildSumTailDistribution(System.Collections.Generic.List<zenleNo.Classs.CLottDataItem> lottItems)
        {
            System.Collections.Generic.List<int> lottData01 = System.Linq.Enumerable.ToList<int>(System.Linq.Enumerable.Select<int, int>(System.Linq.Enumerable.Range(0, 10), x => 0));
            for (int dataIndex01 = 0; dataIndex01 < lottItems.Count; dataIndex01++)
            {
                var sumLott01 = System.Linq.Enumerable.Sum(lottItems[dataIndex01].LottNumb);
                // The tail digit is the final character of the sum's decimal text, parsed back to
                // an int. Example: a sum of 37 gives "37", then '7', which increments bucket 7.
                var primaryData01 = int.Parse((System.Linq.Enumerable.Last<char>(sumLott01.ToString()).ToString()));
                lottData01[primaryData01]++;
            }
            System.Collections.Generic.List<zalvaVia.ClassTypes.SChartResultData> returnData01 = new System.Collections.Generic.List<zalvaVia.ClassTypes.SChartResultData>();
            for (int lotteryIndex01 = 0; lotteryIndex01 < lottData01.Count; lotteryIndex01++)
            {
                returnData01.Add(new zalvaVia.ClassTypes.SChartResultData() { XLabel = lotteryIndex01.ToString(), YValue = lottData01[lotteryIndex01], YLabel = lottData01[lotteryIndex01].ToString() });
            }
            return returnData01;
        }

        /// <summary>
        /// Two-bucket comparison of the first two numbers of each draw. Draws with fewer than two
        /// numbers make LottNumb[1] fail.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private System.Collections.Generic.List<zalvaVia.ClassTypes.SChartResultData> BuildCompareDistribution(System.Collections.Generic.List<zenleNo.Classs.CLottDataItem> lottItems)
        {
            System.Collections.Generic.List<int> lottData01 = System.Linq.Enumerable.ToList<int>(System.Linq.Enumerable.Select<int, int>(System.Linq.Enumerable.Range(0, 2), x => 0));
            int secondValue01 = 0;
            int dataArrayKey01 = 0;
            for (int itemIndex01 = 0; itemIndex01 < lottItems.Count; itemIndex01++)
            {
                int firstValue01 = lottItems[itemIndex01].LottNumb[0];
                secondValue01 = lottItems[itemIndex01].LottNumb[1];
                // The first number being strictly greater counts in bucket 1. Equal or smaller
                // counts in bucket 0. Example: (5, 5) and (3, 8) go to bucket 0, and (8, 3) goes
                // to bucket 1.
                if (firstValue01 > secondValue01)
                    dataArrayKey01 = 1;
                else
                    dataArrayKey01 = 0;
                lottData01[dataArrayKey01]++;
            }
            System.Collections.Generic.List<zalvaVia.ClassTypes.SChartResultData> returnData01 = new System.Collections.Generic.List<zalvaVia.ClassTypes.SChartResultData>();
            // The order follows the bucket index: resource 292 labels bucket 0 (not greater) and
            // resource 286 labels bucket 1 (greater).
            string[] labels01 = new string[] { Patterns.TextResources.GetString(292), Patterns.TextResources.GetString(286) };
            for (int lotteryIndex01 = 0; lotteryIndex01 < lottData01.Count; lotteryIndex01++)
            {
                returnData01.Add(new zalvaVia.ClassTypes.SChartResultData() { XLabel = labels01[lotteryIndex01], YValue = lottData01[lotteryIndex01], YLabel = lottData01[lotteryIndex01].ToString() });
            }
            return returnData01;
        }

        /// <summary>
        /// Returns the shared project as object. The getters below cast it back to MenuIndexSum and
        /// throw InvalidCastException if it holds another type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetIndexSumProject()
        {
            return zalvaVia.App.IndexSumProject;
        }

        /// <summary>
        /// BuildAnalysis calls this three times and gets the item as it stands at each call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static zenleNo.Structs.ListViewChoiceItem GetAnalyPositionItem(object a)
        {
            return ((zalvaVia.MenuIndexSum)a).AnalyPositionItem;
        }

        /// <summary>
        /// Returns the shared app core as object. BuildAnalysis casts it to AppCore to reach
        /// LotteryData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAppCore()
        {
            return zalvaVia.App.AppCoreProject;
        }

        /// <summary>
        /// Expects a List of CLottDataItem and returns its Count. Any other argument type throws
        /// InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetLotteryDataCount(object a)
        {
            return ((System.Collections.Generic.List<zenleNo.Classs.CLottDataItem>)a).Count;
        }

        /// <summary>
        /// The number of draws in the analysis window. BuildAnalysis uses it both to place the
        /// window and as its length.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetSumDataCount(object a)
        {
            return ((zalvaVia.MenuIndexSum)a).SumDataCount;
        }

        /// <summary>
        /// The number of newest draws left out after the window, which moves the window back from
        /// the end of the data.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetDelayDataCount(object a)
        {
            return ((zalvaVia.MenuIndexSum)a).DelayDataCount;
        }

        /// <summary>
        /// Returns the issue of a draw as object. BuildAnalysis casts it to string for StartIssue
        /// and LastIssue.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLottIssue(object a)
        {
            return ((zenleNo.Classs.CLottDataItem)a).LottIssue;
        }

        /// <summary>
        /// Decides whether BuildAnalysis orders the bars by count. Only EDataSost.Ascending
        /// triggers a sort.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static zenleNo.Enums.EDataSost GetDataSort(object a)
        {
            return ((zalvaVia.MenuIndexSum)a).DataSort;
        }

        /// <summary>
        /// Passes the enum to PublicExtendedFun.ToDescription and returns the result as object.
        /// BuildAnalysis casts it to string for the chart title.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDescription(System.Enum a)
        {
            return PublicExtendedFun.ToDescription(a);
        }
    }
}
