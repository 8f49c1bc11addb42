/*
 * Enumerates 73 serializable items whose values are fixed by declaration order, from Null = 0 to
 * DaZhongXiao_02 = 72, grouped by name prefix with a Description as display text. Labels repeat
 * across groups, such as "1" for HeWei_1, KuaDu_1 and Num_1, so only the name or value identifies
 * a member.
 */
using System.ComponentModel;
using System;
namespace zenleNo.PK10.Enums
{
    /// <summary>
    /// 两位走势图项目枚举。
    /// </summary>
    /// <remarks>
    /// 【注意】凡是有变化项目的（15-97：每新增一个走势图，即向下增加！！！），【新增的项目在后面添加】，
    /// 【组序号扩充时，也需要在后面添加】。
    /// </remarks>
    [Serializable]
    public enum ENarrow2D
    {
        /// <summary>
        /// Value 0 and the type's default, with no Description.
        /// </summary>
        Null,

        /// <summary>
        /// HeWei_n has value n + 1, so HeWei_0 is 1 and HeWei_9 is 10.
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
        /// Values 11 to 19, with KuaDu_n = n + 10. This enum starts KuaDu at 1, ENarrow3D starts it
        /// at 2 and ENarrow4D at 3.
        /// </summary>
        [Description("1")]
        KuaDu_1,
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
        /// Num_n = n + 19, giving 20 to 38. Num_5 is 24 here, 23 in ENarrow3D and 22 in ENarrow4D.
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

        [Description("不连")]
        LianHao_L0,
        [Description("连号")]
        LianHao_L2,

        [Description("上山号")]
        XinTai_123,
        [Description("下山号")]
        XinTai_321,

        /// <summary>
        /// In the suffix, digit 1 matches 大 and digit 0 matches 小 in the label. Values run from 43
        /// (11) to 46 (00).
        /// </summary>
        [Description("大大")]
        DaXiao_11,
        [Description("大小")]
        DaXiao_10,
        [Description("小大")]
        DaXiao_01,
        [Description("小小")]
        DaXiao_00,

        [Description("奇奇")]
        JiOu_11,
        [Description("奇偶")]
        JiOu_10,
        [Description("偶奇")]
        JiOu_01,
        [Description("偶偶")]
        JiOu_00,

        [Description("质质")]
        ZhiHe_11,
        [Description("质合")]
        ZhiHe_10,
        [Description("合质")]
        ZhiHe_01,
        [Description("合合")]
        ZhiHe_00,

        /// <summary>
        /// Grouped by first digit with the repeated-digit pair first: 00, 01, 02, then 11, 10, 12,
        /// then 22, 20, 21, taking values 55 to 63.
        /// </summary>
        [Description("00")]
        LouSou_00,
        [Description("01")]
        LouSou_01,
        [Description("02")]
        LouSou_02,
        [Description("11")]
        LouSou_11,
        [Description("10")]
        LouSou_10,
        [Description("12")]
        LouSou_12,
        [Description("22")]
        LouSou_22,
        [Description("20")]
        LouSou_20,
        [Description("21")]
        LouSou_21,

        /// <summary>
        /// Digits 2, 1 and 0 match 大, 中 and 小. Values run from 64 (22) to 72 (02), and each block
        /// of three again starts with its doubled pair.
        /// </summary>
        [Description("大大")]
        DaZhongXiao_22,
        [Description("大中")]
        DaZhongXiao_21,
        [Description("大小")]
        DaZhongXiao_20,
        [Description("中中")]
        DaZhongXiao_11,
        [Description("中大")]
        DaZhongXiao_12,
        [Description("中小")]
        DaZhongXiao_10,
        [Description("小小")]
        DaZhongXiao_00,
        [Description("小中")]
        DaZhongXiao_01,
        [Description("小大")]
        DaZhongXiao_02,
    }

}
