/*
 * Declares the SSL analysis items as enum members, each carrying three attributes:
 * AnalyDefaultSetUp holds three integers joined by underscores, AnalyPosition a comma-separated
 * list of digit positions, and Description the Chinese display label. Going by these labels and by
 * EChoiceItemPositionAnaly, position 1 is the hundreds digit (百位), 2 the tens (十位) and 3 the units
 * (个位). So "1,2" marks the front two (前二), "2,3" the back two (后二) and "1,2,3" all three (三星).
 * Members have no explicit values, so each one's number is its declaration index from 0, and
 * inserting or moving a member renumbers every member after it. The part of each name before the
 * underscore matches a name in EChoiceItemList_Group, though nothing in this enum refers to that
 * group.
 */
using System.ComponentModel;
using zenleNo.Attributes;

namespace zenleNo.SSL.Enums
{
    /// <summary>
    ///   号码选择枚举
    /// </summary>
    public enum EChoiceItemList
    {
        #region 基础号码
        /// <summary>
        ///   定位胆_百
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1")]
        [Description("百位")]
        DinWeiDan_BaiWei,
        /// <summary>
        ///   定位胆_拾
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("2")]
        [Description("十位")]
        DinWeiDan_ShiWei,
        /// <summary>
        ///   定位胆_个
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("3")]
        [Description("个位")]
        DinWeiDan_GuoWei,

        /// <summary>
        ///   不定位胆_前二
        /// </summary>
        [AnalyDefaultSetUp("10_3_3")]
        [AnalyPosition("1,2")]
        [Description("前二胆码")]
        BuDinWeiDan_QianEr,
        /// <summary>
        ///   不定位胆_后二
        /// </summary>
        [AnalyDefaultSetUp("10_3_3")]
        [AnalyPosition("2,3")]
        [Description("后二胆码")]
        BuDinWeiDan_HouEr,
        /// <summary>
        ///   不定位胆_前三
        /// </summary>
        [AnalyDefaultSetUp("10_2_3")]
        [AnalyPosition("1,2,3")]
        [Description("三星胆码")]
        BuDinWeiDan_QianSan,

        /// <summary>
        ///   任选胆码
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2,3")]
        [Description("任选二")]
        RenXianDanMa_QianSan_RenEr,

        /// <summary>
        ///   定组直选
        /// </summary>
        [AnalyDefaultSetUp("10_7_3")]
        [AnalyPosition("1,2")]
        [Description("前二直选")]
        DinZouZhiXian_QianEr,
        /// <summary>
        ///   定组直选
        /// </summary>
        [AnalyDefaultSetUp("10_7_3")]
        [AnalyPosition("2,3")]
        [Description("后二直选")]
        DinZouZhiXian_HouEr,
        /// <summary>
        ///   定组直选
        /// </summary>
        [AnalyDefaultSetUp("10_8_3")]
        [AnalyPosition("1,2,3")]
        [Description("三星直选")]
        DinZouZhiXian_QianSan,

        /// <summary>
        ///   定位直选
        /// </summary>
        [AnalyDefaultSetUp("10_7_3")]
        [AnalyPosition("1,2")]
        [Description("前二定位")]
        DinWeiZhiXian_QianEr,
        /// <summary>
        ///   定位直选
        /// </summary>
        [AnalyDefaultSetUp("10_7_3")]
        [AnalyPosition("2,3")]
        [Description("后二定位")]
        DinWeiZhiXian_HouEr,
        /// <summary>
        ///   定位直选
        /// </summary>
        [AnalyDefaultSetUp("10_8_3")]
        [AnalyPosition("1,2,3")]
        [Description("三星定位")]
        DinWeiZhiXian_QianSan,

        /// <summary>
        ///   直选大底
        /// </summary>
        [AnalyDefaultSetUp("100_50_3")]
        [AnalyPosition("1,2")]
        [Description("前二单式")]
        DanXianDaDi_QianEr,
        /// <summary>
        ///   直选大底
        /// </summary>
        [AnalyDefaultSetUp("100_50_3")]
        [AnalyPosition("2,3")]
        [Description("后二单式")]
        DanXianDaDi_HouEr,
        /// <summary>
        ///   直选大底
        /// </summary>
        [AnalyDefaultSetUp("1000_500_3")]
        [AnalyPosition("1,2,3")]
        [Description("三星单式")]
        DanXianDaDi_QianSan,

        /// <summary>
        ///   组选大底
        /// </summary>
        [AnalyDefaultSetUp("45_22_3")]
        [AnalyPosition("1,2")]
        [Description("前二组选")]
        ZouXianDaDi_QianEr,
        /// <summary>
        ///   组选大底
        /// </summary>
        [AnalyDefaultSetUp("45_22_3")]
        [AnalyPosition("2,3")]
        [Description("后二组选")]
        ZouXianDaDi_HouEr,
        /// <summary>
        ///   组选大底 
        /// </summary>
        [AnalyDefaultSetUp("210_105_3")]
        [AnalyPosition("1,2,3")]
        [Description("三星组选")]
        ZouXianDaDi_QianSan,

        /// <summary>
        ///   形态系列
        /// </summary>
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("1,2")]
        [Description("前二大小形态")]
        XinTai_QianErDaXiao,
        /// <summary>
        ///   形态系列
        /// </summary>
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("1,2")]
        [Description("前二单双形态")]
        XinTai_QianErDanShuang,
        /// <summary>
        ///   形态系列
        /// </summary>
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("1,2")]
        [Description("前二质合形态")]
        XinTai_QianErZiHe,
        /// <summary>
        ///   形态系列
        /// </summary>
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("2,3")]
        [Description("后二大小形态")]
        XinTai_HouErDaXiao,
        /// <summary>
        ///   形态系列
        /// </summary>
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("2,3")]
        [Description("后二单双形态")]
        XinTai_HouErDanShuang,
        /// <summary>
        ///   形态系列
        /// </summary>
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("2,3")]
        [Description("后二质合形态")]
        XinTai_HouErZiHe,

        /// <summary>
        ///   形态系列
        /// </summary>
        [AnalyDefaultSetUp("8_4_3")]
        [AnalyPosition("1,2,3")]
        [Description("三星大小形态")]
        XinTai_QianSanDaXiao,
        /// <summary>
        ///   形态系列
        /// </summary>
        [AnalyDefaultSetUp("8_4_3")]
        [AnalyPosition("1,2,3")]
        [Description("三星单双形态")]
        XinTai_QianSanDanShuang,
        /// <summary>
        ///   形态系列
        /// </summary>
        [AnalyDefaultSetUp("8_4_3")]
        [AnalyPosition("1,2,3")]
        [Description("三星质合形态")]
        XinTai_QianSanZiHe,

        /// <summary>
        ///   大小单双质合
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1")]
        [Description("百位大小")]
        DaXiao_BaiWei,
        /// <summary>
        ///   大小单双质合
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("2")]
        [Description("十位大小")]
        DaXiao_ShiWei,
        /// <summary>
        ///   大小单双质合
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("3")]
        [Description("个位大小")]
        DaXiao_GuoWei,
        /// <summary>
        ///   大小单双质合
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,2")]
        [Description("前二和尾大小")]
        DaXiao_QianErHeWei,
        /// <summary>
        ///   大小单双质合
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("2,3")]
        [Description("后二和尾大小")]
        DaXiao_HouErHeWei,

        /// <summary>
        ///   大小单双质合
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,2,3")]
        [Description("和尾大小")]
        DaXiao_QianSanHeWei,

        /// <summary>
        ///   大小单双质合
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1")]
        [Description("百位单双")]
        DanShuang_BaiWei,
        /// <summary>
        ///   大小单双质合
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("2")]
        [Description("十位单双")]
        DanShuang_ShiWei,
        /// <summary>
        ///   大小单双质合
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("3")]
        [Description("个位单双")]
        DanShuang_GuoWei,
        /// <summary>
        ///   大小单双质合
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,2")]
        [Description("前二和尾单双")]
        DanShuang_QianErHeWei,
        /// <summary>
        ///   大小单双质合
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("2,3")]
        [Description("后二和尾单双")]
        DanShuang_HouErHeWei,

        /// <summary>
        ///   大小单双质合
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,2,3")]
        [Description("三星和尾单双")]
        DanShuang_QianSanHeWei,

        /// <summary>
        ///   大小单双质合
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1")]
        [Description("百位质合")]
        ZhiHe_BaiWei,
        /// <summary>
        ///   大小单双质合
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("2")]
        [Description("十位质合")]
        ZhiHe_ShiWei,
        /// <summary>
        ///   大小单双质合
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("3")]
        [Description("个位质合")]
        ZhiHe_GuoWei,
        /// <summary>
        ///   大小单双质合
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,2")]
        [Description("前二和尾质合")]
        ZhiHe_QianErHeWei,
        /// <summary>
        ///   大小单双质合
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("2,3")]
        [Description("后二和尾质合")]
        ZhiHe_HouErHeWei,

        /// <summary>
        ///   大小单双质合
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,2,3")]
        [Description("三星和尾质合")]
        ZhiHe_QianSanHeWei,

        /// <summary>
        /// Span items (跨度), labelled for the front two, back two and all three digits. Counting
        /// from 0, KuaDou_QianEr is member 46. Each span item has exactly the same setup and
        /// positions as the 和尾 and 均值 items for its position set. For example, KuaDou_QianEr,
        /// HeWei_QianEr and ZhuenZhi_QianEr all carry 10_5_3 and "1,2", so only the member itself
        /// and its Description tell them apart.
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2")]
        [Description("前二跨度")]
        KuaDou_QianEr,
        /// <summary>
        /// Back-two span over positions 2 and 3, the tens and units digits.
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("2,3")]
        [Description("后二跨度")]
        KuaDou_HouEr,
        /// <summary>
        /// Three-star span over all positions; it keeps the two-digit items' triple, unlike the
        /// three-star sum below.
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2,3")]
        [Description("三星跨度")]
        KuaDou_QianSan,

        /// <summary>
        /// Sum items (和值): the two-digit sums share 18_10_3, while the three-star sum switches to
        /// 27_14_3. This is the only series in this enum whose 10-or-more triple changes between
        /// the two-digit and three-star members without also changing for the single-digit ones.
        /// </summary>
        [AnalyDefaultSetUp("18_10_3")]
        [AnalyPosition("1,2")]
        [Description("前二和值")]
        HeZhi_QianEr,
        /// <summary>
        /// Back-two sum over positions 2 and 3, with the same triple as the front-two sum.
        /// </summary>
        [AnalyDefaultSetUp("18_10_3")]
        [AnalyPosition("2,3")]
        [Description("后二和值")]
        HeZhi_HouEr,
        /// <summary>
        /// Three-star sum over positions 1, 2 and 3. Its triple 27_14_3 is also the one the XY28 特码
        /// item uses.
        /// </summary>
        [AnalyDefaultSetUp("27_14_3")]
        [AnalyPosition("1,2,3")]
        [Description("三星和值")]
        HeZhi_QianSan,

        /// <summary>
        /// 和尾 items as a series of their own, each with 10_5_3. They are separate members from the
        /// 和尾 variants of 大小, 单双 and 质合 above, which each use 2_1_3.
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2")]
        [Description("前二和尾")]
        HeWei_QianEr,
        /// <summary>
        /// Back-two 和尾 over positions 2 and 3.
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("2,3")]
        [Description("后二和尾")]
        HeWei_HouEr,
        /// <summary>
        /// Three-star 和尾 over all positions, with the same attributes as the three-star span and
        /// mean apart from its label.
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2,3")]
        [Description("三星和尾")]
        HeWei_QianSan,

        /// <summary>
        /// 012路 items take one position each and use 3_2_2. Together with the divide-by-3 和尾
        /// remainder items further down, they are the only members whose triple ends in 2 rather
        /// than 3.
        /// </summary>
        [AnalyDefaultSetUp("3_2_2")]
        [AnalyPosition("1")]
        [Description("百位012路")]
        LouSou_BaiWei,
        /// <summary>
        /// Tens-digit 012路, position 2.
        /// </summary>
        [AnalyDefaultSetUp("3_2_2")]
        [AnalyPosition("2")]
        [Description("十位012路")]
        LouSou_ShiWei,
        /// <summary>
        /// Units-digit 012路, position 3, closing the series at member 57.
        /// </summary>
        [AnalyDefaultSetUp("3_2_2")]
        [AnalyPosition("3")]
        [Description("个位012路")]
        LouSou_GuoWei,

        /// <summary>
        /// Per-digit remainder items come in pairs, ordered hundreds, tens, units. Within each
        /// pair, the divide-by-4 member (4_2_3) comes before the divide-by-5 member (5_3_3).
        /// </summary>
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("1")]
        [Description("百位除4余数")]
        RuShou_BaiWei_RuSi,
        /// <summary>
        /// Hundreds digit divided by 5, with triple 5_3_3 as on every divide-by-5 member.
        /// </summary>
        [AnalyDefaultSetUp("5_3_3")]
        [AnalyPosition("1")]
        [Description("百位除5余数")]
        RuShou_BaiWei_RuWu,
        /// <summary>
        /// Tens-digit pair begins with the divide-by-4 member at position 2.
        /// </summary>
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("2")]
        [Description("十位除4余数")]
        RuShou_ShiWei_RuSi,
        /// <summary>
        /// Tens digit divided by 5.
        /// </summary>
        [AnalyDefaultSetUp("5_3_3")]
        [AnalyPosition("2")]
        [Description("十位除5余数")]
        RuShou_ShiWei_RuWu,
        /// <summary>
        /// Units-digit pair begins with the divide-by-4 member at position 3.
        /// </summary>
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("3")]
        [Description("个位除4余数")]
        RuShou_GuoWei_RuSi,
        /// <summary>
        /// Units digit divided by 5, the last per-digit remainder item at member 63.
        /// </summary>
        [AnalyDefaultSetUp("5_3_3")]
        [AnalyPosition("3")]
        [Description("个位除5余数")]
        RuShou_GuoWei_RuWu,

        /// <summary>
        /// 和尾 remainder items are ordered first by position set (front two, back two, three-star)
        /// and then by divisor (3, 4, 5). Each divisor keeps the same triple across all three
        /// position sets: 3_2_2, 4_2_3 and 5_3_3.
        /// </summary>
        [AnalyDefaultSetUp("3_2_2")]
        [AnalyPosition("1,2")]
        [Description("前二和尾除3余数")]
        HeWeiRuShou_QianEr_RuSan,
        /// <summary>
        /// Front-two 和尾 divided by 4.
        /// </summary>
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("1,2")]
        [Description("前二和尾除4余数")]
        HeWeiRuShou_QianEr_RuSi,
        /// <summary>
        /// Front-two 和尾 divided by 5.
        /// </summary>
        [AnalyDefaultSetUp("5_3_3")]
        [AnalyPosition("1,2")]
        [Description("前二和尾除5余数")]
        HeWeiRuShou_QianEr_RuWu,
        /// <summary>
        /// Back-two set starts again at divisor 3 with 3_2_2.
        /// </summary>
        [AnalyDefaultSetUp("3_2_2")]
        [AnalyPosition("2,3")]
        [Description("后二和尾除3余数")]
        HeWeiRuShou_HouEr_RuSan,
        /// <summary>
        /// Back-two 和尾 divided by 4.
        /// </summary>
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("2,3")]
        [Description("后二和尾除4余数")]
        HeWeiRuShou_HouEr_RuSi,
        /// <summary>
        /// Back-two 和尾 divided by 5.
        /// </summary>
        [AnalyDefaultSetUp("5_3_3")]
        [AnalyPosition("2,3")]
        [Description("后二和尾除5余数")]
        HeWeiRuShou_HouEr_RuWu,
        /// <summary>
        /// Three-star set reads all positions and repeats the divisor order 3, 4, 5.
        /// </summary>
        [AnalyDefaultSetUp("3_2_2")]
        [AnalyPosition("1,2,3")]
        [Description("三星和尾除3余数")]
        HeWeiRuShou_QianSan_RuSan,
        /// <summary>
        /// Three-star 和尾 divided by 4.
        /// </summary>
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("1,2,3")]
        [Description("三星和尾除4余数")]
        HeWeiRuShou_QianSan_RuSi,
        /// <summary>
        /// Three-star 和尾 divided by 5, member 72 and the end of this series.
        /// </summary>
        [AnalyDefaultSetUp("5_3_3")]
        [AnalyPosition("1,2,3")]
        [Description("三星和尾除5余数")]
        HeWeiRuShou_QianSan_RuWu,

        /// <summary>
        /// Mean items (均值) for the front two and back two. Together with the three-star mean below,
        /// they all use 10_5_3.
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2")]
        [Description("前二均值")]
        ZhuenZhi_QianEr,
        /// <summary>
        /// Back-two mean over positions 2 and 3.
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("2,3")]
        [Description("后二均值")]
        ZhuenZhi_HouEr,

        /// <summary>
        /// Three-star mean stands apart by a blank line but differs from the two-digit means only
        /// in positions and label.
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2,3")]
        [Description("三星均值")]
        ZhuenZhi_QianSan,

        /// <summary>
        /// Extreme-value items: a maximum then a minimum for each position set, ordered front two,
        /// back two, three-star, all with 10_5_3.
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2")]
        [Description("前二最大值")]
        JiZhi_QianErDaZhi,
        /// <summary>
        /// Front-two minimum over positions 1 and 2.
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2")]
        [Description("前二最小值")]
        JiZhi_QianErXaoZhi,
        /// <summary>
        /// Labelled 后二最大值 and reading positions 2 and 3; match it to a position set by these
        /// attributes.
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("2,3")]
        [Description("后二最大值")]
        JiZhi_RenErDaZhi,
        /// <summary>
        /// Labelled 后二最小值, positions 2 and 3.
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("2,3")]
        [Description("后二最小值")]
        JiZhi_RenErXaoZhi,

        /// <summary>
        /// Three-star maximum over all positions.
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2,3")]
        [Description("三星最大值")]
        JiZhi_QianSanDaZhi,
        /// <summary>
        /// Three-star minimum over all positions, member 81.
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2,3")]
        [Description("三星最小值")]
        JiZhi_QianSanXaoZhi,

        /// <summary>
        /// 积合 items labelled 正位 and 反位. Both read all three positions with 10_5_3, so nothing but
        /// the member and its label separates them.
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2,3")]
        [Description("三星正位积合")]
        WeiJiHe_QianSanZhen,
        /// <summary>
        /// The 反位 counterpart of the member above.
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2,3")]
        [Description("三星反位积合")]
        WeiJiHe_QianSanFan,

        /// <summary>
        /// 合变 and 差变 each form a group of their own in EChoiceItemList_Group (HeBian=20,
        /// ChaBian=21).
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2,3")]
        [Description("三星合变")]
        HeBian_QianSanHe,
        /// <summary>
        /// Last member, number 85 counting from 0. A member added after it leaves every earlier
        /// number unchanged.
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2,3")]
        [Description("三星差变")]
        ChaBian_QianSanCha,

        #endregion
    }
}
