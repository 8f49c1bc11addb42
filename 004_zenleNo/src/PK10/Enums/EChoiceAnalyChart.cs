using System.ComponentModel;
using zenleNo.Attributes;

namespace zenleNo.PK10.Enums
{
    /// <summary>
    /// 走势图表选项: 成员名的"_"前部分是EChoiceAnalyChart_Group的组名
    /// </summary>
    public enum EChoiceAnalyChart
    {
        #region 一字走势
        [Description("第一名走势"), AnalyPosition("1")]
        一字走势_第一名,
        [Description("第二名走势"), AnalyPosition("2")]
        一字走势_第二名,
        [Description("第三名走势"), AnalyPosition("3")]
        一字走势_第三名,
        [Description("第四名走势"), AnalyPosition("4")]
        一字走势_第四名,
        [Description("第五名走势"), AnalyPosition("5")]
        一字走势_第五名,
        [Description("第六名走势"), AnalyPosition("6")]
        一字走势_第六名,
        [Description("第七名走势"), AnalyPosition("7")]
        一字走势_第七名,
        [Description("第八名走势"), AnalyPosition("8")]
        一字走势_第八名,
        [Description("第九名走势"), AnalyPosition("9")]
        一字走势_第九名,
        [Description("第十名走势"), AnalyPosition("10")]
        一字走势_第十名,
        #endregion

        #region 多字走势
        [Description("前二直选走势"), AnalyPosition("1,2")]
        多字走势_前二直选,
        [Description("后二直选走势"), AnalyPosition("9,10")]
        多字走势_后二直选,
        [Description("前三直选走势"), AnalyPosition("1,2,3")]
        多字走势_前三直选,
        [Description("后三直选走势"), AnalyPosition("8,9,10")]
        多字走势_后三直选,
        [Description("前四直选走势"), AnalyPosition("1,2,3,4")]
        多字走势_前四直选,
        [Description("后四直选走势"), AnalyPosition("7,8,9,10")]
        多字走势_后四直选,
        [Description("前五直选走势"), AnalyPosition("1,2,3,4,5")]
        多字走势_前五直选,
        [Description("后五直选走势"), AnalyPosition("6,7,8,9,10")]
        多字走势_后五直选,
        #endregion

        #region 五星图表
        [Description("前五分位走势图"), AnalyPosition("1,2,3,4,5")]
        五星图表_前五走势,
        [Description("后五分位走势图"), AnalyPosition("6,7,8,9,10")]
        五星图表_后五走势
        #endregion
    }
}
