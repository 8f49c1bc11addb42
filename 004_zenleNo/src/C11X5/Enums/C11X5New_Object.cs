/*
 * Declares the option catalogues for a five-position draw whose values, per the tips, run from 1
 * to 11. Each enum member carries attributes, chiefly a Description label and an AnalyPosition
 * string that lists 1-based draw positions as comma-separated numbers. EChoiceItemList also gives
 * each member an AnalyDefaultSetUp string of three underscore-separated integers, and some members
 * a TipMessage; EChoiceItemList_Group names its fifteen families. EChoicePlanTestItem pairs each
 * ZhiXian play (IsGroupNumberType false) with a ZouXian play (true) over the same front-anchored
 * positions, while its two DinMa members carry no position. Many members share one position
 * string, and all of the metadata is plain attribute text, so a typo in it compiles without
 * complaint.
 */
using zenleNo.Attributes;
using System.ComponentModel;

namespace zenleNo.C11X5.Enums
{
    /// <summary>
    /// 定位胆的盘口类型，生成选号项
    /// </summary>
    public enum EChoiceItemList
    {
        /// <summary>
        /// 第一位
        ///  定位胆
        /// </summary>
        [AnalyPosition("1")]
        [Description("第1位")]
        [AnalyDefaultSetUp("11_5_3")]
        DinWeiDan_1,
        /// <summary>
        /// 第二位 胆码
        ///  定位胆
        /// </summary>
        [AnalyPosition("2")]
        [Description("第2位")]
        [AnalyDefaultSetUp("11_5_3")]
        DinWeiDan_2,
        /// <summary>
        /// 第3位 胆码
        ///  定位胆
        /// </summary>
        [AnalyPosition("3")]
        [Description("第3位")]
        [AnalyDefaultSetUp("11_5_3")]
        DinWeiDan_3,
        /// <summary>
        /// 第4位 胆码
        /// 定位胆
        /// </summary>
        [AnalyPosition("4")]
        [Description("第4位")]
        [AnalyDefaultSetUp("11_5_3")]
        DinWeiDan_4,
        /// <summary>
        /// 第5位 胆码
        ///定位胆
        /// </summary>
        [AnalyPosition("5")]
        [Description("第5位")]
        [AnalyDefaultSetUp("11_5_3")]
        DinWeiDan_5,
        /// <summary>
        /// 前二胆
        /// 不定位胆
        /// </summary>
        [AnalyPosition("1,2")]
        [Description("前二胆码")]
        [AnalyDefaultSetUp("11_3_3")]
        BuDinWeiDan_12,
        /// <summary>
        /// 后二胆
        /// 不定胆
        /// </summary>
        [AnalyPosition("4,5")]
        [Description("后二胆码")]
        [AnalyDefaultSetUp("11_3_3")]
        BuDinWeiDan_45,
        /// <summary>
        /// 前三胆 不定位
        /// </summary>
        [AnalyPosition("1,2,3")]
        [Description("前三胆码")]
        [AnalyDefaultSetUp("11_2_3")]
        BuDinWeiDan_123,
        /// <summary>
        ///中三胆 不定位
        /// </summary>
        [AnalyPosition("2,3,4")]
        [Description("中三胆码")]
        [AnalyDefaultSetUp("11_2_3")]
        BuDinWeiDan_234,
        /// <summary>
        /// 后三胆 不定位
        /// </summary>
        [AnalyPosition("3,4,5")]
        [Description("后三胆码")]
        [AnalyDefaultSetUp("11_2_3")]
        BuDinWeiDan_345,
        /// <summary>
        ///前四胆 不定位
        /// </summary>
        [AnalyPosition("1,2,3,4")]
        [Description("前四胆码")]
        [AnalyDefaultSetUp("11_2_2")]
        BuDinWeiDan_1234,
        /// <summary>
        ///后四胆,
        /// </summary>
        [AnalyPosition("2,3,4,5")]
        [Description("后四胆码")]
        [AnalyDefaultSetUp("11_2_2")]
        BuDinWeiDan_2345,
        /// <summary>
        ///五位胆
        /// </summary>
        [AnalyPosition("1,2,3,4,5")]
        [Description("五位胆码")]
        [AnalyDefaultSetUp("11_1_3")]
        BuDinWeiDan_12345,
        /// <summary>
        ///任选胆码 1 ,
        /// </summary>
        [AnalyPosition("1,2,3,4,5")]
        [Description("任选1")]
        [AnalyDefaultSetUp("11_1_3")]
        RenXian_1,
        /// <summary>
        /// ///任选胆码 2
        /// </summary>
        [AnalyPosition("1,2,3,4,5")]
        [Description("任选2")]
        [AnalyDefaultSetUp("11_4_3")]
        RenXian_2,
        /// <summary>
        ///任选胆码 3
        /// </summary>
        [AnalyPosition("1,2,3,4,5")]
        [Description("任选3")]
        [AnalyDefaultSetUp("11_6_3")]
        RenXian_3,
        /// <summary>
        /// ///任选胆码 4
        /// </summary>
        [AnalyPosition("1,2,3,4,5")]
        [Description("任选4")]
        [AnalyDefaultSetUp("11_8_3")]
        RenXian_4,
        /// <summary>
        ///任选胆码 5
        /// </summary>
        [AnalyPosition("1,2,3,4,5")]
        [Description("任选5")]
        [AnalyDefaultSetUp("11_10_3")]
        RenXian_5,
        /// <summary>
        /// ///总和 - 大小
        /// </summary>
        [AnalyPosition("1,2,3,4,5")]
        [Description("和值大小")]
        [TipMessage("和大：总和值为30-45，和小：总和值为15-29")]
        [AnalyDefaultSetUp("2_1_3")]
        ZongHe_HeDaXiao,
        /// <summary>
        ///总和 - 单双
        /// </summary>
        [AnalyPosition("1,2,3,4,5")]
        [Description("和值单双")]
        [TipMessage("和单：总和值为单数，和双：总和值为双数")]
        [AnalyDefaultSetUp("2_1_3")]
        ZongHe_HeDanShuang,
        /// <summary>
        /// ///总和 总和尾数大小
        /// </summary>
        [AnalyPosition("1,2,3,4,5")]
        [Description("和尾大小")]
        [TipMessage("尾大：总和值尾数为5-9，尾小：总和值尾数为0-4")]
        [AnalyDefaultSetUp("2_1_3")]
        ZongHe_WeiDaXiao,
        /// <summary>
        ///龙虎
        /// </summary>
        [AnalyPosition("1,5")]
        [Description("龙虎")]
        [TipMessage("龙：第1位>第5位，虎：第1位<第5位")]
        [AnalyDefaultSetUp("2_1_3")]
        LongHu_LongHu,
        /// <summary>
        ///第一位的大小
        /// </summary>
        [AnalyPosition("1")]
        [Description("第1位大小")]
        [TipMessage("小:1-5，大：6-11")]
        [AnalyDefaultSetUp("2_1_3")]
        DaXiao_1,
        /// <summary>
        ///第二位的大小
        /// </summary>
        [AnalyPosition("2")]
        [Description("第2位大小")]
        [TipMessage("小:1-5，大：6-11")]
        [AnalyDefaultSetUp("2_1_3")]
        DaXiao_2,
        /// <summary>
        ///第三位的大小
        /// </summary>
        [AnalyPosition("3")]
        [Description("第3位大小")]
        [TipMessage("小:1-5，大：6-11")]
        [AnalyDefaultSetUp("2_1_3")]
        DaXiao_3,
        /// <summary>
        ///第四位的大小
        /// </summary>
        [AnalyPosition("4")]
        [Description("第4位大小")]
        [TipMessage("小:1-5，大：6-11")]
        [AnalyDefaultSetUp("2_1_3")]
        DaXiao_4,
        /// <summary>
        ///第5位的大小
        /// </summary>
        [AnalyPosition("5")]
        [Description("第5位大小")]
        [TipMessage("小:1-5，大：6-11")]
        [AnalyDefaultSetUp("2_1_3")]
        DaXiao_5,
        /// <summary>
        /// ///第1位单双
        /// </summary>
        [AnalyPosition("1")]
        [Description("第1位单双")]
        [AnalyDefaultSetUp("2_1_3")]
        DanShuang_1,
        /// <summary>
        ///第2位单双
        /// </summary>
        [AnalyPosition("2")]
        [Description("第2位单双")]
        [AnalyDefaultSetUp("2_1_3")]
        DanShuang_2,
        /// <summary>
        ///第3位单双
        /// </summary>
        [AnalyPosition("3")]
        [Description("第3位单双")]
        [AnalyDefaultSetUp("2_1_3")]
        DanShuang_3,
        /// <summary>
        ///第4位单双
        /// </summary>
        [AnalyPosition("4")]
        [Description("第4位单双")]
        [AnalyDefaultSetUp("2_1_3")]
        DanShuang_4,
        /// <summary>
        ///第5位单双
        /// </summary>
        [AnalyPosition("5")]
        [Description("第5位单双")]
        [AnalyDefaultSetUp("2_1_3")]
        DanShuang_5,
        /// <summary>
        ///第一位质合
        /// </summary>
        [AnalyPosition("1")]
        [Description("第1位质合")]
        [TipMessage("质数：除了1和自身不能被其他自然数整除的数，合数：质数之外的数")]
        [AnalyDefaultSetUp("2_1_3")]
        ZhiHe_1,
        /// <summary>
        /// ///第2位质合
        /// </summary>
        [AnalyPosition("2")]
        [Description("第2位质合")]
        [TipMessage("质数：除了1和自身不能被其他自然数整除的数，合数：质数之外的数")]
        [AnalyDefaultSetUp("2_1_3")]
        ZhiHe_2,
        /// <summary>
        ///第3位质合
        /// </summary>
        [AnalyPosition("3")]
        [Description("第3位质合")]
        [TipMessage("质数：除了1和自身不能被其他自然数整除的数，合数：质数之外的数")]
        [AnalyDefaultSetUp("2_1_3")]
        ZhiHe_3,
        /// <summary>
        /// ///第4位质合
        /// </summary>
        [AnalyPosition("4")]
        [Description("第4位质合")]
        [TipMessage("质数：除了1和自身不能被其他自然数整除的数，合数：质数之外的数")]
        [AnalyDefaultSetUp("2_1_3")]
        ZhiHe_4,
        /// <summary>
        /// Fifth-position prime/composite item, the last of ZhiHe_1 to ZhiHe_5, which share one
        /// TipMessage and one default setup and differ only in position and label. The tip calls
        /// every non-prime a composite. So from the range 1 to 11, the values 2, 3, 5, 7 and 11
        /// count as prime and all the others, 1 included, as composite.
        /// </summary>
        [AnalyPosition("5")]
        [Description("第5位质合")]
        [TipMessage("质数：除了1和自身不能被其他自然数整除的数，合数：质数之外的数")]
        [AnalyDefaultSetUp("2_1_3")]
        ZhiHe_5,
        /// <summary>
        ///前二直选
        /// </summary>
        [AnalyPosition("1,2")]
        [Description("前二直选")]
        [AnalyDefaultSetUp("11_8_3")]
        DinZouZhiXian_12,
        /// <summary>
        ///后二直选
        /// </summary>
        [AnalyPosition("4,5")]
        [Description("后二直选")]
        [AnalyDefaultSetUp("11_8_3")]
        DinZouZhiXian_45,
        /// <summary>
        ///前三直选
        /// </summary>
        [AnalyPosition("1,2,3")]
        [Description("前三直选")]
        [AnalyDefaultSetUp("11_9_3")]
        DinZouZhiXian_123,
        /// <summary>
        ///中三直选
        /// </summary>
        [AnalyPosition("2,3,4")]
        [Description("中三直选")]
        [AnalyDefaultSetUp("11_9_3")]
        DinZouZhiXian_234,
        /// <summary>
        ///后三直选
        /// </summary>
        [AnalyPosition("3,4,5")]
        [Description("后三直选")]
        [AnalyDefaultSetUp("11_9_3")]
        DinZouZhiXian_345,
        /// <summary>
        ///前四直选
        /// </summary>
        [AnalyPosition("1,2,3,4")]
        [Description("前四直选")]
        [AnalyDefaultSetUp("11_10_2")]
        DinZouZhiXian_1234,
        /// <summary>
        ///后四直选
        /// </summary>
        [AnalyPosition("2,3,4,5")]
        [Description("后四直选")]
        [AnalyDefaultSetUp("11_10_2")]
        DinZouZhiXian_2345,
        /// <summary>
        ///五位直选
        /// </summary>
        [AnalyPosition("1,2,3,4,5")]
        [Description("五位直选")]
        [AnalyDefaultSetUp("11_10_3")]
        DinZouZhiXian_12345,
        /// <summary>
        ///前2单码
        /// </summary>
        [AnalyPosition("1,2")]
        [Description("前二单式")]
        [AnalyDefaultSetUp("110_55_3")]
        DanXianDaDi_QianEr,
        /// <summary>
        ///后2单码
        /// </summary>
        [AnalyPosition("4,5")]
        [Description("后二单式")]
        [AnalyDefaultSetUp("110_55_3")]
        DanXianDaDi_HouEr,
        /// <summary>
        ///前3单码
        /// </summary>
        [AnalyPosition("1,2,3")]
        [Description("前三单式")]
        [AnalyDefaultSetUp("990_495_3")]
        DanXianDaDi_QianSan,
        /// <summary>
        ///中三单码
        /// </summary>
        [AnalyPosition("2,3,4")]
        [Description("中三单式")]
        [AnalyDefaultSetUp("990_495_3")]
        DanXianDaDi_ZhongSan,
        /// <summary>
        ///后3单码
        /// </summary>
        [AnalyPosition("3,4,5")]
        [Description("后三单式")]
        [AnalyDefaultSetUp("990_495_3")]
        DanXianDaDi_HouSan,
        /// <summary>
        ///前二组选
        /// </summary>
        [AnalyPosition("1,2")]
        [Description("前二组选")]
        [AnalyDefaultSetUp("55_27_3")]
        ZouXianDaDi_QianEr,
        /// <summary>
        ///后二组选
        /// </summary>
        [AnalyPosition("4,5")]
        [Description("后二组选")]
        [AnalyDefaultSetUp("55_27_3")]
        ZouXianDaDi_HouEr,
        /// <summary>
        ///前三组选
        /// </summary>
        [AnalyPosition("1,2,3")]
        [Description("前三组选")]
        [AnalyDefaultSetUp("165_82_3")]
        ZouXianDaDi_QianSan,
        /// <summary>
        ///中三组选
        /// </summary>
        [AnalyPosition("2,3,4")]
        [Description("中三组选")]
        [AnalyDefaultSetUp("165_82_3")]
        ZouXianDaDi_ZhongSan,
        /// <summary>
        ///后三组选
        /// </summary>
        [AnalyPosition("3,4,5")]
        [Description("后三组选")]
        [AnalyDefaultSetUp("165_82_3")]
        ZouXianDaDi_HouSan,
        /// <summary>
        ///前四组选
        /// </summary>
        [AnalyPosition("1,2,3,4")]
        [Description("前四组选")]
        [AnalyDefaultSetUp("330_165_3")]
        ZouXianDaDi_QianSi,
        /// <summary>
        ///后四组选
        /// </summary>
        [AnalyPosition("2,3,4,5")]
        [Description("后四组选")]
        [AnalyDefaultSetUp("330_165_3")]
        ZouXianDaDi_HouSi,
        /// <summary>
        ///五位组选
        /// </summary>
        [AnalyPosition("1,2,3,4,5")]
        [Description("五位组选")]
        [AnalyDefaultSetUp("462_15_3")]
        ZouXianDaDi_WuWei,
        /// <summary>
        /// ///前2和值
        /// </summary>
        [AnalyPosition("1,2")]
        [Description("前二和值")]
        [AnalyDefaultSetUp("21_8_3")]
        HeZhi_12,
        /// <summary>
        ///后2和值
        /// </summary>
        [AnalyPosition("4,5")]
        [Description("后二和值")]
        [AnalyDefaultSetUp("21_8_3")]
        HeZhi_45,
        /// <summary>
        ///前3和值
        /// </summary>
        [AnalyPosition("1,2,3")]
        [Description("前三和值")]
        [AnalyDefaultSetUp("30_12_3")]
        HeZhi_123,
        /// <summary>
        ///中3和值
        /// </summary>
        [AnalyPosition("2,3,4")]
        [Description("中三和值")]
        [AnalyDefaultSetUp("30_12_3")]
        HeZhi_234,
        /// <summary>
        ///后3和值
        /// </summary>
        [AnalyPosition("3,4,5")]
        [Description("后三和值")]
        [AnalyDefaultSetUp("30_12_3")]
        HeZhi_345,
        /// <summary>
        ///前4和值
        /// </summary>
        [AnalyPosition("1,2,3,4")]
        [Description("前四和值")]
        [AnalyDefaultSetUp("38_18_3")]
        HeZhi_1234,
        /// <summary>
        ///后4和值
        /// </summary>
        [AnalyPosition("2,3,4,5")]
        [Description("后四和值")]
        [AnalyDefaultSetUp("38_18_3")]
        HeZhi_2345,
        /// <summary>
        ///5和值
        /// </summary>
        [AnalyPosition("1,2,3,4,5")]
        [Description("总和值")]
        [AnalyDefaultSetUp("45_15_3")]
        HeZhi_12345,
        /// <summary>
        /// ///前2和尾
        /// </summary>
        [AnalyPosition("1,2")]
        [Description("前二和尾")]
        [AnalyDefaultSetUp("10_5_3")]
        HeWei_12,
        /// <summary>
        /// 后2和尾
        /// </summary>
        [AnalyPosition("4,5")]
        [Description("后二和尾")]
        [AnalyDefaultSetUp("10_5_3")]
        HeWei_45,
        /// <summary>
        ///前3和尾
        /// </summary>
        [AnalyPosition("1,2,3")]
        [Description("前三和尾")]
        [AnalyDefaultSetUp("10_5_3")]
        HeWei_123,
        /// <summary>
        ///中3和尾
        /// </summary>
        [AnalyPosition("2,3,4")]
        [Description("中三和尾")]
        [AnalyDefaultSetUp("10_5_3")]
        HeWei_234,
        /// <summary>
        ///后3和尾
        /// </summary>
        [AnalyPosition("3,4,5")]
        [Description("后三和尾")]
        [AnalyDefaultSetUp("10_5_3")]
        HeWei_345,
        /// <summary>
        ///前4和尾
        /// </summary>
        [AnalyPosition("1,2,3,4")]
        [Description("前四和尾")]
        [AnalyDefaultSetUp("10_5_3")]
        HeWei_1234,
        /// <summary>
        ///后4和尾
        /// </summary>
        [AnalyPosition("2,3,4,5")]
        [Description("后四和尾")]
        [AnalyDefaultSetUp("10_5_3")]
        HeWei_2345,
        /// <summary>
        ///5和尾
        /// </summary>
        [AnalyPosition("1,2,3,4,5")]
        [Description("总和尾")]
        [AnalyDefaultSetUp("10_5_3")]
        HeWei_12345,
        /// <summary>
        ///第1位012路
        /// </summary>
        [AnalyPosition("1")]
        [Description("第1位012路")]
        [AnalyDefaultSetUp("3_2_2")]
        LouSou_1,
        /// <summary>
        ///第2位012路
        /// </summary>
        [AnalyPosition("2")]
        [Description("第2位012路")]
        [AnalyDefaultSetUp("3_2_2")]
        LouSou_2,
        /// <summary>
        ///第3位012路
        /// </summary>
        [AnalyPosition("3")]
        [Description("第3位012路")]
        [AnalyDefaultSetUp("3_2_2")]
        LouSou_3,
        /// <summary>
        ///第4位012路
        /// </summary>
        [AnalyPosition("4")]
        [Description("第4位012路")]
        [AnalyDefaultSetUp("3_2_2")]
        LouSou_4,
        /// <summary>
        ///第5位012路
        /// </summary>
        [AnalyPosition("5")]
        [Description("第5位012路")]
        [AnalyDefaultSetUp("3_2_2")]
        LouSou_5,
        /// <summary>
        ///第1位除4余数
        /// </summary>
        [AnalyPosition("1")]
        [Description("第1位除4余数")]
        [AnalyDefaultSetUp("4_2_3")]
        RuShou_1_RuSi,
        /// <summary>
        ///第1位除5余数
        /// </summary>
        [AnalyPosition("1")]
        [Description("第1位除5余数")]
        [AnalyDefaultSetUp("5_3_3")]
        RuShou_1_RuWu,
        /// <summary>
        ///第2位除4余数
        /// </summary>
        [AnalyPosition("2")]
        [Description("第2位除4余数")]
        [AnalyDefaultSetUp("4_2_3")]
        RuShou_2_RuSi,
        /// <summary>
        ///第2位除5余数
        /// </summary>
        [AnalyPosition("2")]
        [Description("第2位除5余数")]
        [AnalyDefaultSetUp("5_3_3")]
        RuShou_2_RuWu,
        /// <summary>
        ///第3位除4余数
        /// </summary>
        [AnalyPosition("3")]
        [Description("第3位除4余数")]
        [AnalyDefaultSetUp("4_2_3")]
        RuShou_3_RuSi,
        /// <summary>
        ///第3位除5余数
        /// </summary>
        [AnalyPosition("3")]
        [Description("第3位除5余数")]
        [AnalyDefaultSetUp("5_3_3")]
        RuShou_3_RuWu,
        /// <summary>
        ///第4位除4余数
        /// </summary>
        [AnalyPosition("4")]
        [Description("第4位除4余数")]
        [AnalyDefaultSetUp("4_2_3")]
        RuShou_4_RuSi,
        /// <summary>
        ///第4位除5余数
        /// </summary>
        [AnalyPosition("4")]
        [Description("第4位除5余数")]
        [AnalyDefaultSetUp("5_3_3")]
        RuShou_4_RuWu,
        /// <summary>
        ///第5位除4余数
        /// </summary>
        [AnalyPosition("5")]
        [Description("第5位除4余数")]
        [AnalyDefaultSetUp("4_2_3")]
        RuShou_5_RuSi,
        /// <summary>
        ///第5位除5余数
        /// </summary>
        [AnalyPosition("5")]
        [Description("第5位除5余数")]
        [AnalyDefaultSetUp("5_3_3")]
        RuShou_5_RuWu,
    }

    /// <summary>
    /// 生成选号项的每个大组
    /// </summary>
    public enum EChoiceItemList_Group
    {
        /// <summary>
        /// Family of the five members DinWeiDan_1 to DinWeiDan_5, one per single position, all with
        /// setup 11_5_3. Each name in this enum equals the text before the first underscore of its
        /// members' names in EChoiceItemList. The declaration order differs, though: ZongHe and
        /// LongHu come early there and last here. So the integer values of the two enums do not
        /// line up, and only the names relate them.
        /// </summary>
        [Description("定位胆系列")]
        DinWeiDan,
        /// <summary>
        /// Eight members covering the pairs 1,2 and 4,5, the three consecutive triples, the two
        /// four-position runs and all five positions. Members of the same span size share one
        /// setup: 11_3_3 for pairs, 11_2_3 for triples, 11_2_2 for fours and 11_1_3 for five.
        /// </summary>
        [Description("不定位胆系列")]
        BuDinWeiDan,
        /// <summary>
        /// RenXian_1 to RenXian_5 all use the position string 1,2,3,4,5, so they differ only in
        /// label and setup, whose middle number goes 1, 4, 6, 8, 10. RenXian_1 has the same
        /// position and setup strings as BuDinWeiDan_12345, so only the Description tells those two
        /// apart.
        /// </summary>
        [Description("任选系列")]
        RenXian,
        /// <summary>
        /// Eight members over the same position sets as BuDinWeiDan, from the front pair to all
        /// five positions. Pairs carry setup 11_8_3, triples 11_9_3, the four-position runs 11_10_2
        /// and the five-position member 11_10_3.
        /// </summary>
        [Description("直选系列")]
        DinZouZhiXian,
        /// <summary>
        /// Five members, QianEr, HouEr, QianSan, ZhongSan and HouSan, covering the pairs 1,2 and
        /// 4,5 and the triples 1,2,3, 2,3,4 and 3,4,5. Pairs use setup 110_55_3 and triples
        /// 990_495_3. Unlike DinZouZhiXian, this family declares no four- or five-position member.
        /// </summary>
        [Description("单式大底系列")]
        DanXianDaDi,
        /// <summary>
        /// Eight members with the same position sets as DinZouZhiXian, but named by span (QianEr
        /// through WuWei) rather than by digits, so their positions can only be read from the
        /// attribute. Setups grow with span: 55_27_3, 165_82_3, 330_165_3, and 462_15_3 for WuWei.
        /// </summary>
        [Description("组选大底系列")]
        ZouXianDaDi,
        /// <summary>
        /// Five single-position members whose shared tip sets small at 1 to 5 and large at 6 to 11.
        /// A 5 therefore counts as small and a 6 as large, and the halves are unequal, five values
        /// against six.
        /// </summary>
        [Description("大小系列")]
        DaXiao,
        /// <summary>
        /// Five single-position odd/even members. Unlike DaXiao, ZhiHe, LongHu and ZongHe, these
        /// carry no TipMessage, so a lookup of that attribute on them finds none.
        /// </summary>
        [Description("单双系列")]
        DanShuang,
        /// <summary>
        /// Five single-position prime/composite members sharing one tip. Their setup 2_1_3 is also
        /// used by every DaXiao, DanShuang, LongHu and ZongHe member, so those families cannot be
        /// told apart by setup string.
        /// </summary>
        [Description("质合系列")]
        ZhiHe,
        /// <summary>
        /// Five single-position 012路 members, all with setup 3_2_2. Apart from these, the only
        /// setup strings ending in _2 belong to the four-position BuDinWeiDan and DinZouZhiXian
        /// members.
        /// </summary>
        [Description("012路系列")]
        LouSou,
        /// <summary>
        /// Ten members, two per position, declared alternately position by position: RuSi items,
        /// labelled remainder on division by 4, with setup 4_2_3, and RuWu items, labelled
        /// remainder on division by 5, with setup 5_3_3. For example, a value of 11 leaves 3 when
        /// divided by 4 and 1 when divided by 5.
        /// </summary>
        [Description("余数系列")]
        RuShou,
        /// <summary>
        /// Eight sum members over the same position sets as DinZouZhiXian. Pairs, triples and fours
        /// use setups 21_8_3, 30_12_3 and 38_18_3. The last member, HeZhi_12345, is labelled 总和值
        /// and carries 45_15_3.
        /// </summary>
        [Description("和值系列")]
        HeZhi,
        /// <summary>
        /// Eight sum-tail members over the same eight position sets as HeZhi, and every one carries
        /// setup 10_5_3, so span size does not change the default here. ZongHe_WeiDaXiao's tip
        /// treats a tail as a digit from 0 to 9; a sum of 27, for instance, has tail 7.
        /// </summary>
        [Description("和尾系列")]
        HeWei,
        /// <summary>
        /// One member, LongHu_LongHu, which uses positions 1,5, the only non-adjacent position pair
        /// in these enums. Its tip defines 龙 as position 1 greater than position 5 and 虎 as less,
        /// so a draw with 9 first and 4 last is 龙.
        /// </summary>
        [Description("龙虎系列")]
        LongHu,
        /// <summary>
        /// Three total-sum members over all five positions: sum big/small, sum odd/even and tail
        /// big/small. The tip's range of 15 to 45 equals 1+2+3+4+5 up to 7+8+9+10+11. A total of 29
        /// is small and 30 is big, and a total of 34 has tail 4, which ZongHe_WeiDaXiao counts as
        /// small.
        /// </summary>
        [Description("总和系列")]
        ZongHe
    }

    /// <summary>
    /// 方案直接投注的玩法
    /// </summary>
    public enum EChoiceItemPositionAnaly
    {
        /// <summary>
        /// 第1位
        /// </summary>
        [Description("第1位")]
        [AnalyPosition("1")]
        Position_1,
        /// <summary>
        /// 第2位
        /// </summary>
        [Description("第2位")]
        [AnalyPosition("2")]
        Position_2,
        /// <summary>
        /// 第3位
        /// </summary>
        [AnalyPosition("3")]
        [Description("第3位")]
        Position_3,
        /// <summary>
        /// 第4位
        /// </summary>
        [AnalyPosition("4")]
        [Description("第4位")]
        Position_4,
        /// <summary>
        /// 第5位
        /// </summary>
        [AnalyPosition("5")]
        [Description("第5位")]
        Position_5
    }

    /// <summary>
    /// 方案投注(历史方案和计划方案使用)
    /// </summary>
    public enum EChoicePlanTestItem
    {
        /// <summary>
        /// 定位胆
        /// </summary>
        [Description("定位胆")]
        DinMa_DinWei,
        /// <summary>
        /// 不定位胆
        /// </summary>
        [Description("不定位胆")]
        DinMa_BuDinWei,
        /// <summary>
        /// 二位直选
        /// </summary>
        [Description("二位直选")]
        [AnalyPosition("1,2")]
        [IsGroupNumberType(false)]
        ZhiXian_ErWei,
        /// <summary>
        /// 三位直选
        /// </summary>
        [Description("三位直选")]
        [AnalyPosition("1,2,3")]
        [IsGroupNumberType(false)]
        ZhiXian_SanWei,
        /// <summary>
        /// 四位直选
        /// </summary>
        [Description("四位直选")]
        [AnalyPosition("1,2,3,4")]
        [IsGroupNumberType(false)]
        ZhiXian_SiWei,
        /// <summary>
        /// 五位直选
        /// </summary>
        [Description("五位直选")]
        [AnalyPosition("1,2,3,4,5")]
        [IsGroupNumberType(false)]
        ZhiXian_WuWei,
        /// <summary>
        /// 二位组选
        /// </summary>
        [Description("二位组选")]
        [AnalyPosition("1,2")]
        [IsGroupNumberType(true)]
        ZouXian_ErWei,
        /// <summary>
        /// 三位组选
        /// </summary>
        [Description("三位组选")]
        [AnalyPosition("1,2,3")]
        [IsGroupNumberType(true)]
        ZouXian_SanWei,
        /// <summary>
        /// 四位组选
        /// </summary>
        [Description("四位组选")]
        [AnalyPosition("1,2,3,4")]
        [IsGroupNumberType(true)]
        ZouXian_SiWei,
        /// <summary>
        /// 五位组选
        /// </summary>
        [Description("五位组选")]
        [AnalyPosition("1,2,3,4,5")]
        [IsGroupNumberType(true)]
        ZouXian_WuWei
    }

    /// <summary>
    /// 玩法类型 直选，组选，胆码
    /// </summary>
    public enum EChoicePlanTestItem_Group
    {
        /// <summary>
        /// 直选系列
        /// </summary>
        [Description("直选系列")]
        ZhiXian,
        /// <summary>
        /// 组选系列
        /// </summary>
        [Description("组选系列")]
        ZouXian,
        /// <summary>
        /// 胆码系列
        /// </summary>
        [Description("胆码系列")]
        DinMa
    }

    /// <summary>
    /// Position sets for analysis, with Null declared first. Because it has no explicit value, Null
    /// is 0 and thus the default of this enum, as in an uninitialised field. The other thirteen
    /// members list the five single positions, the pairs 1,2 and 4,5, the three consecutive
    /// triples, the two four-position runs and all five. These are the same sets that DinWeiDan and
    /// DinZouZhiXian use in EChoiceItemList.
    /// </summary>
    public enum ELotteryAnalyPosition
    {
        /// <summary>
        /// Null's AnalyPosition of 0 lies outside the 1 to 5 range that every other member uses,
        /// and its Description is empty. Code that displays or splits these strings will therefore
        /// get a blank label and a position of 0 for this member.
        /// </summary>
        [Description("")]
        [AnalyPosition("0")]
        Null,
        /// <summary>  
        /// 第一位  
        /// </summary>  
        [AnalyPosition("1")]
        [Description("第一位")]
        DinMa_DinWei_1,
        /// <summary>  
        /// 第二位  
        /// </summary>    
        [AnalyPosition("2")]
        [Description("第二位")]
        DinMa_DinWei_2,
        /// <summary>  
        /// 第三位  
        /// </summary>        
        [AnalyPosition("3")]
        [Description("第三位")]
        DinMa_DinWei_3,
        /// <summary>  
        /// 第四位  
        /// </summary>        
        [AnalyPosition("4")]
        [Description("第四位")]
        DinMa_DinWei_4,
        /// <summary>  
        /// 第五位  
        /// </summary>      
        [AnalyPosition("5")]
        [Description("第五位")]
        DinMa_DinWei_5,
        /// <summary>  
        /// 前二  
        /// </summary>      
        [AnalyPosition("1,2")]
        [Description("前二")]
        ZhiXian_ErXin_12,
        /// <summary>  
        /// 后二  
        /// </summary>   
        [AnalyPosition("4,5")]
        [Description("后二")]
        ZhiXian_ErXin_45,
        /// <summary>  
        /// 前三  
        /// </summary>       
        [AnalyPosition("1,2,3")]
        [Description("前三")]
        ZhiXian_SanXin_123,
        /// <summary>  
        /// 中三  
        /// </summary>      
        [AnalyPosition("2,3,4")]
        [Description("中三")]
        ZhiXian_SanXin_234,
        /// <summary>  
        /// 后三  
        /// </summary>     
        [AnalyPosition("3,4,5")]
        [Description("后三")]
        ZhiXian_SanXin_345,
        /// <summary>  
        /// 前四  
        /// </summary>     
        [AnalyPosition("1,2,3,4")]
        [Description("前四")]
        ZhiXian_SiXin_1234,
        /// <summary>  
        /// 后四  
        /// </summary>       
        [AnalyPosition("2,3,4,5")]
        [Description("后四")]
        ZhiXian_SiXin_2345,
        /// <summary>  
        /// 五位  
        /// </summary>       
        [AnalyPosition("1,2,3,4,5")]
        [Description("五位")]
        ZhiXian_WuXin_12345,
    };

    /// <summary>
    /// The five single positions, with the same position strings as DinMa_DinWei_1 to
    /// DinMa_DinWei_5 in ELotteryAnalyPosition. One_1 is 0 here while DinMa_DinWei_1 is 1, so
    /// converting between the two enums by integer value is off by one; match them by AnalyPosition
    /// or name instead.
    /// </summary>
    public enum ELotterySpilt1
    {
        /// <summary>
        /// 第一位
        /// </summary>
        [AnalyPosition("1")]
        [Description("第一位")]
        One_1,
        /// <summary>
        /// 第二位
        /// </summary>
        [AnalyPosition("2")]
        [Description("第二位")]
        One_2,
        /// <summary>
        /// 第三位
        /// </summary>
        [AnalyPosition("3")]
        [Description("第三位")]
        One_3,
        /// <summary>
        /// 第四位
        /// </summary>
        [AnalyPosition("4")]
        [Description("第四位")]
        One_4,
        /// <summary>
        /// 第五位
        /// </summary>
        [AnalyPosition("5")]
        [Description("第五位")]
        One_5
    }

    /// <summary>
    /// Two-position sets, limited to the front pair 1,2 and the back pair 4,5, like every pair in
    /// these enums. Two_12 is 0 and Two_45 is 1, whereas the same pairs are 6 and 7 in
    /// ELotteryAnalyPosition.
    /// </summary>
    public enum ELotterySpilt2
    {
        /// <summary>
        /// 前二
        /// </summary>
        [AnalyPosition("1,2")]
        [Description("前二")]
        Two_12,
        /// <summary>
        /// 后二
        /// </summary>
        [AnalyPosition("4,5")]
        [Description("后二")]
        Two_45,
    }

    /// <summary>
    /// Three-position sets 1,2,3, 2,3,4 and 3,4,5, which match the three ZhiXian_SanXin members of
    /// ELotteryAnalyPosition by position string and label. Their integers here run from 0 to 2
    /// rather than 8 to 10.
    /// </summary>
    public enum ELotterySpilt3
    {
        /// <summary>
        /// 前三
        /// </summary>
        [AnalyPosition("1,2,3")]
        [Description("前三")]
        Three_123,
        /// <summary>
        /// 中三
        /// </summary>
        [AnalyPosition("2,3,4")]
        [Description("中三")]
        Three_234,
        /// <summary>
        /// 后三
        /// </summary>
        [AnalyPosition("3,4,5")]
        [Description("后三")]
        Three_345
    }
}
