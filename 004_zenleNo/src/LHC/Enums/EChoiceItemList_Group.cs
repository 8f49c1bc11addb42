using System.ComponentModel;

namespace zenleNo.LHC.Enums
{
    /// <summary>
    /// 六合彩玩法项分组
    /// </summary>
    public enum EChoiceItemList_Group
    {
        [Description("特码系列")]
        TeMa,
        [Description("平码系列")]
        PinMa,
        [Description("连码系列")]
        LianMa,
        [Description("不中系列")]
        BuZhong,
        [Description("品特系列")]
        PinTeWei
    }
}
