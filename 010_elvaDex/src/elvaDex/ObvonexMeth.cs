using zenleNo.Structs;
using zenleNo.Enums;
using System.Windows;
using zalvaVia.ClassTypes;

namespace elvaDex
{
    /// <summary>
    /// Keeps no state between calls; each method builds a fresh router or binder, or calls a static
    /// member.
    /// </summary>
    public class ObvonexMeth : IObvonex
    {
        public void SetAnalyChart(EGameTypeGroup gameGroup, ListViewChoiceItem chartType)
        {
            new ChoiceAnalysis.ChoiceAnalysisRouter().RouteChoiceAnalysis(gameGroup, chartType);
        }


        /// <summary>
        /// Clearing one chart rebinds rows for that item only, whereas clearing all rebuilds every
        /// binding.
        /// </summary>
        public void ClearUserForcastChart(ListViewChoiceItem eChoiceItem)
        {
            new AppCharting.ChartBinder().BindChartRows(eChoiceItem);
        }
        public void ClearAllUserForcastChart()
        {
            new AppCharting.ChartBinder().RebuildChartBindings();
        }

        /// <summary>
        /// Analyses return the delegate's result unchanged.
        /// </summary>
        public SChartAnalyResult AnalyColdHeat(EGameTypeGroup gameGroup)
        {
            return ChartApp.ChartFacade.BuildAnalyResult(gameGroup);
        }
        public SChartAnalyResult AnalyMissing(EGameTypeGroup gameGroup)
        {
            return ChartAnalysis9.ChartAnalyzerFacade.AnalyzeChart(gameGroup);
        }
        public SChartAnalyResult AnalyIndexTrend(EGameTypeGroup gameGroup)
        {
            return GameChartAnalysis.ChartAnalysisFactory.CreateChartAnalysis(gameGroup);
        }
        public SChartAnalyResult AnalyIndexSum(EGameTypeGroup gameGroup)
        {
            return ChartAnalysis4.ChartAnalyzer.BuildAnalysis(gameGroup);
        }
    }
}
