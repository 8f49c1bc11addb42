/*
 * Names the ten positions with explicit zero-based values, each carrying a Description label and
 * an AnalyPosition string that holds the one-based position as text.
 */
using System.ComponentModel;
using System;
namespace zenleNo.PK10.Enums
{
    using zenleNo.Attributes;

    /// <summary>
    /// 位置范围分析枚举。
    /// </summary>
    [Serializable]
    public enum EChoiceItemPositionAnaly
    {
        /// <summary>
        /// Position_n has value n - 1 but AnalyPosition "n". For example, Position_3 is 2 with "3",
        /// so getting the position from the value means reading the attribute or adding one.
        /// </summary>
        [Description("冠军"), AnalyPosition("1")]
        Position_1=0,

        [Description("亚军"), AnalyPosition("2")]
        Position_2,

        [Description("季军"), AnalyPosition("3")]
        Position_3,

        [Description("第4名"), AnalyPosition("4")]
        Position_4,

        [Description("第5名"), AnalyPosition("5")]
        Position_5,

        [Description("第6名"), AnalyPosition("6")]
        Position_6,

        [Description("第7名"), AnalyPosition("7")]
        Position_7,

        [Description("第8名"), AnalyPosition("8")]
        Position_8,

        [Description("第9名"), AnalyPosition("9")]
        Position_9,

        [Description("第10名"), AnalyPosition("10")]
        Position_10
    }

}
