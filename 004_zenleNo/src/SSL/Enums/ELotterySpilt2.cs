using System.ComponentModel;
using zenleNo.Attributes;

namespace zenleNo.SSL.Enums
{
    /// <summary>
    ///   【切片中奖枚举2】
    /// </summary>
    public enum ELotterySpilt2
    {
        /// <summary>
        ///   前二
        /// </summary>
        [AnalyPosition("1,2")]
        [Description("前二")]
        Two_12,
        /// <summary>
        ///   后二
        /// </summary>
        [AnalyPosition("2,3")]
        [Description("后二")]
        Two_23,
        /// <summary>
        ///   百个
        /// </summary>
        [AnalyPosition("1,3")]
        [Description("百个")]
        Two_13
    }
}
