/*
 * Lists the narrow five-star PK10 plays as one flat enum, numbered 1 to 83 in blocks, each member
 * tagged with a Description label. Labels repeat between blocks. For example, "4" is on HeWei_4,
 * KuaDu_4 and Num_4, and "0:5" starts three ratio blocks. A label therefore only identifies a
 * member together with its block prefix.
 */
using System.ComponentModel;
using zenleNo.Attributes;

namespace zenleNo.PK10.Enums
{
    /// <summary>
    /// 狭义的PK10五星玩法
    /// </summary>
    public enum ENarrow5D
    {
        /// <summary>
        /// Null is the only member without a Description and holds 0, so default(ENarrow5D) yields
        /// it. Code reading every member's Description has to allow for it being absent here.
        /// </summary>
        Null = 0,

        /// <summary>
        /// HeWei_n is stored as n + 1 with label n; for example HeWei_7 is 8 with label "7".
        /// </summary>
        [Description("0")]
        HeWei_0 = 1,

        [Description("1")]
        HeWei_1 = 2,

        [Description("2")]
        HeWei_2 = 3,

        [Description("3")]
        HeWei_3 = 4,

        [Description("4")]
        HeWei_4 = 5,

        [Description("5")]
        HeWei_5 = 6,

        [Description("6")]
        HeWei_6 = 7,

        [Description("7")]
        HeWei_7 = 8,

        [Description("8")]
        HeWei_8 = 9,

        [Description("9")]
        HeWei_9 = 10,

        /// <summary>
        /// KuaDu labels run 4 to 9 at values 11 to 16, so KuaDu_n is n + 7.
        /// </summary>
        [Description("4")]
        KuaDu_4 = 11,

        [Description("5")]
        KuaDu_5 = 12,

        [Description("6")]
        KuaDu_6 = 13,

        [Description("7")]
        KuaDu_7 = 14,

        [Description("8")]
        KuaDu_8 = 15,

        [Description("9")]
        KuaDu_9 = 16,

        /// <summary>
        /// Num_n is n + 16 with label n, for n from 1 to 40; Num_40 is 56.
        /// </summary>
        [Description("1")]
        Num_1 = 17,
        [Description("2")]
        Num_2 = 18,
        [Description("3")]
        Num_3 = 19,
        [Description("4")]
        Num_4 = 20,
        [Description("5")]
        Num_5 = 21,
        [Description("6")]
        Num_6 = 22,
        [Description("7")]
        Num_7 = 23,
        [Description("8")]
        Num_8 = 24,
        [Description("9")]
        Num_9 = 25,
        [Description("10")]
        Num_10 = 26,
        [Description("11")]
        Num_11 = 27,
        [Description("12")]
        Num_12 = 28,
        [Description("13")]
        Num_13 = 29,
        [Description("14")]
        Num_14 = 30,
        [Description("15")]
        Num_15 = 31,
        [Description("16")]
        Num_16 = 32,
        [Description("17")]
        Num_17 = 33,
        [Description("18")]
        Num_18 = 34,
        [Description("19")]
        Num_19 = 35,
        [Description("20")]
        Num_20 = 36,
        [Description("21")]
        Num_21 = 37,
        [Description("22")]
        Num_22 = 38,
        [Description("23")]
        Num_23 = 39,
        [Description("24")]
        Num_24 = 40,
        [Description("25")]
        Num_25 = 41,
        [Description("26")]
        Num_26 = 42,
        [Description("27")]
        Num_27 = 43,
        [Description("28")]
        Num_28 = 44,
        [Description("29")]
        Num_29 = 45,
        [Description("30")]
        Num_30 = 46,
        [Description("31")]
        Num_31 = 47,
        [Description("32")]
        Num_32 = 48,
        [Description("33")]
        Num_33 = 49,
        [Description("34")]
        Num_34 = 50,
        [Description("35")]
        Num_35 = 51,
        [Description("36")]
        Num_36 = 52,
        [Description("37")]
        Num_37 = 53,
        [Description("38")]
        Num_38 = 54,
        [Description("39")]
        Num_39 = 55,
        [Description("40")]
        Num_40 = 56,

        /// <summary>
        /// Each ratio block holds six labels a:b with a + b = 5, from 0:5 to 5:0, in the same
        /// order. The member suffix is the label without its colon.
        /// </summary>
        [Description("0:5")]
        DaXiaoBi_05 = 57,
        [Description("1:4")]
        DaXiaoBi_14 = 58,
        [Description("2:3")]
        DaXiaoBi_23 = 59,
        [Description("3:2")]
        DaXiaoBi_32 = 60,
        [Description("4:1")]
        DaXiaoBi_41 = 61,
        [Description("5:0")]
        DaXiaoBi_50 = 62,

        [Description("0:5")]
        JiOuBi_05 = 63,
        [Description("1:4")]
        JiOuBi_14 = 64,
        [Description("2:3")]
        JiOuBi_23 = 65,
        [Description("3:2")]
        JiOuBi_32 = 66,
        [Description("4:1")]
        JiOuBi_41 = 67,
        [Description("5:0")]
        JiOuBi_50 = 68,

        [Description("0:5")]
        ZhiHeBi_05 = 69,
        [Description("1:4")]
        ZhiHeBi_14 = 70,
        [Description("2:3")]
        ZhiHeBi_23 = 71,
        [Description("3:2")]
        ZhiHeBi_32 = 72,
        [Description("4:1")]
        ZhiHeBi_41 = 73,
        [Description("5:0")]
        ZhiHeBi_50 = 74,

        /// <summary>
        /// LianHao labels are 0, 2, 3, 4 and 5 followed by 连号, at values 75 to 79.
        /// </summary>
        [Description("0连号")]
        LianHao_L0 = 75,
        [Description("2连号")]
        LianHao_L2 = 76,
        [Description("3连号")]
        LianHao_L3 = 77,
        [Description("4连号")]
        LianHao_L4 = 78,
        [Description("5连号")]
        LianHao_L5 = 79,

        /// <summary>
        /// XinTai closes the enum at 83 with four shape labels: W, M, uphill and downhill.
        /// </summary>
        [Description("W形号")]
        XinTai_W = 80,
        [Description("M形号")]
        XinTai_M = 81,
        [Description("上山号")]
        XinTai_123 = 82,
        [Description("下山号")]
        XinTai_321 = 83,
    }
}
