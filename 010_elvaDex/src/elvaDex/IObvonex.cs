using zenleNo.Structs;
using zenleNo.Enums;
using zalvaVia.ClassTypes;

namespace elvaDex
{
    /// <summary>
    /// 图表分析接口 (ixdaDex calls ObvonexMeth through it)
    /// </summary>
    public interface IObvonex
    {
        void SetAnalyChart(EGameTypeGroup gameGroup, ListViewChoiceItem chartType);
        void ClearUserForcastChart(ListViewChoiceItem eChoiceItem);
        void ClearAllUserForcastChart();
        SChartAnalyResult AnalyColdHeat(EGameTypeGroup gameGroup);
        SChartAnalyResult AnalyMissing(EGameTypeGroup gameGroup);
        SChartAnalyResult AnalyIndexTrend(EGameTypeGroup gameGroup);
        SChartAnalyResult AnalyIndexSum(EGameTypeGroup gameGroup);
    }
}
