/*
 * Turns the newest window of stored draws into one chart series for the trend view, chosen by the
 * analysis item selected in the shared IndexTrendProject settings. Start works out the window:
 * SumDataCount draws ending DelayDataCount draws before the newest. It formats those draws, then
 * dispatches on the selected item to one per-item method. That method maps each draw's numbers to
 * one point labelled with its issue. MainMeth returns an error instead of calling Start when fewer
 * than SumDataCount + DelayDataCount draws are stored, so GetRange here gets a start index of zero
 * or more.
 */
using zalvaVia.ClassTypes;
using zenleNo.Classs;
using System.Collections.Generic;
using System.Linq;

namespace elvaDex.ChartAnaly.IndexTrend
{
    /// <summary>
    /// 3.63 加拿大28 走势分析
    /// </summary>
    class XY28
    {
        /// <summary>
        /// 开始
        /// </summary>
        /// <returns></returns>
        internal SChartAnalyResult Start()
        {
            // The selected item's name yields the positions handed to FormatLottData, which shapes
            // each draw's LottNumb used by every method below.
            var posiList = zalvaVia.App.IndexTrendProject.AnalyPositionItem.Name.ToAnalyPosition();
            // The window skips the newest DelayDataCount draws: with 100 draws, SumDataCount 30
            // and DelayDataCount 5, startIndex is 65 and GetRange takes draws 65 to 94.
            var startIndex = zalvaVia.App.AppCoreProject.LotteryData.Count - (zalvaVia.App.IndexTrendProject.SumDataCount + zalvaVia.App.IndexTrendProject.DelayDataCount);
            var sourceData = zalvaVia.App.AppCoreProject.LotteryData.GetRange(startIndex, zalvaVia.App.IndexTrendProject.SumDataCount).FormatLottData(posiList, 7);
            // First and Last throw on an empty list, so this needs sourceData to hold at least one
            // draw.
            var startIssue = sourceData.First().LottIssue;
            var lastIssue = sourceData.Last().LottIssue;
            var resultData = new List<SChartResultData>();
            // An item not matched by any case leaves resultData as the empty list created above,
            // so the chart gets no points but still a title and issue range.
            switch ((zenleNo.XY28.Enums.EChoiceItemList)zalvaVia.App.IndexTrendProject.AnalyPositionItem.Name)
            {
                case zenleNo.XY28.Enums.EChoiceItemList.JiChu_TuoMa: resultData = JiChu_TuoMa(sourceData); break;//和值（0~27）
                case zenleNo.XY28.Enums.EChoiceItemList.JiChu_DaXiao: resultData = JiChu_DaXiao(sourceData); break;//基础大小
                case zenleNo.XY28.Enums.EChoiceItemList.JiChu_DuanShuang: resultData = JiChu_DuanShuang(sourceData); break;//基础单双
                case zenleNo.XY28.Enums.EChoiceItemList.JiChu_ZhiBian: resultData = JiChu_ZhiBian(sourceData); break;//基础质变
                case zenleNo.XY28.Enums.EChoiceItemList.JiChu_WeiSou: resultData = JiChu_WeiSou(sourceData); break;//基础尾数大小
                case zenleNo.XY28.Enums.EChoiceItemList.KuoZhan_JiDa: resultData = KuoZhan_JiDa(sourceData); break;//扩展 极大
                case zenleNo.XY28.Enums.EChoiceItemList.KuoZhan_JiXiao: resultData = KuoZhan_JiXiao(sourceData); break;//扩展 极小
                case zenleNo.XY28.Enums.EChoiceItemList.KuoZhan_HuenHe: resultData = KuoZhan_HuenHe(sourceData); break;//扩展 混合
                case zenleNo.XY28.Enums.EChoiceItemList.YuShou_Ru3: resultData = YuShou_Ru3(sourceData); break;//预守 R3
                case zenleNo.XY28.Enums.EChoiceItemList.YuShou_Ru4: resultData = YuShou_Ru4(sourceData); break;//预守 R4
                case zenleNo.XY28.Enums.EChoiceItemList.YuShou_Ru5: resultData = YuShou_Ru5(sourceData); break;//预守 R5
            }
            // A null Error marks success; MainMeth's early exit fills only Error.
            return new SChartAnalyResult
            {
                Title = zalvaVia.App.IndexTrendProject.AnalyPositionItem.Name.ToDescription(),
                StartIssue = startIssue,
                LastIssue = lastIssue,
                ResultData = resultData,
                Error = null,
            };
        }

        #region 基础
        /// <summary>
        /// 基础 - 托码
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> JiChu_TuoMa(List<zenleNo.Classs.CLottDataItem> sourceData)
        {
            // Each point is the plain sum of the draw's numbers, so three numbers 3, 8 and 6 give
            // a point of 16 labelled "16".
            return sourceData.Select(x => new { a = x, val = x.LottNumb.Sum() }).
                Select(c => new SChartResultData { XLabel = c.a.LottIssue, YValue = c.val, YLabel = c.val.ToString() }).
                ToList();
        }

        /// <summary>
        /// 基础 - 大小
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> JiChu_DaXiao(List<zenleNo.Classs.CLottDataItem> sourceData)
        {
            var result = new List<SChartResultData>();
            int val = -1;
            foreach (var c in sourceData)
            {
                // Sums below 14 count as small (0) and 14 or more as big (1), e.g. 13 gives 0 "小"
                // and 14 gives 1 "大".
                val = c.LottNumb.Sum() < 14 ? 0 : 1;
                result.Add(new SChartResultData { XLabel = c.LottIssue, YValue = val, YLabel = val <= 0 ? "小" : "大" });
            }
            return result;
        }

        /// <summary>
        /// 基础 - 单双
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> JiChu_DuanShuang(List<zenleNo.Classs.CLottDataItem> sourceData)
        {
            var result = new List<SChartResultData>();
            int val = -1;
            foreach (var c in sourceData)
            {
                // Even sums map to 0 "双" and odd sums to 1 "单", e.g. 16 gives 0 and 17 gives 1.
                val = c.LottNumb.Sum() % 2 == 0 ? 0 : 1;
                result.Add(new SChartResultData { XLabel = c.LottIssue, YValue = val, YLabel = val <= 0 ? "双" : "单" });
            }
            return result;
        }

        /// <summary>
        /// 基础 - 质变
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> JiChu_ZhiBian(List<zenleNo.Classs.CLottDataItem> sourceData)
        {
            var result = new List<SChartResultData>();
            int val = -1;
            foreach (var c in sourceData)
            {
                val = c.LottNumb.Sum();
                // Sums from 10 to 17 inclusive map to 1 "质", anything outside that band to 0 "边":
                // 9 gives 0, 10 and 17 give 1, 18 gives 0.
                val = val < 10 || val > 17 ? 0 : 1;
                result.Add(new SChartResultData { XLabel = c.LottIssue, YValue = val, YLabel = val <= 0 ? "边" : "质" });
            }
            return result;
        }

        /// <summary>
        /// 基础 - 尾数
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> JiChu_WeiSou(List<zenleNo.Classs.CLottDataItem> sourceData)
        {
            var result = new List<SChartResultData>();
            int val = -1;
            foreach (var c in sourceData)
            {
                val = c.LottNumb.Sum();
                // Takes the last decimal digit of the sum, so 23 yields '3' and a single-digit sum
                // such as 7 yields '7'.
                var s = val.ToString().Last();
                // Digits 0 to 4 count as small (0) and 5 to 9 as big (1): 23 gives 0 "小", 7 gives
                // 1 "大".
                val = int.Parse(s.ToString()) < 5 ? 0 : 1;
                result.Add(new SChartResultData { XLabel = c.LottIssue, YValue = val, YLabel = val <= 0 ? "小" : "大" });
            }
            return result;
        }
        #endregion

        #region 扩展
        /// <summary>
        /// 扩展 - 极大
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> KuoZhan_JiDa(List<zenleNo.Classs.CLottDataItem> sourceData)
        {
            var result = new List<SChartResultData>();
            int val = -1;
            foreach (var c in sourceData)
            {
                // The point is the largest single number of the draw, e.g. 2, 9 and 5 give 9.
                val = c.LottNumb.Max();
                result.Add(new SChartResultData { XLabel = c.LottIssue, YValue = val, YLabel = val.ToString() });
            }
            return result;
        }

        /// <summary>
        /// 扩展 - 极小
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> KuoZhan_JiXiao(List<zenleNo.Classs.CLottDataItem> sourceData)
        {
            var result = new List<SChartResultData>();
            int val = -1;
            foreach (var c in sourceData)
            {
                // The point is the smallest single number of the draw, e.g. 2, 9 and 5 give 2.
                val = c.LottNumb.Min();
                result.Add(new SChartResultData { XLabel = c.LottIssue, YValue = val, YLabel = val.ToString() });
            }
            return result;
        }

        /// <summary>
        /// 扩展 - 混合
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> KuoZhan_HuenHe(List<zenleNo.Classs.CLottDataItem> sourceData)
        {
            var result = new List<SChartResultData>();
            // The keys 0 to 3 become the plotted Y codes and the texts their labels, so each
            // size/parity pair has a fixed height on the chart.
            var valDesc = new Dictionary<int, string>();
            valDesc.Add(3, "小双");
            valDesc.Add(2, "小单");
            valDesc.Add(1, "大双");
            valDesc.Add(0, "大单");
            string va = string.Empty;
            string vb = string.Empty;
            int val = -1;
            foreach (var c in sourceData)
            {
                val = c.LottNumb.Sum();
                // Uses the same boundary of 14 as JiChu_DaXiao, so a sum of 15 builds "大" + "单" =
                // "大单" and is found under key 0.
                va = val >= 14 ? "大" : "小";
                vb = val % 2 == 0 ? "双" : "单";
                // Reset to -1 so a draw whose text matched no entry would be dropped by the
                // ContainsKey check below. Both halves take only the values spelled in the four
                // entries, so every draw matches.
                val = -1;
                foreach (var kv in valDesc)
                {
                    if (kv.Value.Equals(va + vb))
                    {
                        val = kv.Key;
                        break;
                    }
                }
                // Only draws that resolved to a dictionary key are plotted.
                if (valDesc.ContainsKey(val))
                    result.Add(new SChartResultData { XLabel = c.LottIssue, YValue = val, YLabel = valDesc[val] });
            }
            return result;
        }
        #endregion

        #region 预守
        private List<SChartResultData> YuShou_Ru3(List<zenleNo.Classs.CLottDataItem> sourceData)
        {
            // Plots the remainder of the sum divided by 3, one bucket per residue 0 to 2.
            return GetYuShou(3, sourceData);
        }

        private List<SChartResultData> YuShou_Ru4(List<zenleNo.Classs.CLottDataItem> sourceData)
        {
            // Plots the remainder of the sum divided by 4, one bucket per residue 0 to 3.
            return GetYuShou(4, sourceData);
        }

        private List<SChartResultData> YuShou_Ru5(List<zenleNo.Classs.CLottDataItem> sourceData)
        {
            // Plots the remainder of the sum divided by 5, one bucket per residue 0 to 4.
            return GetYuShou(5, sourceData);
        }

        private List<SChartResultData> GetYuShou(int divisIndex, List<zenleNo.Classs.CLottDataItem> sourceData)
        {
            // Each point is the draw's sum modulo divisIndex, from 0 to divisIndex - 1, e.g. a sum
            // of 17 with divisIndex 4 gives 1 labelled "1". A divisIndex of 0 would throw
            // DivideByZeroException, so callers pass 3, 4 or 5.
            return sourceData.Select(x => new { a = x, val = x.LottNumb.Sum() % divisIndex }).
                Select(c => new SChartResultData { XLabel = c.a.LottIssue, YValue = c.val, YLabel = c.val.ToString() }).
                ToList();
        }
        #endregion
    }
}
