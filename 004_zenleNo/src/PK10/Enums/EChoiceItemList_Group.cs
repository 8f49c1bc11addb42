/*
 * Defines 24 serializable options whose integer values run from 0 to 23 in declaration order, each
 * with a Description attribute giving its display label.
 */
using System.ComponentModel;
using System;

namespace zenleNo.PK10.Enums
{
    [Serializable]
    public enum EChoiceItemList_Group
    {
        [Description("定位胆系列")]
        DinWeiDan,

        [Description("大小系列")]
        DaXiao,

        [Description("单双系列")]
        DanShuang,

        [Description("质合系列")]
        ZhiHe,

        [Description("龙虎系列")]
        LongHu,

        [Description("冠亚和系列")]
        GuanYaZouHuo,

        /// <summary>
        /// Values 6 to 9: each member's value is the bracketed number in its Description plus 4, so
        /// RenXianDan3 is 7.
        /// </summary>
        [Description("任选胆码系列[2]")]
        RenXianDan2,
        [Description("任选胆码系列[3]")]
        RenXianDan3,
        [Description("任选胆码系列[4]")]
        RenXianDan4,
        [Description("任选胆码系列[5]")]
        RenXianDan5,

        /// <summary>
        /// Values 10 to 16: each value is the bracketed number plus 8, so BuDinWeiDan5 is 13.
        /// Inserting any member above here renumbers everything after it.
        /// </summary>
        [Description("不定位胆系列[2]")]
        BuDinWeiDan2,
        [Description("不定位胆系列[3]")]
        BuDinWeiDan3,
        [Description("不定位胆系列[4]")]
        BuDinWeiDan4,
        [Description("不定位胆系列[5]")]
        BuDinWeiDan5,
        [Description("不定位胆系列[6]")]
        BuDinWeiDan6,
        [Description("不定位胆系列[7]")]
        BuDinWeiDan7,
        [Description("不定位胆系列[8]")]
        BuDinWeiDan8,

        [Description("单式系列")]
        DanXianDaDi,

        [Description("组选系列")]
        DinZouZhiXian,

        [Description("形态系列")]
        XinTai,

        [Description("012路系列")]
        LouSou,

        [Description("余数系列")]
        RuShou,

        [Description("和值系列")]
        HeZhi,

        [Description("和尾系列")]
        HeWei
    }
}
