/*
 * Lists top-level game groups with fixed numbers and Chinese display names; EGameType's
 * GameBoxGroup attribute strings spell these member names exactly.
 */
using System.ComponentModel;

namespace zenleNo.Enums
{
    public enum EGameBoxGroup
    {
        [Description("时时彩")]
        ssc = 1,

        [Description("pk拾")]
        pk10 = 2,

        [Description("11选5")]
        c11x5 = 3,

        [Description("快三")]
        k3 = 4,

        [Description("快乐十分")]
        kl10 = 5,

        [Description("幸运28")]
        xy28 = 6,

        /// <summary>
        /// Numbering jumps from 6 to 12 and 18, so each value is set explicitly.
        /// </summary>
        [Description("福体彩")]
        ftc = 12,

        [Description("其它")]
        other = 18,
    }
}
