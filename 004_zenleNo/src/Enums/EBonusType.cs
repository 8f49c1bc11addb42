using System.ComponentModel;

namespace zenleNo.Enums
{
    /// <summary>
    /// 奖金模式
    /// </summary>
    public enum EBonusType
    {
        /// <summary>
        /// 元模式
        /// </summary>
        [Description("元模式")]
        Dollar,
        
        /// <summary>
        /// 角模式
        /// </summary>
        [Description("角模式")]
        TenCents,

        /// <summary>
        /// 分模式
        /// </summary>
        [Description("分模式")]
        Cents
    }
}
