using System.ComponentModel;
using zenleNo.Attributes;

namespace zenleNo.SSL.Enums
{
    /// <summary>
    ///   【切片中奖枚举1】
    /// </summary>
    public enum ELotterySpilt1
    {
        /// <summary>
        ///   百位
        /// </summary>
        [AnalyPosition("1")]
        [Description("百位")]
        One_1,
        /// <summary>
        ///   十位
        /// </summary>
        [AnalyPosition("2")]
        [Description("十位")]
        One_2,
        /// <summary>
        ///   个位
        /// </summary>
        [AnalyPosition("3")]
        [Description("个位")]
        One_3
    }
}
