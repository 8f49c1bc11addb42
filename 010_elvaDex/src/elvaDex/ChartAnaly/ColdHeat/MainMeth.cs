/*
 * Entry point for cold/heat analysis; it ignores the passed game group and returns a fresh
 * PublicMeth run.
 */
using zalvaVia.ClassTypes;
using zenleNo.Enums;
using zalvaVia;
using zenleNo.Classs;
using elvaDex.FunHelper;

namespace elvaDex.ChartAnaly.ColdHeat
{
    class MainMeth
    {
        /// <summary>
        /// 开始分析
        /// </summary>
        internal static SChartAnalyResult StartAnaly(EGameTypeGroup gameGroup)
        {
            return new PublicMeth().Start();
        }
    }
}
