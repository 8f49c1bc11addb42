using zenleNo.Attributes;

namespace zenleNo.C11X5.Enums
{
    /// <summary>
    /// Each value names the lottery positions it covers, as a comma list from 1 to 5, plus the
    /// label shown to users.
    /// </summary>
    public enum EChoiceAnalyChart
    {
        [AnalyPosition("1")][System.ComponentModel.Description("第1位分析")] DanWei_1 = 0,
        [AnalyPosition("2")][System.ComponentModel.Description("第2位分析")] DanWei_2,
        [AnalyPosition("3")][System.ComponentModel.Description("第3位分析")] DanWei_3,
        [AnalyPosition("4")][System.ComponentModel.Description("第4位分析")] DanWei_4,
        [AnalyPosition("5")][System.ComponentModel.Description("第5位分析")] DanWei_5,
         [AnalyPosition("1,2")][System.ComponentModel.Description("前二分析")] QianEr_12,
        /// <summary>
        /// Covers positions 4 and 5 although its name reads as the front pair; code should go by
        /// the position list.
        /// </summary>
        [AnalyPosition("4,5")][System.ComponentModel.Description("后二分析")] QianEr_45,
        [AnalyPosition("1,2,3")][System.ComponentModel.Description("前三分析")] QianSan_123,
        [AnalyPosition("2,3,4")][System.ComponentModel.Description("中三分析")] QianSan_234,
        [AnalyPosition("3,4,5")][System.ComponentModel.Description("后三分析")] QianSan_345,
        [AnalyPosition("1,2,3,4")][System.ComponentModel.Description("前四分析")] QianSi_1234,
        [AnalyPosition("2,3,4,5")][System.ComponentModel.Description("后四分析")] QianSi_2345,
        /// <summary>
        /// The last two values both cover all five positions and differ only in label and value.
        /// </summary>
        [AnalyPosition("1,2,3,4,5")][System.ComponentModel.Description("综合分析")] ZongHe_ZongHe,
        [AnalyPosition("1,2,3,4,5")][System.ComponentModel.Description("分位走势图")] ZongHe_12345,
    }
    /// <summary>
    /// The order of groups follows the count of positions in the charts above, from one up to the
    /// overall views.
    /// </summary>
    public enum EChoiceAnalyChart_Group
    {
        [System.ComponentModel.Description("一位分析")] DanWei = 0,
        [System.ComponentModel.Description("二位分析")] QianEr,
        [System.ComponentModel.Description("三位分析")] QianSan,
        [System.ComponentModel.Description("四位分析")] QianSi,
        [System.ComponentModel.Description("综合分析")] ZongHe,
    }
}
