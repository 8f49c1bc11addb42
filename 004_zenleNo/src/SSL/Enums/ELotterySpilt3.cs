using System.ComponentModel;
using zenleNo.Attributes;

namespace zenleNo.SSL.Enums
{
    /// <summary>
    ///   【切片中奖枚举3】
    /// </summary>
    public enum ELotterySpilt3
    {
        /// <summary>
        ///   其他(三星)
        /// </summary>
        [AnalyPosition("1,2,3")]
        [Description("三星")]
        Three_123
    }
}
