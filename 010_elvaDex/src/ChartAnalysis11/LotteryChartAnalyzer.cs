/*
 * Builds bar-chart data for the index-sum screen by counting the first projected number of each
 * draw in a window of lottery history. GetChartAnalyResult reads its settings from
 * App.IndexSumProject and the draw history from App.AppCoreProject. It cuts and projects the
 * window, then hands it to one counting helper chosen by the selected choice item. Each helper
 * fills a fixed list of counters, one per bucket, and turns it into SChartResultData rows whose
 * value and label are both the count. The result carries these rows and the first and last issue
 * of the window, and for daily sort order the rows are reordered by count.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using zalvaVia.ClassTypes;
using zenleNo;
using zenleNo.Classs;
using zenleNo.Structs;
using zalvaVia;
using zenleNo.Enums;
using zenleNo.LHC.Enums;
using LotteryUtilities;
using Patterns;

namespace ChartAnalysis11
{
    /// <summary>
    /// Keeps no fields; every call re-reads the shared App objects, so the result follows whatever
    /// the menu holds at the moment of the call.
    /// </summary>
    class LotteryChartAnalyzer
    {
        //
        //指数和分析
        //
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal SChartAnalyResult GetChartAnalyResult()
        {
            List<CLottDataItem> lottData;
            CLottDataItem lottItem;
            String xlabel;
            String endlabel;
            List<SChartResultData> listResData;
            List<int> posList = null;
            int pos = 0;
            ListViewChoiceItem item;
            EChoiceItemList eItemList;
            EDataSost eState = EDataSost.Daily;

            SChartAnalyResult cRes=new SChartAnalyResult();

            // The sort setting is used only at the end, to decide whether the rows are reordered
            // by count.
            eState = (App.IndexSumProject as MenuIndexSum).DataSort;                
            // Start of a window that ends DelayDataCount draws before the newest one: with 1000
            // draws, SumDataCount 100 and DelayDataCount 20, pos is 880 and the window covers
            // indexes 880 to 979.
            pos = (App.AppCoreProject as AppCore).LotteryData.Count - ((App.IndexSumProject as MenuIndexSum).SumDataCount + (App.IndexSumProject as MenuIndexSum).DelayDataCount);
            item = (App.IndexSumProject as MenuIndexSum).AnalyPositionItem;
            posList = item.Name.ToAnalyPosition();
            // GetRange throws ArgumentOutOfRangeException when pos is negative, that is when the
            // history holds fewer draws than SumDataCount plus DelayDataCount. The projection gets
            // the positions parsed from the choice item's name and the constant 7. Every helper
            // below reads only the first entry of each projected item's LottNumb.
            lottData = LotteryExtensions.ProjectNumbersAndTrimIssue((App.AppCoreProject as AppCore).LotteryData.GetRange(pos, (App.IndexSumProject as MenuIndexSum).SumDataCount), posList, 7);

            // First and Last throw InvalidOperationException on an empty projected list. Otherwise
            // the first and last items give the issue range shown with the chart.
            lottItem = lottData.First();
            xlabel = lottItem.LottIssue;

            lottItem = lottData.Last();
            endlabel = lottItem.LottIssue;


            // Same choice item as above; its name supplies both the chart title and, by the cast
            // below, the case that picks the helper.
            item = (App.IndexSumProject as MenuIndexSum).AnalyPositionItem;
            cRes.Title = (item.Name).ToDescription();

            eItemList = (EChoiceItemList)(item.Name);

            // Each case passes the whole window to one helper, and that helper alone fixes how
            // many bars there are, their order and their labels.
            switch (eItemList)
            {
                //
                //号码出现次数统计
                //
                case EChoiceItemList.HundredDigit:

                    listResData = CountSpecialNumber(lottData);

                    break;
                //
                //头数统计
                //
                case EChoiceItemList.TenDigit:

                    listResData = CountHeadDigit(lottData);

                    break;
                //
                //尾数统计
                //
                case EChoiceItemList.DigitalDigit:

                    listResData = CountTailDigit(lottData);

                    break;
                //
                //合数统计
                //
                case EChoiceItemList.FirstAndLast:

                    listResData = CountDigitSum(lottData);

                    break;
                //
                //分段统计
                //
                case EChoiceItemList.OneTenThree:

                    listResData = CountSegment(lottData);

                    break;
                //
                //三组分布统计
                //
                case EChoiceItemList.SmallBig:

                    listResData = CountColorGroup(lottData);

                    break;
                //
                //大小统计
                //
                case EChoiceItemList.OddEven:

                    listResData = CountBigSmall(lottData);

                    break;
                //
                //奇偶统计
                //
                case EChoiceItemList.BigSmall:

                    listResData = CountOddEven(lottData);

                    break;
                //
                //尾数大小统计
                //
                case EChoiceItemList.TotalCount:

                    listResData = CountTailBigSmall(lottData);

                    break;
                //
                //尾数奇偶统计
                //
                case EChoiceItemList.DivisionRule:

                    listResData = CountTailOddEven(lottData);

                    break;
                //
                //合数大小统计
                //
                case EChoiceItemList.RemainderDistributed:

                    listResData = CountDigitSumBigSmall(lottData);

                    break;
                //
                //合数奇偶统计
                //
                case EChoiceItemList.IntervalDistributed:

                    listResData = CountDigitSumOddEven(lottData);

                    break;
                // Any other choice gives no rows, so the chart still comes back with its title and
                // issue range but without bars.
                default:
                    listResData = new List<SChartResultData>();
                    break;
            }


            // Only daily sorting reorders. OrderBy is stable and ascending, so the bucket with the
            // fewest hits comes first and tied buckets keep their bucket order; other sort modes
            // keep plain bucket order.
            if (eState == EDataSost.Daily)
                listResData = listResData.OrderBy(cd => cd.YValue).ToList();

            cRes.ResultData = listResData;
            cRes.StartIssue = xlabel;
            cRes.LastIssue = endlabel;
            // Always null on this path; a failure above leaves the method as an exception instead
            // of being reported in this field.
            cRes.Error = null;

            return cRes;
        }
        //
        //分析方法
        //

        //
        //号码出现次数统计
        //
        List<SChartResultData> CountSpecialNumber(List<CLottDataItem> list_chart_gd)
        {
            // One counter per number from 1 to 49. Number n is counted in slot n - 1, so a first
            // number of 0 or above 49 throws ArgumentOutOfRangeException.
            const int box_count = 49;
            // The range only fixes the length; every counter starts at zero. The other helpers
            // build their counters the same way.
            List<int> box = (from r in Enumerable.Range(1, box_count) select 0).ToList();
            List<SChartResultData> return_list_data;

            for (int z = 0; z < list_chart_gd.Count; z++)
                box[list_chart_gd[z].LottNumb[0] - 1]++;

            return_list_data = new List<SChartResultData>();

            // The labels add one back, so slot 0 is shown as 1 and slot 48 as 49.
            for (int i = 0; i < box.Count; i++)
                return_list_data.Add(new SChartResultData() { XLabel = (i + 1).ToString(), YValue = box[i], YLabel = box[i].ToString() });

            return return_list_data;
        }
        //
        //头数统计
        //
        List<SChartResultData> CountHeadDigit(List<CLottDataItem> list_chart_gd)
        {
            var box_count = 5;
            var box = (from r in Enumerable.Range(0, box_count) select 0).ToList();
            List<SChartResultData> return_list_data;
            int hundred = 0;

            for (int z = 0; z < list_chart_gd.Count; z++)
            {
                // Pads to two digits and takes the first character, which is the tens digit. For
                // example 7 becomes "07" and goes to slot 0, while 38 goes to slot 3. There are
                // only five slots, so a number of 50 or more throws.
                hundred = int.Parse(list_chart_gd[z].LottNumb.First().ToString().PadLeft(2, '0').First().ToString());
                box[hundred]++;
            }
            return_list_data = new List<SChartResultData>();

            for (int i = 0; i < box.Count; i++)
                return_list_data.Add(new SChartResultData() { XLabel = i.ToString(), YValue = box[i], YLabel = box[i].ToString() });

            return return_list_data;
        }
        //
        //尾数统计
        //
        List<SChartResultData> CountTailDigit(List<CLottDataItem> list_chart_gd)
        {
            var box_count = 10;
            var box = (from r in Enumerable.Range(0, box_count) select 0).ToList();
            List<SChartResultData> return_list_data;
            int ten=0;

            for (int z = 0; z < list_chart_gd.Count; z++)
            {
                // Same padding, but takes the last character, the units digit: 38 goes to slot 8
                // and 7 goes to slot 7. Every digit 0 to 9 has a slot.
                ten = int.Parse(list_chart_gd[z].LottNumb.First().ToString().PadLeft(2, '0').Last().ToString());
                box[ten]++;
            }
            return_list_data = new List<SChartResultData>();

            for (int i = 0; i < box.Count; i++)
                return_list_data.Add(new SChartResultData() { XLabel = i.ToString(), YValue = box[i], YLabel = box[i].ToString() });

            return return_list_data;
        }

        //
        //合数统计
        //
        List<SChartResultData> CountDigitSum(List<CLottDataItem> list_chart_gd)
        {
            // Thirteen counters for digit sums 1 to 13, which covers every number from 1 to 49;
            // the largest, 49, gives 4 + 9 = 13.
            const int box_count = 13;
            var box = (from r in Enumerable.Range(1, box_count) select 0).ToList();
            List<SChartResultData> return_list_data;

            // Sums the digits of the unpadded number and counts the result in slot sum - 1: 27
            // gives 9 and goes to slot 8. A sum of 0 would index -1 and throw.
            for (int z = 0; z < list_chart_gd.Count; z++)
                box[list_chart_gd[z].LottNumb.First().ToString().Sum(c => int.Parse(c.ToString())) - 1]++;

            return_list_data = new List<SChartResultData>();

            // The labels show the digit sum itself, not the slot index.
            for (int i = 0; i < box.Count; i++)
                return_list_data.Add(new SChartResultData() { XLabel = (i + 1).ToString(), YValue = box[i], YLabel = box[i].ToString() });

            return return_list_data;
        }

        //
        //分段统计，每7个号码一段
        //
        List<SChartResultData> CountSegment(List<CLottDataItem> list_chart_gd)
        {
            const int box_count = 7;
            var box = (from r in Enumerable.Range(1, box_count) select 0).ToList();
            List<SChartResultData> return_list_data;
            int index = 0;

            for (int z = 0; z < list_chart_gd.Count; z++)
            {
                // Computes the ceiling of n / 7, so 1 to 7 fall in segment 1 and 43 to 49 in
                // segment 7. For example 14 gives 2 + 0 = 2 and 15 gives 2 + 1 = 3. Segment k is
                // counted in slot k - 1, so 0 would give segment 0 and throw.
                index = list_chart_gd[z].LottNumb.First() / 7 + (list_chart_gd[z].LottNumb.First() % 7 < 1 ? 0 : 1);
                box[index - 1]++;
            }
            return_list_data = new List<SChartResultData>();

            for (int i = 0; i < box.Count; i++)
                return_list_data.Add(new SChartResultData() { XLabel = (i + 1).ToString(), YValue = box[i], YLabel = box[i].ToString() });

            return return_list_data;
        }
        //
        //三组分布统计
        //
        List<SChartResultData> CountColorGroup(List<CLottDataItem> list_chart_gd)
        {
            // The three groups are lists of strings fetched from the resource table. The drawn
            // number is padded to two digits before it is looked up in them, so the entries have
            // to be in that form to match.
            List<String> One = new List<string>() {
                TextResources.e9BdBjhMTt(340), TextResources.e9BdBjhMTt(348), TextResources.e9BdBjhMTt(356),
                TextResources.e9BdBjhMTt(364), TextResources.e9BdBjhMTt(372), TextResources.e9BdBjhMTt(380),
                TextResources.e9BdBjhMTt(388), TextResources.e9BdBjhMTt(396), TextResources.e9BdBjhMTt(404),
                TextResources.e9BdBjhMTt(412), TextResources.e9BdBjhMTt(420), TextResources.e9BdBjhMTt(428),
                TextResources.e9BdBjhMTt(436), TextResources.e9BdBjhMTt(444), TextResources.e9BdBjhMTt(452),
                TextResources.e9BdBjhMTt(460), TextResources.e9BdBjhMTt(468)
            };
            List<String> Ten =new List<string>() {
                TextResources.e9BdBjhMTt(476), TextResources.e9BdBjhMTt(484), TextResources.e9BdBjhMTt(492),
                TextResources.e9BdBjhMTt(500), TextResources.e9BdBjhMTt(508), TextResources.e9BdBjhMTt(516),
                TextResources.e9BdBjhMTt(524), TextResources.e9BdBjhMTt(532), TextResources.e9BdBjhMTt(540),
                TextResources.e9BdBjhMTt(548), TextResources.e9BdBjhMTt(556), TextResources.e9BdBjhMTt(564),
                TextResources.e9BdBjhMTt(572), TextResources.e9BdBjhMTt(580), TextResources.e9BdBjhMTt(588),
                TextResources.e9BdBjhMTt(596)
            };
            List<String> Individual = new List<string>(){
                TextResources.e9BdBjhMTt(604), TextResources.e9BdBjhMTt(612), TextResources.e9BdBjhMTt(620),
                TextResources.e9BdBjhMTt(628), TextResources.e9BdBjhMTt(636), TextResources.e9BdBjhMTt(644),
                TextResources.e9BdBjhMTt(652), TextResources.e9BdBjhMTt(660), TextResources.e9BdBjhMTt(668),
                TextResources.e9BdBjhMTt(676), TextResources.e9BdBjhMTt(684), TextResources.e9BdBjhMTt(692),
                TextResources.e9BdBjhMTt(700), TextResources.e9BdBjhMTt(708), TextResources.e9BdBjhMTt(716),
                TextResources.e9BdBjhMTt(724)
            };
            // Bar labels for the three groups, also from the resource table, in the same order as
            // the group slots 0, 1 and 2.
            List<String> box_xLabel = new List<string>() { TextResources.e9BdBjhMTt(732), TextResources.e9BdBjhMTt(738), TextResources.e9BdBjhMTt(744) };
            var box = (from r in Enumerable.Range(0, 3) select 0).ToList();
            List<SChartResultData> return_list_data;
            int index;

            for (int z = 0; z < list_chart_gd.Count; z++)
            {
                // Starts at -1 so that a number found in no group is skipped rather than counted.
                // The groups are checked in order, so a number listed in more than one counts only
                // for the first.
                index = -1;
                if (One.Contains(list_chart_gd[z].LottNumb.First().ToString().PadLeft(2, '0')))
                {
                    index = 0;
                }else if (Ten.Contains(list_chart_gd[z].LottNumb.First().ToString().PadLeft(2, '0')))
                {
                    index = 1;
                }else if (Individual.Contains(list_chart_gd[z].LottNumb.First().ToString().PadLeft(2, '0')))
                {
                    index = 2;
                }

                if (index >= 0)
                {
                    box[index]++;
                }
            }
            return_list_data = new List<SChartResultData>();

            for (int i = 0; i < box.Count; i++)
                return_list_data.Add(new SChartResultData() { XLabel = box_xLabel[i], YValue = box[i], YLabel = box[i].ToString() });

            return return_list_data;
        }
        //
        //大小统计
        //
        List<SChartResultData> CountBigSmall(List<CLottDataItem> list_chart_gd)
        {
            const int box_count = 2;
            var box = (from r in Enumerable.Range(0, box_count) select 0).ToList();
            List<SChartResultData> return_list_data;
            int index = 0;

            for (int z = 0; z < list_chart_gd.Count; z++)
            {
                // Numbers 25 and above count as big in slot 0, the rest as small in slot 1. The
                // label line below relies on this slot order, showing slot 0 as 大 (big) and slot 1
                // as 小 (small).
                index = list_chart_gd[z].LottNumb.First() >= 25 ? 0 : 1;
                box[index]++;
            }
            return_list_data = new List<SChartResultData>();

            for (int i = 0; i < box.Count; i++)
                return_list_data.Add(new SChartResultData() { XLabel = i <= 0 ? "大" : "小", YValue = box[i], YLabel = box[i].ToString() });

            return return_list_data;
        }
        //
        //奇偶统计
        //
        List<SChartResultData> CountOddEven(List<CLottDataItem> list_chart_gd)
        {
            const int box_count = 2;
            var box = (from r in Enumerable.Range(0, box_count) select 0).ToList();
            List<SChartResultData> return_list_data;
            int index = 0;

            for (int z = 0; z < list_chart_gd.Count; z++)
            {
                // Odd numbers go to slot 0, labelled 奇 (odd), and even numbers to slot 1, labelled
                // 偶 (even): 13 goes to slot 0 and 20 to slot 1.
                index = list_chart_gd[z].LottNumb.First() % 2 != 0 ? 0 : 1;
                box[index]++;
            }
            return_list_data = new List<SChartResultData>();

            for (int i = 0; i < box.Count; i++)
                return_list_data.Add(new SChartResultData() { XLabel = i <= 0 ? "奇" : "偶", YValue = box[i], YLabel = box[i].ToString() });

            return return_list_data;
        }
        //
        //尾数大小统计
        //
        List<SChartResultData> CountTailBigSmall(List<CLottDataItem> list_chart_gd)
        {
            const int box_count = 2;
            var box = (from r in Enumerable.Range(0, box_count) select 0).ToList();
            List<SChartResultData> return_list_data;
            int index = 0;

            for (int z = 0; z < list_chart_gd.Count; z++)
            {
                // Judges only the padded units digit: units 5 to 9 count as big and 0 to 4 as
                // small. So 45 is big, 14 is small, and 7 ("07") is big.
                index = int.Parse(list_chart_gd[z].LottNumb.First().ToString().PadLeft(2, '0').Last().ToString()) >= 5 ? 0 : 1;
                box[index]++;
            }
            return_list_data = new List<SChartResultData>();

            for (int i = 0; i < box.Count; i++)
                return_list_data.Add(new SChartResultData() { XLabel = i <= 0 ? "大" : "小", YValue = box[i], YLabel = box[i].ToString() });

            return return_list_data;
        }
        //
        //尾数奇偶统计
        //
        List<SChartResultData> CountTailOddEven(List<CLottDataItem> list_chart_gd)
        {
            const int box_count = 2;
            var box = (from r in Enumerable.Range(0, box_count) select 0).ToList();
            List<SChartResultData> return_list_data;
            int index = 0;

            for (int z = 0; z < list_chart_gd.Count; z++)
            {
                // Parity of the units digit: 27 has units digit 7 and is counted as odd in slot 0,
                // while 30 has 0 and is counted as even in slot 1.
                index = int.Parse(list_chart_gd[z].LottNumb.First().ToString().PadLeft(2, '0').Last().ToString()) % 2 != 0 ? 0 : 1;
                box[index]++;
            }
            return_list_data = new List<SChartResultData>();

            for (int i = 0; i < box.Count; i++)
                return_list_data.Add(new SChartResultData() { XLabel = i <= 0 ? "奇" : "偶", YValue = box[i], YLabel = box[i].ToString() });

            return return_list_data;
        }
        //
        //合数大小统计
        //
        List<SChartResultData> CountDigitSumBigSmall(List<CLottDataItem> list_chart_gd)
        {
            const int box_count = 2;
            var box = (from r in Enumerable.Range(0, box_count) select 0).ToList();
            List<SChartResultData> return_list_data;
            int index = 0;

            for (int z = 0; z < list_chart_gd.Count; z++)
            {
                // A digit sum of 7 or more counts as big: 16 gives 7 and is big, 24 gives 6 and is
                // small. The sum uses the unpadded digits, as in the digit-sum count above.
                index = list_chart_gd[z].LottNumb.First().ToString().Sum(c => int.Parse(c.ToString())) >= 7 ? 0 : 1;
                box[index]++;
            }
            return_list_data = new List<SChartResultData>();

            for (int i = 0; i < box.Count; i++)
                return_list_data.Add(new SChartResultData() { XLabel = i <= 0 ? "大" : "小", YValue = box[i], YLabel = box[i].ToString() });

            return return_list_data;
        }
        //
        //合数奇偶统计
        //
        List<SChartResultData> CountDigitSumOddEven(List<CLottDataItem> list_chart_gd)
        {
            const int box_count = 2;
            var box = (from r in Enumerable.Range(0, box_count) select 0).ToList();
            List<SChartResultData> return_list_data;
            int index = 0;

            for (int z = 0; z < list_chart_gd.Count; z++)
            {
                // Parity of the digit sum: 29 gives 11, which is odd, so slot 0; 13 gives 4, which
                // is even, so slot 1.
                index = list_chart_gd[z].LottNumb.First().ToString().Sum(c => int.Parse(c.ToString())) % 2 != 0?0:1;
                box[index]++;
            }
            return_list_data = new List<SChartResultData>();

            // Labels follow the odd-first slot order used by the other parity counts, so every
            // two-bar chart here shows the first-tested case in slot 0.
            for (int i = 0; i < box.Count; i++)
                return_list_data.Add(new SChartResultData() { XLabel = i <= 0 ? "奇" : "偶", YValue = box[i], YLabel = box[i].ToString() });

            return return_list_data;
        }
    }
}
