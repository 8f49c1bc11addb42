/*
 * Holds one split that reads positions 1, 2 and 3 together.
 */
using System.ComponentModel;
using zenleNo.Attributes;
namespace zenleNo.K3.Enums
{
    public enum ELotterySpilt3
    {
        /// <summary>
        /// 组一
        /// </summary>
        [AnalyPosition("1,2,3")]
        [Description("123位")]
        Three_123 = 0,
    }
}
