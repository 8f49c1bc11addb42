using System.ComponentModel;

namespace zenleNo.KL8.Enums
{
    /// <summary>
    /// 快乐8玩法项分组
    /// </summary>
    public enum EChoiceItemList_Group
    {
        [Description("任选")]
        任选,
        [Description("和值大小")]
        和值大小,
        [Description("和值单双")]
        和值单双,
        [Description("上下")]
        上下,
        [Description("奇偶")]
        奇偶,
        [Description("和值余数")]
        和值余数,
        [Description("拓展")]
        拓展,
        [Description("乐趣玩法")]
        乐趣玩法
    }
}
