/*
 * Creates a new cold/hot analyzer and returns its result directly; the result's Error field, not
 * an exception, reports any failure.
 */
namespace ChartApp
{
    // 冷热分析方法集合类
    internal class ChartFacade
    {
        /// <summary>
        /// 获取分析结果
        /// </summary>
        /// <returns>当获取数据失败时可通过返回的错误类型判断错误类型</returns>
        internal static zalvaVia.ClassTypes.SChartAnalyResult BuildAnalyResult(zenleNo.Enums.EGameTypeGroup gameTypeGroup)
        {
            return new ColdHeatAnalysis.ColdHeatAnalyzer().BuildAnalysis();
        }

    }
}
