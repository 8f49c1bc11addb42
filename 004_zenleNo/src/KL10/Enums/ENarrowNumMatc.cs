using System.ComponentModel;

namespace zenleNo.KL10.Enums
{
    /// <summary>
    /// 快乐十分胆拖号码: 值等于号码
    /// </summary>
    public enum ENarrowNumMatc
    {
        [Description("0")]
        Num_0 = 0,
        [Description("1")]
        Num_1 = 1,
        [Description("2")]
        Num_2 = 2,
        [Description("3")]
        Num_3 = 3,
        [Description("4")]
        Num_4 = 4,
        [Description("5")]
        Num_5 = 5,
        [Description("6")]
        Num_6 = 6,
        [Description("7")]
        Num_7 = 7,
        [Description("8")]
        Num_8 = 8,
        [Description("9")]
        Num_9 = 9,
        [Description("10")]
        Num_10 = 10,
        [Description("11")]
        Num_11 = 11,
        [Description("12")]
        Num_12 = 12,
        [Description("13")]
        Num_13 = 13,
        [Description("14")]
        Num_14 = 14,
        [Description("15")]
        Num_15 = 15,
        [Description("16")]
        Num_16 = 16,
        [Description("17")]
        Num_17 = 17,
        [Description("18")]
        Num_18 = 18,
        [Description("19")]
        Num_19 = 19,
        [Description("20")]
        Num_20 = 20
    }
}
