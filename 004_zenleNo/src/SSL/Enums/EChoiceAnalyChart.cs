/*
 * Lists the analysis charts for a three-digit number and the groups they belong to. Here
 * AnalyPosition numbers the places 1 for hundreds, 2 for tens and 3 for units.
 */
using System.ComponentModel;
using zenleNo.Attributes;

namespace zenleNo.SSL.Enums
{
    public enum EChoiceAnalyChart
    {
       #region YiXin
        [Description("百位综合分析")]
        [AnalyPosition("1")]
        YiXin_1,
        [Description("十位综合分析")]
        [AnalyPosition("2")]
        YiXin_2,
        [Description("个位综合分析")]
        [AnalyPosition("3")]
        YiXin_3,
       #endregion

       #region ErXin
        [Description("百十综合分析")]
        [AnalyPosition("1,2")]
        ErXin_12,
        /// <summary>
        /// The digits in these member names do not give the places: ErXin_45 covers 1,3 and
        /// ErXin_13 covers 2,3. Go by AnalyPosition.
        /// </summary>
        [Description("百个综合分析")]
        [AnalyPosition("1,3")]
        ErXin_45,
        [Description("十个综合分析")]
        [AnalyPosition("2,3")]
        ErXin_13,
       #endregion

       #region SanXin
        [Description("三星综合分析")]
        [AnalyPosition("1,2,3")]
        SanXin_123,
        [Description("三星分位走势图")]
        [AnalyPosition("1,2,3")]
        SanXin_FenWeiTu,
       #endregion
    }

    /// <summary>
    /// No attribute here ties a chart to its group; the shared name prefixes are the visible link.
    /// </summary>
    public enum EChoiceAnalyChart_Group
    {
        [Description("一星分析")]
        YiXin,
        [Description("二星分析")]
        ErXin,
        [Description("三星分析")]
        SanXin,
    }
}
