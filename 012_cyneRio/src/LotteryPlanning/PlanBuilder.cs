/*
 * Replays a formula search over past draws as a run of plans, each covering up to PlanCycle issues
 * and forecasting one seeded random pick of numbers. A plan ends as a win when a draw matches the
 * rule in IsSure, or as a loss once it reaches PlanCycle draws with no hit. A snapshot of each
 * finished plan is added to the list. The still-open plan is added last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zenleNo.Classs;

namespace LotteryPlanning
{
    internal class PlanBuilder
    {
        /// <summary>
        /// Runs one extra loop step past the data so the result ends with one pending plan.
        /// Example: with PlanCycle 3 and 5 draws, a hit at draw 1 closes plan [0,1,2]. Plan [2,3,4]
        /// then misses all three draws and is a loss. Step 5 opens a plan made only of issues
        /// generated after draw 4.
        /// </summary>
        internal static List<CPlanData> BuildPlans(object a)
        {
            List<CPlanData> plans = new List<CPlanData>();
            Random random = new Random(((CFormulaSearchData)a).SearchCode);
            string lastIssue = string.Empty;
            CPlanData plan = null;
            for (int index = 0; index < ((CFormulaSearchData)a).LottAnalyData.Count + 1; index++)
            {
                if (plan == null)
                {
                    plan = new CPlanData() { PlanIssues = new List<string>(), ForecastValue = new List<string>(), IsWin = null, Index = 0 };
                    for (int issueIndex = index; issueIndex < index + ((CFormulaSearchData)a).PlanCycle; issueIndex++)
                    {
                        if (issueIndex < ((CFormulaSearchData)a).LottAnalyData.Count)
                        {
                            plan.PlanIssues.Add(((CFormulaSearchData)a).LottAnalyData[issueIndex].SourceLottIssue);
                        }
                        else
                        {
                            // Once the window runs past the data, the missing issues are generated
                            // after the last known issue. Last() throws InvalidOperationException
                            // when LottAnalyData is empty.
                            lastIssue = plan.PlanIssues.Count >= 1 ? plan.PlanIssues.Last() : ((CFormulaSearchData)a).LottAnalyData.Last().SourceLottIssue;
                            plan.PlanIssues = plan.PlanIssues.Concat(IssueGeneration.PlanRenderHelpers.GenerateCodes(((CFormulaSearchData)a).LottType, lastIssue, 0, ((CFormulaSearchData)a).PlanCycle - plan.PlanIssues.Count)).ToList();
                            break;
                        }
                    }

                    // The seed depends only on SearchCode and the plan's first issue, so the same
                    // inputs always give the same forecast.
                    int seed = PlanMath.NumberHelpers.ComputeSeed(((CFormulaSearchData)a).SearchCode, cyneRio.ExtendedFun.ToEndInt(plan.PlanIssues.First(), 3));
                    random = new Random(seed);

                    plan.ForecastValue = PlanMath.NumberHelpers.PickRandomNumbers(((CFormulaSearchData)a).AllLottNumb, random, ((CFormulaSearchData)a).CodeCount);
                }

                plan.Index += 1;
                if (index < ((CFormulaSearchData)a).LottAnalyData.Count)
                {
                    // With IsSure true, any shared number is a hit. With IsSure false, a hit means
                    // the forecast shares no number with the draw.
                    bool isHit = plan.ForecastValue.Intersect(((CFormulaSearchData)a).LottAnalyData[index].AnalyLottNumbTrans).Count() >= 1 == ((CFormulaSearchData)a).IsSure;
                    if (isHit)
                    {
                        plan.IsWin = true;
                        plan.LastIssue = ((CFormulaSearchData)a).LottAnalyData[index].SourceLottIssue;
                        plan.LastNumb = ((CFormulaSearchData)a).LottAnalyData[index].SourceLottNumb;
                        plan.LastNumb_Analy = ((CFormulaSearchData)a).LottAnalyData[index].AnalyLottNumb;
                        // A clone is stored because plan is then cleared and replaced.
                        plans.Add((CPlanData)plan.Clone());
                        plan = null;
                    }
                    else
                    {
                        if (plan.Index >= ((CFormulaSearchData)a).PlanCycle)
                        {
                            plan.IsWin = false;
                            plan.LastIssue = ((CFormulaSearchData)a).LottAnalyData[index].SourceLottIssue;
                            plan.LastNumb = ((CFormulaSearchData)a).LottAnalyData[index].SourceLottNumb;
                            plan.LastNumb_Analy = ((CFormulaSearchData)a).LottAnalyData[index].AnalyLottNumb;
                            plans.Add((CPlanData)plan.Clone());
                            plan = null;
                            continue;
                        }
                    }
                }
                else
                {
                    // Index is 1-based here, so this takes the issue the open plan is waiting on.
                    plan.LastIssue = plan.PlanIssues[plan.Index - 1];
                    plans.Add((CPlanData)plan.Clone());
                }
            }
            return plans;
        }
    }
}
