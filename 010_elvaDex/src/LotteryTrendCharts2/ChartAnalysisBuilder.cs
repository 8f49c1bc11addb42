/*
 * Builds chart series from recent lottery draws for the analysis chosen in the trend menu.
 * BuildAnalysis reads the shared app state (draw history, the chosen analysis item, window sizes),
 * cuts a window of draws, and projects each draw onto the picked positions. It then sends that
 * window to one classifier according to the chosen item. Each classifier turns every draw into one
 * point: the issue on the X axis, and a number with a text label on the Y axis. The result also
 * carries the title and the first and last issue of the window.
 */
using zalvaVia;
using zalvaVia.ClassTypes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using zenleNo.Structs;
using zenleNo.XY28.Enums;
using zenleNo.XY28.Structs;
using zenleNo.Classs;

namespace LotteryTrendCharts2
{
    class ChartAnalysisBuilder
    {

        /// <summary>
        /// The window holds SumDataCount draws and ends DelayDataCount draws before the newest;
        /// e.g. 100 draws, SumDataCount 30 and DelayDataCount 5 give GetRange(65, 30), indexes 65
        /// to 94. GetRange throws if SumDataCount plus DelayDataCount is more than the number of
        /// stored draws.
        /// </summary>
        internal SChartAnalyResult BuildAnalysis()
        {
            SChartAnalyResult result = new SChartAnalyResult();
            List<int> PickBalls = PublicExtendedFun.ToAnalyPosition(((MenuIndexTrend)App.IndexTrendProject).AnalyPositionItem.Name);

            List<CLottDataItem> AnalyTrendDatas = LotteryUtilities.LotteryExtensions.ProjectNumbersAndTrimIssue(((AppCore)(App.AppCoreProject)).LotteryData.GetRange(((AppCore)(App.AppCoreProject)).LotteryData.Count - (((MenuIndexTrend)(App.IndexTrendProject)).SumDataCount + ((MenuIndexTrend)(App.IndexTrendProject)).DelayDataCount), ((MenuIndexTrend)(App.IndexTrendProject)).SumDataCount), PickBalls, 7);

            List<SChartResultData> ResultData = new List<SChartResultData>();

            ListViewChoiceItem analyItem = ((MenuIndexTrend)(App.IndexTrendProject)).AnalyPositionItem;
            EChoiceItemList AnalyItemList = (EChoiceItemList)analyItem.Name;

            result.Title = PublicExtendedFun.ToDescription(analyItem.Name);

            // An item with no matching case keeps the empty ResultData list, so the chart gets a
            // title and issues but no points.
            switch (AnalyItemList)
            {
                case EChoiceItemList.大小: { ResultData = GetBigSmallData(AnalyTrendDatas); } break;
                case EChoiceItemList.奇偶: { ResultData = GetOddEvenData(AnalyTrendDatas); } break;
                case EChoiceItemList.中边: { ResultData = GetMiddleData(AnalyTrendDatas); } break;
                case EChoiceItemList.大小尾数: { ResultData = GetTailBigSmallData(AnalyTrendDatas); } break;
                case EChoiceItemList.和值: { ResultData = GetSumData(AnalyTrendDatas); } break;
                case EChoiceItemList.最大: { ResultData = MAX(AnalyTrendDatas); } break;
                case EChoiceItemList.最小: { ResultData = MIN(AnalyTrendDatas); } break;
                case EChoiceItemList.骰宝: { ResultData = GetCombinationData(AnalyTrendDatas); } break;
                case EChoiceItemList.第3位: { ResultData = GetModulo3Data(AnalyTrendDatas); } break;
                case EChoiceItemList.第4位: { ResultData = GetModulo4Data(AnalyTrendDatas); } break;
                case EChoiceItemList.第5位: { ResultData = GetModulo5Data(AnalyTrendDatas); } break;
                default: break;
            }

            // Enumerable.First and Last throw InvalidOperationException when the projected list is
            // empty, so the window must keep at least one draw.
            result.LastIssue = ((CLottDataItem)System.Linq.Enumerable.Last(AnalyTrendDatas)).LottIssue;
            result.StartIssue = ((CLottDataItem)System.Linq.Enumerable.First(AnalyTrendDatas)).LottIssue;
            result.ResultData = ResultData;
            result.Error = null;

            return result;
        }

        private List<SChartResultData> GetModulo3Data(List<CLottDataItem> a) => GetModuloData(3, a);

        private List<SChartResultData> GetModulo4Data(List<CLottDataItem> a) => GetModuloData(4, a);

        private List<SChartResultData> GetModulo5Data(List<CLottDataItem> a) => GetModuloData(5, a);

        /// <summary>
        /// Y is the sum of a draw's numbers modulo the divisor; e.g. numbers 3, 8 and 5 sum to 16,
        /// giving 1 for divisor 3, 0 for 4 and 1 for 5.
        /// </summary>
        private List<SChartResultData> GetModuloData(int divisIndex, List<CLottDataItem> a) => a.Select(v => new ItemValuePair<CLottDataItem, int>(v, v.LottNumb.Sum() % divisIndex)).Select(v => new SChartResultData { XLabel = v.a.LottIssue, YValue = v.val, YLabel = v.val.ToString() }).ToList();

        private List<SChartResultData> GetSumData(List<CLottDataItem> a) => a.Select(v => new ItemValuePair<CLottDataItem, int>(v, v.LottNumb.Sum())).Select(v => new SChartResultData { XLabel = v.a.LottIssue, YValue = v.val, YLabel = v.val.ToString() }).ToList();

        /// <summary>
        /// A sum below 14 maps to 0 with label 小; 14 or more maps to 1 with label 大; e.g. 13 gives
        /// 0 and 14 gives 1.
        /// </summary>
        private List<SChartResultData> GetBigSmallData(List<CLottDataItem> a)
        {
            var res = new List<SChartResultData>();

            int v = -1;
            foreach (var item in a)
            {
                v = item.LottNumb.Sum() < 14 ? 0 : 1;
                res.Add(new SChartResultData() { XLabel = item.LottIssue, YValue = v, YLabel = v <= 0 ? "小" : "大" });
            }

            return res;
        }

        private List<SChartResultData> GetOddEvenData(List<CLottDataItem> a)
        {
            var res = new List<SChartResultData>();

            int v = -1;
            foreach (var item in a)
            {
                // Even sums map to 0 (双) and odd sums to 1 (单); e.g. 15 gives 1.
                v = item.LottNumb.Sum() % 2 == 0 ? 0 : 1;
                res.Add(new SChartResultData() { XLabel = item.LottIssue, YValue = v, YLabel = v <= 0 ? "双" : "单" });
            }

            return res;
        }

        private List<SChartResultData> GetMiddleData(List<CLottDataItem> a)
        {
            var res = new List<SChartResultData>();

            int v = -1;
            foreach (var item in a)
            {
                v = item.LottNumb.Sum();
                // Sums from 10 to 17 inclusive map to 1 and all others to 0; the labels reuse 大
                // and 小 for inside and outside that range.
                v = (v >= 10 && v <= 17) ? 1 : 0;
                res.Add(new SChartResultData() { XLabel = item.LottIssue, YValue = v ,YLabel = v <= 0 ? "小" : "大" });
            }

            return res;
        }

        private List<SChartResultData> GetTailBigSmallData(List<CLottDataItem> a)
        {
            var res = new List<SChartResultData>();

            int v = -1;
            foreach (var item in a)
            {
                var value = item.LottNumb.Sum();
                // Takes the last decimal digit of the sum as a character; e.g. 27 gives '7', which
                // is 5 or more, so Y is 1 (大).
                var str = value.ToString().Last();
                v = int.Parse(str.ToString()) < 5 ? 0 : 1;

                res.Add(new SChartResultData() { XLabel = item.LottIssue, YValue = v, YLabel = v <= 0 ? "小" : "大" });
            }

            return res;
        }

        private List<SChartResultData> MAX(List<CLottDataItem> a)
        {
            var res = new List<SChartResultData>();
            int v=-1;
            foreach (var c in a)
            {
                // Max and Min of the numbers throw InvalidOperationException if a draw has no
                // numbers.
                v = c.LottNumb.Max();
                res.Add(new SChartResultData() { XLabel = c.LottIssue, YValue = v, YLabel = v.ToString() });
            }

            return res;
        }

        private List<SChartResultData> MIN(List<CLottDataItem> a)
        {
            var res = new List<SChartResultData>();
            int v = -1;
            foreach (var c in a)
            {
                v = c.LottNumb.Min();
                res.Add(new SChartResultData() { XLabel = c.LottIssue, YValue = v, YLabel = v.ToString() });
            }

            return res;
        }

        /// <summary>
        /// Combines the 14 big/small cut and parity into one code from 0 to 3; e.g. a sum of 15 is
        /// 大单 and gives 3, and 14 is 大双 and gives 2.
        /// </summary>
        private List<SChartResultData> GetCombinationData(List<CLottDataItem> a)
        {
            var res = new List<SChartResultData>();

            var ColName = new Dictionary<int, string> { 
                { 3, "大单" }, {2,"大双" }, {1,"小单" }, {0,"小双" }
            };

            string v1 = string.Empty, v2 = string.Empty;
            int v3 = -1;
            foreach (var col in a)
            {
                v3 = -1;

                var c = col.LottNumb.Sum();
                v1 = c >= 14 ? "大" : "小";//大小
                v2 = c % 2 == 0 ? "双" : "单";//奇偶

                // The key is found by searching for the label text; v1 has two possible values, v2
                // has two, and all four pairs are in ColName, so v3 is always set and no draw is
                // skipped.
                foreach (var item in ColName)
                {
                    if (item.Value.Equals(v1 + v2))
                    {
                        v3 = item.Key;
                        break;
                    }
                }

                if (v3 != -1)
                {
                    res.Add(new SChartResultData
                    {
                        XLabel = col.LottIssue,
                        YValue = v3,
                        YLabel = ColName[v3]
                    });
                }
            }

            return res;
        }

    }
}
