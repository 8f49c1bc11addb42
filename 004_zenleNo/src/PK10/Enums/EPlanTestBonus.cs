/*
 * Pairs each plan test play, values 0 to 8, with a Chinese label and a DefaultBonus figure.
 */
using System.ComponentModel;
using zenleNo.Attributes;

namespace zenleNo.PK10.Enums
{
    /// <summary>
    ///  计划输赢计算奖金
    /// </summary>
    public enum EPlanTestBonus
    {
        [Description("定位胆"), DefaultBonus(19.4)]
        DinWeiDan = 0,

        /// <summary>
        /// DefaultBonus falls from 11.2 to 3.6 across the BuDinWei members as the label count rises
        /// from two to five, while the ZhiXian members rise from 174 to 60000.
        /// </summary>
        [Description("二名胆码"), DefaultBonus(11.2)]
        BuDinWei2 = 1,
        [Description("三名胆码"), DefaultBonus(6.8)]
        BuDinWei3 = 2,
        [Description("四名胆码"), DefaultBonus(4.0)]
        BuDinWei4 = 3,
        [Description("五名胆码"), DefaultBonus(3.6)]
        BuDinWei5 = 4,

        [Description("二名单式"), DefaultBonus(174)]
        ZhiXian2 = 5,
        [Description("三名单式"), DefaultBonus(1400)]
        ZhiXian3 = 6,
        [Description("四名单式"), DefaultBonus(10000)]
        ZhiXian4 = 7,
        [Description("五名单式"), DefaultBonus(60000)]
        ZhiXian5 = 8,
    }
}
