using System.ComponentModel;
using zenleNo.Attributes;

namespace zenleNo.LHC.Enums
{
    /// <summary>
    /// 六合彩走势图表: 成员名的"_"前部分是EChoiceAnalyChart_Group的组名
    /// </summary>
    public enum EChoiceAnalyChart
    {
        [Description("所有形态"), AnalyPosition("1,2,3,4,5,6,7")]
        综合图表_所有形态,
        [Description("特尾走势"), AnalyPosition("7")]
        综合图表_特尾走势,
        [Description("特码走势"), AnalyPosition("7")]
        综合图表_特码走势
    }
}
