/*
 * Turns a formula search's analysed draw history into a list of forecast plans, each spanning up
 * to PlanCycle issues. It walks the rows in order, keeping one open plan at a time: it opens a
 * plan with a seeded random forecast, checks each later draw against it, and closes the plan on a
 * hit or once its cycle runs out. One extra pass after the last row stores the still-open plan,
 * with its upcoming issues filled in by generated issue codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zenleNo.Classs;
using System.Text;
using PlanMath;
using DigitUtils;
namespace LottoPlanning
{
    class PlanBuilder
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static List<CPlanData> BuildPlans(object searchData)
        {
            List<CPlanData> plans = new List<CPlanData>();
            Random random;
            string lastIssue = string.Empty;
            CPlanData plan = null;
            bool isHit;
            int tally, limit;
            List<string> numbers = new List<string>();
            for (int rowIndex = 0; rowIndex < ((CFormulaSearchData)searchData).LottAnalyData.Count + 1; rowIndex++)
            {
                if (plan == null)
                {
                    plan = new CPlanData()
                    {
                        PlanIssues = new List<string>(),
                        ForecastValue = new List<string>(),
                        IsWin = default(bool?),
                        Index = 0
                    };
                    int issueIndex;
                    // A new plan lists the issues of the current row and of the rows after it, up
                    // to PlanCycle of them.
                    for (issueIndex = rowIndex; issueIndex < rowIndex + ((CFormulaSearchData)searchData).PlanCycle; issueIndex++)
                    {
                        if (issueIndex < ((CFormulaSearchData)searchData).LottAnalyData.Count)
                        {
                            plan.PlanIssues.Add(((CFormulaSearchData)searchData).LottAnalyData[issueIndex].SourceLottIssue);
                        }
                        else
                        {
                            // Near the end of the data there are fewer than PlanCycle real rows
                            // left. The rest are generated after the last listed issue, or after
                            // the last data issue if none was listed. For example, with PlanCycle
                            // 3 and one row left, one real issue and two generated codes are used.
                            lastIssue = plan.PlanIssues.Count >= 1 ? plan.PlanIssues.Last() : ((CFormulaSearchData)searchData).LottAnalyData.Last().SourceLottIssue;
                            plan.PlanIssues = plan.PlanIssues.Concat(IssueGeneration.PlanRenderHelpers.GenerateCodes(((CFormulaSearchData)searchData).LottType, lastIssue, 0, ((CFormulaSearchData)searchData).PlanCycle - plan.PlanIssues.Count)).ToList();
                            break;
                        }
                    }
                    // The seed comes from the search code and the plan's first issue rather than
                    // from the clock. The same inputs therefore give the same picks.
                    tally = NumberHelpers.ComputeSeed(((CFormulaSearchData)searchData).SearchCode, IssueFormatter.TakeLastDigits(plan.PlanIssues.First(), 3));
                    random = new Random(tally);
                    int slot;
                    // For a positional choice there is one forecast string per position, sized by
                    // the first row's position count. Each string joins CodeCount picked numbers
                    // for that position.
                    if (((CFormulaSearchData)searchData).ChoiceItemGroup.Equals(zenleNo.SSC.Enums.EChoiceItemList_Group.Positional))
                    {
                        numbers.Clear();
                        limit = ((CFormulaSearchData)searchData).LottAnalyData.First().AnalyLottNumbTrans.Count;
                        for (slot = 0; slot < limit; slot++)
                        {
                            numbers = NumberHelpers.PickRandomNumbers(((CFormulaSearchData)searchData).AllLottNumb, random, ((CFormulaSearchData)searchData).CodeCount);
                            plan.ForecastValue.Add(string.Join(string.Empty, numbers));
                        }
                    }
                    else
                    {
                        plan.ForecastValue = NumberHelpers.PickRandomNumbers(((CFormulaSearchData)searchData).AllLottNumb, random, ((CFormulaSearchData)searchData).CodeCount);
                    }
                }
                // Index counts the rows this plan has been checked against, including the current
                // one.
                plan.Index += 1;
                if (rowIndex < ((CFormulaSearchData)searchData).LottAnalyData.Count)
                {
                    isHit = false;
                    if (((CFormulaSearchData)searchData).ChoiceItemGroup.Equals(zenleNo.SSC.Enums.EChoiceItemList_Group.AnyChoice))
                    {
                        tally = 0;
                        // If the choice name contains none of the three resource strings, limit
                        // stays at int.MaxValue and tally >= limit is false. The result then
                        // depends only on IsSure.
                        limit = int.MaxValue;
                        foreach (var value in plan.ForecastValue)
                        {
                            var item = value;
                            tally += ((CFormulaSearchData)searchData).LottAnalyData[rowIndex].AnalyLottNumbTrans.FindAll(delegate (string drawn) { return drawn == item; }).Count;
                        }
                        if (((CFormulaSearchData)searchData).ChoiceItemName.ToString().Contains(Resources.ResourceStrings.GetString(1734)))
                        {
                            limit = 2;
                        }
                        else if (((CFormulaSearchData)searchData).ChoiceItemName.ToString().Contains(Resources.ResourceStrings.GetString(2958)))
                        {
                            limit = 3;
                        }
                        else if (((CFormulaSearchData)searchData).ChoiceItemName.ToString().Contains(Resources.ResourceStrings.GetString(2974)))
                        {
                            limit = 4;
                        }
                        // The comparison binds before ==, so this reads (tally >= limit) ==
                        // IsSure. When IsSure is false the test is inverted, and a hit means the
                        // threshold was not reached.
                        isHit = tally >= limit == ((CFormulaSearchData)searchData).IsSure;
                    }
                    else if (((CFormulaSearchData)searchData).ChoiceItemGroup.Equals(zenleNo.SSC.Enums.EChoiceItemList_Group.Positional))
                    {
                        tally = 0;
                        for (int position = 0; position < ((CFormulaSearchData)searchData).LottAnalyData[rowIndex].AnalyLottNumbTrans.Count; position++)
                        {
                            // A position counts when that position's forecast string contains the
                            // drawn value. With forecasts "13" and "57" and a draw of 3 and 6,
                            // tally is 1, which is short of the 2 needed for every position.
                            if (plan.ForecastValue[position].Contains(((CFormulaSearchData)searchData).LottAnalyData[rowIndex].AnalyLottNumbTrans[position])) { tally++; }
                        }
                        isHit = tally >= ((CFormulaSearchData)searchData).LottAnalyData[rowIndex].AnalyLottNumbTrans.Count == ((CFormulaSearchData)searchData).IsSure;
                    }
                    else if (((CFormulaSearchData)searchData).ChoiceItemGroup.Equals(zenleNo.SSC.Enums.EChoiceItemList_Group.GroupChoice))
                    {
                        // Every drawn position must be covered. Each forecast value adds one for
                        // every drawn slot equal to it, so with forecast {1,2} and draw {1,1,2}
                        // the tally is 3, which meets 3.
                        limit = ((CFormulaSearchData)searchData).LottAnalyData[rowIndex].AnalyLottNumbTrans.Count;
                        tally = 0;
                        foreach (var value in plan.ForecastValue)
                        {
                            var item = value;
                            tally += ((CFormulaSearchData)searchData).LottAnalyData[rowIndex].AnalyLottNumbTrans.FindAll(delegate (string drawn) { return drawn == item; }).Count;
                        }
                        isHit = tally >= limit == ((CFormulaSearchData)searchData).IsSure;
                    }
                    else if (((CFormulaSearchData)searchData).ChoiceItemGroup.Equals(zenleNo.SSC.Enums.EChoiceItemList_Group.NonPositional) ||
                             ((CFormulaSearchData)searchData).ChoiceItemGroup.Equals(zenleNo.SSC.Enums.EChoiceItemList_Group.DoubleNonPositional))
                    {
                        tally = 0;
                        for (int position = 0; position < ((CFormulaSearchData)searchData).LottAnalyData[rowIndex].AnalyLottNumbTrans.Count; position++)
                        {
                            // This counts drawn positions whose value appears anywhere in the
                            // forecast. One such position is enough.
                            if (plan.ForecastValue.Contains(((CFormulaSearchData)searchData).LottAnalyData[rowIndex].AnalyLottNumbTrans[position])) { tally++; }
                        }
                        isHit = tally >= 1 == ((CFormulaSearchData)searchData).IsSure;
                    }
                    else
                    {
                        // Any other group needs at least one value shared between the forecast and
                        // the draw.
                        isHit = plan.ForecastValue.Intersect(((CFormulaSearchData)searchData).LottAnalyData[rowIndex].AnalyLottNumbTrans).Count() >= 1 == ((CFormulaSearchData)searchData).IsSure;
                    }
                    if (isHit)
                    {
                        plan.IsWin = true;
                        plan.LastIssue = ((CFormulaSearchData)searchData).LottAnalyData[rowIndex].SourceLottIssue;
                        plan.LastNumb = ((CFormulaSearchData)searchData).LottAnalyData[rowIndex].SourceLottNumb;
                        plan.LastNumb_Analy = ((CFormulaSearchData)searchData).LottAnalyData[rowIndex].AnalyLottNumb;
                        // A clone is stored before plan is cleared, so the next row opens a fresh
                        // plan that starts from the following issue.
                        plans.Add((CPlanData)plan.Clone());
                        plan = null;
                    }
                    else if (plan.Index >= ((CFormulaSearchData)searchData).PlanCycle)
                    {
                        plan.IsWin = false;
                        plan.LastIssue = ((CFormulaSearchData)searchData).LottAnalyData[rowIndex].SourceLottIssue;
                        plan.LastNumb = ((CFormulaSearchData)searchData).LottAnalyData[rowIndex].SourceLottNumb;
                        plan.LastNumb_Analy = ((CFormulaSearchData)searchData).LottAnalyData[rowIndex].AnalyLottNumb;
                        plans.Add((CPlanData)plan.Clone());
                        plan = null;
                    }
                }
                else
                {
                    // On the extra final pass the plan stays open and IsWin stays null. LastIssue
                    // becomes the issue this pass falls on, which is the next issue to be drawn.
                    // If a plan had just closed, a new one was opened here, made only of generated
                    // issues, and its first issue is used.
                    plan.LastIssue = plan.PlanIssues[plan.Index - 1];
                    plans.Add((CPlanData)plan.Clone());
                }
            }
            return plans;
        }
    }
}
