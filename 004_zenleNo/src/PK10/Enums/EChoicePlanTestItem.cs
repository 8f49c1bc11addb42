/*
 * Lists six serializable options with values 0 to 5 in declaration order. Only the four ZhiXian
 * members carry AnalyPosition and IsGroupNumberType(false).
 */
using System.ComponentModel;
using System;

namespace zenleNo.PK10.Enums
{
    using zenleNo.Attributes;

    /// <summary>
    /// 方案测试生投注号码区域项目枚举。
    ///前端使用时，请确定在GridView1_RowDataBoundAnaly函数里使用Convert.ToInt32（e.Row.Cells[2].Text）方式取得此枚举值。
    /// </summary>
    [Serializable]
    public enum EChoicePlanTestItem
    {
        [Description("定位胆")]
        DinMa_DinWei ,
        /// <summary>
        /// Each ZhiXian member lists the first k positions, where k is its value plus one. For
        /// example, ZhiXian_SanMin is 2 and lists "1,2,3".
        /// </summary>
        [AnalyPosition("1,2"),Description("二名单式"),IsGroupNumberType(false)]
        ZhiXian_ErMin ,
        [AnalyPosition("1,2,3"),Description("三名单式"),IsGroupNumberType(false)]
        ZhiXian_SanMin ,
        [AnalyPosition("1,2,3,4"),Description("四名单式"),IsGroupNumberType(false)]
        ZhiXian_SiMin ,
        [AnalyPosition("1,2,3,4,5"),Description("五名单式"),IsGroupNumberType(false)]
        ZhiXian_WuMin ,
        [Description("不定位胆")]
        DinMa_BuDinWei 
    }
}
