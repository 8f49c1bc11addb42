/*
 * Turns the forecast numbers of the item's latest formula-data entry into a group result in which
 * each number forms its own one-element group, then stores that result on the item as its
 * AutoGroupResult.
 */
using System.Linq;

using zenleNo.Classs;
using zenleNo.K3.Enums;

namespace AppGrouping
{
    class PlanGroupBuilder
    {
        #region    ApplyGroupResult 内部 智能分组计划结果
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ApplyGroupResult(PlanItem E_PlanItem)
        {
            // Last() throws if NowFormulaData is empty, so the item needs at least one
            // formula-data entry.
            var lastForecastValue = E_PlanItem.NowFormulaData.Last().ForecastValue;
            var result = lastForecastValue.Select(l => new string[]
                {
                    l
                })
                                          .ToList();
			PlanItem targetItem=E_PlanItem;
			PlanGroupResult newPlanGroupResult = new PlanGroupResult();
			newPlanGroupResult.IsLott = true;
			newPlanGroupResult.isGroupNumb = false;
			newPlanGroupResult.CodeLength = -1;
			newPlanGroupResult.ResultList = result;
			targetItem.AutoGroupResult = newPlanGroupResult;
        }
#endregion

    }
}
