/*
 * Builds a missing-count chart: for every number the current game group can draw, it finds how
 * many entries back from the end of the kept lottery data that number last appeared.
 * MainMeth.StartAnaly only creates a PublicMeth and returns the result of its Start method. Start
 * reads the shared settings in MissingProject and the data and game group in AppCoreProject. It
 * narrows each draw to the chosen positions with FormatLottData and fills the zero-initialised
 * dictionary from FunHelper.GetGameTypeGroupInfo. Failures are not thrown; they come back as an
 * SChartAnalyResult whose Error is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using static zalvaVia.App;
using zalvaVia.ClassTypes;
using zenleNo.Classs;
using zenleNo.Enums;
using elvaDex.FunHelper;
using fSxStKlmqHyEdGRUYu;

namespace elvaDex.ChartAnaly.Missing
{
    internal class MainMeth
    {
        /// <summary>
        /// 开始分析.
        /// </summary>
        /// <param name="gameGroup">游戏玩法组</param>
        /// <returns>返回结果.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static SChartAnalyResult StartAnaly(EGameTypeGroup gameGroup)
        {
            PublicMeth meth = new PublicMeth();
            return meth.Start();
        }
    }

    internal class PublicMeth
    {
        /// <summary>
        /// 开始分析.
        /// </summary>
        /// <returns>返回结果.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal SChartAnalyResult Start()
        {
            SChartAnalyResult result;

            // With no positions chosen there is nothing to read from each draw, so an error result
            // is returned at once.
            if (MissingProject.AnalyPositionItems == null ||
                MissingProject.AnalyPositionItems.Count <= 0)
            {
                result = new SChartAnalyResult() { Error = m4bpguG5abU260W8Ln.iAGT7PZUW(188) };
                return result;
            }

            try
            {
                // Each item may yield several positions; SelectMany flattens them into one list in
                // item order and keeps duplicates.
                List<int> positions = MissingProject.AnalyPositionItems
                    .Select(a => a.ToAnalyPosition())
                    .SelectMany(a => a, (a, i) => i)
                    .ToList<int>();

                // The last DelayDataCount entries are left out of the analysis.
                int endPos = AppCoreProject.LotteryData.Count - MissingProject.DelayDataCount;
                List<CLottDataItem> analyData = AppCoreProject.LotteryData.GetRange(0, endPos).FormatLottData(positions);
                // After reversing, index 0 holds the last entry of the kept range, so an index
                // found below counts entries back from it.
                analyData.Reverse();

                // 返回序列.
                Dictionary<int, int> gameTypeGroup = FunHelper.FunHelper.GetGameTypeGroupInfo(AppCoreProject.GameTypeGroup);
                foreach (int key in gameTypeGroup.Keys.ToArray<int>())
                {
                    // The first match wins. Example: if key 3 first appears at analyData[4], its
                    // value becomes 4; a key that never appears keeps its initial 0.
                    for (int i = 0; i < analyData.Count; i++)
                    {
                        if (analyData[i].LottNumb.Contains(key))
                        {
                            gameTypeGroup[key] = i;
                            break;
                        }
                    }
                }

                // The start issue is the one at the largest recorded index. If analyData is empty
                // this indexing throws, and the catch turns that into an error result.
                string sIssue = analyData[gameTypeGroup.Values.Max()].LottIssue;
                string eIssue = analyData[0].LottIssue;
                List<SChartResultData> resultData = new List<SChartResultData>();
                foreach (KeyValuePair<int, int> item in gameTypeGroup)
                {
                    resultData.Add(new SChartResultData()
                    {
                        XLabel = item.Key.ToString(),
                        YValue = item.Value,
                        YLabel = item.Value.ToString(),
                    });
                }

                if (MissingProject.DataSort == EDataSost.ColdHeat)
                {
                    // OrderBy is stable, so numbers with equal counts keep their dictionary order.
                    resultData = resultData.OrderBy(a => a.YValue).ToList<SChartResultData>();
                }

                result = new SChartAnalyResult()
                {
                    // 标题.
                    Title = string.Join(m4bpguG5abU260W8Ln.iAGT7PZUW(206),
                        MissingProject.AnalyPositionItems
                        .Select(a => a.ToDescription())
                        .ToList<string>()).Replace(m4bpguG5abU260W8Ln.iAGT7PZUW(212), "") + m4bpguG5abU260W8Ln.iAGT7PZUW(212),

                    // 开始期号.
                    StartIssue = sIssue,

                    // 结束期号.
                    LastIssue = eIssue,

                    // 彩票分析数据数量.
                    AnalyDataCount = analyData.Count,

                    ResultData = resultData,

                    Error = null
                };
            }
            catch (Exception ex)
            {
                // Any exception above, such as a position index past the end of a draw's numbers,
                // is reported through Error instead of being thrown.
                result = new SChartAnalyResult() { Error = m4bpguG5abU260W8Ln.iAGT7PZUW(220) };
            }

            return result;
        }
    }
}
