using System.ComponentModel;
using zenleNo.Attributes;

namespace zenleNo.LHC.Enums
{
    /// <summary>
    /// 【切片中奖枚举1】
    /// </summary>
    public enum ELotterySpilt1
    {
        [Description("特码"), AnalyPosition("7")]
        One_7
    }
}
