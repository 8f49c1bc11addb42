using System.ComponentModel;

namespace zenleNo.PK10.Enums
{
    /// <summary>
    /// 走势图表分组
    /// </summary>
    public enum EChoiceAnalyChart_Group
    {
        [Description("一字走势")]
        一字走势,
        [Description("多字走势")]
        多字走势,
        [Description("五星图表")]
        五星图表
    }
}
