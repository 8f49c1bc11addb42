/*
 * Enumerates 77 serializable items whose values are fixed by declaration order, from Null = 0 to
 * XinTai_321 = 76. Items are grouped by name prefix, each with a Description for display, and
 * several labels repeat across groups. After HeWei, groups that share names with ENarrow2D and
 * ENarrow3D hold different values here, so a member's integer is meaningful only within this enum.
 */
namespace zenleNo.PK10.Enums
{
    using System.ComponentModel;
    using System;

    /// <summary>
    /// 四位走势图项目枚举。
    /// </summary>
    /// <remarks>
    /// 【注意】凡是有变化项目的（15-97：每新增一个走势图，即向下增加！！！），【新增的项目在后面添加】，
    /// 【组序号扩充时，也需要在后面添加】。
    /// </remarks>
    [Serializable]
    public enum ENarrow4D
    {
        /// <summary>
        /// Value 0 and the type's default, with no Description.
        /// </summary>
        Null ,

        /// <summary>
        /// HeWei_n = n + 1, giving 1 to 10.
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
        /// Starts at 3, with KuaDu_n = n + 8 and values 11 to 17.
        /// </summary>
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
        /// Num_n = n + 17, giving 18 to 51. Num_34 is the highest Num member of the three ENarrow
        /// enums.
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
        [Description("28")]
        Num_28,
        [Description("29")]
        Num_29,
        [Description("30")]
        Num_30,
        [Description("31")]
        Num_31,
        [Description("32")]
        Num_32,
        [Description("33")]
        Num_33,
        [Description("34")]
        Num_34,

        /// <summary>
        /// Each label a:b has a + b = 4. The three ratio groups take 52–56, 57–61 and 62–66 in
        /// ascending order of the first count, so JiOuBi_22 is 59.
        /// </summary>
        [Description("0:4")]
        DaXiaoBi_04,
        [Description("1:3")]
        DaXiaoBi_13,
        [Description("2:2")]
        DaXiaoBi_22,
        [Description("3:1")]
        DaXiaoBi_31,
        [Description("4:0")]
        DaXiaoBi_40,

        [Description("0:4")]
        JiOuBi_04,
        [Description("1:3")]
        JiOuBi_13,
        [Description("2:2")]
        JiOuBi_22,
        [Description("3:1")]
        JiOuBi_31,
        [Description("4:0")]
        JiOuBi_40,

        [Description("0:4")]
        ZhiHeBi_04,
        [Description("1:3")]
        ZhiHeBi_13,
        [Description("2:2")]
        ZhiHeBi_22,
        [Description("3:1")]
        ZhiHeBi_31,
        [Description("4:0")]
        ZhiHeBi_40,

        /// <summary>
        /// Values 67 to 70. As in ENarrow3D there is no L1 member, and here L4 is added.
        /// </summary>
        [Description("0连号")]
        LianHao_L0,
        [Description("2连号")]
        LianHao_L2,
        [Description("3连号")]
        LianHao_L3,
        [Description("4连号")]
        LianHao_L4,

        /// <summary>
        /// Values 71 to 76. The four shape items sit before 上山号 and 下山号, so XinTai_123 is 75 here,
        /// against 63 in ENarrow3D and 41 in ENarrow2D.
        /// </summary>
        [Description("凸形号")]
        XinTai_TuXin,
        [Description("凹形号")]
        XinTai_OuXin,
        [Description("N形号")]
        XinTai_NXin,
        [Description("И形号")]
        XinTai_FanNXin,
        [Description("上山号")]
        XinTai_123,
        [Description("下山号")]
        XinTai_321,
    }

}
