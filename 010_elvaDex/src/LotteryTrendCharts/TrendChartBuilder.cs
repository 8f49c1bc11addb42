/*
 * Builds the data series for one trend chart from the shared App.IndexTrendProject selection and
 * the app's lottery history. BuildChart cuts a window of draws, formats it, and sends it to one of
 * eight builders chosen by the selected position's group. Each builder turns every draw into one
 * SChartResultData point, with the issue as X label and a per-draw statistic (a 0/1 class, a
 * remainder, span, sum or sum tail) as Y value and Y label. The big/small, odd/even and mod
 * builders read the selected position name again to pick their rule.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using zalvaVia;
using zalvaVia.ClassTypes;
using zenleNo.Classs;
using zenleNo.K3.Enums;
using zenleNo.Structs;
using Patterns;

namespace LotteryTrendCharts;
/// <summary>
///     间遗分析_图表
/// </summary>
internal class TrendChartBuilder
{
    /// <summary>
    ///     生成图表数据
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal SChartAnalyResult BuildChart()
    {
        var indexTrend = zalvaVia.App.IndexTrendProject;
        ListViewChoiceItem analyPositionItem = indexTrend.AnalyPositionItem;
        // The position name is turned into the list of positions passed to FormatLottData, which
        // uses it to shape each formatted draw.
        List<int> realyItem = PublicExtendedFun.ToAnalyPosition(analyPositionItem.Name);

        // Start index of the window, which leaves the newest DelayDataCount draws out. For
        // example, 100 draws with SumDataCount 30 and DelayDataCount 5 start at 65, so GetRange
        // takes indexes 65 to 94 and skips 95 to 99. If the two counts add up to more than the
        // history, the start is negative and GetRange throws ArgumentOutOfRangeException.
        var intCount = zalvaVia.App.AppCoreProject.LotteryData.Count - (indexTrend.SumDataCount + indexTrend.DelayDataCount);

        List<CLottDataItem> allData = elvaDex.ExtendedFun.FormatLottData(
            zalvaVia.App.AppCoreProject.LotteryData.GetRange(intCount, indexTrend.SumDataCount), realyItem, 7);
        // First and Last give the window's first and last issues for the result. They throw
        // InvalidOperationException if the formatted list is empty.
        string minData = allData.First().LottIssue;
        string maxData = allData.Last().LottIssue;

        List<SChartResultData> listItems = new List<SChartResultData>();
        ListViewChoiceItemGroup analyPositionGroup = analyPositionItem.GroupItem;
        // The group name is cast through object to the enum, so it must hold a boxed
        // EChoiceItemList_Group value or the unboxing cast throws.
        EChoiceItemList_Group groupType = (EChoiceItemList_Group)(object)analyPositionGroup.GroupName;

        // Group values 5 to 12 each map to one builder. Any other group skips every case, so
        // ResultData is the empty list created above.
        switch (groupType)
        {
            case (EChoiceItemList_Group)5:
                listItems = BuildBigSmallData(allData);
                break;
            case (EChoiceItemList_Group)6:
                listItems = BuildOddEvenData(allData);
                break;
            case (EChoiceItemList_Group)7:
                listItems = BuildPrimeCompositeData(allData);
                break;
            case (EChoiceItemList_Group)8:
                listItems = BuildModThreeData(allData);
                break;
            case (EChoiceItemList_Group)9:
                listItems = BuildModData(allData);
                break;
            case (EChoiceItemList_Group)10:
                listItems = BuildSpanData(allData);
                break;
            case (EChoiceItemList_Group)11:
                listItems = BuildSumData(allData);
                break;
            case (EChoiceItemList_Group)12:
                listItems = BuildSumTailData(allData);
                break;
        }

        SChartAnalyResult oReturn = default(SChartAnalyResult);
        oReturn.Title = PublicExtendedFun.ToDescription(analyPositionItem.Name);
        oReturn.StartIssue = minData;
        oReturn.LastIssue = maxData;
        oReturn.ResultData = listItems;
        // Error is left null on this path; the failure cases above throw rather than set it.
        oReturn.Error = null;
        return oReturn;
    }

    /// <summary>
    ///     生成集合数据_大小
    /// </summary>
    /// <param name="oData"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private List<SChartResultData> BuildBigSmallData(List<CLottDataItem> oData)
    {
        var oResultItem = new List<SChartResultData>();
        int nValue;
        // When the position name contains resource 298, the whole draw is judged by its sum;
        // otherwise only the first number is judged.
        if (zalvaVia.App.IndexTrendProject.AnalyPositionItem.Name.ToString()
            .Contains(TextResources.e9BdBjhMTt(298)))
        {
            foreach (var oItem4 in oData)
            {
                // A sum of 11 or more is class 1, so a draw summing to 10 gives 0 and one summing
                // to 11 gives 1.
                nValue = Enumerable.Sum(oItem4.LottNumb) >= 11 ? 1 : 0;

                oResultItem.Add(new SChartResultData
                {
                    XLabel = oItem4.LottIssue,
                    YValue = nValue,
                    YLabel = nValue <= 0
                        ? TextResources.e9BdBjhMTt(232)
                        : TextResources.e9BdBjhMTt(226)
                });
            }
        }
        else
        {
            foreach (var oItem5 in oData)
            {
                // Class 1 when the first number is 4 or more, so a first number of 3 gives 0 and 4
                // gives 1.
                nValue = oItem5.LottNumb.First() >= 4 ? 1 : 0;

                oResultItem.Add(new SChartResultData
                {
                    XLabel = oItem5.LottIssue,
                    YValue = nValue,
                    YLabel = nValue <= 0
                        ? TextResources.e9BdBjhMTt(232)
                        : TextResources.e9BdBjhMTt(226)
                });
            }
        }

        return oResultItem;
    }

    /// <summary>
    ///     生成集合数据_单双
    /// </summary>
    /// <param name="oData"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private List<SChartResultData> BuildOddEvenData(List<CLottDataItem> oData)
    {
        var oResultItem = new List<SChartResultData>();

        int nValue;
        if (zalvaVia.App.IndexTrendProject.AnalyPositionItem.Name.ToString()
            .Contains(TextResources.e9BdBjhMTt(298)))
        {
            foreach (var oItem2 in oData)
            {
                // Sum parity: a sum of 14 gives 0 and a sum of 15 gives 1. Resource 244 labels 0
                // and resource 238 labels 1.
                nValue = Enumerable.Sum(oItem2.LottNumb) % 2 == 0 ? 0 : 1;

                oResultItem.Add(new SChartResultData
                {
                    XLabel = oItem2.LottIssue,
                    YValue = nValue,
                    YLabel = nValue <= 0
                        ? TextResources.e9BdBjhMTt(244)
                        : TextResources.e9BdBjhMTt(238)
                });
            }
        }
        else
        {
            foreach (var oItem3 in oData)
            {
                // Same parity rule applied to the first number alone, so a first number of 7 gives
                // 1.
                nValue = oItem3.LottNumb.First() % 2 == 0 ? 0 : 1;

                oResultItem.Add(new SChartResultData
                {
                    XLabel = oItem3.LottIssue,
                    YValue = nValue,
                    YLabel = nValue <= 0
                        ? TextResources.e9BdBjhMTt(244)
                        : TextResources.e9BdBjhMTt(238)
                });
            }
        }

        return oResultItem;
    }

    /// <summary>
    ///     生成集合数据_质合
    /// </summary>
    /// <param name="oData"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private List<SChartResultData> BuildPrimeCompositeData(List<CLottDataItem> oData)
    {
        var resultItem = new List<SChartResultData>();

        int nValue;
        foreach (var item in oData)
        {
            // The first number's decimal text is looked up as a substring of resource 326. A match
            // gives class 0 and no match gives class 1, so a multi-digit number can match wherever
            // its digits occur together in that string.
            nValue = TextResources.e9BdBjhMTt(326).Contains(item.LottNumb.First().ToString())
                ? 0
                : 1;

            resultItem.Add(new SChartResultData
            {
                XLabel = item.LottIssue,
                YValue = nValue,
                YLabel = nValue <= 0
                    ? TextResources.e9BdBjhMTt(256)
                    : TextResources.e9BdBjhMTt(250)
            });
        }

        return resultItem;
    }

    /// <summary>
    ///     生成集合数据_3取余
    /// </summary>
    /// <param name="oData"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private List<SChartResultData> BuildModThreeData(List<CLottDataItem> oData)
    {
        var resultItem = new List<SChartResultData>();


        var val = 3;
        int nModValue = 0;
        foreach (var item in oData)
        {
            // Remainder of the first number by 3, for example 7 gives 1. Non-negative numbers give
            // 0, 1 or 2, and the same digits serve as the label.
            nModValue = item.LottNumb.First() % val;

            resultItem.Add(new SChartResultData
            {
                XLabel = item.LottIssue,
                YValue = nModValue,
                YLabel = nModValue.ToString()
            });
        }

        return resultItem;
    }

    /// <summary>
    ///     生成集合数据_取余
    /// </summary>
    /// <param name="oData"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private List<SChartResultData> BuildModData(List<CLottDataItem> oData)
    {
        int div;
        var nItemName = zalvaVia.App.IndexTrendProject.AnalyPositionItem.Name.ToString();
        // The divisor is 4 when the position name contains resource 262 and 5 in every other case,
        // so the check for resource 274 leads to the same value as the fallback.
        if (nItemName.Contains(TextResources.e9BdBjhMTt(262)))
            div = 4;
        else if (nItemName.Contains(TextResources.e9BdBjhMTt(274)))
            div = 5;
        else
            div = 5;

        var resultItem = new List<SChartResultData>();
        int nModValue = 0;
        foreach (var item in oData)
        {
            // With divisor 4, a first number of 9 gives 1. With divisor 5, it gives 4.
            nModValue = item.LottNumb.First() % div;
            resultItem.Add(new SChartResultData
            {
                XLabel = item.LottIssue,
                YValue = nModValue,
                YLabel = nModValue.ToString()
            });
        }

        return resultItem;
    }

    /// <summary>
    ///     生成集合数据_中奖最大-中奖最小
    /// </summary>
    /// <param name="oData"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private List<SChartResultData> BuildSpanData(List<CLottDataItem> oData)
    {
        // Span is the largest number minus the smallest, for example numbers 2, 5 and 9 give 7.
        // Max and Min throw InvalidOperationException when a draw has no numbers.
        return (from a in oData
            select new
            {
                a,
                val = a.LottNumb.Max() -
                      a.LottNumb.Min()
            }
            into b
            select new SChartResultData
            {
                XLabel = b.a.LottIssue,
                YValue = b.val,
                YLabel = b.val.ToString()
            }).ToList();
    }

    /// <summary>
    ///     生成集合数据_号码和
    /// </summary>
    /// <param name="oData"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private List<SChartResultData> BuildSumData(List<CLottDataItem> oData)
    {
        // Y value and label are the plain sum of all numbers in the draw, for example 3, 4 and 6
        // give 13.
        return (from a in oData
            select new
            {
                a,
                val = Enumerable.Sum(a.LottNumb)
            }
            into b
            select new SChartResultData
            {
                XLabel = b.a.LottIssue,
                YValue = b.val,
                YLabel = b.val.ToString()
            }).ToList();
    }

    /// <summary>
    ///     生成集合数据_号码和的尾数
    /// </summary>
    /// <param name="oData"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private List<SChartResultData> BuildSumTailData(List<CLottDataItem> oData)
    {
        // The tail is taken as the last character of the sum's decimal text, for example a sum of
        // 27 gives "7" and then 7, and a sum of 0 gives 0. For a negative sum this is still the
        // last digit, so the value stays between 0 and 9.
        return (from a in oData
            select new
            {
                a,
                val = int.Parse(Enumerable.Sum(a.LottNumb).ToString().Last().ToString())
            }
            into b
            select new SChartResultData
            {
                XLabel = b.a.LottIssue,
                YValue = b.val,
                YLabel = b.val.ToString()
            }).ToList();
    }
}
