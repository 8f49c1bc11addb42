/*
 * Two serializable values, Three_123 = 0 and Three_8910 = 1, listing positions "1,2,3" and
 * "8,9,10".
 */
using System;
namespace zenleNo.PK10.Enums
{
    using System.ComponentModel;
    using zenleNo.Attributes;

    [Serializable]
    public enum ELotterySpilt3
    {
        [Description("前三名"), AnalyPosition("1,2,3")]
        Three_123,

        [Description("后三名"), AnalyPosition("8,9,10")]
        Three_8910,
    }
}
