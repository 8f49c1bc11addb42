/*
 * Finds a formula for a plan item by running a search at lower and lower success-rate thresholds,
 * then stores the first hit in the item's selected formula. SearchPlans copies the item's settings
 * into a new PlanSearch and asks PlanSearchProcessor for results. It writes the chosen Guid, code
 * and start issue into FormulaItems[FormulaIndex] and then hands the item to PlanFormulaProcessor.
 * The startTime field links the start of SearchPlans to its closing wait loop. Each static helper
 * casts its object arguments and reads or writes one member or forwards one call, so a wrong
 * argument type throws InvalidCastException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using zenleNo.Classs;
using zenleNo.Enums;
using zenleNo.Structs;
using zalvaVia;
using PlanFormulaAnalysis;
using PlanSearchAnalysis;

namespace PlanSearchTools
{
	internal partial class PlanSearchRunner
	{
		/// <summary>
		/// Set at the start of each SearchPlans call, and read by the wait loop near its end to
		/// measure elapsed time.
		/// </summary>
		private DateTime startTime;

		/// <summary>
		/// Returns without changing planItem when no threshold gives a result. Otherwise the call
		/// lasts at least 500 ms from its start, and then the formula processor updates the item.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SearchPlans(EGameTypeGroup gameTypeGroup, PlanItem planItem)
		{
			this.startTime = PlanSearchRunner.GetNow();
			PlanSearch planSearch = new PlanSearch();
			PlanSearchRunner.ClearResults(planSearch.SearchResult);
			// A SearchFormulaCount of 1 makes the retry loop below stop as soon as any result
			// exists.
			PlanSearchRunner.SetFormulaCount(planSearch, 1);
			PlanSearchRunner.SetChoiceItemName(planSearch, PlanSearchRunner.GetChoiceItemName(planItem));
			PlanSearchRunner.SetChoiceItemGroupName(planSearch, PlanSearchRunner.GetChoiceItemGroupName(planItem));
			PlanSearchRunner.SetIsSure(planSearch, PlanSearchRunner.GetIsSure(planItem));
			PlanSearchRunner.SetAnalyIssueCount(planSearch, PlanSearchRunner.GetAnalyIssueCount(planItem));
			PlanSearchRunner.SetCodeCount(planSearch, PlanSearchRunner.GetCodeCount(planItem));
			PlanSearchRunner.SetPlanCycle(planSearch, PlanSearchRunner.GetPlanCycle(planItem));

			// The yes-rate filter is turned on with option eYes. Its value of 100 is overwritten
			// by the loop before the first search runs.
			PlanSearchItem yesRate = new PlanSearchItem();
			PlanSearchRunner.SetItemIsUse(yesRate, true);
			PlanSearchRunner.SetItemOption(yesRate, EPlanSearchOption.eYes);
			PlanSearchRunner.SetItemValues(yesRate, 100);
			PlanSearchRunner.SetYesRate(planSearch, yesRate);

			PlanSearchProcessor searchProcessor = new PlanSearchProcessor();
			// Starts at 120 so that the first pass, after subtracting 20, searches at 100.
			int rate = 120;
			// Thresholds are tried in the order 100, 80, 60, 40, 20, 0 and -20. The pass at 0
			// still meets rate >= 0, so a seventh pass at -20 runs before the loop ends. The loop
			// stops early once the result count reaches SearchFormulaCount, and each pass passes
			// 500 as the processor's timeout argument.
			do
			{
				rate -= 20;
				// Changes the same PlanSearchItem instance that SetYesRate installed, so the next
				// search uses the new threshold.
				PlanSearchRunner.SetItemValues(PlanSearchRunner.GetYesRate(planSearch), rate);
				PlanSearchRunner.ExecuteSearch(searchProcessor, gameTypeGroup, planSearch, 500);
			}
			while (PlanSearchRunner.GetResultCount(planSearch.SearchResult) < PlanSearchRunner.GetSearchFormulaCount(planSearch) && rate >= 0);
			// With no result after the last pass, planItem's formulas and display list stay
			// untouched.
			if (PlanSearchRunner.GetResultCount(planSearch.SearchResult) == 0)
			{
				return;
			}

			// Cleared only once a result is certain, so a failed search keeps the previous display
			// contents.
			PlanSearchRunner.ClearFormulaResults(planItem.NowFormulaDispaly);
			// At least one result exists here. When more than
			// one result exists, only the first is used.
			SSearchResultItem result = planSearch.SearchResult.First<SSearchResultItem>();
			// FormulaIndex must be a valid index into FormulaItems, or this lookup throws.
			zenleNo.Classs.CFormulaItem formulaItem = planItem.FormulaItems[PlanSearchRunner.GetFormulaIndex(planItem)];
			PlanSearchRunner.SetFormulaGuid(formulaItem, result.Guid);
			PlanSearchRunner.SetFormulaCode(formulaItem, result.FormulaCode);
			PlanSearchRunner.SetStartIssue(formulaItem, result.StartIssue);

			// Polls every 10 ms until at least 500 ms have passed since startTime. If the searches
			// already took longer, there is no wait.
			while (PlanSearchRunner.GetNow().Subtract(this.startTime).TotalMilliseconds <= 500.0)
			{
				PlanSearchRunner.SleepFor(10);
			}

			// Runs only after the selected formula item holds its new Guid, code and start issue.
			PlanFormulaProcessor formulaProcessor = new PlanFormulaProcessor();
			PlanSearchRunner.ProcessPlanItem(formulaProcessor, gameTypeGroup, planItem);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PlanSearchRunner()
		{
			wQWbCG0zMcPNGhxjhPT(this);
		}

		/// <summary>
		/// Local clock time. Only differences between two readings are used, in the wait loop of
		/// SearchPlans.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetNow()
		{
			return DateTime.Now;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearResults(object results)
		{
			((List<SSearchResultItem>)results).Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormulaCount(object planSearch, int value)
		{
			((PlanSearch)planSearch).SearchFormulaCount = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Enum GetChoiceItemName(object planItem)
		{
			return ((PlanItem)planItem).ChoiceItemName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetChoiceItemName(object planSearch, Enum value)
		{
			((PlanSearch)planSearch).ChoiceItemName = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Enum GetChoiceItemGroupName(object planItem)
		{
			return ((PlanItem)planItem).ChoiceItemGroupName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetChoiceItemGroupName(object planSearch, Enum value)
		{
			((PlanSearch)planSearch).ChoiceItemGroupName = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetIsSure(object planItem)
		{
			return ((PlanItem)planItem).IsSure;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetIsSure(object planSearch, bool value)
		{
			((PlanSearch)planSearch).IsSure = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetAnalyIssueCount(object planItem)
		{
			return ((PlanItem)planItem).AnalyIssueCount;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAnalyIssueCount(object planSearch, int value)
		{
			((PlanSearch)planSearch).AnalyIssueCount = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCodeCount(object planItem)
		{
			return ((PlanItem)planItem).CodeCount;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCodeCount(object planSearch, int value)
		{
			((PlanSearch)planSearch).CodeCount = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetPlanCycle(object planItem)
		{
			return ((PlanItem)planItem).PlanCycle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPlanCycle(object planSearch, int value)
		{
			((PlanSearch)planSearch).PlanCycle = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemIsUse(object searchItem, bool value)
		{
			((PlanSearchItem)searchItem).IsUse = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemOption(object searchItem, EPlanSearchOption value)
		{
			((PlanSearchItem)searchItem).Option = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemValues(object searchItem, int value)
		{
			((PlanSearchItem)searchItem).Values = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetYesRate(object planSearch, object value)
		{
			((PlanSearch)planSearch).YesRate = (PlanSearchItem)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetYesRate(object planSearch)
		{
			return ((PlanSearch)planSearch).YesRate;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ExecuteSearch(object processor, EGameTypeGroup gameTypeGroup, object planSearch, int timeout)
		{
			((PlanSearchProcessor)processor).RunSearch(gameTypeGroup, (PlanSearch)planSearch, timeout);
		}

		/// <summary>
		/// Read after every search pass. Both the retry condition and the empty-result check rely
		/// on this count.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetResultCount(object results)
		{
			return ((List<SSearchResultItem>)results).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetSearchFormulaCount(object planSearch)
		{
			return ((PlanSearch)planSearch).SearchFormulaCount;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearFormulaResults(object results)
		{
			((List<IndexFormulaResult>)results).Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetFormulaIndex(object planItem)
		{
			return ((PlanItem)planItem).FormulaIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormulaGuid(object formulaItem, object value)
		{
			((zenleNo.Classs.CFormulaItem)formulaItem).Guid = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormulaCode(object formulaItem, int value)
		{
			((zenleNo.Classs.CFormulaItem)formulaItem).FormulaCode = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStartIssue(object formulaItem, object value)
		{
			((zenleNo.Classs.CFormulaItem)formulaItem).StartIssue = (string)value;
		}

		/// <summary>
		/// Blocks the calling thread for the given time, so SearchPlans keeps its thread busy
		/// during the wait.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SleepFor(int milliseconds)
		{
			Thread.Sleep(milliseconds);
		}

		/// <summary>
		/// The last step of SearchPlans, run once the plan item's formula fields have been updated.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ProcessPlanItem(object processor, EGameTypeGroup gameTypeGroup, object planItem)
		{
			((PlanFormulaProcessor)processor).UpdatePlanFormula(gameTypeGroup, (PlanItem)planItem);
		}
	}
}
