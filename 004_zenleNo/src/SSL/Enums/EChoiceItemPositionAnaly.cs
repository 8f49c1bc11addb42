using System.ComponentModel;
using zenleNo.Attributes;

namespace zenleNo.SSL.Enums
{
    /// <summary>
    ///   号码位置枚举
    /// </summary>
    public enum EChoiceItemPositionAnaly
    {
        /// <summary>
        ///   百位
        /// </summary>
        [AnalyPosition("1")]
        [Description("百位")]
        BaiWeiFenXi,
        /// <summary>
        ///   十位
        /// </summary>
        [AnalyPosition("2")]
        [Description("十位")]
        ShiWeiFenXi,
        /// <summary>
        ///   个位
        /// </summary>
        [AnalyPosition("3")]
        [Description("个位")]
        GuoWeiFenXi,
    }
}
