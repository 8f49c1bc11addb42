/*
 * Enumerates 118 serializable items whose values are fixed by declaration order, from Null = 0 to
 * LouSou_222 = 117. Items are grouped by name prefix, each with a Description for display, and
 * labels repeat across groups, such as "0:3" in all three ratio groups. Two placeholder members
 * keep the three LouSou blocks ten values apart, so inserting or removing any member renumbers
 * everything after it.
 */
namespace zenleNo.PK10.Enums
{
    using System.ComponentModel;
    using System;

    /// <summary>
    /// 三位走势图项目枚举。
    /// </summary>
    /// <remarks>
    /// 【注意】凡是有变化项目的（15-97：每新增一个走势图，即向下增加！！！），【新增的项目在后面添加】，
    /// 【组序号扩充时，也需要在后面添加】。
    /// </remarks>
    [Serializable]
    public enum ENarrow3D
    {
        /// <summary>
        /// Value 0 and the type's default, with no Description.
        /// </summary>
        Null ,

        /// <summary>
        /// HeWei_n = n + 1, giving 1 to 10, the same values as in ENarrow2D and ENarrow4D.
        /// </summary>
        [Description("0")]
        HeWei_0,
        [Description("1")]
        HeWei_1,
        [Description("2")]
        HeWei_2,
        [Description("3")]
        HeWei_3,
        [Description("4")]
        HeWei_4,
        [Description("5")]
        HeWei_5,
        [Description("6")]
        HeWei_6,
        [Description("7")]
        HeWei_7,
        [Description("8")]
        HeWei_8,
        [Description("9")]
        HeWei_9,

        /// <summary>
        /// Starts at 2, with KuaDu_n = n + 9 and values 11 to 18.
        /// </summary>
        [Description("2")]
        KuaDu_2,
        [Description("3")]
        KuaDu_3,
        [Description("4")]
        KuaDu_4,
        [Description("5")]
        KuaDu_5,
        [Description("6")]
        KuaDu_6,
        [Description("7")]
        KuaDu_7,
        [Description("8")]
        KuaDu_8,
        [Description("9")]
        KuaDu_9,

        /// <summary>
        /// Num_n = n + 18, giving 19 to 45, so Num_27 is 45.
        /// </summary>
        [Description("1")]
        Num_1,
        [Description("2")]
        Num_2,
        [Description("3")]
        Num_3,
        [Description("4")]
        Num_4,
        [Description("5")]
        Num_5,
        [Description("6")]
        Num_6,
        [Description("7")]
        Num_7,
        [Description("8")]
        Num_8,
        [Description("9")]
        Num_9,
        [Description("10")]
        Num_10,
        [Description("11")]
        Num_11,
        [Description("12")]
        Num_12,
        [Description("13")]
        Num_13,
        [Description("14")]
        Num_14,
        [Description("15")]
        Num_15,
        [Description("16")]
        Num_16,
        [Description("17")]
        Num_17,
        [Description("18")]
        Num_18,
        [Description("19")]
        Num_19,
        [Description("20")]
        Num_20,
        [Description("21")]
        Num_21,
        [Description("22")]
        Num_22,
        [Description("23")]
        Num_23,
        [Description("24")]
        Num_24,
        [Description("25")]
        Num_25,
        [Description("26")]
        Num_26,
        [Description("27")]
        Num_27,

        /// <summary>
        /// Each label a:b has a + b = 3. The three ratio groups take 46–49, 50–53 and 54–57, each
        /// in ascending order of the first count.
        /// </summary>
        [Description("0:3")]
        DaXiaoBi_03,
        [Description("1:2")]
        DaXiaoBi_12,
        [Description("2:1")]
        DaXiaoBi_21,
        [Description("3:0")]
        DaXiaoBi_30,

        [Description("0:3")]
        JiOuBi_03,
        [Description("1:2")]
        JiOuBi_12,
        [Description("2:1")]
        JiOuBi_21,
        [Description("3:0")]
        JiOuBi_30,

        [Description("0:3")]
        ZhiHeBi_03,
        [Description("1:2")]
        ZhiHeBi_12,
        [Description("2:1")]
        ZhiHeBi_21,
        [Description("3:0")]
        ZhiHeBi_30,

        /// <summary>
        /// Values 58 to 60. There is no L1 member; the labels go from 不连 to 二连 and 三连.
        /// </summary>
        [Description("不连")]
        LianHao_L0,
        [Description("二连")]
        LianHao_L2,
        [Description("三连")]
        LianHao_L3,

        /// <summary>
        /// Values 61 to 64. The two named shapes come before the 123 and 321 members, which keep
        /// the ENarrow2D labels.
        /// </summary>
        [Description("凸形号")]
        XinTai_TuXin,
        [Description("凹形号")]
        XinTai_OuXin,
        [Description("上山号")]
        XinTai_123,
        [Description("下山号")]
        XinTai_321,

        /// <summary>
        /// Reading the three suffix digits as binary gives the offset back from the group end:
        /// DaXiao_bits = 72 minus that binary value, so DaXiao_101 is 67. JiOu and ZhiHe follow the
        /// same rule with ends 80 and 88.
        /// </summary>
        [Description("大大大")]
        DaXiao_111,
        [Description("大大小")]
        DaXiao_110,
        [Description("大小大")]
        DaXiao_101,
        [Description("大小小")]
        DaXiao_100,
        [Description("小大大")]
        DaXiao_011,
        [Description("小大小")]
        DaXiao_010,
        [Description("小小大")]
        DaXiao_001,
        [Description("小小小")]
        DaXiao_000,

        [Description("奇奇奇")]
        JiOu_111,
        [Description("奇奇偶")]
        JiOu_110,
        [Description("奇偶奇")]
        JiOu_101,
        [Description("奇偶偶")]
        JiOu_100,
        [Description("偶奇奇")]
        JiOu_011,
        [Description("偶奇偶")]
        JiOu_010,
        [Description("偶偶奇")]
        JiOu_001,
        [Description("偶偶偶")]
        JiOu_000,

        [Description("质质质")]
        ZhiHe_111,
        [Description("质质合")]
        ZhiHe_110,
        [Description("质合质")]
        ZhiHe_101,
        [Description("质合合")]
        ZhiHe_100,
        [Description("合质质")]
        ZhiHe_011,
        [Description("合质合")]
        ZhiHe_010,
        [Description("合合质")]
        ZhiHe_001,
        [Description("合合合")]
        ZhiHe_000,

        /// <summary>
        /// LouSou_abc = 89 + 10a + 3b + c, so LouSou_121 = 89 + 10 + 6 + 1 = 106. This holds only
        /// while both HiddenItem members stay in place.
        /// </summary>
        [Description("000")]
        LouSou_000,
        [Description("001")]
        LouSou_001,
        [Description("002")]
        LouSou_002,
        [Description("010")]
        LouSou_010,
        [Description("011")]
        LouSou_011,
        [Description("012")]
        LouSou_012,
        [Description("020")]
        LouSou_020,
        [Description("021")]
        LouSou_021,
        [Description("022")]
        LouSou_022,

        /// <summary>
        /// Placeholder at 98 that pads the first block of nine to ten values. Its label is the
        /// literal HiddenItem, shared with LouSou_HiddenItemB.
        /// </summary>
        [Description("HiddenItem")]
        LouSou_HiddenItemA,

        [Description("100")]
        LouSou_100,
        [Description("101")]
        LouSou_101,
        [Description("102")]
        LouSou_102,
        [Description("110")]
        LouSou_110,
        [Description("111")]
        LouSou_111,
        [Description("112")]
        LouSou_112,
        [Description("120")]
        LouSou_120,
        [Description("121")]
        LouSou_121,
        [Description("122")]
        LouSou_122,

        /// <summary>
        /// Second placeholder at 108, which puts LouSou_200 at 109.
        /// </summary>
        [Description("HiddenItem")]
        LouSou_HiddenItemB,

        [Description("200")]
        LouSou_200,
        [Description("201")]
        LouSou_201,
        [Description("202")]
        LouSou_202,
        [Description("210")]
        LouSou_210,
        [Description("211")]
        LouSou_211,
        [Description("212")]
        LouSou_212,
        [Description("220")]
        LouSou_220,
        [Description("221")]
        LouSou_221,
        [Description("222")]
        LouSou_222,
    }

}
