using System.ComponentModel;

namespace zenleNo.K3.Enums
{
    /// <summary>
    /// 选球分析图-组类型
    /// </summary>
    public enum EChoiceAnalyChart_Group
    {
        /// <summary>
        /// 一星
        /// </summary>
        [Description("一位分析")]
        YiXin,

        /// <summary>
        /// 二星
        /// </summary>
        [Description("二位分析")]
        ErXin,

        /// <summary>
        /// 三星
        /// </summary>
        [Description("三位分析")]
        SanXin
    }
}
