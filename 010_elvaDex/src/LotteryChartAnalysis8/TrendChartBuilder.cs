/*
 * Builds chart points for an index-trend view from a window of past draws, where the selected
 * analysis position decides both how each draw is projected and which per-draw classification is
 * plotted. BuildAnalysisResult slices AppCoreProject.LotteryData, projects the slice with the
 * position list, then switches on the same choice item to one of twelve GetBallRodeResult helpers.
 * Each helper reads only the first number of every projected item and emits one SChartResultData
 * per kept item: XLabel is the issue, YValue the plotted value and YLabel its display text. The
 * result also carries the window's first and last issue.
 */
using System.Linq;
using System.Collections.Generic;

using zenleNo.Classs;
using zenleNo.Structs;
using zenleNo.LHC.Enums;
using zalvaVia.ClassTypes;
using LotteryUtilities;
using static zalvaVia.App;

namespace LotteryChartAnalysis8
{
    /// <summary>
    /// 指数走势图结果分析
    /// </summary>
    class TrendChartBuilder
    {
        /// <summary>
        /// 获取指数走势图结果数据，按 菜单模块/分析位置 /返回列表数据
        /// </summary>
        /// <returns></returns>
        internal SChartAnalyResult BuildAnalysisResult()
        {
            string first_issue, last_issue;
            List<CLottDataItem> analy_data;

            ListViewChoiceItem analy_position_item = IndexTrendProject.AnalyPositionItem;
            // The choice item's Name serves two roles: it is converted here into the position list
            // for projection, and it is cast to EChoiceItemList below to pick the helper, so both
            // conversions must accept it.
            List<int> analy_position = analy_position_item.Name.ToAnalyPosition();

            // The window ends DelayDataCount items before the newest draw. For example, Count=100,
            // SumDataCount=30 and DelayDataCount=5 give GetRange(65, 30), which covers indices
            // 65–94 and leaves out the last five. If the sum exceeds Count, the start index is
            // negative and GetRange throws ArgumentOutOfRangeException.
            analy_data = LotteryExtensions.ProjectNumbersAndTrimIssue(AppCoreProject.LotteryData.GetRange(AppCoreProject.LotteryData.Count - (IndexTrendProject.SumDataCount + IndexTrendProject.DelayDataCount), IndexTrendProject.SumDataCount), analy_position, 7);

            //获取开始期号和结束期号
            first_issue = analy_data.First().LottIssue;
            // First and Last need a non-empty projected list, because Enumerable.First and Last
            // throw InvalidOperationException on an empty sequence.
            last_issue = analy_data.Last().LottIssue;

            SChartAnalyResult analy_result = new SChartAnalyResult();
            analy_result.Title = analy_position_item.Name.ToDescription();

            List<SChartResultData> show_data = new List<SChartResultData>();

            // A Name that matches no case reaches default, which leaves show_data as the empty
            // list created above.
            switch ((EChoiceItemList)IndexTrendProject.AnalyPositionItem.Name)
            {
                case EChoiceItemList.段位:
                    show_data = GetBallRodeResult0(analy_data);
                    break;
                case EChoiceItemList.路012:
                    show_data = GetBallRodeResult1(analy_data);
                    break;
                case EChoiceItemList.尾数:
                    show_data = GetBallRodeResult2(analy_data);
                    break;
                case EChoiceItemList.大小:
                    show_data = GetBallRodeResult3(analy_data);
                    break;
                case EChoiceItemList.奇偶:
                    show_data = GetBallRodeResult4(analy_data);
                    break;

                case EChoiceItemList.尾大小:
                    show_data = GetBallRodeResult5(analy_data);
                    break;

                case EChoiceItemList.尾奇偶:
                    show_data = GetBallRodeResult6(analy_data);
                    break;
                case EChoiceItemList.和大小:
                    show_data = GetBallRodeResult7(analy_data);
                    break;


                case EChoiceItemList.和奇偶:
                    show_data = GetBallRodeResult8(analy_data);
                    break;

                case EChoiceItemList.和数:
                    show_data = GetBallRodeResult9(analy_data);
                    break;
                case EChoiceItemList.十位:
                    show_data = GetBallRodeResult10(analy_data);
                    break;
                case EChoiceItemList.定位走势:
                    show_data = GetBallRodeResult11(analy_data);
                    break;

                default:
                    break;
            }

            analy_result.ResultData = show_data;
            // Error is cleared on every path, so an unmatched choice comes back as empty
            // ResultData with no error set.
            analy_result.Error = null;

            analy_result.StartIssue = first_issue;
            analy_result.LastIssue = last_issue;

            return analy_result;
        }


        private List<SChartResultData> GetBallRodeResult0(List<CLottDataItem> LottData)
        {
            List<SChartResultData> analy_result = new List<SChartResultData>();
            int num = -1;
            foreach (var item in LottData)
            {
                // This is integer ceiling division by 7 for non-negative numbers, which puts 1–49
                // into tiers 1–7. For example, 15 gives 2 + 1 = 3, 14 gives 2 + 0 = 2, and 0 gives
                // 0.
                num = item.LottNumb.First() / 7 + (item.LottNumb.First() % 7 >= 1 ? 1 : 0);
                // Only negative numbers can reach here. For example, -7 gives -1 + 0 = -1, and
                // that item is dropped from the chart.
                if (num < 0) continue;
                analy_result.Add(new SChartResultData {
                    XLabel = item.LottIssue, YValue = num, YLabel = num.ToString() });
            }
            return analy_result;
        }


        private List<SChartResultData> GetBallRodeResult1(List<CLottDataItem> LottData)
        {
            // The three lists split 1–49 by remainder mod 3: RodeNumb0 holds n%3==1, RodeNumb1
            // holds n%3==2 and RodeNumb2 holds n%3==0. RoadText is indexed by the resulting flag.
            List<string> RodeNumb0 = new List<string>() { "01", "04", "07", "10", "13", "16", "19", "22", "25", "28", "31", "34", "37", "40", "43", "46", "49" };
            List<string> RodeNumb1 = new List<string>() { "02", "05", "08", "11", "14", "17", "20", "23", "26", "29", "32", "35", "38", "41", "44", "47" };
            List<string> RodeNumb2 = new List<string>() { "03", "06", "09", "12", "15", "18", "21", "24", "27", "30", "33", "36", "39", "42", "45", "48" };
            List<string> RoadText = new List<string>() { "路纸0", "路纸1", "路纸2" };

            List<SChartResultData> analy_result = new List<SChartResultData>();
            int result_flag = -1;
            foreach (var item in LottData)
            {
                result_flag = -1;
                // The number is padded to two digits because the lists store "04" rather than "4".
                // Without the padding, single-digit numbers would match no list.
                if (RodeNumb0.Contains(item.LottNumb.First().ToString().PadLeft(2, '0'))) result_flag = 0;
                else if (RodeNumb1.Contains(item.LottNumb.First().ToString().PadLeft(2, '0'))) result_flag = 1;
                else if (RodeNumb2.Contains(item.LottNumb.First().ToString().PadLeft(2, '0'))) result_flag = 2;
                // Any number outside 1–49 matches no list and is skipped, so this helper can
                // return fewer points than there are draws.
                if (result_flag < 0) continue;
                analy_result.Add(new SChartResultData { 
                    XLabel = item.LottIssue, YValue = result_flag, YLabel = RoadText[result_flag] });
            }
            return analy_result;
        }

        private List<SChartResultData> GetBallRodeResult2(List<CLottDataItem> LottData)
        {
            List<SChartResultData> analy_result = new List<SChartResultData>();
            foreach (var item in LottData.Select(_ => {
                // The value is the units digit. For example, 38 gives "38", and its last character
                // gives 8. Padding does not change this digit for non-negative numbers.
                var value = int.Parse(_.LottNumb.First().ToString().PadLeft(2, '0').Last().ToString());
                return new {lott = _, value };
            }))
                analy_result.Add(new SChartResultData { XLabel = item.lott.LottIssue, YValue = item.value, YLabel = item.value.ToString() });
            return analy_result;
        }

        private List<SChartResultData> GetBallRodeResult3(List<CLottDataItem> LottData)
        {
            List<SChartResultData> analy_result = new List<SChartResultData>();
            foreach (var item in LottData.Select(_ => {
                var ball = _.LottNumb.First();
                var value = 0;
                // Numbers of 25 and above plot as 1 with label 大, and all others plot as 0 with
                // label 小.
                if (ball >= 25) value = 1;
                return new {lott = _, value };
            }))
                analy_result.Add(new SChartResultData { XLabel = item.lott.LottIssue, YValue = item.value, YLabel = item.value == 1 ? "大" : "小" });
            return analy_result;
        }

        private List<SChartResultData> GetBallRodeResult4(List<CLottDataItem> LottData)
        {
            List<SChartResultData> analy_result = new List<SChartResultData>();

            foreach (var item in LottData.Select(_ => {
                var first_ball = _.LottNumb.First();
                var value = 0;
                // Even numbers plot as 1 with label 偶, and odd numbers plot as 0 with label 奇.
                if (first_ball % 2 == 0) value = 1;
                return new {lott = _, value };
            }))
                analy_result.Add(new SChartResultData { XLabel = item.lott.LottIssue, YValue = item.value, YLabel = item.value >= 1 ? "偶" : "奇" });
            return analy_result;
        }

        private List<SChartResultData> GetBallRodeResult5(List<CLottDataItem> LottData)
        {
            List<SChartResultData> analy_result = new List<SChartResultData>();
            foreach (var item in LottData.Select(_ => {
                var last_ball = int.Parse(_.LottNumb.First().ToString().PadLeft(2, '0').Last().ToString());
                var value = 0;
                // The units digit decides the size. For example, 37 has units digit 7, which is
                // ≥5, so it plots 1 (大), while 42 has units digit 2 and plots 0 (小).
                if (last_ball >= 5) value = 1;
                return new {lott = _, value };
            }))
                analy_result.Add(new SChartResultData { XLabel = item.lott.LottIssue, YValue = item.value, YLabel = item.value > 0 ? "大" : "小" });

            return analy_result;
        }

        private List<SChartResultData> GetBallRodeResult6(List<CLottDataItem> LottData)
        {
            List<SChartResultData> analy_result = new List<SChartResultData>();
            foreach (var item in LottData.Select(_ => {
                var last_ball = int.Parse(_.LottNumb.First().ToString().PadLeft(2, '0').Last().ToString());
                var value = 0;
                // Parity is taken from the units digit: an even digit plots 1 (偶) and an odd digit
                // plots 0 (奇).
                if(last_ball % 2 == 0) value = 1;
                return new {lott = _, value };
            }))
                analy_result.Add(new SChartResultData { XLabel = item.lott.LottIssue, YValue = item.value, YLabel = item.value >= 1 ? "偶" : "奇" });

            return analy_result;
        }

        private List<SChartResultData> GetBallRodeResult7(List<CLottDataItem> LottData)
        {
            List<SChartResultData> analy_result = new List<SChartResultData>();
            foreach (var item in LottData.Select(_ => {
                // This sums the decimal digits of the number. For example, 38 gives 3 + 8 = 11,
                // which is ≥7 and plots 1 (大), while 5 gives 5 and plots 0 (小). A negative number
                // would put '-' through int.Parse, which throws FormatException.
                var sum = _.LottNumb.First().ToString().Select(__ => int.Parse(__.ToString())).Sum();
                var value = 0;
                if(sum >= 7) value = 1;
                return new {lott = _, value };
            }))
                analy_result.Add(new SChartResultData { XLabel = item.lott.LottIssue, YValue = item.value, YLabel = item.value <= 0 ? "小" : "大" });

            return analy_result;
        }

        private List<SChartResultData> GetBallRodeResult8(List<CLottDataItem> LottData)
        {
            List<SChartResultData> analy_result = new List<SChartResultData>();

            foreach (var item in LottData.Select(_ => {
                var sum = _.LottNumb.First().ToString().Select(__ => int.Parse(__.ToString())).Sum();
                var value = 0;
                // The digit-sum parity sets the flag: an even sum plots 1 (偶). For example, 38 has
                // a digit sum of 11, which is odd, so it plots 0 (奇).
                if (sum % 2 == 0) value = 1;
                return new {lott = _, value };
            }))
                analy_result.Add(new SChartResultData { XLabel = item.lott.LottIssue, YValue = item.value, YLabel = item.value >= 1 ? "偶" : "奇" });

            return analy_result;
        }

        private List<SChartResultData> GetBallRodeResult9(List<CLottDataItem> LottData)
        {
            List<SChartResultData> analy_result = new List<SChartResultData>();

            foreach (var item in LottData.Select(_ => {
                // The raw digit sum is plotted. For 1–49 it ranges from 1 up to 13, reached at 49
                // (4 + 9).
                var sum = _.LottNumb.First().ToString().Select(__ => int.Parse(__.ToString())).Sum();
                return new { lott = _, value = sum };
            }))
                analy_result.Add(new SChartResultData { XLabel = item.lott.LottIssue, YValue = item.value, YLabel = item.value.ToString() });

            return analy_result;
        }

        private List<SChartResultData> GetBallRodeResult10(List<CLottDataItem> LottData)
        {
            List<SChartResultData> analy_result = new List<SChartResultData>();
            foreach (var item in LottData.Select(_ => {
                // The tens digit is the first character after padding. For example, 7 pads to "07"
                // and gives 0, while 42 gives 4. Without the padding, single-digit numbers would
                // plot as themselves.
                var value = int.Parse(_.LottNumb.First().ToString().PadLeft(2, '0').First().ToString());
                return new {lott = _, value };
            }))
                analy_result.Add(new SChartResultData { XLabel = item.lott.LottIssue, YValue = item.value, YLabel = item.value.ToString() });
            return analy_result;
        }

        private List<SChartResultData> GetBallRodeResult11(List<CLottDataItem> LottData)
        {
            List<SChartResultData> analy_result = new List<SChartResultData>();
            foreach (var item in LottData)
                analy_result.Add(new SChartResultData { XLabel = item.LottIssue, YValue = item.LottNumb.First(), YLabel = item.LottNumb.First().ToString() });
            return analy_result;
        }
    }
}
