/*
 * Builds trend chart series from the first number of each draw in a recent window of the shared
 * lottery data. Start cuts the window, formats it with ExtendedFun.FormatLottData, then picks one
 * of twelve mapping methods according to the selected analysis item. Each mapping method turns a
 * draw into a chart point whose X label is the issue and whose Y value is derived from that first
 * number. The result carries the item's description as title, the first and last issues of the
 * window, and a null error.
 */
using zalvaVia;
using System;
using System.Collections.Generic;
using System.Linq;
using zalvaVia.ClassTypes;
using zenleNo.Classs;
using zenleNo.LHC.Enums;

namespace elvaDex.ChartAnaly.IndexTrend
{
    /// <summary>
    /// 香港六合彩位置走势图
    /// </summary>
    class LHC
    {
        internal zalvaVia.ClassTypes.SChartAnalyResult Start()
        {
            // The selected item's Name is used three times: here for the position list, in the
            // switch below to choose a mapping, and for the result title.
            List<int> analyPosition = PublicExtendedFun.ToAnalyPosition(zalvaVia.App.IndexTrendProject.AnalyPositionItem.Name);
            //获取走势分析数据
            int startIndex = (zalvaVia.App.AppCoreProject.LotteryData.Count - (zalvaVia.App.IndexTrendProject.SumDataCount + zalvaVia.App.IndexTrendProject.DelayDataCount));
            // The window ends DelayDataCount draws before the newest one and holds SumDataCount
            // draws. For example, Count 100, Sum 30 and Delay 5 give startIndex 65 and items 65 to
            // 94. A negative start or an over-long range makes GetRange throw.
            var sourceData = ExtendedFun.FormatLottData(zalvaVia.App.AppCoreProject.LotteryData.GetRange(startIndex, zalvaVia.App.IndexTrendProject.SumDataCount), analyPosition, 7);
            // First and Last throw on an empty window, so SumDataCount must be at least one.
            string startIssue = sourceData.First().LottIssue;
            string lastIssue = sourceData.Last().LottIssue;

            var resultData = new List<SChartResultData>();
            // An item with no matching case falls to default and returns an empty series, still
            // with title and issues set.
            switch ((EChoiceItemList)zalvaVia.App.IndexTrendProject.AnalyPositionItem.Name)
            {
                case EChoiceItemList.TeMa_TeMa:
                    resultData = TeMa_TeMa(sourceData);
                    break;
                case EChoiceItemList.TeMa_TuSou:
                    resultData = TeMa_TuSou(sourceData);
                    break;
                case EChoiceItemList.TeMa_WeiSou:
                    resultData = TeMa_WeiSou(sourceData);
                    break;
                case EChoiceItemList.TeMa_HeSou:
                    resultData = TeMa_HeSou(sourceData);
                    break;
                case EChoiceItemList.TeMa_DuanSou:
                    resultData = TeMa_DuanSou(sourceData);
                    break;
                case EChoiceItemList.TeMa_BuoSe:
                    resultData = TeMa_BuoSe(sourceData);
                    break;
                case EChoiceItemList.TeMa_DaXiao:
                    resultData = TeMa_DaXiao(sourceData);
                    break;
                case EChoiceItemList.TeMa_DanShuang:
                    resultData = TeMa_DanShuang(sourceData);
                    break;
                case EChoiceItemList.TeMa_WeiDaXiao:
                    resultData = TeMa_WeiDaXiao(sourceData);
                    break;
                case EChoiceItemList.TeMa_WeiDanShuang:
                    resultData = TeMa_WeiDanShuang(sourceData);
                    break;
                case EChoiceItemList.TeMa_HeDaXiao:
                    resultData = TeMa_HeDaXiao(sourceData);
                    break;
                case EChoiceItemList.TeMa_HeDanShuang:
                    resultData = TeMa_HeDanShuang(sourceData);
                    break;
                default:
                    break;
            }

            return new zalvaVia.ClassTypes.SChartAnalyResult
            {
                Title = zalvaVia.App.IndexTrendProject.AnalyPositionItem.Name.ToDescription(),
                StartIssue = startIssue,
                LastIssue = lastIssue,
                ResultData = resultData,
                Error = null,
            };
        }

        /// <summary>
        /// The Y value is the first number itself.
        /// </summary>
        private List<SChartResultData> TeMa_TeMa(List<CLottDataItem> sourceData)
        {
            return sourceData.Select(a => new SChartResultData
            {
                XLabel = a.LottIssue,
                YValue = a.LottNumb.First(),
                YLabel = a.LottNumb.First().ToString()
            }).ToList();
        }

        private List<SChartResultData> TeMa_TuSou(List<CLottDataItem> sourceData)
        {
            // Head digit: the number is padded to two characters and its first character is read,
            // so 7 becomes "07" and gives 0, while 38 gives 3.
            return sourceData.Select(a => new { a, value = int.Parse(a.LottNumb.First().ToString().PadLeft(2, '0').First().ToString()) }).Select(a => new SChartResultData
            {
                XLabel = a.a.LottIssue,
                YValue = a.value,
                YLabel = a.value.ToString()
            }).ToList();
        }

        private List<SChartResultData> TeMa_WeiSou(List<CLottDataItem> sourceData)
        {
            // Tail digit: the last character of the two-character form, so 38 gives 8 and 7 gives
            // 7.
            return sourceData.Select(a => new { a, value = int.Parse(a.LottNumb.First().ToString().PadLeft(2, '0').Last().ToString()) }).Select(a => new SChartResultData
            {
                XLabel = a.a.LottIssue,
                YValue = a.value,
                YLabel = a.value.ToString()
            }).ToList();
        }

        private List<SChartResultData> TeMa_HeSou(List<CLottDataItem> sourceData)
        {
            // Digit sum of the unpadded number, so 38 gives 3+8=11 and 7 gives 7.
            return sourceData.Select(a => new { a, value = a.LottNumb.First().ToString().Sum(s => int.Parse(s.ToString())) }).Select(a => new SChartResultData
            {
                XLabel = a.a.LottIssue,
                YValue = a.value,
                YLabel = a.value.ToString()
            }).ToList();
        }

        private List<SChartResultData> TeMa_DuanSou(List<CLottDataItem> sourceData)
        {
            var resultData = new List<SChartResultData>();
            int value = -1;
            foreach (var item in sourceData)
            {
                // Segments of seven, computed as a ceiling of n/7. For example, 14 gives 2+0=2, 15
                // gives 2+1=3 and 1 gives 1. Any number from 0 upward yields a value of 0 or more,
                // so each such draw gets a point.
                value = (item.LottNumb.First() / 7) + ((item.LottNumb.First() % 7 < 1) ? 0 : 1);
                if (value >= 0)
                {
                    resultData.Add(new SChartResultData
                    {
                        XLabel = item.LottIssue,
                        YValue = value,
                        YLabel = value.ToString()
                    });
                }
            }
            return resultData;
        }

        /// <summary>
        /// 波色的值暂用 00红，01绿，02蓝代替0，1，2
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> TeMa_BuoSe(List<CLottDataItem> sourceData)
        {
            // Numbers are matched by their two-character padded form. A number found in none of
            // the three lists keeps -1 and gets no point, so this series can be shorter than the
            // window.
            var redList = new List<string> { "01", "02", "07", "08", "12", "13", "18", "19", "23", "24", "29", "30", "34", "35", "40", "45", "46" };
            var greenList = new List<string> { "05", "06", "11", "16", "17", "21", "22", "27", "28", "32", "33", "38", "39", "43", "44", "49" };
            var blueList = new List<string> { "03", "04", "09", "10", "14", "15", "20", "25", "26", "31", "36", "37", "41", "42", "47", "48" };
            // Labels are indexed by the value, so the list order must stay red, green, blue to
            // match 0, 1 and 2.
            var strList = new List<string> { "红", "绿", "蓝" };
            var resultData = new List<SChartResultData>();
            int value = -1;
            foreach (var item in sourceData)
            {
                // Resetting on every draw stops the previous draw's colour carrying over to an
                // unlisted number.
                value = -1;
                if (redList.Contains(item.LottNumb.First().ToString().PadLeft(2, '0')))
                    value = 0;
                else if (greenList.Contains(item.LottNumb.First().ToString().PadLeft(2, '0')))
                    value = 1;
                else if (blueList.Contains(item.LottNumb.First().ToString().PadLeft(2, '0')))
                    value = 2;
                // The check also keeps strList from being indexed with -1.
                if (value >= 0)
                {
                    resultData.Add(new SChartResultData
                    {
                        XLabel = item.LottIssue,
                        YValue = value,
                        YLabel = strList[value]
                    });
                }
            }
            return resultData;
        }

        private List<SChartResultData> TeMa_DaXiao(List<CLottDataItem> sourceData)
        {
            // 1 to 24 count as small (0), and 25 and above as big (1).
            return sourceData.Select(a => new { a, value = a.LottNumb.First() < 25 ? 0 : 1 }).Select(a => new SChartResultData
            {
                XLabel = a.a.LottIssue,
                YValue = a.value,
                YLabel = (a.value <= 0) ? "小" : "大"
            }).ToList();
        }

        private List<SChartResultData> TeMa_DanShuang(List<CLottDataItem> sourceData)
        {
            // The encoding puts odd at 0 ("单") and even at 1 ("双"), so 13 gives 0 and 24 gives 1.
            return sourceData.Select(a => new { a, value = (a.LottNumb.First() % 2 != 0) ? 0 : 1 }).Select(a => new SChartResultData
            {
                XLabel = a.a.LottIssue,
                YValue = a.value,
                YLabel = (a.value >= 1) ? "双" : "单"
            }).ToList();
        }

        private List<SChartResultData> TeMa_WeiDaXiao(List<CLottDataItem> sourceData)
        {
            // Tail digits 0 to 4 are small and 5 to 9 are big, so 27 gives tail 7 and is big (1).
            return sourceData.Select(a => new { a, value = int.Parse(a.LottNumb.First().ToString().PadLeft(2, '0').Last().ToString()) < 5 ? 0 : 1 }).Select(a => new SChartResultData
            {
                XLabel = a.a.LottIssue,
                YValue = a.value,
                YLabel = (a.value <= 0) ? "小" : "大"
            }).ToList();
        }

        private List<SChartResultData> TeMa_WeiDanShuang(List<CLottDataItem> sourceData)
        {
            // Parity of the tail digit, which in base ten equals the number's own parity, so 27
            // gives tail 7 and is odd (0, "单").
            return sourceData.Select(a => new { a, value = (int.Parse(a.LottNumb.First().ToString().PadLeft(2, '0').Last().ToString()) % 2 != 0) ? 0 : 1 }).Select(a => new SChartResultData
            {
                XLabel = a.a.LottIssue,
                YValue = a.value,
                YLabel = (a.value >= 1) ? "双" : "单"
            }).ToList();
        }

        private List<SChartResultData> TeMa_HeDaXiao(List<CLottDataItem> sourceData)
        {
            // Digit sums under 7 are small, so 15 gives 6 and is small, while 25 gives 7 and is
            // big.
            return sourceData.Select(a => new { a, value = (a.LottNumb.First().ToString().Sum(s => int.Parse(s.ToString())) < 7) ? 0 : 1 }).Select(a => new SChartResultData
            {
                XLabel = a.a.LottIssue,
                YValue = a.value,
                YLabel = (a.value <= 0) ? "小" : "大"
            }).ToList();
        }

        private List<SChartResultData> TeMa_HeDanShuang(List<CLottDataItem> sourceData)
        {
            // Parity of the digit sum, so 29 gives 11 and is odd (0, "单"), while 28 gives 10 and
            // is even (1, "双").
            return sourceData.Select(a => new { a, value = (a.LottNumb.First().ToString().Sum(s => int.Parse(s.ToString())) % 2 != 0) ? 0 : 1 }).Select(a => new SChartResultData
            {
                XLabel = a.a.LottIssue,
                YValue = a.value,
                YLabel = (a.value >= 1) ? "双" : "单"
            }).ToList();
        }
    }
}
