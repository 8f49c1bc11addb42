/*
 * Implements IObvonex as a stateless facade that only forwards work. Chart setup and clearing
 * create a new chart object on each call, and each analysis kind passes the game group to that
 * kind's static StartAnaly and returns its SChartAnalyResult unchanged.
 */
using zenleNo.Structs;
using zenleNo.Enums;
using System.Windows;
using zalvaVia.ClassTypes;

namespace elvaDex
{
    public class ObvonexMeth : IObvonex
    {
        public void SetAnalyChart(EGameTypeGroup gameGroup, ListViewChoiceItem chartType)
        {
            new ChartAllSee.ChartAnaly().SetChart(gameGroup, chartType);
        }


        public void ClearUserForcastChart(ListViewChoiceItem eChoiceItem)
        {
            // Clearing one user chart is done by rebinding rows for the given choice item.
            new AppCharting.ChartBinder().BindChartRows(eChoiceItem);
        }
        public void ClearAllUserForcastChart()
        {
            // Clearing all charts rebuilds the bindings rather than looping per item.
            new AppCharting.ChartBinder().RebuildChartBindings();
        }

        public SChartAnalyResult AnalyColdHeat(EGameTypeGroup gameGroup)
        {
            // The four analysis methods differ only in which MainMeth they call.
            return ChartAnaly.ColdHeat.MainMeth.StartAnaly(gameGroup);
        }
        public SChartAnalyResult AnalyMissing(EGameTypeGroup gameGroup)
        {
            return ChartAnaly.Missing.MainMeth.StartAnaly(gameGroup);
        }
        public SChartAnalyResult AnalyIndexTrend(EGameTypeGroup gameGroup)
        {
            return ChartAnaly.IndexTrend.MainMeth.StartAnaly(gameGroup);
        }
        public SChartAnalyResult AnalyIndexSum(EGameTypeGroup gameGroup)
        {
            return ChartAnaly.IndexSum.MainMeth.StartAnaly(gameGroup);
        }
    }
}
