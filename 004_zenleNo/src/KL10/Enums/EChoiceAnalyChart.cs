/*
 * Defines the chart analyses for eight-position draws, each tagged with the 1-based positions it
 * reads, and the four groups those analyses fall under by shared name prefix.
 */
using zenleNo.Attributes;
using System.ComponentModel;
namespace zenleNo.KL10.Enums
{
    /// <summary>
    /// Values run from 0 to 12: first eight single positions, then a pair and a triple at the front
    /// and at the back, then all eight together. As their attributes state, the trailing pair reads
    /// positions 7,8 and the trailing triple reads 6,7,8.
    /// </summary>
    public enum EChoiceAnalyChart
    {
        /// <summary>
        /// 第一位
        /// </summary>
        [AnalyPosition("1")]
        [Description("第1位分析")]
        DanWei_1 = 0,


        /// <summary>
        /// 第二位
        /// </summary>
        [AnalyPosition("2")]
        [Description("第2位分析")]
        DanWei_2 = 1,

        /// <summary>
        /// 第三位
        /// </summary>
        [AnalyPosition("3")]
        [Description("第3位分析")]
        DanWei_3 = 2,

        /// <summary>
        /// 第四位
        /// </summary>
        [AnalyPosition("4")]
        [Description("第4位分析")]
        DanWei_4 = 3,

        /// <summary>
        /// 第五位
        /// </summary>
        [AnalyPosition("5")]
        [Description("第5位分析")]
        DanWei_5 = 4,

        /// <summary>
        /// 第六位
        /// </summary>
        [AnalyPosition("6")]
        [Description("第6位分析")]
        DanWei_6 = 5,

        /// <summary>
        /// 第七位
        /// </summary>
        [AnalyPosition("7")]
        [Description("第7位分析")]
        DanWei_7 = 6,

        /// <summary>
        /// 第八位
        /// </summary>
        [AnalyPosition("8")]
        [Description("第8位分析")]
        DanWei_8 = 7,



        /// <summary>
        /// 前二码分析
        /// </summary>
        [AnalyPosition("1,2")]
        [Description("前二位分析")]
        QianEr_12 = 8,


        /// <summary>
        /// 后二码分析
        /// </summary>
        [AnalyPosition("7,8")]
        [Description("后二位分析")]
        QianEr_910 = 9,


        /// <summary>
        /// 前三码分析
        /// </summary>
        [AnalyPosition("1,2,3")]
        [Description("前三位分析")]
        QianSan_123 = 10,


        /// <summary>
        /// 后三码分析
        /// </summary>
        [AnalyPosition("6,7,8")]
        [Description("后三位分析")]
        QianSan_8910 = 11,


        /// <summary>
        /// 综合分析
        /// </summary>
        [AnalyPosition("1,2,3,4,5,6,7,8")]
        [Description("综合分析")]
        ZongHe_12345678 = 12,
    }


    /// <summary>
    /// 选号分析类型
    /// </summary>
    public enum EChoiceAnalyChart_Group
    {
        /// <summary>
        /// Matches the eight DanWei members by prefix, each of which reads a single position.
        /// </summary>
        [Description("一位分析")]
        DanWei = 0,
        /// <summary>
        /// Matches QianEr_12 and QianEr_910, which read the front pair 1,2 and the back pair 7,8.
        /// </summary>
        [Description("二位分析")]
        QianEr = 1,
        /// <summary>
        /// Matches QianSan_123 and QianSan_8910, which read positions 1,2,3 and 6,7,8.
        /// </summary>
        [Description("三位分析")]
        QianSan = 2,
        /// <summary>
        /// Matches ZongHe_12345678, the only member that reads all eight positions at once.
        /// </summary>
        [Description("综合分析")]
        ZongHe = 3,
    }
}
