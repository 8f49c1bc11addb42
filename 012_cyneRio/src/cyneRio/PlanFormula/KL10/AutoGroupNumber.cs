/*
 * Wraps each forecast value from the plan item's last formula-data entry as a one-element group
 * and stores them as its ungrouped auto-group result.
 */
using System.Linq;
using zenleNo.Classs;

namespace cyneRio.PlanFormula.KL10
{
  internal class AutoGroupNumber
  {
    internal void StartGroup(PlanItem planItem)
    {
      var code = planItem.NowFormulaData.Last().ForecastValue.Select(x => new string[1] { x }).ToList();

      planItem.AutoGroupResult = new PlanGroupResult()
      {
        IsLott = true,
        isGroupNumb = false,
        CodeLength = -1,
        ResultList = code
      };
    }
  }
}
