/*
 * Turns the latest forecast of a plan item into its automatic group result, with one single-value
 * group per forecast value.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using zenleNo.Classs;


namespace PlanResults
{
    class PlanGroupAssigner
    {
        /// <summary>
        /// Changes the given item in place, since item is the same reference; NowFormulaData must
        /// be non-empty for Last().
        /// </summary>
        internal void AssignGroupResult(PlanItem planitem)
        {
            List<string> tempItems = planitem.NowFormulaData.Last().ForecastValue;
            List<string[]> tempGroups = tempItems.Select(value => new string[] { value }).ToList();

            PlanItem item = planitem;

            item.AutoGroupResult = new PlanGroupResult()
            {
                IsLott = true,
                isGroupNumb = false,
                CodeLength = -1,
                ResultList = tempGroups,
            };
        }
    }
}
