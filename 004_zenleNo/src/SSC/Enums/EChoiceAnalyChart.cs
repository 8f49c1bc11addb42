/*
 * Names the SSC position analysis charts and their areas, listed in EChoiceAnalyChart_Group. Each
 * chart carries a Chinese label and an AnalyPosition string of comma-separated positions 1 to 5.
 * The YiXin labels show that 1 is the ten-thousands digit and 5 the units digit. The group
 * members' names match the chart name prefixes, such as ErXin for the two-position charts.
 */
using System.ComponentModel;
using zenleNo.Attributes;

namespace zenleNo.SSC.Enums
{
    /// <summary>
    /// 位置分析选项
    /// </summary>
    public enum EChoiceAnalyChart
    {
        #region 位置走势区域
        [Description("万位综合分析"), AnalyPosition("1")]
        YiXin_1 = 0,
        [Description("千位综合分析"), AnalyPosition("2")]
        YiXin_2 = 1,
        [Description("百位综合分析"), AnalyPosition("3")]
        YiXin_3 = 2,
        [Description("十位综合分析"), AnalyPosition("4")]
        YiXin_4 = 3,
        [Description("个位综合分析"), AnalyPosition("5")]
        YiXin_5 = 4,
        /// <summary>
        /// The ErXin block holds all ten pairs of the five positions, SanXin all ten triples and
        /// SiXin all five sets of four, so any further combination would repeat one already listed.
        /// </summary>
        [Description("前二综合分析"), AnalyPosition("1,2")]
        ErXin_12 = 5,
        [Description("后二综合分析"), AnalyPosition("4,5")]
        ErXin_45 = 6,
        [Description("万百综合分析"), AnalyPosition("1,3")]
        ErXin_13 = 7,
        [Description("万十综合分析"), AnalyPosition("1,4")]
        ErXin_14 = 8,
        [Description("万个综合分析"), AnalyPosition("1,5")]
        ErXin_15 = 9,
        [Description("千百综合分析"), AnalyPosition("2,3")]
        ErXin_23 = 10,
        [Description("千十综合分析"), AnalyPosition("2,4")]
        ErXin_24 = 11,
        [Description("千个综合分析"), AnalyPosition("2,5")]
        ErXin_25 = 12,
        [Description("百十综合分析"), AnalyPosition("3,4")]
        ErXin_34 = 13,
        [Description("百个综合分析"), AnalyPosition("3,5")]
        ErXin_35 = 14,
        [Description("前三综合分析"), AnalyPosition("1,2,3")]
        SanXin_123 = 15,
        [Description("中三综合分析"), AnalyPosition("2,3,4")]
        SanXin_234 = 16,
        [Description("后三综合分析"), AnalyPosition("3,4,5")]
        SanXin_345 = 17,
        [Description("万千十综合分析"), AnalyPosition("1,2,4")]
        SanXin_124 = 18,
        [Description("万千个综合分析"), AnalyPosition("1,2,5")]
        SanXin_125 = 19,
        [Description("万百十综合分析"), AnalyPosition("1,3,4")]
        SanXin_134 = 20,
        [Description("万百个综合分析"), AnalyPosition("1,3,5")]
        SanXin_135 = 21,
        [Description("万十个综合分析"), AnalyPosition("1,4,5")]
        SanXin_145 = 22,
        [Description("千百个综合分析"), AnalyPosition("2,3,5")]
        SanXin_235 = 23,
        [Description("千十个综合分析"), AnalyPosition("2,4,5")]
        SanXin_245 = 24,
        [Description("前四综合分析"), AnalyPosition("1,2,3,4")]
        SiXin_1234 = 25,
        /// <summary>
        /// This back-four member covers positions 2 to 5, the last four of five.
        /// </summary>
        [Description("后四综合分析"), AnalyPosition("2,3,4,5")]
        SiXin_2345 = 26,
        [Description("万千百个综合分析"), AnalyPosition("1,2,3,5")]
        SiXin_1235 = 27,
        [Description("万千十个综合分析"), AnalyPosition("1,2,4,5")]
        SiXin_1245 = 28,
        [Description("万百十个综合分析"), AnalyPosition("1,3,4,5")]
        SiXin_1345 = 29,
        [Description("五星综合分析"), AnalyPosition("1,2,3,4,5")]
        WuXin_12345 = 30,
        #endregion

        #region 位置指标区域
        /// <summary>
        /// WuXin_12345_2 has the same position list as WuXin_12345 and differs only in label and
        /// value, so the position string alone does not identify it.
        /// </summary>
        [Description("五星指标分析"), AnalyPosition("1,2,3,4,5")]
        WuXin_12345_2 = 31,
        #endregion

        #region 位置特有区域
        [Description("五星分位走势图"), AnalyPosition("1,2,3,4,5")]
        WuXin_FenWeiTu = 32,
        #endregion

        #region 位置综合分析
        /// <summary>
        /// Members 30 to 33 all carry the full list 1,2,3,4,5 and differ only by label and value.
        /// </summary>
        [Description("三星形态分布图"),AnalyPosition("1,2,3,4,5")]
        ZongHe_SanXinSinTai = 33,
        #endregion 
    }

    /// <summary>
    /// 位置分析区域
    /// 一定要注意这个跟EChoiceAnalyChart不是平级的，他们是属于包含关系
    /// </summary>
    public enum EChoiceAnalyChart_Group
    {
        /// <summary>
        /// Group values 0 to 5 follow the same order as the chart blocks, from YiXin to ZongHe.
        /// </summary>
        [Description("一星分析")]
        YiXin = 0,
        [Description("二星分析")]
        ErXin = 1,
        [Description("三星分析")]
        SanXin = 2,
        [Description("四星分析")]
        SiXin = 3,
        [Description("五星分析")]
        WuXin = 4,
        [Description("综合分析")]
        ZongHe = 5
    }
}
