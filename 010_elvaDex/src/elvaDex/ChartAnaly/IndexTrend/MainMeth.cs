using zalvaVia.ClassTypes;

namespace elvaDex.ChartAnaly.IndexTrend
{
    /// <summary>
    /// 指数走势 - 核心方法
    /// </summary>
    internal class MainMeth
    {
        /// <summary>
        /// 开始 - 指数走势分析
        /// </summary>
        /// <returns></returns>
        internal static SChartAnalyResult StartAnaly(zenleNo.Enums.EGameTypeGroup gameGroup)
        {
            // This starts with an empty result, so a game group matching no case returns an empty
            // ResultData instead of null, and a null Title and issues.
            var result = new SChartAnalyResult()
            {
                ResultData = new System.Collections.Generic.List<SChartResultData>(),
            };
            // Counts beyond the draws held would start every analyser's window before the first
            // draw, where its GetRange throws; an error result leaves the view's chart as it was.
            if (zalvaVia.App.AppCoreProject.LotteryData.Count < zalvaVia.App.IndexTrendProject.SumDataCount + zalvaVia.App.IndexTrendProject.DelayDataCount)
            {
                return new SChartAnalyResult() { Error = "开奖数据不足，请减少汇总期数或延迟期数" };
            }
            // Each game group has its own analyser, and each Start reads the shared settings
            // itself, so only the group picks which analyser runs.
            switch (gameGroup)
            {
                case zenleNo.Enums.EGameTypeGroup.SSC: result = new SSC().Start(); break;
                case zenleNo.Enums.EGameTypeGroup.PK10: result = new PK10().Start(); break;
                case zenleNo.Enums.EGameTypeGroup.C11X5: result = new C11X5().Start(); break;
                case zenleNo.Enums.EGameTypeGroup.K3: result = new LotteryTrendCharts.TrendChartBuilder().BuildChart(); break;
                case zenleNo.Enums.EGameTypeGroup.KL10: result = new KL10().Start(); break;
                case zenleNo.Enums.EGameTypeGroup.XY28: result = new XY28().Start(); break;
                case zenleNo.Enums.EGameTypeGroup.SSL: result = new SSL().Start(); break;
                case zenleNo.Enums.EGameTypeGroup.LHC: result = new LHC().Start(); break;
            }
            return result;
        }
    }
}
