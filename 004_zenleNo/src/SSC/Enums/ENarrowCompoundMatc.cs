/*
 * Declares three small label enums, each numbered implicitly from 0 and labelled through
 * Description. Unlike in ENarrow5D, Num_k in ENarrowCompoundMatc and ENarrowNumMatc has the value
 * k, because no Null member comes before it.
 */
using System.ComponentModel;
using zenleNo.Attributes;

namespace zenleNo.SSC.Enums
{
    public enum ENarrowCompoundMatc
    {
        [Description("0D")]        
        Num_0,
        [Description("1D")]
        Num_1,
        [Description("2D")]
        Num_2,
        [Description("3D")]
        Num_3,
        [Description("4D")]
        Num_4,
        [Description("5D")]
        Num_5,
    }

    public enum ENarrowNumMatc
    {
        [Description("0")]
        Num_0,
        [Description("1")]
        Num_1,
        [Description("2")]
        Num_2,
        [Description("3")]
        Num_3,
        [Description("4")]
        Num_4,
        [Description("5")]
        Num_5,
        [Description("6")]
        Num_6,
        [Description("7")]
        Num_7,
        [Description("8")]
        Num_8,
        [Description("9")]
        Num_9,
        [Description("10")]
        Num_10,
    }

    /// <summary>
    /// Num_n here has the value n-1: Num_1 is 0 for the ten-thousands place, and Num_5 is 4 for the
    /// units place.
    /// </summary>
    public enum ENarrowPositionMatc
    {
        [Description("万位")]
        Num_1,
        [Description("千位")]
        Num_2,
        [Description("百位")]
        Num_3,
        [Description("十位")]
        Num_4,
        [Description("个位")]
        Num_5,
    }
}
