/*
 * Turns the forecast numbers of the task's latest plan into a single-number group result and
 * stores it on the task as its automatic grouping.
 */
using System.Collections.Generic;
using System.Linq;
using zenleNo.Classs;

namespace PlanGrouping
{
    class PlanGroupBuilder
    {

        internal void ApplyGrouping(PlanItem _PlanTask)
        {
            List<string> data = _PlanTask.NowFormulaData.Last().ForecastValue;
            // Each forecast number becomes its own one-element group.
            List<string[]> sdata = data.Select(a => new string[] { a }).ToList();
            PlanItem ap = _PlanTask;
            PlanGroupResult aa = new PlanGroupResult();
            aa.IsLott = true;
            aa.isGroupNumb = false;
            aa.CodeLength = -1;
            aa.ResultList = sdata;
            ap.AutoGroupResult = aa;
        }

    }

}
