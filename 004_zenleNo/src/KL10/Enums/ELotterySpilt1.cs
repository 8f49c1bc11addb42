using System.ComponentModel;
using zenleNo.Attributes;

namespace zenleNo.KL10.Enums
{
    /// <summary>
    /// 【切片中奖枚举1】
    /// </summary>
    public enum ELotterySpilt1
    {
        [Description("第1位"), AnalyPosition("1")]
        One_1,
        [Description("第2位"), AnalyPosition("2")]
        One_2,
        [Description("第3位"), AnalyPosition("3")]
        One_3,
        [Description("第4位"), AnalyPosition("4")]
        One_4,
        [Description("第5位"), AnalyPosition("5")]
        One_5,
        [Description("第6位"), AnalyPosition("6")]
        One_6,
        [Description("第7位"), AnalyPosition("7")]
        One_7,
        [Description("第8位"), AnalyPosition("8")]
        One_8
    }
}
