using System.ComponentModel;
using zenleNo.Attributes;

namespace zenleNo.KL10.Enums
{
    /// <summary>
    /// 【切片中奖枚举3】
    /// </summary>
    public enum ELotterySpilt3
    {
        [Description("前三"), AnalyPosition("1,2,3")]
        Three_123,
        [Description("后三"), AnalyPosition("6,7,8")]
        Three_678
    }
}
