/*
 * Picks a chart builder for the given game type group, creates a new builder of that type and
 * returns the analysis result it builds. Groups without a builder, including KLSF and any unlisted
 * value, get an empty result instead.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using zenleNo.Enums;
using zalvaVia.ClassTypes;

namespace GameChartAnalysis
{
    static class ChartAnalysisFactory
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static internal SChartAnalyResult CreateChartAnalysis(EGameTypeGroup o)
        {
            // The empty result is built before the switch, so it is created on every call, but
            // only the KLSF and default branches return it, with ResultData set to an empty list
            // rather than null.
            SChartAnalyResult l = new SChartAnalyResult();
            l.ResultData = new List<SChartResultData>();
            switch (o)
            {
                // Each mapped case builds and returns its own result, so the empty list prepared
                // above is never part of it.
                case EGameTypeGroup.SSC:
                    return new ChartAnalysis2.TrendChartBuilder().BuildAnalysisResult();
                case EGameTypeGroup.PCDD:
                    return new LotteryTrendCharts2.ChartAnalysisBuilder().BuildAnalysis();
                case EGameTypeGroup.KL8:
                    return new LotteryChartAnalysis13.ChartResultBuilder().BuildAnalysisResult();
                case EGameTypeGroup.X115:
                    return new LotteryChartAnalysis11.TrendChartBuilder().BuildAnalysisResult();
                case EGameTypeGroup.PK10:
                    return new Pk10TrendCharts.TrendChartBuilder().BuildChartResult();
                case EGameTypeGroup.LHC:
                    return new LotteryChartAnalysis8.TrendChartBuilder().BuildAnalysisResult();
                case EGameTypeGroup.FC3D:
                    return new LotteryTrendCharts3.TrendChartBuilder().BuildAnalysis();
                case EGameTypeGroup.K3:
                    return new LotteryTrendCharts.TrendChartBuilder().BuildChart();
                // KLSF gets the same empty result as unmapped groups.
                case EGameTypeGroup.KLSF:
                    return l;
                default:
                    return l;
            }
        }
    }
}
