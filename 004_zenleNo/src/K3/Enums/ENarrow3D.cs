using System.ComponentModel;

namespace zenleNo.K3.Enums
{
    /// <summary>
    /// Narrowing values shown to the user. Null = 0 is the empty choice and has no Description.
    /// Num_0 starts at 1, so each Num_n has the value n + 1; for example Num_18 = 19. Every member
    /// after Num_0 takes its number implicitly from its place in the list, so inserting, removing
    /// or moving a member renumbers everything after it. The ratio texts "0:3" to "3:0" appear
    /// three times, for the large/small, odd/even and prime/composite sets. Because of this, a
    /// Description alone cannot be turned back into a single member. The same is true for "1", "2"
    /// and the other numbers, which are shared between Num_n and some names below.
    /// </summary>
    public enum ENarrow3D
    {
        /// <summary>
        /// 空
        /// </summary>
        Null = 0,


        /// <summary>
        /// 数值0
        /// </summary>
        [Description("0")]
        Num_0 = 1,

        /// <summary>
        /// 数值1
        /// </summary>
        [Description("1")]
        Num_1,

        /// <summary>
        /// 数值2
        /// </summary>
        [Description("2")]
        Num_2,

        /// <summary>
        /// 数值3
        /// </summary>
        [Description("3")]
        Num_3,

        /// <summary>
        /// 数值4
        /// </summary>
        [Description("4")]
        Num_4,


        /// <summary>
        /// 数值5
        /// </summary>
        [Description("5")]
        Num_5,

        /// <summary>
        /// 数值6
        /// </summary>
        [Description("6")]
        Num_6,

        /// <summary>
        /// 数值7
        /// </summary>
        [Description("7")]
        Num_7,

        /// <summary>
        /// 数值8
        /// </summary>
        [Description("8")]
        Num_8,

        /// <summary>
        /// 数值9
        /// </summary>
        [Description("9")]
        Num_9,

        /// <summary>
        /// 数值10
        /// </summary>
        [Description("10")]
        Num_10,

        /// <summary>
        /// 数值11
        /// </summary>
        [Description("11")]
        Num_11,

        /// <summary>
        /// 数值12
        /// </summary>
        [Description("12")]
        Num_12,

        /// <summary>
        /// 数值13
        /// </summary>
        [Description("13")]
        Num_13,


        /// <summary>
        /// 数值14
        /// </summary>
        [Description("14")]
        Num_14,

        /// <summary>
        /// 数值15
        /// </summary>
        [Description("15")]
        Num_15,


        /// <summary>
        /// 数值16
        /// </summary>
        [Description("16")]
        Num_16,

        /// <summary>
        /// 数值17
        /// </summary>
        [Description("17")]
        Num_17,

        /// <summary>
        /// 数值18
        /// </summary>
        [Description("18")]
        Num_18,

        /// <summary>
        /// 大小0:3
        /// </summary>
        [Description("0:3")]
        DaXiaoBi_03,

        /// <summary>
        /// 大小1:2
        /// </summary>
        [Description("1:2")]
        DaXiaoBi_12,


        /// <summary>
        /// 大小2:1
        /// </summary>
        [Description("2:1")]
        DaXiaoBi_21,

        /// <summary>
        /// 大小3:0
        /// </summary>
        [Description("3:0")]
        DaXiaoBi_30,


        /// <summary>
        /// 奇偶0:3
        /// </summary>
        [Description("0:3")]
        JiOuBi_03,

        /// <summary>
        /// 奇偶1:2
        /// </summary>
        [Description("1:2")]
        JiOuBi_12,


        /// <summary>
        /// 奇偶2:1
        /// </summary>
        [Description("2:1")]
        JiOuBi_21,

        /// <summary>
        /// 奇偶3:0
        /// </summary>
        [Description("3:0")]
        JiOuBi_30,

        /// <summary>
        ///质合0:3
        /// </summary>
        [Description("0:3")]
        ZhiHeBi_03,

        /// <summary>
        ///质合1:2
        /// </summary>
        [Description("1:2")]
        ZhiHeBi_12,


        /// <summary>
        ///质合2:1
        /// </summary>
        [Description("2:1")]
        ZhiHeBi_21,

        /// <summary>
        ///质合3:0
        /// </summary>
        [Description("3:0")]
        ZhiHeBi_30,


        /// <summary>
        ///和值大
        /// </summary>
        [Description("大")]
        HeZhiDaXiao_1,

        /// <summary>
        ///和值小
        /// </summary>
        [Description("小")]
        HeZhiDaXiao_0,


        /// <summary>
        ///和值奇
        /// </summary>
        [Description("奇")]
        HeZhiJiOu_1,

        /// <summary>
        /// 和值偶
        /// </summary>
        [Description("偶")]
        HeZhiJiOu_0,


        /// <summary>
        ///重号三同号
        /// </summary>
        [Description("三同号")]
        ChongHao_3,

        /// <summary>
        ///重号二同号
        /// </summary>
        [Description("二同号")]
        ChongHao_2,

        /// <summary>
        ///重号0
        /// </summary>
        [Description("三不同号")]
        ChongHao_0,


        /// <summary>
        ///连号不连
        /// </summary>
        [Description("不连")]
        LianHao_L0,

        /// <summary>
        ///连号二连
        /// </summary>
        [Description("二连")]
        LianHao_L2,

        /// <summary>
        ///连号三连
        /// </summary>
        [Description("三连")]
        LianHao_L3,

        /// <summary>
        ///路数
        /// </summary>
        [Description("000")]
        LouSou_000,

        /// <summary>
        /// The 012-path members have no summary. Each Description lists three remainders in
        /// non-decreasing order, from 000 to 222, which gives ten members.
        /// </summary>
        [Description("001")]
        LouSou_001,

        [Description("002")]
        LouSou_002,


        [Description("011")]
        LouSou_011,

        [Description("012")]
        LouSou_012,

        [Description("022")]
        LouSou_022,


        [Description("111")]
        LouSou_111,

        [Description("112")]
        LouSou_112,


        [Description("122")]
        LouSou_122,

        /// <summary>
        /// LouSou_222 is the last of the ten path combinations. The next member takes the following
        /// implicit value.
        /// </summary>
        [Description("222")]
        LouSou_222,


        /// <summary>
        ///二不同号
        /// </summary>
        [Description("12")]
        ErBuTongHao_12,

        /// <summary>
        /// The two-different-number members run through every pair a&lt;b from 1 to 6, which gives
        /// 15 members from ErBuTongHao_12 to ErBuTongHao_56. Their values continue the implicit
        /// numbering, so the order of the pairs matters.
        /// </summary>
        [Description("13")]
        ErBuTongHao_13,

        [Description("14")]
        ErBuTongHao_14,

        [Description("15")]
        ErBuTongHao_15,

        [Description("16")]
        ErBuTongHao_16,



        [Description("23")]
        ErBuTongHao_23,

        [Description("24")]
        ErBuTongHao_24,

        [Description("25")]
        ErBuTongHao_25,

        [Description("26")]
        ErBuTongHao_26,



        [Description("34")]
        ErBuTongHao_34,

        [Description("35")]
        ErBuTongHao_35,

        [Description("36")]
        ErBuTongHao_36,



        [Description("45")]
        ErBuTongHao_45,

        [Description("46")]
        ErBuTongHao_46,

        /// <summary>
        /// ErBuTongHao_56 is the last pair and the last member, so new members added after it do
        /// not shift any earlier value.
        /// </summary>
        [Description("56")]
        ErBuTongHao_56,

    }

    /// <summary>
    /// Unlike ENarrow3D, this enum starts at Num_0 = 0 and has no Null member, so each value equals
    /// its number, from 0 to 10.
    /// </summary>
    public enum ENarrowNumMatc
    {
        /// <summary>
        /// 数值0
        /// </summary>
        [Description("0")]
        Num_0 = 0,

        /// <summary>
        /// 数值1
        /// </summary>
        [Description("1")]
        Num_1,

        /// <summary>
        /// 数值2
        /// </summary>
        [Description("2")]
        Num_2,

        /// <summary>
        /// 数值3
        /// </summary>
        [Description("3")]
        Num_3,

        /// <summary>
        /// 数值4
        /// </summary>
        [Description("4")]
        Num_4,


        /// <summary>
        /// 数值5
        /// </summary>
        [Description("5")]
        Num_5,

        /// <summary>
        /// 数值6
        /// </summary>
        [Description("6")]
        Num_6,

        /// <summary>
        /// 数值7
        /// </summary>
        [Description("7")]
        Num_7,

        /// <summary>
        /// 数值8
        /// </summary>
        [Description("8")]
        Num_8,

        /// <summary>
        /// 数值9
        /// </summary>
        [Description("9")]
        Num_9,

        /// <summary>
        /// 数值10
        /// </summary>
        [Description("10")]
        Num_10,
    }

}
