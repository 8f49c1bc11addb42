using System.ComponentModel;
using zenleNo.Attributes;

namespace zenleNo.KL8.Enums
{
    /// <summary>
    /// 快乐8走势图表: 成员名的"_"前部分是EChoiceAnalyChart_Group的组名
    /// </summary>
    public enum EChoiceAnalyChart
    {
        [Description("风道图表"), AnalyPosition("1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19,20")]
        综合走势_风道图表,
        [Description("所有形态"), AnalyPosition("1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19,20")]
        综合图表_所有形态
    }
}
