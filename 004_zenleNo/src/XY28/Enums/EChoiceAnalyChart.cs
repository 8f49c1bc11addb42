/*
 * Lists two XY28 chart choices, a combined and a per-position trend chart. Both read positions 1,
 * 2 and 3.
 */
using System.ComponentModel;
using zenleNo.Attributes;

namespace zenleNo.XY28.Enums
{
    public enum EChoiceAnalyChart
    {
        /// <summary>
        ///   综合分析
        /// </summary>
        [AnalyPosition("1,2,3")]
        [Description("综合走势图")]
        ZongHe_123,
        /// <summary>
        ///   综合分析
        /// </summary>
        [AnalyPosition("1,2,3")]
        [Description("分位走势图")]
        ZongHe_FenWeiTu
    }
}
