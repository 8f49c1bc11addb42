/*
 * Maps each PK10 plan play to the finishing positions it covers, beside a Chinese label. The
 * positions are given as an AnalyPosition string of comma-separated 1-based positions from 1 to
 * 10. Position strings repeat: the ZhiXian and DinMa_BuDinWei blocks use the same lists, so only
 * the member or its label tells them apart.
 */
using System.ComponentModel;
using zenleNo.Attributes;

namespace zenleNo.PK10.Enums
{
    /// <summary>
    ///  计划玩法的位置分析
    /// </summary>
    public enum EPlanTestPosition
    {
        #region 1-10
        /// <summary>
        /// DinMa_DinWei_110 covers all ten positions, while each DinMa_DinWeiEx_n below covers
        /// position n alone and is stored as n.
        /// </summary>
        [Description("定位胆"), AnalyPosition("1,2,3,4,5,6,7,8,9,10")]
        DinMa_DinWei_110 = 0,

        [Description("第一名"), AnalyPosition("1")]
        DinMa_DinWeiEx_1 = 1,
        [Description("第二名"), AnalyPosition("2")]
        DinMa_DinWeiEx_2 = 2,
        [Description("第三名"), AnalyPosition("3")]
        DinMa_DinWeiEx_3 = 3,
        [Description("第四名"), AnalyPosition("4")]
        DinMa_DinWeiEx_4 = 4,
        [Description("第五名"), AnalyPosition("5")]
        DinMa_DinWeiEx_5 = 5,
        [Description("第六名"), AnalyPosition("6")]
        DinMa_DinWeiEx_6 = 6,
        [Description("第七名"), AnalyPosition("7")]
        DinMa_DinWeiEx_7 = 7,
        [Description("第八名"), AnalyPosition("8")]
        DinMa_DinWeiEx_8 = 8,
        [Description("第九名"), AnalyPosition("9")]
        DinMa_DinWeiEx_9 = 9,
        [Description("第十名"), AnalyPosition("10")]
        DinMa_DinWeiEx_10 = 10,

        /// <summary>
        /// Each front member covers positions 1 to N, and each back member covers the last N, from
        /// 11 - N to 10; for N = 3 that is 1,2,3 and 8,9,10.
        /// </summary>
        [Description("前二"), AnalyPosition("1,2")]
        ZhiXian_ErMin_12 = 11,
        [Description("后二"), AnalyPosition("9,10")]
        ZhiXian_ErMin_910 = 12,

        [Description("前三"), AnalyPosition("1,2,3")]
        ZhiXian_SanMin_123 = 13,
        [Description("后三"), AnalyPosition("8,9,10")]
        ZhiXian_SanMin_8910 = 14,

        [Description("前四"), AnalyPosition("1,2,3,4")]
        ZhiXian_SiMin_1234 = 15,
        [Description("后四"), AnalyPosition("7,8,9,10")]
        ZhiXian_SiMin_78910 = 16,

        [Description("前五"), AnalyPosition("1,2,3,4,5")]
        ZhiXian_WuMin_12345 = 17,
        [Description("后五"), AnalyPosition("6,7,8,9,10")]
        ZhiXian_WuMin_678910 = 18,
        #endregion

        /// <summary>
        /// These reuse the front and back lists above under labels ending in 胆码, with front two to
        /// five stored as 19 to 22 and back two to five as 23 to 26.
        /// </summary>
        [Description("前二胆码"), AnalyPosition("1,2")]
        DinMa_BuDinWei_12 = 19,
        [Description("前三胆码"), AnalyPosition("1,2,3")]
        DinMa_BuDinWei_123 = 20,
        [Description("前四胆码"), AnalyPosition("1,2,3,4")]
        DinMa_BuDinWei_1234 = 21,
        [Description("前五胆码"), AnalyPosition("1,2,3,4,5")]
        DinMa_BuDinWei_12345 = 22,

        [Description("后二胆码"), AnalyPosition("9,10")]
        DinMa_BuDinWei_910 = 23,
        [Description("后三胆码"), AnalyPosition("8,9,10")]
        DinMa_BuDinWei_8910 = 24,
        [Description("后四胆码"), AnalyPosition("7,8,9,10")]
        DinMa_BuDinWei_78910 = 25,
        [Description("后五胆码"), AnalyPosition("6,7,8,9,10")]
        DinMa_BuDinWei_678910 = 26,
    }
}
