/*
 * Names the ten single positions with zero-based values One_1 = 0 to One_10 = 9. Each carries the
 * same Description and AnalyPosition as the matching DinMa_DinWei member of ELotteryAnalyPosition,
 * whose values start at 1.
 */
using System;
namespace zenleNo.PK10.Enums
{
    using System.ComponentModel;
    using zenleNo.Attributes;

    [Serializable]
    public enum ELotterySpilt1
    {
        [Description("第一名"), AnalyPosition("1")]
        One_1,

        [Description("第二名"), AnalyPosition("2")]
        One_2,

        [Description("第三名"), AnalyPosition("3")]
        One_3,

        [Description("第四名"), AnalyPosition("4")]
        One_4,

        [Description("第五名"), AnalyPosition("5")]
        One_5,

        [Description("第六名"), AnalyPosition("6")]
        One_6,

        [Description("第七名"), AnalyPosition("7")]
        One_7,

        [Description("第八名"), AnalyPosition("8")]
        One_8,

        [Description("第九名"), AnalyPosition("9")]
        One_9,

        [Description("第十名"), AnalyPosition("10")]
        One_10,
    }
}
