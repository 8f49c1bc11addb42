/*
 * Routes an index-sum chart request to the analyser for the chosen game group and returns the
 * SChartAnalyResult that analyser builds. Before dispatching, it compares the number of loaded
 * draws with the summed plus delayed draw counts from the project settings. If too few draws are
 * held, it returns an error result instead.
 */
using zenleNo.Enums;
using zalvaVia.ClassTypes;
using System.Runtime.CompilerServices;

namespace elvaDex.ChartAnaly.IndexSum
{
    class MainMeth
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static SChartAnalyResult StartAnaly(EGameTypeGroup gameGroup)
        {
            // Starts as an empty result with no error, and it is returned when gameGroup matches
            // none of the cases below. The caller then gets a chart with no bars rather than null.
            var schartResultData = new SChartAnalyResult() { ResultData = new System.Collections.Generic.List<SChartResultData>() };
            // Counts beyond the draws held would start every analyser's window before the first
            // draw, where its GetRange throws; an error result leaves the view's chart as it was.
            if (zalvaVia.App.AppCoreProject.LotteryData.Count < zalvaVia.App.IndexSumProject.SumDataCount + zalvaVia.App.IndexSumProject.DelayDataCount)
            {
                return new SChartAnalyResult() { Error = "开奖数据不足，请减少汇总期数或延迟期数" };
            }

            // Each analyser is created afresh and takes no arguments, so the group alone picks the
            // work. K3 is the one group built through ChartBuilder.BuildAnalysisResult rather than
            // a Start method.
            switch (gameGroup)
            {
                case EGameTypeGroup.SSC:
                    schartResultData = new SSC().Start();            //分析时时彩数据
                    break;
                case EGameTypeGroup.PK10:
                    schartResultData = new PK10().Start();           //分析PK10数据
                    break;
                case EGameTypeGroup.C11X5:
                    schartResultData = new C11X5().Start();          //分析十一选五数据
                    break;
                case EGameTypeGroup.K3:
                    schartResultData = new LotteryAnalysis8.ChartBuilder().BuildAnalysisResult();             //分析快三数据
                    break;
                case EGameTypeGroup.KL10:
                    schartResultData = new KL10().Start();           //分析快乐十分数据
                    break;
                case EGameTypeGroup.XY28:
                    schartResultData = new XY28().Start();           //分析幸运28
                    break;
                case EGameTypeGroup.SSL:
                    schartResultData = new SSL().Start();            //新时时乐
                    break;
                case EGameTypeGroup.LHC:
                    schartResultData = new LHC().Start();            //六合彩
                    break;
            }

            return schartResultData;
        }
    }
}
