using System.ComponentModel;
using zenleNo.Attributes;

namespace zenleNo.KL10.Enums
{
    /// <summary>
    /// 【切片中奖枚举2】
    /// </summary>
    public enum ELotterySpilt2
    {
        [Description("前二"), AnalyPosition("1,2")]
        Two_12,
        [Description("后二"), AnalyPosition("7,8")]
        Two_78
    }
}
