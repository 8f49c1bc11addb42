/*
 * Two serializable options, ZhiXian = 0 and DinMa = 1, whose names match the member prefixes used
 * in EChoicePlanTestItem.
 */
using System.ComponentModel;
using System;

namespace zenleNo.PK10.Enums
{
    /// <summary>
    /// 方案测试生投注号码区域项目枚举。
    /// </summary>
    [Serializable]
    public enum EChoicePlanTestItem_Group
    {
        [Description("单式系列")]
        ZhiXian,

        [Description("胆码系列")]
        DinMa
    }
}
