using System.ComponentModel;
using zenleNo.Attributes;

namespace zenleNo.LHC.Enums
{
    /// <summary>
    /// 六合彩玩法项位置
    /// </summary>
    public enum EChoiceItemPositionAnaly
    {
        [Description("正码一"), AnalyPosition("1")]
        Position_1,
        [Description("正码二"), AnalyPosition("2")]
        Position_2,
        [Description("正码三"), AnalyPosition("3")]
        Position_3,
        [Description("正码四"), AnalyPosition("4")]
        Position_4,
        [Description("正码五"), AnalyPosition("5")]
        Position_5,
        [Description("正码六"), AnalyPosition("6")]
        Position_6,
        [Description("特码"), AnalyPosition("7")]
        Position_7
    }
}
