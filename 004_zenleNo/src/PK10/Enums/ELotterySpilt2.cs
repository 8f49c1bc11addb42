/*
 * Two serializable values, Two_12 = 0 and Two_910 = 1, with the AnalyPosition lists "1,2" and
 * "9,10".
 */
using System;
namespace zenleNo.PK10.Enums
{
    using System.ComponentModel;
    using zenleNo.Attributes;

    [Serializable]
    public enum ELotterySpilt2
    {
        [Description("前二名"), AnalyPosition("1,2")]
        Two_12,

        [Description("后二名"), AnalyPosition("9,10")]
        Two_910,
    }
}
