/*
 * Defines the analysis items for three-position draws and the groups they fall into, as plain
 * enums whose metadata lives in attributes. Each item carries an AnalyDefaultSetUp string of three
 * underscore-separated integers, an AnalyPosition list of the 1-based positions it reads, and a
 * Chinese Description label. One item also carries a TipMessage. Every item name starts with the
 * name of one EChoiceItemList_Group member, and that shared prefix is the only tie between the two
 * enums. The groups are numbered in a different order than the items appear, so a group's number
 * says nothing about its items' numbers.
 */
using System.ComponentModel;
using zenleNo.Attributes;
namespace zenleNo.K3.Enums
{
    /// <summary>
    /// Items are numbered explicitly from 0 to 42 with no gaps, so adding a member elsewhere never
    /// shifts an existing value. Each AnalyPosition value takes one of a few shapes: "1,2" for the
    /// front pair, "2,3" for the back pair, "1,2,3" for all three, or a single digit for one
    /// position. Every AnalyDefaultSetUp string ends in 3 except the three LouSou items, which end
    /// in 2. Only DaXiao_QianSanHeZhi has a TipMessage, and its text splits the three-position sum
    /// into small 3-10 and large 11-18. The RuShou items come in pairs for each position, one for
    /// remainder by 4 and one for remainder by 5, as their Description values show.
    /// </summary>
    public enum EChoiceItemList
    {
        /// <summary>
        /// 任选一码
        /// </summary>
		[AnalyDefaultSetUp("6_1_3")]
        [AnalyPosition("1,2,3")]
        [Description("任选一码")]
        RenXianDanMa_RenYi = 0,

        /// <summary>
        /// 任选二码
        /// </summary>
		[AnalyDefaultSetUp("6_3_3")]
        [AnalyPosition("1,2,3")]
        [Description("任选二码")]
        RenXianDanMa_RenEr = 1,

        /// <summary>
        /// 前二码二不同
        /// </summary>
		[AnalyDefaultSetUp("15_8_3")]
        [AnalyPosition("1,2")]
        [Description("前二码二不同号")]
        BuTongHao_QianEr = 2,

        /// <summary>
        /// 后二码二不同
        /// </summary>
		[AnalyDefaultSetUp("15_8_3")]
        [AnalyPosition("2,3")]
        [Description("后二码二不同号")]
        BuTongHao_HouEr = 3,

        /// <summary>
        /// 三码二不同号
        /// </summary>
		[AnalyDefaultSetUp("15_6_3")]
        [AnalyPosition("1,2,3")]
        [Description("三码二不同号")]
        BuTongHao_QianSan = 4,




        /// <summary>
        /// 前二码和值
        /// </summary>
		[AnalyDefaultSetUp("12_5_3")]
        [AnalyPosition("1,2")]
        [Description("前二码和值")]
        HeZhi_QianEr = 5,

        /// <summary>
        /// 后二码和值
        /// </summary>
		[AnalyDefaultSetUp("12_5_3")]
        [AnalyPosition("2,3")]
        [Description("后二码和值")]
        HeZhi_HouEr = 6,

        /// <summary>
        /// 三码和值
        /// </summary>
		[AnalyDefaultSetUp("18_7_3")]
        [AnalyPosition("1,2,3")]
        [Description("三码和值")]
        HeZhi_QianSan = 7,


        /// <summary>
        /// 前二码和尾
        /// </summary>
		[AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2")]
        [Description("前二码和尾")]
        HeWei_QianEr = 8,

        /// <summary>
        /// 后二码和尾
        /// </summary>
		[AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("2,3")]
        [Description("后二码和尾")]
        HeWei_HouEr = 9,

        /// <summary>
        /// 三码和尾
        /// </summary>
		[AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2,3")]
        [Description("三码和尾")]
        HeWei_QianSan = 10,



        /// <summary>
        /// 第1位大小
        /// </summary>
		[AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1")]
        [Description("第1位大小")]
        DaXiao_BaiWei = 11,

        /// <summary>
        /// 第2位大小
        /// </summary>
		[AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("2")]
        [Description("第2位大小")]
        DaXiao_ShiWei = 12,

        /// <summary>
        /// 第3位大小
        /// </summary>
		[AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("3")]
        [Description("第3位大小")]
        DaXiao_GuoWei = 13,
        /// <summary>
        /// 总和值大小
        /// </summary>
		[AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,2,3")]
        [Description("总和值大小")]
        [TipMessage("小：3-10，大：11-18")]
        DaXiao_QianSanHeZhi = 14,



        /// <summary>
        /// 第1位单双
        /// </summary>
		[AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1")]
        [Description("第1位单双")]
        DanShuang_BaiWei = 15,
        /// <summary>
        /// 第2位单双
        /// </summary>
		[AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("2")]
        [Description("第2位单双")]
        DanShuang_ShiWei = 16,
        /// <summary>
        /// 第3位单双
        /// </summary>
		[AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("3")]
        [Description("第3位单双")]
        DanShuang_GuoWei = 17,

        /// <summary>
        /// 总和值单双
        /// </summary>
		[AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,2,3")]
        [Description("总和值单双")]
        DanShuang_QianSanHeZhi = 18,



        /// <summary>
        /// 第1位质合
        /// </summary>
		[AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1")]
        [Description("第1位质合")]
        ZhiHe_BaiWei = 19,
        /// <summary>
        /// 第2位质合
        /// </summary>
		[AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("2")]
        [Description("第2位质合")]
        ZhiHe_ShiWei = 20,
        /// <summary>
        /// 第3位质合
        /// </summary>
		[AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("3")]
        [Description("第3位质合")]
        ZhiHe_GuoWei = 21,


        /// <summary>
        /// 前二码跨度
        /// </summary>
		[AnalyDefaultSetUp("6_3_3")]
        [AnalyPosition("1,2")]
        [Description("前二码跨度")]
        KuaDou_QianEr = 22,
        /// <summary>
        /// 后二码跨度
        /// </summary>
		[AnalyDefaultSetUp("6_3_3")]
        [AnalyPosition("2,3")]
        [Description("后二码跨度")]
        KuaDou_HouEr = 23,
        /// <summary>
        /// 三码跨度
        /// </summary>
		[AnalyDefaultSetUp("6_3_3")]
        [AnalyPosition("1,2,3")]
        [Description("三码跨度")]
        KuaDou_QianSan = 24,


        /// <summary>
        /// 第1位012路
        /// </summary>
		[AnalyDefaultSetUp("3_2_2")]
        [AnalyPosition("1")]
        [Description("第1位012路")]
        LouSou_BaiWei = 25,
        /// <summary>
        /// 第2位012路
        /// </summary>
		[AnalyDefaultSetUp("3_2_2")]
        [AnalyPosition("2")]
        [Description("第2位012路")]
        LouSou_ShiWei = 26,
        /// <summary>
        /// 第3位012路
        /// </summary>
		[AnalyDefaultSetUp("3_2_2")]
        [AnalyPosition("3")]
        [Description("第3位012路")]
        LouSou_GuoWei = 27,


        /// <summary>
        /// 第1位除4余
        /// </summary>
		[AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("1")]
        [Description("第1位除4余数")]
        RuShou_BaiWei_RuSi = 28,
        /// <summary>
        /// 第1位除5余
        /// </summary>
		[AnalyDefaultSetUp("5_3_3")]
        [AnalyPosition("1")]
        [Description("第1位除5余数")]
        RuShou_BaiWei_RuWu = 29,
        /// <summary>
        /// 第2位除4余
        /// </summary>
		[AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("2")]
        [Description("第2位除4余数")]
        RuShou_ShiWei_RuSi = 30,
        /// <summary>
        /// 第2位除5余
        /// </summary>
		[AnalyDefaultSetUp("5_3_3")]
        [AnalyPosition("2")]
        [Description("第2位除5余数")]
        RuShou_ShiWei_RuWu = 31,
        /// <summary>
        /// 第3位除4余
        /// </summary>
		[AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("3")]
        [Description("第3位除4余数")]
        RuShou_GuoWei_RuSi = 32,
        /// <summary>
        /// 第3位除5余
        /// </summary>
		[AnalyDefaultSetUp("5_3_3")]
        [AnalyPosition("3")]
        [Description("第3位除5余数")]
        RuShou_GuoWei_RuWu = 33,


        /// <summary>
        /// 三位组三组六
        /// </summary>
		[AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,2,3")]
        [Description("组三组六")]
        XinTai_QianSanZouSanZouLui = 34,
        /// <summary>
        /// 三位单双
        /// </summary>
		[AnalyDefaultSetUp("8_4_3")]
        [AnalyPosition("1,2,3")]
        [Description("单双形态")]
        XinTai_QianSanDanShuang = 35,
        /// <summary>
        /// 三位质合
        /// </summary>
		[AnalyDefaultSetUp("8_4_3")]
        [AnalyPosition("1,2,3")]
        [Description("质合形态")]
        XinTai_QianSanZiHe = 36,


        /// <summary>
        /// 前二组选
        /// </summary>
		[AnalyDefaultSetUp("6_4_3")]
        [AnalyPosition("1,2")]
        [Description("前二码组选")]
        DinZouZhiXian_QianEr = 37,
        /// <summary>
        /// 后二组选
        /// </summary>
		[AnalyDefaultSetUp("6_4_3")]
        [AnalyPosition("2,3")]
        [Description("后二码组选")]
        DinZouZhiXian_HouEr = 38,
        /// <summary>
        /// 三码组选
        /// </summary>
		[AnalyDefaultSetUp("6_5_3")]
        [AnalyPosition("1,2,3")]
        [Description("三码组选")]
        DinZouZhiXian_QianSan = 39,



        /// <summary>
        /// 前二码大底
        /// </summary>
		[AnalyDefaultSetUp("21_11_3")]
        [AnalyPosition("1,2")]
        [Description("前二码大底")]
        DanXianDaDi_QianEr = 40,

        /// <summary>
        /// 后二码大底
        /// </summary>
		[AnalyDefaultSetUp("21_11_3")]
        [AnalyPosition("2,3")]
        [Description("后二码大底")]
        DanXianDaDi_HouEr = 41,

        /// <summary>
        /// 三码大底
        /// </summary>
		[AnalyDefaultSetUp("56_28_3")]
        [AnalyPosition("1,2,3")]
        [Description("三码大底")]
        DanXianDaDi_QianSan = 42,
    }


    /// <summary>
    /// 选号项目类型
    /// </summary>
    public enum EChoiceItemList_Group
    {
        /// <summary>
        /// 任胆系列
        /// </summary>
        [Description("胆码系列")]
        RenXianDanMa = 0,

        /// <summary>
        /// 不同号系列
        /// </summary>
        [Description("不同号系列")]
        BuTongHao = 1,

        /// <summary>
        /// 组选系列
        /// </summary>
        [Description("组选系列")]
        DinZouZhiXian = 2,

        /// <summary>
        /// 大底系列
        /// </summary>
        [Description("大底系列")]
        DanXianDaDi = 3,

        /// <summary>
        /// 形态系列
        /// </summary>
        [Description("形态系列")]
        XinTai = 4,

        /// <summary>
        /// 大小系列
        /// </summary>
        [Description("大小系列")]
        DaXiao = 5,

        /// <summary>
        /// 单双系列
        /// </summary>
        [Description("单双系列")]
        DanShuang = 6,

        /// <summary>
        /// 质合系列
        /// </summary>
        [Description("质合系列")]
        ZhiHe = 7,

        /// <summary>
        /// 012路系列
        /// </summary>
        [Description("012路系列")]
        LouSou = 8,

        /// <summary>
        /// 余数系列
        /// </summary>
        [Description("余数系列")]
        RuShou = 9,

        /// <summary>
        /// 跨度系列
        /// </summary>
        [Description("跨度系列")]
        KuaDou = 10,

        /// <summary>
        /// 和值系列
        /// </summary>
        [Description("和值系列")]
        HeZhi = 11,


        /// <summary>
        /// 和尾系列
        /// </summary>
        [Description("和尾系列")]
        HeWei = 12,
    }
}
