using System.ComponentModel;
using zenleNo.Attributes;

namespace zenleNo.KL8.Enums
{
    /// <summary>
    /// 快乐8玩法项位置
    /// </summary>
    public enum EChoiceItemPositionAnaly
    {
        [Description("第1位"), AnalyPosition("1")]
        Position_1,
        [Description("第2位"), AnalyPosition("2")]
        Position_2,
        [Description("第3位"), AnalyPosition("3")]
        Position_3,
        [Description("第4位"), AnalyPosition("4")]
        Position_4,
        [Description("第5位"), AnalyPosition("5")]
        Position_5,
        [Description("第6位"), AnalyPosition("6")]
        Position_6,
        [Description("第7位"), AnalyPosition("7")]
        Position_7,
        [Description("第8位"), AnalyPosition("8")]
        Position_8,
        [Description("第9位"), AnalyPosition("9")]
        Position_9,
        [Description("第10位"), AnalyPosition("10")]
        Position_10,
        [Description("第11位"), AnalyPosition("11")]
        Position_11,
        [Description("第12位"), AnalyPosition("12")]
        Position_12,
        [Description("第13位"), AnalyPosition("13")]
        Position_13,
        [Description("第14位"), AnalyPosition("14")]
        Position_14,
        [Description("第15位"), AnalyPosition("15")]
        Position_15,
        [Description("第16位"), AnalyPosition("16")]
        Position_16,
        [Description("第17位"), AnalyPosition("17")]
        Position_17,
        [Description("第18位"), AnalyPosition("18")]
        Position_18,
        [Description("第19位"), AnalyPosition("19")]
        Position_19,
        [Description("第20位"), AnalyPosition("20")]
        Position_20
    }
}
