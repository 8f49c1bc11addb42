using System.ComponentModel;
using zenleNo.Attributes;

namespace zenleNo.SSC.Enums
{
    /// <summary>
    /// 时时彩的选项
    /// </summary>
    public enum EChoiceItemList
    {
        #region 定胆玩法
        /// <summary>
        /// 万位
        /// </summary>
        [Description("万位")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1")]
        DinWeiDan_WanWei = 0,
        /// <summary>
        /// 千位
        /// </summary>
        [Description("千位")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("2")]
        DinWeiDan_QianWei = 1,
        /// <summary>
        /// 百位
        /// </summary>
        [Description("百位")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("3")]
        DinWeiDan_BaiWei = 2,
        /// <summary>
        /// 十位
        /// </summary>
        [Description("十位")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("4")]
        DinWeiDan_ShiWei = 3,
        /// <summary>
        /// 个位
        /// </summary>
        [Description("个位")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("5")]
        DinWeiDan_GuoWei = 4,
        /// <summary>
        /// 前二胆码
        /// </summary>
        [Description("前二胆码")]
        [AnalyDefaultSetUp("10_3_3")]
        [AnalyPosition("1,2")]
        BuDinWeiDan_QianEr = 5,
        /// <summary>
        /// 后二胆码
        /// </summary>
        [Description("后二胆码")]
        [AnalyDefaultSetUp("10_3_3")]
        [AnalyPosition("4,5")]
        BuDinWeiDan_HouEr = 6,
        /// <summary>
        /// 前三胆码
        /// </summary>
        [Description("前三胆码")]
        [AnalyDefaultSetUp("10_2_3")]
        [AnalyPosition("1,2,3")]
        BuDinWeiDan_QianSan = 7,
        /// <summary>
        /// 中三胆码
        /// </summary>
        [Description("中三胆码")]
        [AnalyDefaultSetUp("10_2_3")]
        [AnalyPosition("2,3,4")]
        BuDinWeiDan_ZhongSan = 8,
        /// <summary>
        /// 后三胆码
        /// </summary>
        [Description("后三胆码")]
        [AnalyDefaultSetUp("10_2_3")]
        [AnalyPosition("3,4,5")]
        BuDinWeiDan_HouSan = 9,
        /// <summary>
        /// 前四胆码
        /// </summary>
        [Description("前四胆码")]
        [AnalyDefaultSetUp("10_2_3")]
        [AnalyPosition("1,2,3,4")]
        BuDinWeiDan_QianSi = 10,
        /// <summary>
        /// 后四胆码
        /// </summary>
        [Description("后四胆码")]
        [AnalyDefaultSetUp("10_2_3")]
        [AnalyPosition("2,3,4,5")]
        BuDinWeiDan_HouSi = 11,
        /// <summary>
        /// 五星胆码
        /// </summary>
        [Description("五星胆码")]
        [AnalyDefaultSetUp("10_1_3")]
        [AnalyPosition("1,2,3,4,5")]
        BuDinWeiDan_WuXin = 12,
        #endregion

        #region 任选胆码
        /// <summary>
        /// 前三任选二
        /// </summary>
        [Description("前三任选二")]
        [AnalyDefaultSetUp("10_5_3")]
        [TipMessage("预测号码至少命中二个位置开奖号码")]
        [AnalyPosition("1,2,3")]
        RenXianDanMa_QianSan_RenEr = 13,
        /// <summary>
        /// 中三任选二
        /// </summary>
        [Description("中三任选二")]
        [AnalyDefaultSetUp("10_5_3")]
        [TipMessage("预测号码至少命中二个位置开奖号码")]
        [AnalyPosition("2,3,4")]
        RenXianDanMa_ZhongSan_RenEr = 14,
        /// <summary>
        /// 后三任选二
        /// </summary>
        [Description("后三任选二")]
        [AnalyDefaultSetUp("10_5_3")]
        [TipMessage("预测号码至少命中二个位置开奖号码")]
        [AnalyPosition("3,4,5")]
        RenXianDanMa_HouSan_RenEr = 15,
        /// <summary>
        /// 前四任选二
        /// </summary>
        [Description("前四任选二")]
        [AnalyDefaultSetUp("10_4_3")]
        [TipMessage("预测号码至少命中二个位置开奖号码")]
        [AnalyPosition("1,2,3,4")]
        RenXianDanMa_QianSi_RenEr = 16,
        /// <summary>
        /// 前四任选三
        /// </summary>
        [Description("前四任选三")]
        [AnalyDefaultSetUp("10_6_3")]
        [TipMessage("预测号码至少命中三个位置开奖号码")]
        [AnalyPosition("1,2,3,4")]
        RenXianDanMa_QianSi_RenSan = 17,
        /// <summary>
        /// 后四任选二
        /// </summary>
        [Description("后四任选二")]
        [AnalyDefaultSetUp("10_4_3")]
        [TipMessage("预测号码至少命中二个位置开奖号码")]
        [AnalyPosition("2,3,4,5")]
        RenXianDanMa_HouSi_RenEr = 18,
        /// <summary>
        /// 后四任选三
        /// </summary>
        [Description("后四任选三")]
        [AnalyDefaultSetUp("10_6_3")]
        [TipMessage("预测号码至少命中三个位置开奖号码")]
        [AnalyPosition("2,3,4,5")]
        RenXianDanMa_HouSi_RenSan = 19,
        /// <summary>
        /// 五星任选二
        /// </summary>
        [Description("五星任选二")]
        [AnalyDefaultSetUp("10_3_3")]
        [TipMessage("预测号码至少命中二个位置开奖号码")]
        [AnalyPosition("1,2,3,4,5")]
        RenXianDanMa_WuXin_RenEr = 20,
        /// <summary>
        /// 五星任选三
        /// </summary>
        [Description("五星任选三")]
        [AnalyDefaultSetUp("10_5_3")]
        [TipMessage("预测号码至少命中三个位置开奖号码")]
        [AnalyPosition("1,2,3,4,5")]
        RenXianDanMa_WuXin_RenSan = 21,
        /// <summary>
        /// 五星任选四
        /// </summary>
        [Description("五星任选四")]
        [AnalyDefaultSetUp("10_7_3")]
        [TipMessage("预测号码至少命中四个位置开奖号码")]
        [AnalyPosition("1,2,3,4,5")]
        RenXianDanMa_WuXin_RenSi = 22,
        #endregion

        #region 定位单式
        /// <summary>
        /// 前二直选
        /// </summary>
        [Description("前二直选")]
        [AnalyDefaultSetUp("10_7_3")]
        [AnalyPosition("1,2")]
        DinZouZhiXian_QianEr = 23,
        /// <summary>
        /// 后二直选
        /// </summary>
        [Description("后二直选")]
        [AnalyDefaultSetUp("10_7_3")]
        [AnalyPosition("4,5")]
        DinZouZhiXian_HouEr = 24,
        /// <summary>
        /// 前三直选
        /// </summary>
        [Description("前三直选")]
        [AnalyDefaultSetUp("10_8_3")]
        [AnalyPosition("1,2,3")]
        DinZouZhiXian_QianSan = 25,
        /// <summary>
        /// 中三直选
        /// </summary>
        [Description("中三直选")]
        [AnalyDefaultSetUp("10_8_3")]
        [AnalyPosition("2,3,4")]
        DinZouZhiXian_ZhongSan = 26,
        /// <summary>
        /// 后三直选
        /// </summary>
        [Description("后三直选")]
        [AnalyDefaultSetUp("10_8_3")]
        [AnalyPosition("3,4,5")]
        DinZouZhiXian_HouSan = 27,
        /// <summary>
        /// 前四直选
        /// </summary>
        [Description("前四直选")]
        [AnalyDefaultSetUp("10_8_3")]
        [AnalyPosition("1,2,3,4")]
        DinZouZhiXian_QianSi = 28,
        /// <summary>
        /// 后四直选
        /// </summary>
        [Description("后四直选")]
        [AnalyDefaultSetUp("10_8_3")]
        [AnalyPosition("2,3,4,5")]
        DinZouZhiXian_HouSi = 29,
        /// <summary>
        /// 五星直选
        /// </summary>
        [Description("五星直选")]
        [AnalyDefaultSetUp("10_9_3")]
        [AnalyPosition("1,2,3,4,5")]
        DinZouZhiXian_WuXin = 30,
        #endregion

        #region 定位复式
        /// <summary>
        /// 前二复式
        /// </summary>
        [Description("前二复式")]
        [AnalyDefaultSetUp("10_7_3")]
        [AnalyPosition("1,2")]
        DinWeiZhiXian_QianEr = 31,
        /// <summary>
        /// 后二复式
        /// </summary>
        [Description("后二复式")]
        [AnalyDefaultSetUp("10_7_3")]
        [AnalyPosition("4,5")]
        DinWeiZhiXian_HouEr = 32,
        /// <summary>
        /// 前三复式
        /// </summary>
        [Description("前三复式")]
        [AnalyDefaultSetUp("10_8_3")]
        [AnalyPosition("1,2,3")]
        DinWeiZhiXian_QianSan = 33,
        /// <summary>
        /// 中三复式
        /// </summary>
        [Description("中三复式")]
        [AnalyDefaultSetUp("10_8_3")]
        [AnalyPosition("2,3,4")]
        DinWeiZhiXian_ZhongSan = 34,
        /// <summary>
        /// 后三复式
        /// </summary>
        [Description("后三复式")]
        [AnalyDefaultSetUp("10_8_3")]
        [AnalyPosition("3,4,5")]
        DinWeiZhiXian_HouSan = 35,
        /// <summary>
        /// 前四复式
        /// </summary>
        [Description("前四复式")]
        [AnalyDefaultSetUp("10_8_3")]
        [AnalyPosition("1,2,3,4")]
        DinWeiZhiXian_QianSi = 36,
        /// <summary>
        /// 后四复式
        /// </summary>
        [Description("后四复式")]
        [AnalyDefaultSetUp("10_8_3")]
        [AnalyPosition("2,3,4,5")]
        DinWeiZhiXian_HouSi = 37,
        /// <summary>
        /// 五星复式
        /// </summary>
        [Description("五星复式")]
        [AnalyDefaultSetUp("10_9_3")]
        [AnalyPosition("1,2,3,4,5")]
        DinWeiZhiXian_WuXin = 38,
        #endregion

        #region 单式
        /// <summary>
        /// 前二单式
        /// </summary>
        [Description("前二单式")]
        [AnalyDefaultSetUp("100_50_3")]
        [AnalyPosition("1,2")]
        DanXianDaDi_QianEr = 39,
        /// <summary>
        /// 后二单式
        /// </summary>
        [Description("后二单式")]
        [AnalyDefaultSetUp("100_50_3")]
        [AnalyPosition("4,5")]
        DanXianDaDi_HouEr = 40,
        /// <summary>
        /// 前三单式
        /// </summary>
        [Description("前三单式")]
        [AnalyDefaultSetUp("1000_500_3")]
        [AnalyPosition("1,2,3")]
        DanXianDaDi_QianSan = 41,
        /// <summary>
        /// 中三单式
        /// </summary>
        [Description("中三单式")]
        [AnalyDefaultSetUp("1000_500_3")]
        [AnalyPosition("2,3,4")]
        DanXianDaDi_ZhongSan = 42,
        /// <summary>
        /// 后三单式
        /// </summary>
        [Description("后三单式")]
        [AnalyDefaultSetUp("1000_500_3")]
        [AnalyPosition("3,4,5")]
        DanXianDaDi_HouSan = 43,
        #endregion

        #region 组选单式
        /// <summary>
        /// 前二组选
        /// </summary>
        [Description("前二组选")]
        [AnalyDefaultSetUp("45_22_3")]
        [AnalyPosition("1,2")]
        ZouXianDaDi_QianEr = 44,
        /// <summary>
        /// 后二组选
        /// </summary>
        [Description("后二组选")]
        [AnalyDefaultSetUp("45_22_3")]
        [AnalyPosition("4,5")]
        ZouXianDaDi_HouEr = 45,
        /// <summary>
        /// 前三组选
        /// </summary>
        [Description("前三组选")]
        [AnalyDefaultSetUp("210_105_3")]
        [AnalyPosition("1,2,3")]
        ZouXianDaDi_QianSan = 46,
        /// <summary>
        /// 中三组选
        /// </summary>
        [Description("中三组选")]
        [AnalyDefaultSetUp("210_105_3")]
        [AnalyPosition("2,3,4")]
        ZouXianDaDi_ZhongSan = 47,
        /// <summary>
        /// 后三组选
        /// </summary>
        [Description("后三组选")]
        [AnalyDefaultSetUp("210_105_3")]
        [AnalyPosition("3,4,5")]
        ZouXianDaDi_HouSan = 48,
        #endregion

        #region 任选单式
        /// <summary>
        /// 前后二任选
        /// </summary>
        [Description("前后二任选")]
        [AnalyDefaultSetUp("100_28_3")]
        [TipMessage("前二、后二至少中奖一次")]
        [AnalyPosition("1,2,4,5")]
        RenXianDanShi_RenErQH_1245 = 49,
        /// <summary>
        /// 万千百任二
        /// </summary>
        [Description("万千百任二")]
        [AnalyDefaultSetUp("100_20_3")]
        [TipMessage("拆解后的所有二星组合至少中奖一次")]
        [AnalyPosition("1,2,3")]
        RenXianDanShi_RenEr_123 = 50,
        /// <summary>
        /// 万千十任二
        /// </summary>
        [Description("万千十任二")]
        [AnalyDefaultSetUp("100_20_3")]
        [TipMessage("拆解后的所有二星组合至少中奖一次")]
        [AnalyPosition("1,2,4")]
        RenXianDanShi_RenEr_124 = 51,
        /// <summary>
        /// 万千个任二
        /// </summary>
        [Description("万千个任二")]
        [AnalyDefaultSetUp("100_20_3")]
        [TipMessage("拆解后的所有二星组合至少中奖一次")]
        [AnalyPosition("1,2,5")]
        RenXianDanShi_RenEr_125 = 52,
        /// <summary>
        /// 万百十任二
        /// </summary>
        [Description("万百十任二")]
        [AnalyDefaultSetUp("100_20_3")]
        [TipMessage("拆解后的所有二星组合至少中奖一次")]
        [AnalyPosition("1,3,4")]
        RenXianDanShi_RenEr_134 = 53,
        /// <summary>
        /// 万百个任二
        /// </summary>
        [Description("万百个任二")]
        [AnalyDefaultSetUp("100_20_3")]
        [TipMessage("拆解后的所有二星组合至少中奖一次")]
        [AnalyPosition("1,3,5")]
        RenXianDanShi_RenEr_135 = 54,
        /// <summary>
        /// 万十个任二
        /// </summary>
        [Description("万十个任二")]
        [AnalyDefaultSetUp("100_20_3")]
        [TipMessage("拆解后的所有二星组合至少中奖一次")]
        [AnalyPosition("1,4,5")]
        RenXianDanShi_RenEr_145 = 55,
        /// <summary>
        /// 千百十任二
        /// </summary>
        [Description("千百十任二")]
        [AnalyDefaultSetUp("100_20_3")]
        [TipMessage("拆解后的所有二星组合至少中奖一次")]
        [AnalyPosition("2,3,4")]
        RenXianDanShi_RenEr_234 = 56,
        /// <summary>
        /// 千百个任二
        /// </summary>
        [Description("千百个任二")]
        [AnalyDefaultSetUp("100_20_3")]
        [TipMessage("拆解后的所有二星组合至少中奖一次")]
        [AnalyPosition("2,3,5")]
        RenXianDanShi_RenEr_235 = 57,
        /// <summary>
        /// 千十个任二
        /// </summary>
        [Description("千十个任二")]
        [AnalyDefaultSetUp("100_20_3")]
        [TipMessage("拆解后的所有二星组合至少中奖一次")]
        [AnalyPosition("2,4,5")]
        RenXianDanShi_RenEr_245 = 58,
        /// <summary>
        /// 百十个任二
        /// </summary>
        [Description("百十个任二")]
        [AnalyDefaultSetUp("100_20_3")]
        [TipMessage("拆解后的所有二星组合至少中奖一次")]
        [AnalyPosition("3,4,5")]
        RenXianDanShi_RenEr_345 = 59,
        /// <summary>
        /// 万千百十任二
        /// </summary>
        [Description("万千百十任二")]
        [AnalyDefaultSetUp("100_12_3")]
        [TipMessage("拆解后的所有二星组合至少中奖一次")]
        [AnalyPosition("1,2,3,4")]
        RenXianDanShi_RenEr_1234 = 60,
        /// <summary>
        /// 万千百个任二
        /// </summary>
        [Description("万千百个任二")]
        [AnalyDefaultSetUp("100_12_3")]
        [TipMessage("拆解后的所有二星组合至少中奖一次")]
        [AnalyPosition("1,2,3,5")]
        RenXianDanShi_RenEr_1235 = 61,
        /// <summary>
        /// 万千十个任二
        /// </summary>
        [Description("万千十个任二")]
        [AnalyDefaultSetUp("100_12_3")]
        [TipMessage("拆解后的所有二星组合至少中奖一次")]
        [AnalyPosition("1,2,4,5")]
        RenXianDanShi_RenEr_1245 = 62,
        /// <summary>
        /// 万百十个任二
        /// </summary>
        [Description("万百十个任二")]
        [AnalyDefaultSetUp("100_12_3")]
        [TipMessage("拆解后的所有二星组合至少中奖一次")]
        [AnalyPosition("1,3,4,5")]
        RenXianDanShi_RenEr_1345 = 63,
        /// <summary>
        /// 千百十个任二
        /// </summary>
        [Description("千百十个任二")]
        [AnalyDefaultSetUp("100_12_3")]
        [TipMessage("拆解后的所有二星组合至少中奖一次")]
        [AnalyPosition("2,3,4,5")]
        RenXianDanShi_RenEr_2345 = 64,
        /// <summary>
        /// 万千百十个任二
        /// </summary>
        [Description("万千百十个任二")]
        [AnalyDefaultSetUp("100_8_3")]
        [TipMessage("拆解后的所有二星组合至少中奖一次")]
        [AnalyPosition("1,2,3,4,5")]
        RenXianDanShi_RenEr_12345 = 65,
        /// <summary>
        /// 前中后三任选
        /// </summary>
        [Description("前中后三任选")]
        [AnalyDefaultSetUp("1000_200_3")]
        [TipMessage("前三、中三、后三至少中奖一次")]
        [AnalyPosition("1,2,3,4,5")]
        RenXianDanShi_RenSanQZH_12345 = 66,
        /// <summary>
        /// 万千百十任三
        /// </summary>
        [Description("万千百十任三")]
        [AnalyDefaultSetUp("1000_160_3")]
        [TipMessage("拆解后的所有三星组合至少中奖一次")]
        [AnalyPosition("1,2,3,4")]
        RenXianDanShi_RenSan_1234 = 67,
        /// <summary>
        /// 万千百个任三
        /// </summary>
        [Description("万千百个任三")]
        [AnalyDefaultSetUp("1000_160_3")]
        [TipMessage("拆解后的所有三星组合至少中奖一次")]
        [AnalyPosition("1,2,3,5")]
        RenXianDanShi_RenSan_1235 = 68,
        /// <summary>
        /// 万千十个任三
        /// </summary>
        [Description("万千十个任三")]
        [AnalyDefaultSetUp("1000_160_3")]
        [TipMessage("拆解后的所有三星组合至少中奖一次")]
        [AnalyPosition("1,2,4,5")]
        RenXianDanShi_RenSan_1245 = 69,
        /// <summary>
        /// 万百十个任三
        /// </summary>
        [Description("万百十个任三")]
        [AnalyDefaultSetUp("1000_160_3")]
        [TipMessage("拆解后的所有三星组合至少中奖一次")]
        [AnalyPosition("1,3,4,5")]
        RenXianDanShi_RenSan_1345 = 70,
        /// <summary>
        /// 千百十个任三
        /// </summary>
        [Description("千百十个任三")]
        [AnalyDefaultSetUp("1000_160_3")]
        [TipMessage("拆解后的所有三星组合至少中奖一次")]
        [AnalyPosition("2,3,4,5")]
        RenXianDanShi_RenSan_2345 = 71,
        /// <summary>
        /// 万千百十个任三
        /// </summary>
        [Description("万千百十个任三")]
        [AnalyDefaultSetUp("1000_80_3")]
        [TipMessage("拆解后的所有三星组合至少中奖一次")]
        [AnalyPosition("1,2,3,4,5")]
        RenXianDanShi_RenSan_12345 = 72,
        #endregion

        #region 任选组选
        /// <summary>
        /// 前后二任选(组)
        /// </summary>
        [Description("前后二任选(组)")]
        [AnalyDefaultSetUp("55_16_3")]
        [TipMessage("前二、后二至少中奖一次")]
        [AnalyPosition("1,2,3,4,5")]
        RenXianZouXian_RenErQH_1245 = 73,
        /// <summary>
        /// 万千百任二(组)
        /// </summary>
        [Description("万千百任二(组)")]
        [AnalyDefaultSetUp("55_11_3")]
        [TipMessage("拆解后的所有二星组合至少中奖一次")]
        [AnalyPosition("1,2,3")]
        RenXianZouXian_RenEr_123 = 74,
        /// <summary>
        /// 万千十任二(组)
        /// </summary>
        [Description("万千十任二(组)")]
        [AnalyDefaultSetUp("55_11_3")]
        [TipMessage("拆解后的所有二星组合至少中奖一次")]
        [AnalyPosition("1,2,4")]
        RenXianZouXian_RenEr_124 = 75,
        /// <summary>
        /// 万千个任二(组)
        /// </summary>
        [Description("万千个任二(组)")]
        [AnalyDefaultSetUp("55_11_3")]
        [TipMessage("拆解后的所有二星组合至少中奖一次")]
        [AnalyPosition("1,2,5")]
        RenXianZouXian_RenEr_125 = 76,
        /// <summary>
        /// 万百十任二(组)
        /// </summary>
        [Description("万百十任二(组)")]
        [AnalyDefaultSetUp("55_11_3")]
        [TipMessage("拆解后的所有二星组合至少中奖一次")]
        [AnalyPosition("1,3,4")]
        RenXianZouXian_RenEr_134 = 77,
        /// <summary>
        /// 万百个任二(组)
        /// </summary>
        [Description("万百个任二(组)")]
        [AnalyDefaultSetUp("55_11_3")]
        [TipMessage("拆解后的所有二星组合至少中奖一次")]
        [AnalyPosition("1,3,5")]
        RenXianZouXian_RenEr_135 = 78,
        /// <summary>
        /// 万十个任二(组)
        /// </summary>
        [Description("万十个任二(组)")]
        [AnalyDefaultSetUp("55_11_3")]
        [TipMessage("拆解后的所有二星组合至少中奖一次")]
        [AnalyPosition("1,4,5")]
        RenXianZouXian_RenEr_145 = 79,
        /// <summary>
        /// 千百十任二(组)
        /// </summary>
        [Description("千百十任二(组)")]
        [AnalyDefaultSetUp("55_11_3")]
        [TipMessage("拆解后的所有二星组合至少中奖一次")]
        [AnalyPosition("2,3,4")]
        RenXianZouXian_RenEr_234 = 80,
        /// <summary>
        /// 千百个任二(组)
        /// </summary>
        [Description("千百个任二(组)")]
        [AnalyDefaultSetUp("55_11_3")]
        [TipMessage("拆解后的所有二星组合至少中奖一次")]
        [AnalyPosition("2,3,5")]
        RenXianZouXian_RenEr_235 = 81,
        /// <summary>
        /// 千十个任二(组)
        /// </summary>
        [Description("千十个任二(组)")]
        [AnalyDefaultSetUp("55_11_3")]
        [TipMessage("拆解后的所有二星组合至少中奖一次")]
        [AnalyPosition("2,4,5")]
        RenXianZouXian_RenEr_245 = 82,
        /// <summary>
        /// 百十个任二(组)
        /// </summary>
        [Description("百十个任二(组)")]
        [AnalyDefaultSetUp("55_11_3")]
        [TipMessage("拆解后的所有二星组合至少中奖一次")]
        [AnalyPosition("3,4,5")]
        RenXianZouXian_RenEr_345 = 83,
        /// <summary>
        /// 万千百十任二(组)
        /// </summary>
        [Description("万千百十任二(组)")]
        [AnalyDefaultSetUp("55_7_3")]
        [TipMessage("拆解后的所有二星组合至少中奖一次")]
        [AnalyPosition("1,2,3,4")]
        RenXianZouXian_RenEr_1234 = 84,
        /// <summary>
        /// 万千百个任二(组)
        /// </summary>
        [Description("万千百个任二(组)")]
        [AnalyDefaultSetUp("55_7_3")]
        [TipMessage("拆解后的所有二星组合至少中奖一次")]
        [AnalyPosition("1,2,3,5")]
        RenXianZouXian_RenEr_1235 = 85,
        /// <summary>
        /// 万千十个任二(组)
        /// </summary>
        [Description("万千十个任二(组)")]
        [AnalyDefaultSetUp("55_7_3")]
        [TipMessage("拆解后的所有二星组合至少中奖一次")]
        [AnalyPosition("1,2,4,5")]
        RenXianZouXian_RenEr_1245 = 86,
        /// <summary>
        /// 万百十个任二(组)
        /// </summary>
        [Description("万百十个任二(组)")]
        [AnalyDefaultSetUp("55_7_3")]
        [TipMessage("拆解后的所有二星组合至少中奖一次")]
        [AnalyPosition("1,3,4,5")]
        RenXianZouXian_RenEr_1345 = 87,
        /// <summary>
        /// 千百十个任二(组)
        /// </summary>
        [Description("千百十个任二(组)")]
        [AnalyDefaultSetUp("55_7_3")]
        [TipMessage("拆解后的所有二星组合至少中奖一次")]
        [AnalyPosition("2,3,4,5")]
        RenXianZouXian_RenEr_2345 = 88,
        /// <summary>
        /// 万千百十个任二(组)
        /// </summary>
        [Description("万千百十个任二(组)")]
        [AnalyDefaultSetUp("55_4_3")]
        [TipMessage("拆解后的所有二星组合至少中奖一次")]
        [AnalyPosition("1,2,3,4,5")]
        RenXianZouXian_RenEr_12345 = 89,
        /// <summary>
        /// 前中后三任选(组)
        /// </summary>
        [Description("前中后三任选(组)")]
        [AnalyDefaultSetUp("220_50_3")]
        [TipMessage("前三、中三、后三至少中奖一次")]
        [AnalyPosition("1,2,3,4,5")]
        RenXianZouXian_RenSanQZH_12345 = 90,
        /// <summary>
        /// 万千百十任三(组)
        /// </summary>
        [Description("万千百十任三(组)")]
        [AnalyDefaultSetUp("220_40_3")]
        [TipMessage("拆解后的所有三星组合至少中奖一次")]
        [AnalyPosition("1,2,3,4")]
        RenXianZouXian_RenSan_1234 = 91,
        /// <summary>
        /// 万千百个任三(组)
        /// </summary>
        [Description("万千百个任三(组)")]
        [AnalyDefaultSetUp("220_40_3")]
        [TipMessage("拆解后的所有三星组合至少中奖一次")]
        [AnalyPosition("1,2,3,5")]
        RenXianZouXian_RenSan_1235 = 92,
        /// <summary>
        /// 万千十个任三(组)
        /// </summary>
        [Description("万千十个任三(组)")]
        [AnalyDefaultSetUp("220_40_3")]
        [TipMessage("拆解后的所有三星组合至少中奖一次")]
        [AnalyPosition("1,2,4,5")]
        RenXianZouXian_RenSan_1245 = 93,
        /// <summary>
        /// 万百十个任三(组)
        /// </summary>
        [Description("万百十个任三(组)")]
        [AnalyDefaultSetUp("220_40_3")]
        [TipMessage("拆解后的所有三星组合至少中奖一次")]
        [AnalyPosition("1,3,4,5")]
        RenXianZouXian_RenSan_1345 = 94,
        /// <summary>
        /// 千百十个任三(组)
        /// </summary>
        [Description("千百十个任三(组)")]
        [AnalyDefaultSetUp("220_40_3")]
        [TipMessage("拆解后的所有三星组合至少中奖一次")]
        [AnalyPosition("2,3,4,5")]
        RenXianZouXian_RenSan_2345 = 95,
        /// <summary>
        /// 万千百十个任三(组)
        /// </summary>
        [Description("万千百十个任三(组)")]
        [AnalyDefaultSetUp("220_20_3")]
        [TipMessage("拆解后的所有三星组合至少中奖一次")]
        [AnalyPosition("1,2,3,4,5")]
        RenXianZouXian_RenSan_12345 = 96,
        #endregion

        #region 大小
        /// <summary>
        /// 万位大小
        /// </summary>
        [Description("万位大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1")]
        DaXiaoDin_WanWei = 97,
        /// <summary>
        /// 千位大小
        /// </summary>
        [Description("千位大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("2")]
        DaXiaoDin_QianWei = 98,
        /// <summary>
        /// 百位大小
        /// </summary>
        [Description("百位大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("3")]
        DaXiaoDin_BaiWei = 99,
        /// <summary>
        /// 十位大小
        /// </summary>
        [Description("十位大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("4")]
        DaXiaoDin_ShiWei = 100,
        /// <summary>
        /// 个位大小
        /// </summary>
        [Description("个位大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("5")]
        DaXiaoDin_GuoWei = 101,
        #endregion

        #region 和值大小
        /// <summary>
        /// 万千和值大小
        /// </summary>
        [Description("万千和值大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,2")]
        [TipMessage("和值大：10-18，和值小：0-9")]
        DaXiaoHei_ErXin_12 = 102,
        /// <summary>
        /// 万百和值大小
        /// </summary>
        [Description("万百和值大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,3")]
        [TipMessage("和值大：10-18，和值小：0-9")]
        DaXiaoHei_ErXin_13 = 103,
        /// <summary>
        /// 万十和值大小
        /// </summary>
        [Description("万十和值大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,4")]
        [TipMessage("和值大：10-18，和值小：0-9")]
        DaXiaoHei_ErXin_14 = 104,
        /// <summary>
        /// 万个和值大小
        /// </summary>
        [Description("万个和值大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,5")]
        [TipMessage("和值大：10-18，和值小：0-9")]
        DaXiaoHei_ErXin_15 = 105,
        /// <summary>
        /// 千百和值大小
        /// </summary>
        [Description("千百和值大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("2,3")]
        [TipMessage("和值大：10-18，和值小：0-9")]
        DaXiaoHei_ErXin_23 = 106,
        /// <summary>
        /// 千十和值大小
        /// </summary>
        [Description("千十和值大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("2,4")]
        [TipMessage("和值大：10-18，和值小：0-9")]
        DaXiaoHei_ErXin_24 = 107,
        /// <summary>
        /// 千个和值大小
        /// </summary>
        [Description("千个和值大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("2,5")]
        [TipMessage("和值大：10-18，和值小：0-9")]
        DaXiaoHei_ErXin_25 = 108,
        /// <summary>
        /// 百十和值大小
        /// </summary>
        [Description("百十和值大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("3,4")]
        [TipMessage("和值大：10-18，和值小：0-9")]
        DaXiaoHei_ErXin_34 = 109,
        /// <summary>
        /// 百个和值大小
        /// </summary>
        [Description("百个和值大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("3,5")]
        [TipMessage("和值大：10-18，和值小：0-9")]
        DaXiaoHei_ErXin_35 = 110,
        /// <summary>
        /// 十个和值大小
        /// </summary>
        [Description("十个和值大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("4,5")]
        [TipMessage("和值大：10-18，和值小：0-9")]
        DaXiaoHei_ErXin_45 = 111,

        /// <summary>
        /// 前三和值大小
        /// </summary>
        [Description("前三和值大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,2,3")]
        [TipMessage("和值大：14-27，和值小：0-13")]
        DaXiaoHei_SanXin_123 = 112,
        /// <summary>
        /// 中三和值大小
        /// </summary>
        [Description("中三和值大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("2,3,4")]
        [TipMessage("和值大：14-27，和值小：0-13")]
        DaXiaoHei_SanXin_234 = 113,
        /// <summary>
        /// 后三和值大小
        /// </summary>
        [Description("后三和值大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("3,4,5")]
        [TipMessage("和值大：14-27，和值小：0-13")]
        DaXiaoHei_SanXin_345 = 114,

        /// <summary>
        /// 前四和值大小
        /// </summary>
        [Description("前四和值大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,2,3,4")]
        [TipMessage("和值大：19-36，和值小：0-18")]
        DaXiaoHei_SiXin_1234 = 115,
        /// <summary>
        /// 后四和值大小
        /// </summary>
        [Description("后四和值大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("2,3,4,5")]
        [TipMessage("和值大：19-36，和值小：0-18")]
        DaXiaoHei_SiXin_2345 = 116,

        /// <summary>
        /// 五星和值大小
        /// </summary>
        [Description("五星和值大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,2,3,4,5")]
        [TipMessage("和值大：23-45，和值小：0-22")]
        DaXiaoHei_WuXin_12345 = 117,
        #endregion

        #region 和尾大小
        /// <summary>
        /// 万千和尾大小
        /// </summary>
        [Description("万千和尾大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,2")]
        DaXiaoWei_ErXin_12 = 118,
        /// <summary>
        /// 万百和尾大小
        /// </summary>
        [Description("万百和尾大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,3")]
        DaXiaoWei_ErXin_13 = 119,
        /// <summary>
        /// 万十和尾大小
        /// </summary>
        [Description("万十和尾大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,4")]
        DaXiaoWei_ErXin_14 = 120,
        /// <summary>
        /// 万个和尾大小
        /// </summary>
        [Description("万个和尾大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,5")]
        DaXiaoWei_ErXin_15 = 121,
        /// <summary>
        /// 千百和尾大小
        /// </summary>
        [Description("千百和尾大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("2,3")]
        DaXiaoWei_ErXin_23 = 122,
        /// <summary>
        /// 千十和尾大小
        /// </summary>
        [Description("千十和尾大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("2,4")]
        DaXiaoWei_ErXin_24 = 123,
        /// <summary>
        /// 千个和尾大小
        /// </summary>
        [Description("千个和尾大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("2,5")]
        DaXiaoWei_ErXin_25 = 124,
        /// <summary>
        /// 百十和尾大小
        /// </summary>
        [Description("百十和尾大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("3,4")]
        DaXiaoWei_ErXin_34 = 125,
        /// <summary>
        /// 百个和尾大小
        /// </summary>
        [Description("百个和尾大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("3,5")]
        DaXiaoWei_ErXin_35 = 126,
        /// <summary>
        /// 十个和尾大小
        /// </summary>
        [Description("十个和尾大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("4,5")]
        DaXiaoWei_ErXin_45 = 127,

        /// <summary>
        /// 前三和尾大小
        /// </summary>
        [Description("前三和尾大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,2,3")]
        DaXiaoWei_SanXin_123 = 128,
        /// <summary>
        /// 中三和尾大小
        /// </summary>
        [Description("中三和尾大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("2,3,4")]
        DaXiaoWei_SanXin_234 = 129,
        /// <summary>
        /// 后三和尾大小
        /// </summary>
        [Description("后三和尾大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("3,4,5")]
        DaXiaoWei_SanXin_345 = 130,

        /// <summary>
        /// 前四和尾大小
        /// </summary>
        [Description("前四和尾大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,2,3,4")]
        DaXiaoWei_SiXin_1234 = 131,
        /// <summary>
        /// 后四和尾大小
        /// </summary>
        [Description("后四和尾大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("2,3,4,5")]
        DaXiaoWei_SiXin_2345 = 132,

        /// <summary>
        /// 五星和尾大小
        /// </summary>
        [Description("五星和尾大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,2,3,4,5")]
        DaXiaoWei_WuXinHe_12345 = 133,
        #endregion

        #region 单双
        /// <summary>
        /// 万位单双
        /// </summary>
        [Description("万位单双")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1")]
        DanShuangDin_WanWei = 134,
        /// <summary>
        /// 千位单双
        /// </summary>
        [Description("千位单双")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("2")]
        DanShuangDin_QianWei = 135,
        /// <summary>
        /// 百位单双
        /// </summary>
        [Description("百位单双")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("3")]
        DanShuangDin_BaiWei = 136,
        /// <summary>
        /// 十位单双
        /// </summary>
        [Description("十位单双")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("4")]
        DanShuangDin_ShiWei = 137,
        /// <summary>
        /// 个位单双
        /// </summary>
        [Description("个位单双")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("5")]
        DanShuangDin_GuoWei = 138,
        #endregion

        #region 和值单双
        /// <summary>
        /// 万千和值单双
        /// </summary>
        [Description("万千和值单双")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,2")]
        DanShuangHei_ErXin_12 = 139,
        /// <summary>
        /// 万百和值单双
        /// </summary>
        [Description("万百和值单双")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,3")]
        DanShuangHei_ErXin_13 = 140,
        /// <summary>
        /// 万十和值单双
        /// </summary>
        [Description("万十和值单双")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,4")]
        DanShuangHei_ErXin_14 = 141,
        /// <summary>
        /// 万个和值单双
        /// </summary>
        [Description("万个和值单双")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,5")]
        DanShuangHei_ErXin_15 = 142,
        /// <summary>
        /// 千百和值单双
        /// </summary>
        [Description("千百和值单双")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("2,3")]
        DanShuangHei_ErXin_23 = 143,
        /// <summary>
        /// 千十和值单双
        /// </summary>
        [Description("千十和值单双")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("2,4")]
        DanShuangHei_ErXin_24 = 144,
        /// <summary>
        /// 千个和值单双
        /// </summary>
        [Description("千个和值单双")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("2,5")]
        DanShuangHei_ErXin_25 = 145,
        /// <summary>
        /// 百十和值单双
        /// </summary>
        [Description("百十和值单双")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("3,4")]
        DanShuangHei_ErXin_34 = 146,
        /// <summary>
        /// 百个和值单双
        /// </summary>
        [Description("百个和值单双")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("3,5")]
        DanShuangHei_ErXin_35 = 147,
        /// <summary>
        /// 十个和值单双
        /// </summary>
        [Description("十个和值单双")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("4,5")]
        DanShuangHei_ErXin_45 = 148,

        /// <summary>
        /// 前三和值单双
        /// </summary>
        [Description("前三和值单双")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,2,3")]
        DanShuangHei_SanXin_123 = 149,
        /// <summary>
        /// 中三和值单双
        /// </summary>
        [Description("中三和值单双")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("2,3,4")]
        DanShuangHei_SanXin_234 = 150,
        /// <summary>
        /// 后三和值单双
        /// </summary>
        [Description("后三和值单双")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("3,4,5")]
        DanShuangHei_SanXin_345 = 151,

        /// <summary>
        /// 前四和值单双
        /// </summary>
        [Description("前四和值单双")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,2,3,4")]
        DanShuangHei_SiXin_1234 = 152,
        /// <summary>
        /// 后四和值单双
        /// </summary>
        [Description("后四和值单双")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("2,3,4,5")]
        DanShuangHei_SiXin_2345 = 153,

        /// <summary>
        /// 五星和值单双
        /// </summary>
        [Description("五星和值单双")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,2,3,4,5")]
        DanShuangHei_WuXin_12345 = 154,
        #endregion

        #region 质合
        /// <summary>
        /// 万位质合
        /// </summary>
        [Description("万位质合")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1")]
        ZhiHeDin_WanWei = 155,
        /// <summary>
        /// 千位质合
        /// </summary>
        [Description("千位质合")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("2")]
        ZhiHeDin_QianWei = 156,
        /// <summary>
        /// 百位质合
        /// </summary>
        [Description("百位质合")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("3")]
        ZhiHeDin_BaiWei = 157,
        /// <summary>
        /// 十位质合
        /// </summary>
        [Description("十位质合")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("4")]
        ZhiHeDin_ShiWei = 158,
        /// <summary>
        /// 个位质合
        /// </summary>
        [Description("个位质合")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("5")]
        ZhiHeDin_GuoWei = 159,
        #endregion

        #region 和尾质合
        /// <summary>
        /// 万千和尾质合
        /// </summary>
        [Description("万千和尾质合")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,2")]
        ZhiHeWei_ErXin_12 = 160,
        /// <summary>
        /// 万百和尾质合
        /// </summary>
        [Description("万百和尾质合")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,3")]
        ZhiHeWei_ErXin_13 = 161,
        /// <summary>
        /// 万十和尾质合
        /// </summary>
        [Description("万十和尾质合")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,4")]
        ZhiHeWei_ErXin_14 = 162,
        /// <summary>
        /// 万个和尾质合
        /// </summary>
        [Description("万个和尾质合")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,5")]
        ZhiHeWei_ErXin_15 = 163,
        /// <summary>
        /// 千百和尾质合
        /// </summary>
        [Description("千百和尾质合")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("2,3")]
        ZhiHeWei_ErXin_23 = 164,
        /// <summary>
        /// 千十和尾质合
        /// </summary>
        [Description("千十和尾质合")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("2,4")]
        ZhiHeWei_ErXin_24 = 165,
        /// <summary>
        /// 千个和尾质合
        /// </summary>
        [Description("千个和尾质合")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("2,5")]
        ZhiHeWei_ErXin_25 = 166,
        /// <summary>
        /// 百十和尾质合
        /// </summary>
        [Description("百十和尾质合")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("3,4")]
        ZhiHeWei_ErXin_34 = 167,
        /// <summary>
        /// 百个和尾质合
        /// </summary>
        [Description("百个和尾质合")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("3,5")]
        ZhiHeWei_ErXin_35 = 168,
        /// <summary>
        /// 十个和尾质合
        /// </summary>
        [Description("十个和尾质合")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("4,5")]
        ZhiHeWei_ErXin_45 = 169,

        /// <summary>
        /// 前三和尾质合
        /// </summary>
        [Description("前三和尾质合")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,2,3")]
        ZhiHeWei_SanXin_123 = 170,
        /// <summary>
        /// 中三和尾质合
        /// </summary>
        [Description("中三和尾质合")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("2,3,4")]
        ZhiHeWei_SanXin_234 = 171,
        /// <summary>
        /// 后三和尾质合
        /// </summary>
        [Description("后三和尾质合")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("3,4,5")]
        ZhiHeWei_SanXin_345 = 172,

        /// <summary>
        /// 前四和尾质合
        /// </summary>
        [Description("前四和尾质合")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,2,3,4")]
        ZhiHeWei_SiXin_1234 = 173,
        /// <summary>
        /// 后四和尾质合
        /// </summary>
        [Description("后四和尾质合")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("2,3,4,5")]
        ZhiHeWei_SiXin_2345 = 174,

        /// <summary>
        /// 五星和尾质合
        /// </summary>
        [Description("五星和尾质合")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,2,3,4,5")]
        ZhiHeWei_WuXin_12345 = 175,
        #endregion

        #region 和尾
        /// <summary>
        /// 万千和尾
        /// </summary>
        [Description("万千和尾")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2")]
        HeWei_ErXin_12 = 176,
        /// <summary>
        /// 万百和尾
        /// </summary>
        [Description("万百和尾")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,3")]
        HeWei_ErXin_13 = 177,
        /// <summary>
        /// 万十和尾
        /// </summary>
        [Description("万十和尾")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,4")]
        HeWei_ErXin_14 = 178,
        /// <summary>
        /// 万个和尾
        /// </summary>
        [Description("万个和尾")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,5")]
        HeWei_ErXin_15 = 179,
        /// <summary>
        /// 千百和尾
        /// </summary>
        [Description("千百和尾")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("2,3")]
        HeWei_ErXin_23 = 180,
        /// <summary>
        /// 千十和尾
        /// </summary>
        [Description("千十和尾")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("2,4")]
        HeWei_ErXin_24 = 181,
        /// <summary>
        /// 千个和尾
        /// </summary>
        [Description("千个和尾")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("2,5")]
        HeWei_ErXin_25 = 182,
        /// <summary>
        /// 百十和尾
        /// </summary>
        [Description("百十和尾")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("3,4")]
        HeWei_ErXin_34 = 183,
        /// <summary>
        /// 百个和尾
        /// </summary>
        [Description("百个和尾")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("3,5")]
        HeWei_ErXin_35 = 184,
        /// <summary>
        /// 十个和尾
        /// </summary>
        [Description("十个和尾")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("4,5")]
        HeWei_ErXin_45 = 185,

        /// <summary>
        /// 前三和尾
        /// </summary>
        [Description("前三和尾")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2,3")]
        HeWei_SanXin_123 = 186,
        /// <summary>
        /// 中三和尾
        /// </summary>
        [Description("中三和尾")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("2,3,4")]
        HeWei_SanXin_234 = 187,
        /// <summary>
        /// 后三和尾
        /// </summary>
        [Description("后三和尾")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("3,4,5")]
        HeWei_SanXin_345 = 188,

        /// <summary>
        /// 前四和尾
        /// </summary>
        [Description("前四和尾")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2,3,4")]
        HeWei_SiXin_1234 = 189,
        /// <summary>
        /// 后四和尾
        /// </summary>
        [Description("后四和尾")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("2,3,4,5")]
        HeWei_SiXin_2345 = 190,

        /// <summary>
        /// 五星和尾
        /// </summary>
        [Description("五星和尾")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2,3,4,5")]
        HeWei_WuXin_12345 = 191,
        #endregion

        #region 和值
        /// <summary>
        /// 万千和值
        /// </summary>
        [Description("万千和值")]
        [AnalyDefaultSetUp("19_10_3")]
        [AnalyPosition("1,2")]
        HeZhi_ErXin_12 = 192,
        /// <summary>
        /// 万百和值
        /// </summary>
        [Description("万百和值")]
        [AnalyDefaultSetUp("19_10_3")]
        [AnalyPosition("1,3")]
        HeZhi_ErXin_13 = 193,
        /// <summary>
        /// 万十和值
        /// </summary>
        [Description("万十和值")]
        [AnalyDefaultSetUp("19_10_3")]
        [AnalyPosition("1,4")]
        HeZhi_ErXin_14 = 194,
        /// <summary>
        /// 万个和值
        /// </summary>
        [Description("万个和值")]
        [AnalyDefaultSetUp("19_10_3")]
        [AnalyPosition("1,5")]
        HeZhi_ErXin_15 = 195,
        /// <summary>
        /// 千百和值
        /// </summary>
        [Description("千百和值")]
        [AnalyDefaultSetUp("19_10_3")]
        [AnalyPosition("2,3")]
        HeZhi_ErXin_23 = 196,
        /// <summary>
        /// 千十和值
        /// </summary>
        [Description("千十和值")]
        [AnalyDefaultSetUp("19_10_3")]
        [AnalyPosition("2,4")]
        HeZhi_ErXin_24 = 197,
        /// <summary>
        /// 千个和值
        /// </summary>
        [Description("千个和值")]
        [AnalyDefaultSetUp("19_10_3")]
        [AnalyPosition("2,5")]
        HeZhi_ErXin_25 = 198,
        /// <summary>
        /// 百十和值
        /// </summary>
        [Description("百十和值")]
        [AnalyDefaultSetUp("19_10_3")]
        [AnalyPosition("3,4")]
        HeZhi_ErXin_34 = 199,
        /// <summary>
        /// 百个和值
        /// </summary>
        [Description("百个和值")]
        [AnalyDefaultSetUp("19_10_3")]
        [AnalyPosition("3,5")]
        HeZhi_ErXin_35 = 200,
        /// <summary>
        /// 十个和值
        /// </summary>
        [Description("十个和值")]
        [AnalyDefaultSetUp("19_10_3")]
        [AnalyPosition("4,5")]
        HeZhi_ErXin_45 = 201,

        /// <summary>
        /// 前三和值
        /// </summary>
        [Description("前三和值")]
        [AnalyDefaultSetUp("28_14_3")]
        [AnalyPosition("1,2,3")]
        HeZhi_SanXin_123 = 202,
        /// <summary>
        /// 中三和值
        /// </summary>
        [Description("中三和值")]
        [AnalyDefaultSetUp("28_14_3")]
        [AnalyPosition("2,3,4")]
        HeZhi_SanXin_234 = 203,
        /// <summary>
        /// 后三和值
        /// </summary>
        [Description("后三和值")]
        [AnalyDefaultSetUp("28_14_3")]
        [AnalyPosition("3,4,5")]
        HeZhi_SanXin_345 = 204,

        /// <summary>
        /// 前四和值
        /// </summary>
        [Description("前四和值")]
        [AnalyDefaultSetUp("37_18_3")]
        [AnalyPosition("1,2,3,4")]
        HeZhi_SiXin_1234 = 205,
        /// <summary>
        /// 后四和值
        /// </summary>
        [Description("后四和值")]
        [AnalyDefaultSetUp("37_18_3")]
        [AnalyPosition("2,3,4,5")]
        HeZhi_SiXin_2345 = 206,

        /// <summary>
        /// 五星和值
        /// </summary>
        [Description("五星和值")]
        [AnalyDefaultSetUp("46_23_3")]
        [AnalyPosition("1,2,3,4,5")]
        HeZhi_WuXin_12345 = 207,
        #endregion

        #region 龙虎
        /// <summary>
        /// 龙虎
        /// </summary>
        [Description("龙虎")]
        [AnalyDefaultSetUp("2_1_3")]
        [TipMessage("龙：万位>个位，虎：万位<个位，和：万位=个位")]
        [AnalyPosition("1,5")]
        LongHu_LongHu = 208,
        #endregion

        #region 形态
        /// <summary>
        /// 前二大小形态
        /// </summary>
        [Description("前二大小形态")]
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("1,2")]
        XinTai_QianErDaXiao = 209,
        /// <summary>
        /// 前二单双形态
        /// </summary>
        [Description("前二单双形态")]
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("1,2")]
        XinTai_QianErDanShuang = 210,
        /// <summary>
        /// 前二质合形态
        /// </summary>
        [Description("前二质合形态")]
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("1,2")]
        XinTai_QianErZiHe = 211,
        /// <summary>
        /// 后二大小形态
        /// </summary>
        [Description("后二大小形态")]
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("4,5")]
        XinTai_HouErDaXiao = 212,
        /// <summary>
        /// 后二单双形态
        /// </summary>
        [Description("后二单双形态")]
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("4,5")]
        XinTai_HouErDanShuang = 213,
        /// <summary>
        /// 后二质合形态
        /// </summary>
        [Description("后二质合形态")]
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("4,5")]
        XinTai_HouErZiHe = 214,
        /// <summary>
        /// 前三大小形态
        /// </summary>
        [Description("前三大小形态")]
        [AnalyDefaultSetUp("8_4_3")]
        [AnalyPosition("1,2,3")]
        XinTai_QianSanDaXiao = 215,
        /// <summary>
        /// 前三单双形态
        /// </summary>
        [Description("前三单双形态")]
        [AnalyDefaultSetUp("8_4_3")]
        [AnalyPosition("1,2,3")]
        XinTai_QianSanDanShuang = 216,
        /// <summary>
        /// 前三质合形态
        /// </summary>
        [Description("前三质合形态")]
        [AnalyDefaultSetUp("8_4_3")]
        [AnalyPosition("1,2,3")]
        XinTai_QianSanZiHe = 217,
        /// <summary>
        /// 中三大小形态
        /// </summary>
        [Description("中三大小形态")]
        [AnalyDefaultSetUp("8_4_3")]
        [AnalyPosition("2,3,4")]
        XinTai_ZhongSanDaXiao = 218,
        /// <summary>
        /// 中三单双形态
        /// </summary>
        [Description("中三单双形态")]
        [AnalyDefaultSetUp("8_4_3")]
        [AnalyPosition("2,3,4")]
        XinTai_ZhongSanDanShuang = 219,
        /// <summary>
        /// 中三质合形态
        /// </summary>
        [Description("中三质合形态")]
        [AnalyDefaultSetUp("8_4_3")]
        [AnalyPosition("2,3,4")]
        XinTai_ZhongSanZiHe = 220,
        /// <summary>
        /// 后三大小形态
        /// </summary>
        [Description("后三大小形态")]
        [AnalyDefaultSetUp("8_4_3")]
        [AnalyPosition("3,4,5")]
        XinTai_HouSanDaXiao = 221,
        /// <summary>
        /// 后三单双形态
        /// </summary>
        [Description("后三单双形态")]
        [AnalyDefaultSetUp("8_4_3")]
        [AnalyPosition("3,4,5")]
        XinTai_HouSanDanShuang = 222,
        /// <summary>
        /// 后三质合形态
        /// </summary>
        [Description("后三质合形态")]
        [AnalyDefaultSetUp("8_4_3")]
        [AnalyPosition("3,4,5")]
        XinTai_HouSanZiHe = 223,
        #endregion

        #region 跨度
        /// <summary>
        /// 前二跨度
        /// </summary>
        [Description("前二跨度")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2")]
        KuaDou_QianEr = 224,
        /// <summary>
        /// 后二跨度
        /// </summary>
        [Description("后二跨度")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("4,5")]
        KuaDou_HouEr = 225,
        /// <summary>
        /// 前三跨度
        /// </summary>
        [Description("前三跨度")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2,3")]
        KuaDou_QianSan = 226,
        /// <summary>
        /// 中三跨度
        /// </summary>
        [Description("中三跨度")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("2,3,4")]
        KuaDou_ZhongSan = 227,
        /// <summary>
        /// 后三跨度
        /// </summary>
        [Description("后三跨度")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("3,4,5")]
        KuaDou_HouSan = 228,
        /// <summary>
        /// 前四跨度
        /// </summary>
        [Description("前四跨度")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2,3,4")]
        KuaDou_QianSi = 229,
        /// <summary>
        /// 后四跨度
        /// </summary>
        [Description("后四跨度")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("2,3,4,5")]
        KuaDou_HouSi = 230,
        /// <summary>
        /// 五星跨度
        /// </summary>
        [Description("五星跨度")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2,3,4,5")]
        KuaDou_WuXin = 231,
        #endregion

        #region 012路
        /// <summary>
        /// 万位012路
        /// </summary>
        [Description("万位012路")]
        [AnalyDefaultSetUp("3_2_2")]
        [AnalyPosition("1")]
        LouSou_WanWei = 232,
        /// <summary>
        /// 千位012路
        /// </summary>
        [Description("千位012路")]
        [AnalyDefaultSetUp("3_2_2")]
        [AnalyPosition("2")]
        LouSou_QianWei = 233,
        /// <summary>
        /// 百位012路
        /// </summary>
        [Description("百位012路")]
        [AnalyDefaultSetUp("3_2_2")]
        [AnalyPosition("3")]
        LouSou_BaiWei = 234,
        /// <summary>
        /// 十位012路
        /// </summary>
        [Description("十位012路")]
        [AnalyDefaultSetUp("3_2_2")]
        [AnalyPosition("4")]
        LouSou_ShiWei = 235,
        /// <summary>
        /// 个位012路
        /// </summary>
        [Description("个位012路")]
        [AnalyDefaultSetUp("3_2_2")]
        [AnalyPosition("5")]
        LouSou_GuoWei = 236,
        #endregion

        #region 除余数
        /// <summary>
        /// 万位除4余数
        /// </summary>
        [Description("万位除4余数")]
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("1")]
        RuShou_WanWei_RuSi = 237,
        /// <summary>
        /// 万位除5余数
        /// </summary>
        [Description("万位除5余数")]
        [AnalyDefaultSetUp("5_3_3")]
        [AnalyPosition("1")]
        RuShou_WanWei_RuWu = 238,
        /// <summary>
        /// 千位除4余数
        /// </summary>
        [Description("千位除4余数")]
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("2")]
        RuShou_QianWei_RuSi = 239,
        /// <summary>
        /// 千位除5余数
        /// </summary>
        [Description("千位除5余数")]
        [AnalyDefaultSetUp("5_3_3")]
        [AnalyPosition("2")]
        RuShou_QianWei_RuWu = 240,
        /// <summary>
        /// 百位除4余数
        /// </summary>
        [Description("百位除4余数")]
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("3")]
        RuShou_BaiWei_RuSi = 241,
        /// <summary>
        /// 百位除5余数
        /// </summary>
        [Description("百位除5余数")]
        [AnalyDefaultSetUp("5_3_3")]
        [AnalyPosition("3")]
        RuShou_BaiWei_RuWu = 242,
        /// <summary>
        /// 十位除4余数
        /// </summary>
        [Description("十位除4余数")]
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("4")]
        RuShou_ShiWei_RuSi = 243,
        /// <summary>
        /// 十位除5余数
        /// </summary>
        [Description("十位除5余数")]
        [AnalyDefaultSetUp("5_3_3")]
        [AnalyPosition("4")]
        RuShou_ShiWei_RuWu = 244,
        /// <summary>
        /// 个位除4余数
        /// </summary>
        [Description("个位除4余数")]
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("5")]
        RuShou_GuoWei_RuSi = 245,
        /// <summary>
        /// 个位除5余数
        /// </summary>
        [Description("个位除5余数")]
        [AnalyDefaultSetUp("5_3_3")]
        [AnalyPosition("5")]
        RuShou_GuoWei_RuWu = 246,

        /// <summary>
        /// 前二和尾除3余数
        /// </summary>
        [Description("前二和尾除3余数")]
        [AnalyDefaultSetUp("3_2_2")]
        [AnalyPosition("1,2")]
        HeWeiRuShou_QianEr_RuSan = 247,
        /// <summary>
        /// 前二和尾除4余数
        /// </summary>
        [Description("前二和尾除4余数")]
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("1,2")]
        HeWeiRuShou_QianEr_RuSi = 248,
        /// <summary>
        /// 前二和尾除5余数
        /// </summary>
        [Description("前二和尾除5余数")]
        [AnalyDefaultSetUp("5_3_3")]
        [AnalyPosition("1,2")]
        HeWeiRuShou_QianEr_RuWu = 249,
        /// <summary>
        /// 后二和尾除3余数
        /// </summary>
        [Description("后二和尾除3余数")]
        [AnalyDefaultSetUp("3_2_2")]
        [AnalyPosition("4,5")]
        HeWeiRuShou_HouEr_RuSan = 250,
        /// <summary>
        /// 后二和尾除4余数
        /// </summary>
        [Description("后二和尾除4余数")]
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("4,5")]
        HeWeiRuShou_HouEr_RuSi = 251,
        /// <summary>
        /// 后二和尾除5余数
        /// </summary>
        [Description("后二和尾除5余数")]
        [AnalyDefaultSetUp("5_3_3")]
        [AnalyPosition("4,5")]
        HeWeiRuShou_HouEr_RuWu = 252,
        /// <summary>
        /// 前三和尾除3余数
        /// </summary>
        [Description("前三和尾除3余数")]
        [AnalyDefaultSetUp("3_2_2")]
        [AnalyPosition("1,2,3")]
        HeWeiRuShou_QianSan_RuSan = 253,
        /// <summary>
        /// 前三和尾除4余数
        /// </summary>
        [Description("前三和尾除4余数")]
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("1,2,3")]
        HeWeiRuShou_QianSan_RuSi = 254,
        /// <summary>
        /// 前三和尾除5余数
        /// </summary>
        [Description("前三和尾除5余数")]
        [AnalyDefaultSetUp("5_3_3")]
        [AnalyPosition("1,2,3")]
        HeWeiRuShou_QianSan_RuWu = 255,
        /// <summary>
        /// 中三和尾除3余数
        /// </summary>
        [Description("中三和尾除3余数")]
        [AnalyDefaultSetUp("3_2_2")]
        [AnalyPosition("2,3,4")]
        HeWeiRuShou_ZhongSan_RuSan = 256,
        /// <summary>
        /// 中三和尾除4余数
        /// </summary>
        [Description("中三和尾除4余数")]
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("2,3,4")]
        HeWeiRuShou_ZhongSan_RuSi = 257,
        /// <summary>
        /// 中三和尾除5余数
        /// </summary>
        [Description("中三和尾除5余数")]
        [AnalyDefaultSetUp("5_3_3")]
        [AnalyPosition("2,3,4")]
        HeWeiRuShou_ZhongSan_RuWu = 258,
        /// <summary>
        /// 后三和尾除3余数
        /// </summary>
        [Description("后三和尾除3余数")]
        [AnalyDefaultSetUp("3_2_2")]
        [AnalyPosition("3,4,5")]
        HeWeiRuShou_HouSan_RuSan = 259,
        /// <summary>
        /// 后三和尾除4余数
        /// </summary>
        [Description("后三和尾除4余数")]
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("3,4,5")]
        HeWeiRuShou_HouSan_RuSi = 260,
        /// <summary>
        /// 后三和尾除5余数
        /// </summary>
        [Description("后三和尾除5余数")]
        [AnalyDefaultSetUp("5_3_3")]
        [AnalyPosition("3,4,5")]
        HeWeiRuShou_HouSan_RuWu = 261,

        /// <summary>
        /// 前四和尾除3余数
        /// </summary>
        [Description("前四和尾除3余数")]
        [AnalyDefaultSetUp("3_2_2")]
        [AnalyPosition("1,2,3,4")]
        HeWeiRuShou_QianSi_RuSan = 262,
        /// <summary>
        /// 前四和尾除4余数
        /// </summary>
        [Description("前四和尾除4余数")]
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("1,2,3,4")]
        HeWeiRuShou_QianSi_RuSi = 263,
        /// <summary>
        /// 前四和尾除5余数
        /// </summary>
        [Description("前四和尾除5余数")]
        [AnalyDefaultSetUp("5_3_3")]
        [AnalyPosition("1,2,3,4")]
        HeWeiRuShou_QianSi_RuWu = 264,
        /// <summary>
        /// 后四和尾除3余数
        /// </summary>
        [Description("后四和尾除3余数")]
        [AnalyDefaultSetUp("3_2_2")]
        [AnalyPosition("2,3,4,5")]
        HeWeiRuShou_HouSi_RuSan = 265,
        /// <summary>
        /// 后四和尾除4余数
        /// </summary>
        [Description("后四和尾除4余数")]
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("2,3,4,5")]
        HeWeiRuShou_HouSi_RuSi = 266,
        /// <summary>
        /// 后四和尾除5余数
        /// </summary>
        [Description("后四和尾除5余数")]
        [AnalyDefaultSetUp("5_3_3")]
        [AnalyPosition("2,3,4,5")]
        HeWeiRuShou_HouSi_RuWu = 267,

        /// <summary>
        /// 五星和尾除3余数
        /// </summary>
        [Description("五星和尾除3余数")]
        [AnalyDefaultSetUp("3_2_2")]
        [AnalyPosition("1,2,3,4,5")]
        HeWeiRuShou_WuXin_RuSan = 268,
        /// <summary>
        /// 五星和尾除4余数
        /// </summary>
        [Description("五星和尾除4余数")]
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("1,2,3,4,5")]
        HeWeiRuShou_WuXin_RuSi = 269,
        /// <summary>
        /// 五星和尾除5余数
        /// </summary>
        [Description("五星和尾除5余数")]
        [AnalyDefaultSetUp("5_3_3")]
        [AnalyPosition("1,2,3,4,5")]
        HeWeiRuShou_WuXin_RuWu = 270,
        #endregion

        #region 均值
        /// <summary>
        /// 前二均值
        /// </summary>
        [Description("前二均值")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2")]
        ZhuenZhi_QianEr = 271,
        /// <summary>
        /// 后二均值
        /// </summary>
        [Description("后二均值")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("4,5")]
        ZhuenZhi_HouEr = 272,
        /// <summary>
        /// 前三均值
        /// </summary>
        [Description("前三均值")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2,3")]
        ZhuenZhi_QianSan = 273,
        /// <summary>
        /// 中三均值
        /// </summary>
        [Description("中三均值")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("2,3,4")]
        ZhuenZhi_ZhongSan = 274,
        /// <summary>
        /// 后三均值
        /// </summary>
        [Description("后三均值")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("3,4,5")]
        ZhuenZhi_HouSan = 275,
        /// <summary>
        /// 前四均值
        /// </summary>
        [Description("前四均值")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2,3,4")]
        ZhuenZhi_QianSi = 276,
        /// <summary>
        /// 后四均值
        /// </summary>
        [Description("后四均值")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("2,3,4,5")]
        ZhuenZhi_HouSi = 277,
        /// <summary>
        /// 五星均值
        /// </summary>
        [Description("五星均值")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2,3,4,5")]
        ZhuenZhi_WuXin = 278,
        #endregion

        #region 极值
        /// <summary>
        /// 前二最大值
        /// </summary>
        [Description("前二最大值")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2")]
        JiZhi_QianErDaZhi = 279,
        /// <summary>
        /// 前二最小值
        /// </summary>
        [Description("前二最小值")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2")]
        JiZhi_QianErXaoZhi = 280,
        /// <summary>
        /// 后二最大值
        /// </summary>
        [Description("后二最大值")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("4,5")]
        JiZhi_RenErDaZhi = 281,
        /// <summary>
        /// 后二最小值
        /// </summary>
        [Description("后二最小值")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("4,5")]
        JiZhi_RenErXaoZhi = 282,
        /// <summary>
        /// 前三最大值
        /// </summary>
        [Description("前三最大值")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2,3")]
        JiZhi_QianSanDaZhi = 283,
        /// <summary>
        /// 前三最小值
        /// </summary>
        [Description("前三最小值")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2,3")]
        JiZhi_QianSanXaoZhi = 284,
        /// <summary>
        /// 中三最大值
        /// </summary>
        [Description("中三最大值")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("2,3,4")]
        JiZhi_ZhongSanDaZhi = 285,
        /// <summary>
        /// 中三最小值
        /// </summary>
        [Description("中三最小值")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("2,3,4")]
        JiZhi_ZhongSanXaoZhi = 286,
        /// <summary>
        /// 后三最大值
        /// </summary>
        [Description("后三最大值")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("3,4,5")]
        JiZhi_HouSanDaZhi = 287,
        /// <summary>
        /// 后三最小值
        /// </summary>
        [Description("后三最小值")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("3,4,5")]
        JiZhi_HouSanXaoZhi = 288,
        /// <summary>
        /// 前四最大值
        /// </summary>
        [Description("前四最大值")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2,3,4")]
        JiZhi_QianSiDaZhi = 289,
        /// <summary>
        /// 前四最小值
        /// </summary>
        [Description("前四最小值")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2,3,4")]
        JiZhi_QianSiXaoZhi = 290,
        /// <summary>
        /// 后四最大值
        /// </summary>
        [Description("后四最大值")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("2,3,4,5")]
        JiZhi_HouSiDaZhi = 291,
        /// <summary>
        /// 后四最小值
        /// </summary>
        [Description("后四最小值")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("2,3,4,5")]
        JiZhi_HouSiXaoZhi = 292,
        /// <summary>
        /// 五星最大值
        /// </summary>
        [Description("五星最大值")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2,3,4,5")]
        JiZhi_WuXinDaZhi = 293,
        /// <summary>
        /// 五星最小值
        /// </summary>
        [Description("五星最小值")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2,3,4,5")]
        JiZhi_WuXinXaoZhi = 294,
        #endregion

        #region 位积合
        /// <summary>
        /// 前三正位积合
        /// </summary>
        [Description("前三正位积合")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2,3")]
        WeiJiHe_QianSanZhen = 295,
        /// <summary>
        /// 前三反位积合
        /// </summary>
        [Description("前三反位积合")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2,3")]
        WeiJiHe_QianSanFan = 296,
        /// <summary>
        /// 中三正位积合
        /// </summary>
        [Description("中三正位积合")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("2,3,4")]
        WeiJiHe_ZhongSanZhen = 297,
        /// <summary>
        /// 中三反位积合
        /// </summary>
        [Description("中三反位积合")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("2,3,4")]
        WeiJiHe_ZhongSanFan = 298,
        /// <summary>
        /// 后三正位积合
        /// </summary>
        [Description("后三正位积合")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("3,4,5")]
        WeiJiHe_HouSanZhen = 299,
        /// <summary>
        /// 后三反位积合
        /// </summary>
        [Description("后三反位积合")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("3,4,5")]
        WeiJiHe_HouSanFan = 300,
        #endregion

        #region 合差变
        /// <summary>
        /// 前三合变
        /// </summary>
        [Description("前三合变")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2,3")]
        HeBian_QianSanHe = 301,
        /// <summary>
        /// 中三合变
        /// </summary>
        [Description("中三合变")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("2,3,4")]
        HeBian_ZhongSanHe = 302,
        /// <summary>
        /// 后三合变
        /// </summary>
        [Description("后三合变")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("3,4,5")]
        HeBian_HouSanHe = 303,
        /// <summary>
        /// 前三差变
        /// </summary>
        [Description("前三差变")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2,3")]
        ChaBian_QianSanCha = 304,
        /// <summary>
        /// 中三差变
        /// </summary>
        [Description("中三差变")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("2,3,4")]
        ChaBian_ZhongSanCha = 305,
        /// <summary>
        /// 后三差变
        /// </summary>
        [Description("后三差变")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("3,4,5")]
        ChaBian_HouSanCha = 306,
        #endregion
    }
}
