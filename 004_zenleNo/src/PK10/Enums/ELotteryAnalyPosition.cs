/*
 * Enumerates nineteen serializable position selections, each with a Description label and an
 * AnalyPosition string of comma-separated one-based positions. They run from a Null entry, through
 * the ten single positions, to front/back pairs covering two to five positions.
 */
using System;
namespace zenleNo.PK10.Enums
{
    using System.ComponentModel;
    using zenleNo.Attributes;

    /// <summary>
    /// 位置范围分析枚举。
    /// </summary>
    [Serializable]
    public enum ELotteryAnalyPosition
    {
        /// <summary>
        /// Value 0, the type's default, with an empty label and position "0".
        /// </summary>
        [Description(""), AnalyPosition("0")]
        Null ,

        /// <summary>
        /// DinMa_DinWei_n equals n and matches its AnalyPosition, unlike the zero-based
        /// ELotterySpilt1.
        /// </summary>
        [Description("第一名"), AnalyPosition("1")]
        DinMa_DinWei_1,

        [Description("第二名"), AnalyPosition("2")]
        DinMa_DinWei_2,

        [Description("第三名"), AnalyPosition("3")]
        DinMa_DinWei_3,

        [Description("第四名"), AnalyPosition("4")]
        DinMa_DinWei_4,

        [Description("第五名"), AnalyPosition("5")]
        DinMa_DinWei_5,

        [Description("第六名"), AnalyPosition("6")]
        DinMa_DinWei_6,

        [Description("第七名"), AnalyPosition("7")]
        DinMa_DinWei_7,

        [Description("第八名"), AnalyPosition("8")]
        DinMa_DinWei_8,

        [Description("第九名"), AnalyPosition("9")]
        DinMa_DinWei_9,

        [Description("第十名"), AnalyPosition("10")]
        DinMa_DinWei_10,

        /// <summary>
        /// Values 11 to 18. Each back member lists the last k positions, so ZhiXian_SanXin_8910 is
        /// 14 with "8,9,10".
        /// </summary>
        [Description("前二名"), AnalyPosition("1,2")]
        ZhiXian_ErXin_12,

        [Description("后二名"), AnalyPosition("9,10")]
        ZhiXian_ErXin_910,

        [Description("前三名"), AnalyPosition("1,2,3")]
        ZhiXian_SanXin_123,

        [Description("后三名"), AnalyPosition("8,9,10")]
        ZhiXian_SanXin_8910,

        [Description("前四名"), AnalyPosition("1,2,3,4")]
        ZhiXian_SiXin_1234,

        [Description("后四名"), AnalyPosition("7,8,9,10")]
        ZhiXian_SiXin_78910,

        [Description("前五名"), AnalyPosition("1,2,3,4,5")]
        ZhiXian_WuXin_12345,

        [Description("后五名"), AnalyPosition("6,7,8,9,10")]
        ZhiXian_WuXin_678910
    }
}
