/*
 * Lists the three single positions of a draw, each tagged with its 1-based AnalyPosition and a
 * Chinese label.
 */
using zenleNo.Attributes;
using System.ComponentModel;
namespace zenleNo.K3.Enums
{
    /// <summary>
    /// Each value from 0 to 2 is one less than the position named in that member's attribute.
    /// </summary>
    public enum EChoiceItemPositionAnaly
    {
        /// <summary>
        /// 第1位分析
        /// </summary>
        [AnalyPosition("1")]
        [Description("第1位")]
        BaiWeiFenXi = 0,

        /// <summary>
        /// 第2位分析
        /// </summary>
        [AnalyPosition("2")]
        [Description("第2位")]
        ShiWeiFenXi = 1,

        /// <summary>
        /// 第3位分析
        /// </summary>
        [Description("第3位")]
        [AnalyPosition("3")]
        GuoWeiFenXi = 2,
    }
}
