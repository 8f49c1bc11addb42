/*
 * Wraps each forecast value of the plan's latest formula entry in a one-element array and stores
 * the list as the plan's ungrouped auto-group result. Last() needs at least one entry.
 */
using System.Collections.Generic;
using System.Linq;

namespace cyneRio.PlanFormula.KL8
{
    /// <summary>
    /// 自動分組
    /// </summary>
    class AutoGroupNumber
    {
        #region===== 开始进行分组 =====

        /// <summary>
        /// 开始进行分组
        /// </summary>
        internal void StartGroup(zenleNo.Classs.PlanItem planItem)
        {
            List<string[]> newResult = planItem.NowFormulaData.Last().ForecastValue.Select(a => new string[] { a }).ToList();
            planItem.AutoGroupResult = new zenleNo.Classs.PlanGroupResult() { IsLott = true, isGroupNumb = false, CodeLength = -1, ResultList = newResult };//快彩不使用分組
        }
        #endregion
    }
}
