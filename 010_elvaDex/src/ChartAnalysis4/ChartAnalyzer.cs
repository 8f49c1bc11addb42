/*
 * Builds chart analysis results for one game type group by choosing a matching builder from
 * another namespace and returning that builder's result unchanged. Groups with no matching case
 * get a prepared fallback result whose ResultData is an empty list.
 */
using System.Collections.Generic;
using zalvaVia.ClassTypes;
using zenleNo.Enums;

namespace ChartAnalysis4 {
    /// <summary>
    /// 游戏结果独立计算
    /// </summary>
    internal class ChartAnalyzer {

        #region 二.静态方法

        /// <summary>
        /// 游戏结果数据
        /// </summary>
        /// <param name="gameTypeGroup">游戏类型</param>
        /// <returns></returns>
        internal static SChartAnalyResult BuildAnalysis(EGameTypeGroup gameTypeGroup) {
            SChartAnalyResult analyResultData = default;
            // The empty list is set before the switch so that the fallback result holds a list
            // with no entries.
            analyResultData.ResultData = new List<SChartResultData>();
            // Each case creates a new builder and returns its result at once, so the prepared
            // value is not used for these groups.
            switch (gameTypeGroup) {
                case EGameTypeGroup.KuaWei:
                    return new LotteryChartAnalysis.LotteryChartBuilder().GetChartAnalysis();
                case EGameTypeGroup.Number:
                    return new LotteryChartAnalysis5.ChartBuilder().BuildAnalysis();
                case EGameTypeGroup.CuoPai:
                    return new LotteryChartAnalysis12.LotteryChartBuilder().BuildAnalysisResult();
                case EGameTypeGroup.Compare:
                    return new LotteryAnalysis8.ChartBuilder().BuildAnalysisResult();
                case EGameTypeGroup.Kuadu:
                    return new LotteryCharts.LotteryChartBuilder().BuildAnalysis();
                case EGameTypeGroup.Daxiao:
                    return new LotteryChartAnalysis7.AnalysisChartBuilder().BuildAnalysis();
                case EGameTypeGroup.GeDan:
                    return new LotteryChartAnalysis9.LotteryChartBuilder().BuildAnalysis();
                case EGameTypeGroup.ZhuanShi:
                    return new ChartAnalysis11.LotteryChartAnalyzer().GetChartAnalyResult();
            }
            // Reached only for a group not listed above, such as a newly added enum value.
            return analyResultData;
        }

        #endregion
    }
}
