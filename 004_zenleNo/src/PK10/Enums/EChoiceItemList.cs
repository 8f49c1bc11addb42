using System.ComponentModel;
using zenleNo.Attributes;

namespace zenleNo.PK10.Enums
{
    /// <summary>
    ///  选项枚举类
    /// </summary>
    public enum EChoiceItemList
    {
        #region 定位胆

        /// <summary>
        ///  定位胆一
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1")]
        [Description("冠军")]
        DinWeiDan_1,

        /// <summary>
        ///  定位胆二
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("2")]
        [Description("亚军")]
        DinWeiDan_2,

        /// <summary>
        ///  定位胆三
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("3")]
        [Description("季军")]
        DinWeiDan_3,

        /// <summary>
        ///  定位胆四
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("4")]
        [Description("第4名")]
        DinWeiDan_4,

        /// <summary>
        ///  定位胆五
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("5")]
        [Description("第5名")]
        DinWeiDan_5,

        /// <summary>
        ///  定位胆六
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("6")]
        [Description("第6名")]
        DinWeiDan_6,

        /// <summary>
        ///  定位胆七
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("7")]
        [Description("第7名")]
        DinWeiDan_7,

        /// <summary>
        ///  定位胆八
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("8")]
        [Description("第8名")]
        DinWeiDan_8,

        /// <summary>
        ///  定位胆九
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("9")]
        [Description("第9名")]
        DinWeiDan_9,

        /// <summary>
        ///  定位胆十
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("10")]
        [Description("第10名")]
        DinWeiDan_10,

        #endregion

        #region 大小

        /// <summary>
        ///  冠军大小
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1")]
        [Description("冠军大小")]
        DaXiao_1,

        /// <summary>
        ///  亚军大小
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("2")]
        [Description("亚军大小")]
        DaXiao_2,

        /// <summary>
        ///  季军大小
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("3")]
        [Description("季军大小")]
        DaXiao_3,

        /// <summary>
        ///  第四名大小
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("4")]
        [Description("第4名大小")]
        DaXiao_4,

        /// <summary>
        ///  第五名大小
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("5")]
        [Description("第5名大小")]
        DaXiao_5,

        /// <summary>
        ///  第六名大小
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("6")]
        [Description("第6名大小")]
        DaXiao_6,

        /// <summary>
        ///  第七名大小
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("7")]
        [Description("第7名大小")]
        DaXiao_7,

        /// <summary>
        ///  第八名大小
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("8")]
        [Description("第8名大小")]
        DaXiao_8,

        /// <summary>
        ///  第九名大小
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("9")]
        [Description("第9名大小")]
        DaXiao_9,

        /// <summary>
        ///  第十名大小
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("10")]
        [Description("第10名大小")]
        DaXiao_10,

        #endregion

        #region 单双

        /// <summary>
        ///  冠军单双
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1")]
        [Description("冠军单双")]
        DanShuang_1,

        /// <summary>
        ///  亚军单双
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("2")]
        [Description("亚军单双")]
        DanShuang_2,

        /// <summary>
        ///  季军单双
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("3")]
        [Description("季军单双")]
        DanShuang_3,

        /// <summary>
        ///  第四名单双
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("4")]
        [Description("第4名单双")]
        DanShuang_4,

        /// <summary>
        ///  第五名单双
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("5")]
        [Description("第5名单双")]
        DanShuang_5,

        /// <summary>
        ///  第六名单双
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("6")]
        [Description("第6名单双")]
        DanShuang_6,

        /// <summary>
        ///  第七名单双
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("7")]
        [Description("第7名单双")]
        DanShuang_7,

        /// <summary>
        ///  第八名单双
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("8")]
        [Description("第8名单双")]
        DanShuang_8,

        /// <summary>
        ///  第九名单双
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("9")]
        [Description("第9名单双")]
        DanShuang_9,

        /// <summary>
        ///  第十名单双
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("10")]
        [Description("第10名单双")]
        DanShuang_10,

        #endregion

        #region 质合

        /// <summary>
        ///  冠军质合
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1")]
        [TipMessage("质数：01,02,03,05,07，合数：04,06,08,09,10")]
        [Description("冠军质合")]
        ZhiHe_1,

        /// <summary>
        ///  亚军质合
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("2")]
        [TipMessage("质数：01,02,03,05,07，合数：04,06,08,09,10")]
        [Description("亚军质合")]
        ZhiHe_2,

        /// <summary>
        ///  季军质合
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [TipMessage("质数：01,02,03,05,07，合数：04,06,08,09,10")]
        [AnalyPosition("3")]
        [Description("季军质合")]
        ZhiHe_3,

        /// <summary>
        ///  第四名质合
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [TipMessage("质数：01,02,03,05,07，合数：04,06,08,09,10")]
        [AnalyPosition("4")]
        [Description("第4名质合")]
        ZhiHe_4,

        /// <summary>
        ///  第五名质合
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [TipMessage("质数：01,02,03,05,07，合数：04,06,08,09,10")]
        [AnalyPosition("5")]
        [Description("第5名质合")]
        ZhiHe_5,

        /// <summary>
        ///  第六名质合
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [TipMessage("质数：01,02,03,05,07，合数：04,06,08,09,10")]
        [AnalyPosition("6")]
        [Description("第6名质合")]
        ZhiHe_6,

        /// <summary>
        ///  第七名质合
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [TipMessage("质数：01,02,03,05,07，合数：04,06,08,09,10")]
        [AnalyPosition("7")]
        [Description("第7名质合")]
        ZhiHe_7,

        /// <summary>
        ///  第八名质合
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [TipMessage("质数：01,02,03,05,07，合数：04,06,08,09,10")]
        [AnalyPosition("8")]
        [Description("第8名质合")]
        ZhiHe_8,

        /// <summary>
        ///  第九名质合
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [TipMessage("质数：01,02,03,05,07，合数：04,06,08,09,10")]
        [AnalyPosition("9")]
        [Description("第9名质合")]
        ZhiHe_9,

        /// <summary>
        ///  第十名质合
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [TipMessage("质数：01,02,03,05,07，合数：04,06,08,09,10")]
        [AnalyPosition("10")]
        [Description("第10名质合")]
        ZhiHe_10,

        #endregion

        #region 龙虎

        /// <summary>
        ///  1v10龙虎
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,10")]
        [TipMessage("龙：第1名>第10名，虎：第1名<第10名")]
        [Description("1V10龙虎")]
        LongHu_LongHu110,

        /// <summary>
        ///  2v9龙虎
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("2,9")]
        [TipMessage("龙：第2名>第9名，虎：第2名<第9名")]
        [Description("2V9龙虎")]
        LongHu_LongHu29,

        /// <summary>
        ///  3v8龙虎
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("3,8")]
        [TipMessage("龙：第3名>第8名，虎：第3名<第8名")]
        [Description("3V8龙虎")]
        LongHu_LongHu38,

        /// <summary>
        ///  4v7龙虎
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("4,7")]
        [TipMessage("龙：第4名>第7名，虎：第4名<第7名")]
        [Description("4V7龙虎")]
        LongHu_LongHu47,

        /// <summary>
        ///  5v6龙虎
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("5,6")]
        [TipMessage("龙：第5名>第6名，虎：第5名<第6名")]
        [Description("5V6龙虎")]
        LongHu_LongHu56,

        #endregion

        #region 冠亚组合

        /// <summary>
        ///  冠亚和值
        /// </summary>
        [AnalyDefaultSetUp("19_8_3")]
        [AnalyPosition("1,2")]
        [Description("冠亚和值")]
        GuanYaZouHuo_HuoZhi,

        /// <summary>
        ///  冠亚大小
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,2")]
        [TipMessage("大：冠亚和值为12-19，小：冠亚和值为3-11")]
        [Description("冠亚大小")]
        GuanYaZouHuo_DaXiao,

        /// <summary>
        ///  冠亚单双
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,2")]
        [TipMessage("单：冠亚和值为单数，双：冠亚和值为双数")]
        [Description("冠亚单双")]
        GuanYaZouHuo_DanShuang,

        /// <summary>
        ///  冠亚质合
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,2")]
        [TipMessage("质：冠亚和值为质数，合：冠亚和值为合数")]
        [Description("冠亚质合")]
        GuanYaZouHuo_ZhiHe,

        #endregion

        #region 不定位胆

        #region 二码不定位胆

        /// <summary>
        ///  1-2名
        /// </summary>
        [AnalyDefaultSetUp("10_3_3")]
        [AnalyPosition("1,2")]
        [Description("1-2名")]
        BuDinWeiDan2_12,

        /// <summary>
        ///  2-3名
        /// </summary>
        [AnalyDefaultSetUp("10_3_3")]
        [AnalyPosition("2,3")]
        [Description("2-3名")]
        BuDinWeiDan2_23,

        /// <summary>
        ///  3-4名
        /// </summary>
        [AnalyDefaultSetUp("10_3_3")]
        [AnalyPosition("3,4")]
        [Description("3-4名")]
        BuDinWeiDan2_34,

        /// <summary>
        ///  4-5名
        /// </summary>
        [AnalyDefaultSetUp("10_3_3")]
        [AnalyPosition("4,5")]
        [Description("4-5名")]
        BuDinWeiDan2_45,

        /// <summary>
        ///  5-6名
        /// </summary>
        [AnalyDefaultSetUp("10_3_3")]
        [AnalyPosition("5,6")]
        [Description("5-6名")]
        BuDinWeiDan2_56,

        /// <summary>
        ///  6-7名
        /// </summary>
        [AnalyDefaultSetUp("10_3_3")]
        [AnalyPosition("6,7")]
        [Description("6-7名")]
        BuDinWeiDan2_67,

        /// <summary>
        ///  7-8名
        /// </summary>
        [AnalyDefaultSetUp("10_3_3")]
        [AnalyPosition("7,8")]
        [Description("7-8名")]
        BuDinWeiDan2_78,

        /// <summary>
        ///  8-9名
        /// </summary>
        [AnalyDefaultSetUp("10_3_3")]
        [AnalyPosition("8,9")]
        [Description("8-9名")]
        BuDinWeiDan2_89,

        /// <summary>
        ///  9-10名
        /// </summary>
        [AnalyDefaultSetUp("10_3_3")]
        [AnalyPosition("9,10")]
        [Description("9-10名")]
        BuDinWeiDan2_910,

        #endregion

        #region 三码不定位胆

        /// <summary>
        ///  1-3名
        /// </summary>
        [AnalyDefaultSetUp("10_2_3")]
        [AnalyPosition("1,2,3")]
        [Description("1-3名")]
        BuDinWeiDan3_13,

        /// <summary>
        ///  2-4名
        /// </summary>
        [AnalyDefaultSetUp("10_2_3")]
        [AnalyPosition("2,3,4")]
        [Description("2-4名")]
        BuDinWeiDan3_24,

        /// <summary>
        ///  3-5名
        /// </summary>
        [AnalyDefaultSetUp("10_2_3")]
        [AnalyPosition("3,4,5")]
        [Description("3-5名")]
        BuDinWeiDan3_35,

        /// <summary>
        ///  4-6名
        /// </summary>
        [AnalyDefaultSetUp("10_2_3")]
        [AnalyPosition("4,5,6")]
        [Description("4-6名")]
        BuDinWeiDan3_46,

        /// <summary>
        ///  5-7名
        /// </summary>
        [AnalyDefaultSetUp("10_2_3")]
        [AnalyPosition("5,6,7")]
        [Description("5-7名")]
        BuDinWeiDan3_57,

        /// <summary>
        ///  6-8名
        /// </summary>
        [AnalyDefaultSetUp("10_2_3")]
        [AnalyPosition("6,7,8")]
        [Description("6-8名")]
        BuDinWeiDan3_68,

        /// <summary>
        ///  7-9名
        /// </summary>
        [AnalyDefaultSetUp("10_2_3")]
        [AnalyPosition("7,8,9")]
        [Description("7-9名")]
        BuDinWeiDan3_79,

        /// <summary>
        ///  8-10名
        /// </summary>
        [AnalyDefaultSetUp("10_2_3")]
        [AnalyPosition("8,9,10")]
        [Description("8-10名")]
        BuDinWeiDan3_810,

        #endregion

        #region 四码不定位胆

        /// <summary>
        ///  1-4名
        /// </summary>
        [AnalyDefaultSetUp("10_2_3")]
        [AnalyPosition("1,2,3,4")]
        [Description("1-4名")]
        BuDinWeiDan4_14,

        /// <summary>
        ///  2-5名
        /// </summary>
        [AnalyDefaultSetUp("10_2_3")]
        [AnalyPosition("2,3,4,5")]
        [Description("2-5名")]
        BuDinWeiDan4_25,

        /// <summary>
        ///  3-6名
        /// </summary>
        [AnalyDefaultSetUp("10_2_3")]
        [AnalyPosition("3,4,5,6")]
        [Description("3-6名")]
        BuDinWeiDan4_36,

        /// <summary>
        ///  4-7名
        /// </summary>
        [AnalyDefaultSetUp("10_2_3")]
        [AnalyPosition("4,5,6,7")]
        [Description("4-7名")]
        BuDinWeiDan4_47,

        /// <summary>
        ///  5-8名
        /// </summary>
        [AnalyDefaultSetUp("10_2_3")]
        [AnalyPosition("5,6,7,8")]
        [Description("5-8名")]
        BuDinWeiDan4_58,

        /// <summary>
        ///  6-9名
        /// </summary>
        [AnalyDefaultSetUp("10_2_3")]
        [AnalyPosition("6,7,8,9")]
        [Description("6-9名")]
        BuDinWeiDan4_69,

        /// <summary>
        ///  7-10名
        /// </summary>
        [AnalyDefaultSetUp("10_2_3")]
        [AnalyPosition("7,8,9,10")]
        [Description("7-10名")]
        BuDinWeiDan4_710,

        #endregion

        #region 五码不定位胆

        /// <summary>
        ///  1-5名
        /// </summary>
        [AnalyDefaultSetUp("10_1_3")]
        [AnalyPosition("1,2,3,4,5")]
        [Description("1-5名")]
        BuDinWeiDan5_15,

        /// <summary>
        ///  2-6名
        /// </summary>
        [AnalyDefaultSetUp("10_1_3")]
        [AnalyPosition("2,3,4,5,6")]
        [Description("2-6名")]
        BuDinWeiDan5_26,

        /// <summary>
        ///  3-7名
        /// </summary>
        [AnalyDefaultSetUp("10_1_3")]
        [AnalyPosition("3,4,5,6,7")]
        [Description("3-7名")]
        BuDinWeiDan5_37,

        /// <summary>
        ///  4-8名
        /// </summary>
        [AnalyDefaultSetUp("10_1_3")]
        [AnalyPosition("4,5,6,7,8")]
        [Description("4-8名")]
        BuDinWeiDan5_48,

        /// <summary>
        ///  5-9名
        /// </summary>
        [AnalyDefaultSetUp("10_1_3")]
        [AnalyPosition("5,6,7,8,9")]
        [Description("5-9名")]
        BuDinWeiDan5_59,

        /// <summary>
        ///  6-10名
        /// </summary>
        [AnalyDefaultSetUp("10_1_3")]
        [AnalyPosition("6,7,8,9,10")]
        [Description("6-10名")]
        BuDinWeiDan5_610,

        #endregion

        #region 六码不定位胆

        /// <summary>
        ///  1-6名
        /// </summary>
        [AnalyDefaultSetUp("10_1_2")]
        [AnalyPosition("1,2,3,4,5,6")]
        [Description("1-6名")]
        BuDinWeiDan6_16,

        /// <summary>
        ///  2-7名
        /// </summary>
        [AnalyDefaultSetUp("10_1_2")]
        [AnalyPosition("2,3,4,5,6,7")]
        [Description("2-7名")]
        BuDinWeiDan6_27,

        /// <summary>
        ///  3-8名
        /// </summary>
        [AnalyDefaultSetUp("10_1_2")]
        [AnalyPosition("3,4,5,6,7,8")]
        [Description("3-8名")]
        BuDinWeiDan6_38,

        /// <summary>
        ///  4-9名
        /// </summary>
        [AnalyDefaultSetUp("10_1_2")]
        [AnalyPosition("4,5,6,7,8,9")]
        [Description("4-9名")]
        BuDinWeiDan6_49,

        /// <summary>
        ///  5-10名
        /// </summary>
        [AnalyDefaultSetUp("10_1_2")]
        [AnalyPosition("5,6,7,8,9,10")]
        [Description("5-10名")]
        BuDinWeiDan6_510,

        #endregion

        #region 七码不定位胆

        /// <summary>
        ///  1-7名
        /// </summary>
        [AnalyDefaultSetUp("10_1_2")]
        [AnalyPosition("1,2,3,4,5,6,7")]
        [Description("1-7名")]
        BuDinWeiDan7_17,

        /// <summary>
        ///  2-8名
        /// </summary>
        [AnalyDefaultSetUp("10_1_2")]
        [AnalyPosition("2,3,4,5,6,7,8")]
        [Description("2-8名")]
        BuDinWeiDan7_28,

        /// <summary>
        ///  3-9名
        /// </summary>
        [AnalyDefaultSetUp("10_1_2")]
        [AnalyPosition("3,4,5,6,7,8,9")]
        [Description("3-9名")]
        BuDinWeiDan7_39,

        /// <summary>
        ///  4-10名
        /// </summary>
        [AnalyDefaultSetUp("10_1_2")]
        [AnalyPosition("4,5,6,7,8,9,10")]
        [Description("4-10名")]
        BuDinWeiDan7_410,

        #endregion

        #region 八码不定位胆

        /// <summary>
        ///  1-8名
        /// </summary>
        [AnalyDefaultSetUp("10_1_1")]
        [AnalyPosition("1,2,3,4,5,6,7,8")]
        [Description("1-8名")]
        BuDinWeiDan8_18,

        /// <summary>
        ///  2-9名
        /// </summary>
        [AnalyDefaultSetUp("10_1_1")]
        [AnalyPosition("2,3,4,5,6,7,8,9")]
        [Description("2-9名")]
        BuDinWeiDan8_29,

        /// <summary>
        ///  3-10名
        /// </summary>
        [AnalyDefaultSetUp("10_1_1")]
        [AnalyPosition("3,4,5,6,7,8,9,10")]
        [Description("3-10名")]
        BuDinWeiDan8_310,

        #endregion

        #endregion

        #region 任选胆

        #region 任二胆拖

        #region 前两位

        /// <summary>
        ///  1-3名任二
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2,3")]
        [Description("1-3名任二")]
        RenXianDan2_13,

        /// <summary>
        ///  2-4名任二
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("2,3,4")]
        [Description("2-4名任二")]
        RenXianDan2_24,

        /// <summary>
        ///  3-5名任二
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("3,4,5")]
        [Description("3-5名任二")]
        RenXianDan2_35,

        /// <summary>
        ///  4-6名任二
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("4,5,6")]
        [Description("4-6名任二")]
        RenXianDan2_46,

        /// <summary>
        ///  5-7名任二
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("5,6,7")]
        [Description("5-7名任二")]
        RenXianDan2_57,

        /// <summary>
        ///  6-8名任二
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("6,7,8")]
        [Description("6-8名任二")]
        RenXianDan2_68,

        /// <summary>
        ///  7-9名任二
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("7,8,9")]
        [Description("7-9名任二")]
        RenXianDan2_79,

        /// <summary>
        ///  8-10名任二
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("8,9,10")]
        [Description("8-10名任二")]
        RenXianDan2_810,

        #endregion

        #region 前三位

        /// <summary>
        ///  1-4名任二
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2,3,4")]
        [Description("1-4名任二")]
        RenXianDan2_14,

        /// <summary>
        ///  2-5名任二
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("2,3,4,5")]
        [Description("2-5名任二")]
        RenXianDan2_25,

        /// <summary>
        ///  3-6名任二
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("3,4,5,6")]
        [Description("3-6名任二")]
        RenXianDan2_36,

        /// <summary>
        ///  4-7名任二
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("4,5,6,7")]
        [Description("4-7名任二")]
        RenXianDan2_47,

        /// <summary>
        ///  5-8名任二
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("5,6,7,8")]
        [Description("5-8名任二")]
        RenXianDan2_58,

        /// <summary>
        ///  6-9名任二
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("6,7,8,9")]
        [Description("6-9名任二")]
        RenXianDan2_69,

        /// <summary>
        ///  7-10名任二
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("7,8,9,10")]
        [Description("7-10名任二")]
        RenXianDan2_710,

        #endregion

        #region 前四位

        /// <summary>
        ///  1-5名任二
        /// </summary>
        [AnalyDefaultSetUp("10_4_3")]
        [AnalyPosition("1,2,3,4,5")]
        [Description("1-5名任二")]
        RenXianDan2_15,

        /// <summary>
        ///  2-6名任二
        /// </summary>
        [AnalyDefaultSetUp("10_4_3")]
        [AnalyPosition("2,3,4,5,6")]
        [Description("2-6名任二")]
        RenXianDan2_26,

        /// <summary>
        ///  3-7名任二
        /// </summary>
        [AnalyDefaultSetUp("10_4_3")]
        [AnalyPosition("3,4,5,6,7")]
        [Description("3-7名任二")]
        RenXianDan2_37,

        /// <summary>
        ///  4-8名任二
        /// </summary>
        [AnalyDefaultSetUp("10_4_3")]
        [AnalyPosition("4,5,6,7,8")]
        [Description("4-8名任二")]
        RenXianDan2_48,

        /// <summary>
        ///  5-9名任二
        /// </summary>
        [AnalyDefaultSetUp("10_4_3")]
        [AnalyPosition("5,6,7,8,9")]
        [Description("5-9名任二")]
        RenXianDan2_59,

        /// <summary>
        ///  6-10名任二
        /// </summary>
        [AnalyDefaultSetUp("10_4_3")]
        [AnalyPosition("6,7,8,9,10")]
        [Description("6-10名任二")]
        RenXianDan2_610,

        #endregion

        #region 前五位

        /// <summary>
        ///  1-6名任二
        /// </summary>
        [AnalyDefaultSetUp("10_4_3")]
        [AnalyPosition("1,2,3,4,5,6")]
        [Description("1-6名任二")]
        RenXianDan2_16,

        /// <summary>
        ///  2-7名任二
        /// </summary>
        [AnalyDefaultSetUp("10_4_3")]
        [AnalyPosition("2,3,4,5,6,7")]
        [Description("2-7名任二")]
        RenXianDan2_27,

        /// <summary>
        ///  3-8名任二
        /// </summary>
        [AnalyDefaultSetUp("10_4_3")]
        [AnalyPosition("3,4,5,6,7,8")]
        [Description("3-8名任二")]
        RenXianDan2_38,

        /// <summary>
        ///  4-9名任二
        /// </summary>
        [AnalyDefaultSetUp("10_4_3")]
        [AnalyPosition("4,5,6,7,8,9")]
        [Description("4-9名任二")]
        RenXianDan2_49,

        /// <summary>
        ///  5-10名任二
        /// </summary>
        [AnalyDefaultSetUp("10_4_3")]
        [AnalyPosition("5,6,7,8,9,10")]
        [Description("5-10名任二")]
        RenXianDan2_510,

        #endregion

        #region 前六位

        /// <summary>
        ///  1-7名任二
        /// </summary>
        [AnalyDefaultSetUp("10_3_3")]
        [AnalyPosition("1,2,3,4,5,6,7")]
        [Description("1-7名任二")]
        RenXianDan2_17,

        /// <summary>
        ///  2-8名任二
        /// </summary>
        [AnalyDefaultSetUp("10_3_3")]
        [AnalyPosition("2,3,4,5,6,7,8")]
        [Description("2-8名任二")]
        RenXianDan2_28,

        /// <summary>
        ///  3-9名任二
        /// </summary>
        [AnalyDefaultSetUp("10_3_3")]
        [AnalyPosition("3,4,5,6,7,8,9")]
        [Description("3-9名任二")]
        RenXianDan2_39,

        /// <summary>
        ///  4-10名任二
        /// </summary>
        [AnalyDefaultSetUp("10_3_3")]
        [AnalyPosition("4,5,6,7,8,9,10")]
        [Description("4-10名任二")]
        RenXianDan2_410,

        #endregion

        #region 前七位

        /// <summary>
        ///  1-8名任二
        /// </summary>
        [AnalyDefaultSetUp("10_3_3")]
        [AnalyPosition("1,2,3,4,5,6,7,8")]
        [Description("1-8名任二")]
        RenXianDan2_18,

        /// <summary>
        ///  2-9名任二
        /// </summary>
        [AnalyDefaultSetUp("10_3_3")]
        [AnalyPosition("2,3,4,5,6,7,8,9")]
        [Description("2-9名任二")]
        RenXianDan2_29,

        /// <summary>
        ///  3-10名任二
        /// </summary>
        [AnalyDefaultSetUp("10_3_3")]
        [AnalyPosition("3,4,5,6,7,8,9,10")]
        [Description("3-10名任二")]
        RenXianDan2_310,

        #endregion

        #region 前八位

        /// <summary>
        ///  1-9名任二
        /// </summary>
        [AnalyDefaultSetUp("10_2_3")]
        [AnalyPosition("1,2,3,4,5,6,7,8,9")]
        [Description("1-9名任二")]
        RenXianDan2_19,

        /// <summary>
        ///  2-10名任二
        /// </summary>
        [AnalyDefaultSetUp("10_2_3")]
        [AnalyPosition("2,3,4,5,6,7,8,9,10")]
        [Description("2-10名任二")]
        RenXianDan2_210,

        #endregion

        #endregion

        #region 任三胆拖

        #region 前三位

        /// <summary>
        ///  1-4名任三
        /// </summary>
        [AnalyDefaultSetUp("10_6_3")]
        [AnalyPosition("1,2,3,4")]
        [Description("1-4名任三")]
        RenXianDan3_14,

        /// <summary>
        ///  2-5名任三
        /// </summary>
        [AnalyDefaultSetUp("10_6_3")]
        [AnalyPosition("2,3,4,5")]
        [Description("2-5名任三")]
        RenXianDan3_25,

        /// <summary>
        ///  3-6名任三
        /// </summary>
        [AnalyDefaultSetUp("10_6_3")]
        [AnalyPosition("3,4,5,6")]
        [Description("3-6名任三")]
        RenXianDan3_36,

        /// <summary>
        ///  4-7名任三
        /// </summary>
        [AnalyDefaultSetUp("10_6_3")]
        [AnalyPosition("4,5,6,7")]
        [Description("4-7名任三")]
        RenXianDan3_47,

        /// <summary>
        ///  5-8名任三
        /// </summary>
        [AnalyDefaultSetUp("10_6_3")]
        [AnalyPosition("5,6,7,8")]
        [Description("5-8名任三")]
        RenXianDan3_58,

        /// <summary>
        ///  6-9名任三
        /// </summary>
        [AnalyDefaultSetUp("10_6_3")]
        [AnalyPosition("6,7,8,9")]
        [Description("6-9名任三")]
        RenXianDan3_69,

        /// <summary>
        ///  7-10名任三
        /// </summary>
        [AnalyDefaultSetUp("10_6_3")]
        [AnalyPosition("7,8,9,10")]
        [Description("7-10名任三")]
        RenXianDan3_710,

        #endregion

        #region 前四位

        /// <summary>
        ///  1-5名任三
        /// </summary>
        [AnalyDefaultSetUp("10_6_3")]
        [AnalyPosition("1,2,3,4,5")]
        [Description("1-5名任三")]
        RenXianDan3_15,

        /// <summary>
        ///  2-6名任三
        /// </summary>
        [AnalyDefaultSetUp("10_6_3")]
        [AnalyPosition("2,3,4,5,6")]
        [Description("2-6名任三")]
        RenXianDan3_26,

        /// <summary>
        ///  3-7名任三
        /// </summary>
        [AnalyDefaultSetUp("10_6_3")]
        [AnalyPosition("3,4,5,6,7")]
        [Description("3-7名任三")]
        RenXianDan3_37,

        /// <summary>
        ///  4-8名任三
        /// </summary>
        [AnalyDefaultSetUp("10_6_3")]
        [AnalyPosition("4,5,6,7,8")]
        [Description("4-8名任三")]
        RenXianDan3_48,

        /// <summary>
        ///  5-9名任三
        /// </summary>
        [AnalyDefaultSetUp("10_6_3")]
        [AnalyPosition("5,6,7,8,9")]
        [Description("5-9名任三")]
        RenXianDan3_59,

        /// <summary>
        ///  6-10名任三
        /// </summary>
        [AnalyDefaultSetUp("10_6_3")]
        [AnalyPosition("6,7,8,9,10")]
        [Description("6-10名任三")]
        RenXianDan3_610,

        #endregion

        #region 前五位

        /// <summary>
        ///  1-6名任三
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2,3,4,5,6")]
        [Description("1-6名任三")]
        RenXianDan3_16,

        /// <summary>
        ///  2-7名任三
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("2,3,4,5,6,7")]
        [Description("2-7名任三")]
        RenXianDan3_27,

        /// <summary>
        ///  3-8名任三
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("3,4,5,6,7,8")]
        [Description("3-8名任三")]
        RenXianDan3_38,

        /// <summary>
        ///  4-9名任三
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("4,5,6,7,8,9")]
        [Description("4-9名任三")]
        RenXianDan3_49,

        /// <summary>
        ///  5-10名任三
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("5,6,7,8,9,10")]
        [Description("5-10名任三")]
        RenXianDan3_510,

        #endregion

        #region 前六位

        /// <summary>
        ///  1-7名任三
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2,3,4,5,6,7")]
        [Description("1-7名任三")]
        RenXianDan3_17,

        /// <summary>
        ///  2-8名任三
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("2,3,4,5,6,7,8")]
        [Description("2-8名任三")]
        RenXianDan3_28,

        /// <summary>
        ///  3-9名任三
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("3,4,5,6,7,8,9")]
        [Description("3-9名任三")]
        RenXianDan3_39,

        /// <summary>
        ///  4-10名任三
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("4,5,6,7,8,9,10")]
        [Description("4-10名任三")]
        RenXianDan3_410,

        #endregion

        #region 前七位

        /// <summary>
        ///  1-8名任三
        /// </summary>
        [AnalyDefaultSetUp("10_4_3")]
        [AnalyPosition("1,2,3,4,5,6,7,8")]
        [Description("1-8名任三")]
        RenXianDan3_18,

        /// <summary>
        ///  2-9名任三
        /// </summary>
        [AnalyDefaultSetUp("10_4_3")]
        [AnalyPosition("2,3,4,5,6,7,8,9")]
        [Description("2-9名任三")]
        RenXianDan3_29,

        /// <summary>
        ///  3-10名任三
        /// </summary>
        [AnalyDefaultSetUp("10_4_3")]
        [AnalyPosition("3,4,5,6,7,8,9,10")]
        [Description("3-10名任三")]
        RenXianDan3_310,

        #endregion

        #region 前八位

        /// <summary>
        ///  1-9名任三
        /// </summary>
        [AnalyDefaultSetUp("10_3_3")]
        [AnalyPosition("1,2,3,4,5,6,7,8,9")]
        [Description("1-9名任三")]
        RenXianDan3_19,

        /// <summary>
        ///  2-10名任三
        /// </summary>
        [AnalyDefaultSetUp("10_3_3")]
        [AnalyPosition("2,3,4,5,6,7,8,9,10")]
        [Description("2-10名任三")]
        RenXianDan3_210,

        #endregion

        #endregion

        #region 任四胆拖

        #region 前四位

        /// <summary>
        ///  1-5名任四
        /// </summary>
        [AnalyDefaultSetUp("10_7_3")]
        [AnalyPosition("1,2,3,4,5")]
        [Description("1-5名任四")]
        RenXianDan4_15,

        /// <summary>
        ///  2-6名任四
        /// </summary>
        [AnalyDefaultSetUp("10_7_3")]
        [AnalyPosition("2,3,4,5,6")]
        [Description("2-6名任四")]
        RenXianDan4_26,

        /// <summary>
        ///  3-7名任四
        /// </summary>
        [AnalyDefaultSetUp("10_7_3")]
        [AnalyPosition("3,4,5,6,7")]
        [Description("3-7名任四")]
        RenXianDan4_37,

        /// <summary>
        ///  4-8名任四
        /// </summary>
        [AnalyDefaultSetUp("10_7_3")]
        [AnalyPosition("4,5,6,7,8")]
        [Description("4-8名任四")]
        RenXianDan4_48,

        /// <summary>
        ///  5-9名任四
        /// </summary>
        [AnalyDefaultSetUp("10_7_3")]
        [AnalyPosition("5,6,7,8,9")]
        [Description("5-9名任四")]
        RenXianDan4_59,

        /// <summary>
        ///  6-10名任四
        /// </summary>
        [AnalyDefaultSetUp("10_7_3")]
        [AnalyPosition("6,7,8,9,10")]
        [Description("6-10名任四")]
        RenXianDan4_610,

        #endregion

        #region 前五位

        /// <summary>
        ///  1-6名任四
        /// </summary>
        [AnalyDefaultSetUp("10_7_3")]
        [AnalyPosition("1,2,3,4,5,6")]
        [Description("1-6名任四")]
        RenXianDan4_16,

        /// <summary>
        ///  2-7名任四
        /// </summary>
        [AnalyDefaultSetUp("10_7_3")]
        [AnalyPosition("2,3,4,5,6,7")]
        [Description("2-7名任四")]
        RenXianDan4_27,

        /// <summary>
        ///  3-8名任四
        /// </summary>
        [AnalyDefaultSetUp("10_7_3")]
        [AnalyPosition("3,4,5,6,7,8")]
        [Description("3-8名任四")]
        RenXianDan4_38,

        /// <summary>
        ///  4-9名任四
        /// </summary>
        [AnalyDefaultSetUp("10_7_3")]
        [AnalyPosition("4,5,6,7,8,9")]
        [Description("4-9名任四")]
        RenXianDan4_49,

        /// <summary>
        ///  5-10名任四
        /// </summary>
        [AnalyDefaultSetUp("10_7_3")]
        [AnalyPosition("5,6,7,8,9,10")]
        [Description("5-10名任四")]
        RenXianDan4_510,

        #endregion

        #region 前六位

        /// <summary>
        ///  1-7名任四
        /// </summary>
        [AnalyDefaultSetUp("10_6_3")]
        [AnalyPosition("1,2,3,4,5,6,7")]
        [Description("1-7名任四")]
        RenXianDan4_17,

        /// <summary>
        ///  2-8名任四
        /// </summary>
        [AnalyDefaultSetUp("10_6_3")]
        [AnalyPosition("2,3,4,5,6,7,8")]
        [Description("2-8名任四")]
        RenXianDan4_28,

        /// <summary>
        ///  3-9名任四
        /// </summary>
        [AnalyDefaultSetUp("10_6_3")]
        [AnalyPosition("3,4,5,6,7,8,9")]
        [Description("3-9名任四")]
        RenXianDan4_39,

        /// <summary>
        ///  4-10名任四
        /// </summary>
        [AnalyDefaultSetUp("10_6_3")]
        [AnalyPosition("4,5,6,7,8,9,10")]
        [Description("4-10名任四")]
        RenXianDan4_410,

        #endregion

        #region 前七位

        /// <summary>
        ///  1-8名任四
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2,3,4,5,6,7,8")]
        [Description("1-8名任四")]
        RenXianDan4_18,

        /// <summary>
        ///  2-9名任四
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("2,3,4,5,6,7,8,9")]
        [Description("2-9名任四")]
        RenXianDan4_29,

        /// <summary>
        ///  3-10名任四
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("3,4,5,6,7,8,9,10")]
        [Description("3-10名任四")]
        RenXianDan4_310,

        #endregion

        #region 前八位

        /// <summary>
        ///  1-9名任四
        /// </summary>
        [AnalyDefaultSetUp("10_4_3")]
        [AnalyPosition("1,2,3,4,5,6,7,8,9")]
        [Description("1-9名任四")]
        RenXianDan4_19,

        /// <summary>
        ///  2-10名任四
        /// </summary>
        [AnalyDefaultSetUp("10_4_3")]
        [AnalyPosition("2,3,4,5,6,7,8,9,10")]
        [Description("2-10名任四")]
        RenXianDan4_210,

        #endregion

        #endregion

        #region 任五胆拖

        #region 前五位

        /// <summary>
        ///  1-6名任五
        /// </summary>
        [AnalyDefaultSetUp("10_7_3")]
        [AnalyPosition("1,2,3,4,5,6")]
        [Description("1-6名任五")]
        RenXianDan5_16,

        /// <summary>
        ///  2-7名任五
        /// </summary>
        [AnalyDefaultSetUp("10_7_3")]
        [AnalyPosition("2,3,4,5,6,7")]
        [Description("2-7名任五")]
        RenXianDan5_27,

        /// <summary>
        ///  3-8名任五
        /// </summary>
        [AnalyDefaultSetUp("10_7_3")]
        [AnalyPosition("3,4,5,6,7,8")]
        [Description("3-8名任五")]
        RenXianDan5_38,

        /// <summary>
        ///  4-9名任五
        /// </summary>
        [AnalyDefaultSetUp("10_7_3")]
        [AnalyPosition("4,5,6,7,8,9")]
        [Description("4-9名任五")]
        RenXianDan5_49,

        /// <summary>
        ///  5-10名任五
        /// </summary>
        [AnalyDefaultSetUp("10_7_3")]
        [AnalyPosition("5,6,7,8,9,10")]
        [Description("5-10名任五")]
        RenXianDan5_510,

        #endregion

        #region 前六位

        /// <summary>
        ///  1-7名任五
        /// </summary>
        [AnalyDefaultSetUp("10_7_3")]
        [AnalyPosition("1,2,3,4,5,6,7")]
        [Description("1-7名任五")]
        RenXianDan5_17,

        /// <summary>
        ///  2-8名任五
        /// </summary>
        [AnalyDefaultSetUp("10_7_3")]
        [AnalyPosition("2,3,4,5,6,7,8")]
        [Description("2-8名任五")]
        RenXianDan5_28,

        /// <summary>
        ///  3-9名任五
        /// </summary>
        [AnalyDefaultSetUp("10_7_3")]
        [AnalyPosition("3,4,5,6,7,8,9")]
        [Description("3-9名任五")]
        RenXianDan5_39,

        /// <summary>
        ///  4-10名任五
        /// </summary>
        [AnalyDefaultSetUp("10_7_3")]
        [AnalyPosition("4,5,6,7,8,9,10")]
        [Description("4-10名任五")]
        RenXianDan5_410,

        #endregion

        #region 前七位

        /// <summary>
        ///  1-8名任五
        /// </summary>
        [AnalyDefaultSetUp("10_6_3")]
        [AnalyPosition("1,2,3,4,5,6,7,8")]
        [Description("1-8名任五")]
        RenXianDan5_18,

        /// <summary>
        ///  2-9名任五
        /// </summary>
        [AnalyDefaultSetUp("10_6_3")]
        [AnalyPosition("2,3,4,5,6,7,8,9")]
        [Description("2-9名任五")]
        RenXianDan5_29,

        /// <summary>
        ///  3-10名任五
        /// </summary>
        [AnalyDefaultSetUp("10_6_3")]
        [AnalyPosition("3,4,5,6,7,8,9,10")]
        [Description("3-10名任五")]
        RenXianDan5_310,

        #endregion

        #region 前八位

        /// <summary>
        ///  1-9名任五
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2,3,4,5,6,7,8,9")]
        [Description("1-9名任五")]
        RenXianDan5_19,

        /// <summary>
        ///  2-10名任五
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("2,3,4,5,6,7,8,9,10")]
        [Description("2-10名任五")]
        RenXianDan5_210,

        #endregion

        #endregion

        #endregion

        #region 定位胆单式

        /// <summary>
        ///  前二单式
        /// </summary>
        [AnalyDefaultSetUp("90_45_3")]
        [AnalyPosition("1,2")]
        [Description("前二单式")]
        DanXianDaDi_QianErDaXiao,

        /// <summary>
        ///  前三单式
        /// </summary>
        [AnalyDefaultSetUp("720_360_3")]
        [AnalyPosition("1,2,3")]
        [Description("前三单式")]
        DanXianDaDi_QianSanDaXiao,

        /// <summary>
        ///  后二单式
        /// </summary>
        [AnalyDefaultSetUp("90_45_3")]
        [AnalyPosition("9,10")]
        [Description("后二单式")]
        DanXianDaDi_HouErDaXiao,

        /// <summary>
        ///  后三单式
        /// </summary>
        [AnalyDefaultSetUp("720_360_3")]
        [AnalyPosition("8,9,10")]
        [Description("后三单式")]
        DanXianDaDi_HouSanDaXiao,

        #endregion

        #region 定单组选号码

        #region 组选号码定位胆

        /// <summary>
        ///  前二组选
        /// </summary>
        [AnalyDefaultSetUp("10_7_3")]
        [AnalyPosition("1,2")]
        [Description("前二组选")]
        DinZouZhiXian_12,

        /// <summary>
        ///  前三组选
        /// </summary>
        [AnalyDefaultSetUp("10_8_3")]
        [AnalyPosition("1,2,3")]
        [Description("前三组选")]
        DinZouZhiXian_123,

        /// <summary>
        ///  前四组选
        /// </summary>
        [AnalyDefaultSetUp("10_8_3")]
        [AnalyPosition("1,2,3,4")]
        [Description("前四组选")]
        DinZouZhiXian_1234,

        /// <summary>
        ///  前五组选
        /// </summary>
        [AnalyDefaultSetUp("10_9_3")]
        [AnalyPosition("1,2,3,4,5")]
        [Description("前五组选")]
        DinZouZhiXian_12345,

        /// <summary>
        ///  后二组选
        /// </summary>
        [AnalyDefaultSetUp("10_7_3")]
        [AnalyPosition("9,10")]
        [Description("后二组选")]
        DinZouZhiXian_910,

        /// <summary>
        ///  后三组选
        /// </summary>
        [AnalyDefaultSetUp("10_8_3")]
        [AnalyPosition("8,9,10")]
        [Description("后三组选")]
        DinZouZhiXian_8910,

        /// <summary>
        ///  后四组选
        /// </summary>
        [AnalyDefaultSetUp("10_8_3")]
        [AnalyPosition("7,8,9,10")]
        [Description("后四组选")]
        DinZouZhiXian_78910,

        /// <summary>
        ///  后五组选
        /// </summary>
        [AnalyDefaultSetUp("10_9_3")]
        [AnalyPosition("6,7,8,9,10")]
        [Description("后五组选")]
        DinZouZhiXian_678910,

        #endregion

        #endregion

        #region 信太不定位
        #region 信太大小单双

        /// <summary>
        ///  前二大小
        /// </summary>
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("1,2")]
        [Description("前二大小")]
        XinTai_QianErDaXiao,

        /// <summary>
        ///  前二单双
        /// </summary>
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("1,2")]
        [Description("前二单双")]
        XinTai_QianErDanShuang,

        /// <summary>
        ///  前二质合
        /// </summary>
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("1,2")]
        [Description("前二质合")]
        XinTai_QianErZiHe,

        /// <summary>
        ///  前三大小
        /// </summary>
        [AnalyDefaultSetUp("8_4_3")]
        [AnalyPosition("1,2,3")]
        [Description("前三大小")]
        XinTai_QianSanDaXiao,

        /// <summary>
        ///  前三单双
        /// </summary>
        [AnalyDefaultSetUp("8_4_3")]
        [AnalyPosition("1,2,3")]
        [Description("前三单双")]
        XinTai_QianSanDanShuang,

        /// <summary>
        ///  前三质合
        /// </summary>
        [AnalyDefaultSetUp("8_4_3")]
        [AnalyPosition("1,2,3")]
        [Description("前三质合")]
        XinTai_QianSanZiHe,

        /// <summary>
        ///  后二大小
        /// </summary>
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("9,10")]
        [Description("后二大小")]
        XinTai_HouErDaXiao,

        /// <summary>
        ///  后二单双
        /// </summary>
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("9,10")]
        [Description("后二单双")]
        XinTai_HouErDanShuang,

        /// <summary>
        ///  后二质合
        /// </summary>
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("9,10")]
        [Description("后二质合")]
        XinTai_HouErZiHe,

        /// <summary>
        ///  后三大小
        /// </summary>
        [AnalyDefaultSetUp("8_4_3")]
        [AnalyPosition("8,9,10")]
        [Description("后三大小")]
        XinTai_HouSanDaXiao,

        /// <summary>
        ///  后三单双
        /// </summary>
        [AnalyDefaultSetUp("8_4_3")]
        [AnalyPosition("8,9,10")]
        [Description("后三单双")]
        XinTai_HouSanDanShuang,

        /// <summary>
        ///  后三质合
        /// </summary>
        [AnalyDefaultSetUp("8_4_3")]
        [AnalyPosition("8,9,10")]
        [Description("后三质合")]
        XinTai_HouSanZiHe,

        #endregion

        #region 信太和值

        /// <summary>
        ///  前二和值
        /// </summary>
        [AnalyDefaultSetUp("19_8_3")]
        [AnalyPosition("1,2")]
        [Description("前二和值")]
        HeZhi_12,

        /// <summary>
        ///  前三和值
        /// </summary>
        [AnalyDefaultSetUp("27_11_3")]
        [AnalyPosition("1,2,3")]
        [Description("前三和值")]
        HeZhi_123,

        /// <summary>
        ///  前四和值
        /// </summary>
        [AnalyDefaultSetUp("34_12_3")]
        [AnalyPosition("1,2,3,4")]
        [Description("前四和值")]
        HeZhi_1234,

        /// <summary>
        ///  前五和值
        /// </summary>
        [AnalyDefaultSetUp("40_13_3")]
        [AnalyPosition("1,2,3,4,5")]
        [Description("前五和值")]
        HeZhi_12345,

        /// <summary>
        ///  后二和值
        /// </summary>
        [AnalyDefaultSetUp("19_8_3")]
        [AnalyPosition("9,10")]
        [Description("后二和值")]
        HeZhi_910,

        /// <summary>
        ///  后三和值
        /// </summary>
        [AnalyDefaultSetUp("27_11_3")]
        [AnalyPosition("8,9,10")]
        [Description("后三和值")]
        HeZhi_8910,

        /// <summary>
        ///  后四和值
        /// </summary>
        [AnalyDefaultSetUp("34_12_3")]
        [AnalyPosition("7,8,9,10")]
        [Description("后四和值")]
        HeZhi_78910,

        /// <summary>
        ///  后五和值
        /// </summary>
        [AnalyDefaultSetUp("40_13_3")]
        [AnalyPosition("6,7,8,9,10")]
        [Description("后五和值")]
        HeZhi_678910,

        #endregion

        #region 信太和尾

        /// <summary>
        ///  前二和尾
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2")]
        [Description("前二和尾")]
        HeWei_12,

        /// <summary>
        ///  前三和尾
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2,3")]
        [Description("前三和尾")]
        HeWei_123,

        /// <summary>
        ///  前四和尾
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2,3,4")]
        [Description("前四和尾")]
        HeWei_1234,

        /// <summary>
        ///  前五和尾
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2,3,4,5")]
        [Description("前五和尾")]
        HeWei_12345,

        /// <summary>
        ///  后二和尾
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("9,10")]
        [Description("后二和尾")]
        HeWei_910,

        /// <summary>
        ///  后三和尾
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("8,9,10")]
        [Description("后三和尾")]
        HeWei_8910,

        /// <summary>
        ///  后四和尾
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("7,8,9,10")]
        [Description("后四和尾")]
        HeWei_78910,

        /// <summary>
        ///  后五和尾
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("6,7,8,9,10")]
        [Description("后五和尾")]
        HeWei_678910,

        #endregion
        #endregion

        #region 梭哈-012路

        /// <summary>
        ///  冠军012路
        /// </summary>
        [AnalyDefaultSetUp("3_2_2")]
        [AnalyPosition("1")]
        [TipMessage("0路：03,06,09；1路：01,04,07,10；2路：02,05,08")]
        [Description("冠军012路")]
        LouSou_1,

        /// <summary>
        ///  亚军012路
        /// </summary>
        [AnalyDefaultSetUp("3_2_2")]
        [AnalyPosition("2")]
        [TipMessage("0路：03,06,09；1路：01,04,07,10；2路：02,05,08")]
        [Description("亚军012路")]
        LouSou_2,

        /// <summary>
        ///  季军012路
        /// </summary>
        [AnalyDefaultSetUp("3_2_2")]
        [AnalyPosition("3")]
        [TipMessage("0路：03,06,09；1路：01,04,07,10；2路：02,05,08")]
        [Description("季军012路")]
        LouSou_3,

        /// <summary>
        ///  第4名012路
        /// </summary>
        [AnalyDefaultSetUp("3_2_2")]
        [AnalyPosition("4")]
        [TipMessage("0路：03,06,09；1路：01,04,07,10；2路：02,05,08")]
        [Description("第4名012路")]
        LouSou_4,

        /// <summary>
        ///  第5名012路
        /// </summary>
        [AnalyDefaultSetUp("3_2_2")]
        [AnalyPosition("5")]
        [TipMessage("0路：03,06,09；1路：01,04,07,10；2路：02,05,08")]
        [Description("第5名012路")]
        LouSou_5,

        /// <summary>
        ///  第6名012路
        /// </summary>
        [AnalyDefaultSetUp("3_2_2")]
        [AnalyPosition("6")]
        [TipMessage("0路：03,06,09；1路：01,04,07,10；2路：02,05,08")]
        [Description("第6名012路")]
        LouSou_6,

        /// <summary>
        ///  第7名012路
        /// </summary>
        [AnalyDefaultSetUp("3_2_2")]
        [AnalyPosition("7")]
        [TipMessage("0路：03,06,09；1路：01,04,07,10；2路：02,05,08")]
        [Description("第7名012路")]
        LouSou_7,

        /// <summary>
        ///  第8名012路
        /// </summary>
        [AnalyDefaultSetUp("3_2_2")]
        [AnalyPosition("8")]
        [TipMessage("0路：03,06,09；1路：01,04,07,10；2路：02,05,08")]
        [Description("第8名012路")]
        LouSou_8,

        /// <summary>
        ///  第9名012路
        /// </summary>
        [AnalyDefaultSetUp("3_2_2")]
        [AnalyPosition("9")]
        [TipMessage("0路：03,06,09；1路：01,04,07,10；2路：02,05,08")]
        [Description("第9名012路")]
        LouSou_9,

        /// <summary>
        ///  第10名012路
        /// </summary>
        [AnalyDefaultSetUp("3_2_2")]
        [AnalyPosition("10")]
        [TipMessage("0路：03,06,09；1路：01,04,07,10；2路：02,05,08")]
        [Description("第10名012路")]
        LouSou_10,

        #endregion

        #region 如手-组合

        #region 如手-除4余数

        /// <summary>
        ///  冠军除4
        /// </summary>
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("1")]
        [Description("冠军除4余数")]
        RuShou_1_RuSi,

        /// <summary>
        ///  冠军除5
        /// </summary>
        [AnalyDefaultSetUp("5_3_3")]
        [AnalyPosition("1")]
        [Description("冠军除5余数")]
        RuShou_1_RuWu,

        /// <summary>
        ///  亚军除4
        /// </summary>
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("2")]
        [Description("亚军除4余数")]
        RuShou_2_RuSi,

        /// <summary>
        ///  亚军除5
        /// </summary>
        [AnalyDefaultSetUp("5_3_3")]
        [AnalyPosition("2")]
        [Description("亚军除5余数")]
        RuShou_2_RuWu,

        /// <summary>
        ///  季军除4
        /// </summary>
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("3")]
        [Description("季军除4余数")]
        RuShou_3_RuSi,

        /// <summary>
        ///  季军除5
        /// </summary>
        [AnalyDefaultSetUp("5_3_3")]
        [AnalyPosition("3")]
        [Description("季军除5余数")]
        RuShou_3_RuWu,

        /// <summary>
        ///  第4名除4
        /// </summary>
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("4")]
        [Description("第4名除4余数")]
        RuShou_4_RuSi,

        /// <summary>
        ///  第4名除5
        /// </summary>
        [AnalyDefaultSetUp("5_3_3")]
        [AnalyPosition("4")]
        [Description("第4名除5余数")]
        RuShou_4_RuWu,

        /// <summary>
        ///  第5名除4
        /// </summary>
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("5")]
        [Description("第5名除4余数")]
        RuShou_5_RuSi,

        /// <summary>
        ///  第5名除5
        /// </summary>
        [AnalyDefaultSetUp("5_3_3")]
        [AnalyPosition("5")]
        [Description("第5名除5余数")]
        RuShou_5_RuWu,

        /// <summary>
        ///  第6名除4
        /// </summary>
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("6")]
        [Description("第6名除4余数")]
        RuShou_6_RuSi,

        /// <summary>
        ///  第6名除5
        /// </summary>
        [AnalyDefaultSetUp("5_3_3")]
        [AnalyPosition("6")]
        [Description("第6名除5余数")]
        RuShou_6_RuWu,

        /// <summary>
        ///  第7名除4
        /// </summary>
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("7")]
        [Description("第7名除4余数")]
        RuShou_7_RuSi,

        /// <summary>
        ///  第7名除5
        /// </summary>
        [AnalyDefaultSetUp("5_3_3")]
        [AnalyPosition("7")]
        [Description("第7名除5余数")]
        RuShou_7_RuWu,

        /// <summary>
        ///  第8名除4
        /// </summary>
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("8")]
        [Description("第8名除4余数")]
        RuShou_8_RuSi,

        /// <summary>
        ///  第8名除5
        /// </summary>
        [AnalyDefaultSetUp("5_3_3")]
        [AnalyPosition("8")]
        [Description("第8名除5余数")]
        RuShou_8_RuWu,

        /// <summary>
        ///  第9名除4
        /// </summary>
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("9")]
        [Description("第9名除4余数")]
        RuShou_9_RuSi,

        /// <summary>
        ///  第9名除5
        /// </summary>
        [AnalyDefaultSetUp("5_3_3")]
        [AnalyPosition("9")]
        [Description("第9名除5余数")]
        RuShou_9_RuWu,

        /// <summary>
        ///  第10名除4
        /// </summary>
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("10")]
        [Description("第10名除4余数")]
        RuShou_10_RuSi,

        /// <summary>
        ///  第10名除5
        /// </summary>
        [AnalyDefaultSetUp("5_3_3")]
        [AnalyPosition("10")]
        [Description("第10名除5余数")]
        RuShou_10_RuWu,

        #endregion

        #endregion
    }
}
