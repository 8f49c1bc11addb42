/*
 * Names the 22 SSL analysis series with Chinese labels and fixed values 0 to 21. Each name matches
 * the prefix of SSL EChoiceItemList members.
 */
using System.ComponentModel;

namespace zenleNo.SSL.Enums
{
    /// <summary>
    /// Values are explicit, so reordering keeps them. Their order differs from the items' order: 均值
    /// (8) and 极值 (9) precede 大小 (10) here but follow the 和尾余数 items there.
    /// </summary>
    public enum EChoiceItemList_Group
    {
        [Description("定位胆系列")]
        DinWeiDan=0,
        [Description("不定位胆系列")]
        BuDinWeiDan=1,
        [Description("任选胆码系列")]
        RenXianDanMa=2,
        [Description("定组直选系列")]
        DinZouZhiXian=3,
        [Description("定位直选系列")]
        DinWeiZhiXian=4,
        [Description("直选大底系列")]
        DanXianDaDi=5,
        [Description("组选大底系列")]
        ZouXianDaDi=6,
        [Description("形态系列")]
        XinTai=7,
        [Description("均值系列")]
        ZhuenZhi=8,
        [Description("极值系列")]
        JiZhi=9,
        [Description("大小系列")]
        DaXiao=10,
        [Description("单双系列")]
        DanShuang=11,
        [Description("质合系列")]
        ZhiHe=12,
        [Description("012路系列")]
        LouSou=13,
        [Description("余数系列")]
        RuShou=14,
        [Description("和尾余数系列")]
        HeWeiRuShou=15,
        [Description("跨度系列")]
        KuaDou=16,
        [Description("和值系列")]
        HeZhi=17,
        [Description("和尾系列")]
        HeWei=18,
        [Description("位积合系列")]
        WeiJiHe=19,
        [Description("合变系列")]
        HeBian=20,
        [Description("差变系列")]
        ChaBian=21
    }
}
