using System.ComponentModel;
using zenleNo.Attributes;

namespace zenleNo.XY28.Enums
{
    /// <summary>
    ///   【切片中奖枚举1】
    /// </summary>
    public enum ELotterySpilt1
    {
        /// <summary>
        ///   特码
        /// </summary>
        [AnalyPosition("4")]
        [Description("特码")]
        One_4,
    }
}
