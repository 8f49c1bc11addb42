/*
 * Turns a plan item's newest forecast into a grouping result, with each forecast value as its own
 * one-value group, and stores it on the item for the send formatter to list.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using zenleNo.Classs;

namespace cyneRio.PlanFormula.XY28
{
    class AutoGroupNumber
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void StartGroup(PlanItem planItem)
        {
            var tempxx = planItem.NowFormulaData.Last().ForecastValue.Select(a => new string[] { a }).ToList();//总注数

            planItem.AutoGroupResult = new PlanGroupResult()
            {
                IsLott = true,
                isGroupNumb = false,
                CodeLength = -1,
                ResultList = tempxx,
            };
        }
    }
}
