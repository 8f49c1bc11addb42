/*
 * Lists the PK10 numbers 0 to 10, where each member's value equals the number in its Description,
 * so a cast from int and a label lookup give the same member.
 */
using System.ComponentModel;

namespace zenleNo.PK10.Enums
{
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
    }
}
