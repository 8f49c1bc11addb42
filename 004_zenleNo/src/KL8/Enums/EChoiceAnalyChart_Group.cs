using System.ComponentModel;

namespace zenleNo.KL8.Enums
{
    /// <summary>
    /// 快乐8走势图表分组
    /// </summary>
    public enum EChoiceAnalyChart_Group
    {
        [Description("综合走势")]
        综合走势,
        [Description("综合图表")]
        综合图表
    }
}
