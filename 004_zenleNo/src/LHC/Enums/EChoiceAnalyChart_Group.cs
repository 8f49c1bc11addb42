using System.ComponentModel;

namespace zenleNo.LHC.Enums
{
    /// <summary>
    /// 六合彩走势图表分组
    /// </summary>
    public enum EChoiceAnalyChart_Group
    {
        [Description("综合图表")]
        综合图表
    }
}
