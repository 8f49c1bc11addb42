using System.ComponentModel;

namespace zenleNo.XY28.Enums
{
    /// <summary>
    /// Order follows the region blocks of the item list: basic, extended, then remainder.
    /// </summary>
    public enum EChoiceItemList_Group
    {
        /// <summary>
        ///   基础
        /// </summary>
        [Description("基础系列")]
        JiChu,

        /// <summary>
        ///   扩展
        /// </summary>
        [Description("扩展系列")]
        KuoZhan,

        /// <summary>
        ///   余数
        /// </summary>
        [Description("余数系列")]
        YuShou
    }
}
