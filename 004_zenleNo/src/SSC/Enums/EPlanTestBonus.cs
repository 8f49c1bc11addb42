/*
 * Pairs bet types with default payouts, and position selections with the digit places they cover,
 * both through attributes on enum members. EPlanTestBonus gives each play a Description and a
 * DefaultBonus number. EPlanTestPosition gives each selection a Description and an AnalyPosition
 * string of comma-separated, 1-based places, where 1 is the ten-thousands place and 5 the units
 * place. Both enums number their members implicitly in declaration order, so inserting a member
 * renumbers every member after it.
 */
using System.ComponentModel;
using zenleNo.Attributes;

namespace zenleNo.SSC.Enums
{
   public enum EPlanTestBonus
   {
      #region EDinMaBonus
       /// <summary>
       /// Direct-selection payouts grow tenfold for each extra place: 19.4 for DinWeiDan, then 194,
       /// 1940, 19400 and 194000 for two to five places.
       /// </summary>
       [Description("定位胆")]
       [DefaultBonus(19.4)]
       DinWeiDan,
       [Description("二星直选")]
       [DefaultBonus(194)]
       ZhiXian2,
       [Description("三星直选")]
       [DefaultBonus(1940)]
       ZhiXian3,
       [Description("四星直选")]
       [DefaultBonus(19400)]
       ZhiXian4,
       [Description("五星直选")]
       [DefaultBonus(194000)]
       ZhiXian5,
       #endregion
       #region EZouXianBonus
       /// <summary>
       /// Group-selection payouts do not follow a tenfold series; ZouXian33 at 640 is twice
       /// ZouXian36 at 320.
       /// </summary>
       [Description("二星组选")]
       [DefaultBonus(88)]
       ZouXian2,
       [Description("三星组三")]
       [DefaultBonus(640)]
       ZouXian33,
       [Description("三星组六")]
       [DefaultBonus(320)]
       ZouXian36, 
       #endregion
       #region EBuDinWeiBonus
       /// <summary>
       /// These payouts fall as the number of places grows, from 11 for two places to 3.8 for five.
       /// As the 4.8 and 3.8 values show, DefaultBonus takes fractional numbers.
       /// </summary>
       [Description("二星不定位")]
       [DefaultBonus(11)]
       BuDinWei2,
       [Description("三星不定位")]
       [DefaultBonus(7)]
       BuDinWei3,
       [Description("四星不定位")]
       [DefaultBonus(4.8)]
       BuDinWei4,
       [Description("五星不定位")]
       [DefaultBonus(3.8)]
       BuDinWei5, 
       #endregion
   }

    /// <summary>
    /// Description texts repeat between the ZhiXian and ZouXian regions. DinMa_DinWei_12345,
    /// DinMa_BuDinWei_12345 and ZhiXian_WuXin_12345 all share the AnalyPosition 1,2,3,4,5. Neither
    /// attribute alone therefore identifies a member.
    /// </summary>
    public enum EPlanTestPosition
    {
        #region DinMaDinWei
        [Description("定位胆")]
        [AnalyPosition("1,2,3,4,5")]
        DinMa_DinWei_12345,

        /// <summary>
        /// Each single-place member maps one place to its own index, from 万位 as 1 through 个位 as 5.
        /// This is the numbering that every AnalyPosition string in this file uses.
        /// </summary>
        [Description("万位")]
        [AnalyPosition("1")]
        DinMa_DinWeiEx_1,
        [Description("千位")]
        [AnalyPosition("2")]
        DinMa_DinWeiEx_2,
        [Description("百位")]
        [AnalyPosition("3")]
        DinMa_DinWeiEx_3,
        [Description("十位")]
        [AnalyPosition("4")]
        DinMa_DinWeiEx_4,
        [Description("个位")]
        [AnalyPosition("5")]
        DinMa_DinWeiEx_5,

        /// <summary>
        /// Every 胆码 selection covers only adjacent places: front or back pairs, three runs of
        /// three, two runs of four, and all five.
        /// </summary>
        [Description("前二胆码")]
        [AnalyPosition("1,2")]
        DinMa_BuDinWei_12,
        [Description("后二胆码")]
        [AnalyPosition("4,5")]
        DinMa_BuDinWei_45,

        [Description("前三胆码")]
        [AnalyPosition("1,2,3")]
        DinMa_BuDinWei_123,
        [Description("中三胆码")]
        [AnalyPosition("2,3,4")]
        DinMa_BuDinWei_234,
        [Description("后三胆码")]
        [AnalyPosition("3,4,5")]
        DinMa_BuDinWei_345,

        [Description("前四胆码")]
        [AnalyPosition("1,2,3,4")]
        DinMa_BuDinWei_1234,
        [Description("后四胆码")]
        [AnalyPosition("2,3,4,5")]
        DinMa_BuDinWei_2345,

        [Description("五星胆码")]
        [AnalyPosition("1,2,3,4,5")]
        DinMa_BuDinWei_12345,
        #endregion
        #region ZhiXianHeZhi
        /// <summary>
        /// The two-place members list all ten pairs of the five places (5 choose 2 = 10), beginning
        /// with the front and back pairs.
        /// </summary>
        [Description("前二")]
        [AnalyPosition("1,2")]
        ZhiXian_ErXin_12,
        [Description("后二")]
        [AnalyPosition("4,5")]
        ZhiXian_ErXin_45,
        [Description("万百")]
        [AnalyPosition("1,3")]
        ZhiXian_ErXin_13,
        [Description("万十")]
        [AnalyPosition("1,4")]
        ZhiXian_ErXin_14,
        [Description("万个")]
        [AnalyPosition("1,5")]
        ZhiXian_ErXin_15,
        [Description("千百")]
        [AnalyPosition("2,3")]
        ZhiXian_ErXin_23,
        [Description("千十")]
        [AnalyPosition("2,4")]
        ZhiXian_ErXin_24,
        [Description("千个")]
        [AnalyPosition("2,5")]
        ZhiXian_ErXin_25,
        [Description("百十")]
        [AnalyPosition("3,4")]
        ZhiXian_ErXin_34,
        [Description("百个")]
        [AnalyPosition("3,5")]
        ZhiXian_ErXin_35,

        /// <summary>
        /// All ten three-place combinations are present (5 choose 3 = 10), and each appears exactly
        /// once.
        /// </summary>
        [Description("前三")]
        [AnalyPosition("1,2,3")]
        ZhiXian_SanXin_123,
        [Description("中三")]
        [AnalyPosition("2,3,4")]
        ZhiXian_SanXin_234,
        [Description("后三")]
        [AnalyPosition("3,4,5")]
        ZhiXian_SanXin_345,
        [Description("万千十")]
        [AnalyPosition("1,2,4")]
        ZhiXian_SanXin_124,
        [Description("万千个")]
        [AnalyPosition("1,2,5")]
        ZhiXian_SanXin_125,
        [Description("万百十")]
        [AnalyPosition("1,3,4")]
        ZhiXian_SanXin_134,
        [Description("万百个")]
        [AnalyPosition("1,3,5")]
        ZhiXian_SanXin_135,
        [Description("万十个")]
        [AnalyPosition("1,4,5")]
        ZhiXian_SanXin_145,
        [Description("千百个")]
        [AnalyPosition("2,3,5")]
        ZhiXian_SanXin_235,
        [Description("千十个")]
        [AnalyPosition("2,4,5")]
        ZhiXian_SanXin_245,

        /// <summary>
        /// All five four-place combinations appear. Each one leaves out exactly one place; for
        /// example, 1,2,3,5 drops the tens place.
        /// </summary>
        [Description("前四")]
        [AnalyPosition("1,2,3,4")]
        ZhiXian_SiXin_1234,
        [Description("后四")]
        [AnalyPosition("2,3,4,5")]
        ZhiXian_SiXin_2345,
        [Description("万千百个")]
        [AnalyPosition("1,2,3,5")]
        ZhiXian_SiXin_1235,
        [Description("万千十个")]
        [AnalyPosition("1,2,4,5")]
        ZhiXian_SiXin_1245,
        [Description("万百十个")]
        [AnalyPosition("1,3,4,5")]
        ZhiXian_SiXin_1345,

        [Description("五星")]
        [AnalyPosition("1,2,3,4,5")]
        ZhiXian_WuXin_12345,
        #endregion
        #region ZouXianHeZhi
        /// <summary>
        /// This region repeats the same ten pairs and ten triples as the direct region but has no
        /// four-place or five-place members.
        /// </summary>
        [Description("前二")]
        [AnalyPosition("1,2")]
        ZouXian_ErXin_12,
        [Description("后二")]
        [AnalyPosition("4,5")]
        ZouXian_ErXin_45,
        [Description("万百")]
        [AnalyPosition("1,3")]
        ZouXian_ErXin_13,
        [Description("万十")]
        [AnalyPosition("1,4")]
        ZouXian_ErXin_14,
        [Description("万个")]
        [AnalyPosition("1,5")]
        ZouXian_ErXin_15,
        [Description("千百")]
        [AnalyPosition("2,3")]
        ZouXian_ErXin_23,
        [Description("千十")]
        [AnalyPosition("2,4")]
        ZouXian_ErXin_24,
        [Description("千个")]
        [AnalyPosition("2,5")]
        ZouXian_ErXin_25,
        [Description("百十")]
        [AnalyPosition("3,4")]
        ZouXian_ErXin_34,
        [Description("百个")]
        [AnalyPosition("3,5")]
        ZouXian_ErXin_35,

        [Description("前三")]
        [AnalyPosition("1,2,3")]
        ZouXian_SanXin_123,
        [Description("中三")]
        [AnalyPosition("2,3,4")]
        ZouXian_SanXin_234,
        [Description("后三")]
        [AnalyPosition("3,4,5")]
        ZouXian_SanXin_345,
        [Description("万千十")]
        [AnalyPosition("1,2,4")]
        ZouXian_SanXin_124,
        [Description("万千个")]
        [AnalyPosition("1,2,5")]
        ZouXian_SanXin_125,
        [Description("万百十")]
        [AnalyPosition("1,3,4")]
        ZouXian_SanXin_134,
        [Description("万百个")]
        [AnalyPosition("1,3,5")]
        ZouXian_SanXin_135,
        [Description("万十个")]
        [AnalyPosition("1,4,5")]
        ZouXian_SanXin_145,
        [Description("千百个")]
        [AnalyPosition("2,3,5")]
        ZouXian_SanXin_235,
        [Description("千十个")]
        [AnalyPosition("2,4,5")]
        ZouXian_SanXin_245,
        #endregion
    }
}
