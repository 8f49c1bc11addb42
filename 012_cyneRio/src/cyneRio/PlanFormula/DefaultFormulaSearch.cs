/*
 * Picks one formula for a plan item. It runs capped searches with a minimum hit rate that drops by
 * 20 on each pass, then copies the first found formula's id, code and start issue into the item's
 * current formula slot. It pads the run to at least 500 ms and passes the item on to
 * IndexFormulaSearch.
 */
using zalvaVia;
using System;
using System.Linq;
using zenleNo.Enums;
using zenleNo.Classs;
using System.Threading;

namespace cyneRio.PlanFormula
{
    internal class DefaultFormulaSearch
    {
        DateTime _startTime;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void StartSearch(EGameTypeGroup gameGroup, PlanItem planItem)
        {
            _startTime = DateTime.Now;
            PlanSearch planSearch = new PlanSearch();
            planSearch.SearchResult.Clear();
            // One accepted formula is enough, so each SearchIndex pass stops at its first match.
            planSearch.SearchFormulaCount = 1;
            planSearch.ChoiceItemName = planItem.ChoiceItemName;
            planSearch.ChoiceItemGroupName = planItem.ChoiceItemGroupName;
            planSearch.IsSure = planItem.IsSure;
            planSearch.AnalyIssueCount = planItem.AnalyIssueCount;
            planSearch.CodeCount = planItem.CodeCount;
            planSearch.PlanCycle = planItem.PlanCycle;
            planSearch.YesRate = new PlanSearchItem()
            {
                IsUse = true,
                Option = EPlanSearchOption.BigAndEqual,
                Values = 100,
            };

            FormulaSearch formulaSearch = new FormulaSearch();
            // Starts at 120 so the first pass uses 100; the passes use 100, 80, 60, 40, 20, 0 and,
            // if still nothing is found, -20, after which the loop ends.
            int noSearchCount = 100 + 20;
            do
            {
                noSearchCount -= 20;
                planSearch.YesRate.Values = noSearchCount;
                // Each pass tests at most 500 consecutive formula codes.
                formulaSearch.SearchIndex(gameGroup, planSearch, 500);
            } while (planSearch.SearchResult.Count < planSearch.SearchFormulaCount && noSearchCount >= 0);

            planItem.NowFormulaDispaly.Clear();
            zenleNo.Structs.SSearchResultItem resultItem = planSearch.SearchResult.First();
            CFormulaItem formulaItem = planItem.FormulaItems[planItem.FormulaIndex];
            formulaItem.Guid = resultItem.Guid;
            formulaItem.FormulaCode = resultItem.FormulaCode;
            formulaItem.StartIssue = resultItem.StartIssue;
            // Waits in 10 ms steps until 500 ms have passed since _startTime was set on entry.
            while (DateTime.Now.Subtract(this._startTime).TotalMilliseconds <= 500)
            {
                Thread.Sleep(10);
            }
            IndexFormulaSearch indexSearch = new IndexFormulaSearch();
            indexSearch.StartSearch(gameGroup, planItem);
        }
    }
}
