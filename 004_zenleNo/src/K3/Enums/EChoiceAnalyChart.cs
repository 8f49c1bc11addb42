using System.ComponentModel;
using zenleNo.Attributes;

namespace zenleNo.K3.Enums
{
    /// <summary>
    /// 选球分析图
    /// </summary>
    public enum EChoiceAnalyChart
    {
        /// <summary>
        /// 一星第一位综合分析
        /// </summary>
        [Description("第1位综合分析")]
        [AnalyPosition("1")]
        YiXin_1,

        /// <summary>
        /// 一星第二位综合分析
        /// </summary>
        [Description("第2位综合分析")]
        [AnalyPosition("2")]
        YiXin_2,

        /// <summary>
        /// 一星第三位综合分析
        /// </summary>
        [Description("第3位综合分析")]
        [AnalyPosition("3")]
        YiXin_3,

        /// <summary>
        /// 二星第一位和第二位综合分析
        /// </summary>
        [Description("12位综合分析")]
        [AnalyPosition("1,2")]
        ErXin_12,

        /// <summary>
        /// 二星第一位和第三位综合分析
        /// </summary>
        [Description("13位综合分析")]
        [AnalyPosition("1,3")]
        ErXin_45,

        /// <summary>
        /// 二星第二位和第三位综合分析
        /// </summary>
        [Description("23位综合分析")]
        [AnalyPosition("2,3")]
        ErXin_13,

        /// <summary>
        /// 三星综合分析
        /// </summary>
        [Description("综合分析")]
        [AnalyPosition("1,2,3")]
        SanXin_123,

        /// <summary>
        /// 三星分位走势图
        /// </summary>
        [Description("分位走势图")]
        [AnalyPosition("1,2,3")]
        SanXin_FenWeiTu,
    }
}
