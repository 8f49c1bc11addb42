/*
 * Back-tests a search by walking its draws in order and opening a plan that bets a seeded random
 * forecast for up to PlanCycle issues. A plan closes as a win at the first draw that matches, or
 * as a loss when its cycle runs out, and each closed plan is cloned into the result. One extra
 * pass after the last draw adds the still-open or newly opened plan as the pending entry, with
 * IsWin null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using zenleNo.Classs;
using zenleNo.XY28;


namespace cyneRio.PlanFormula.XY28
{
    class PlanTesting
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<CPlanData> PlanTest(CFormulaSearchData searchData)
        {
            var PlanData = new List<CPlanData>();//结果集合

            // This generator is replaced by a per-plan seeded one before it is ever used.
            var rand = new Random(searchData.SearchCode);

            string tempxx = string.Empty;

            CPlanData tempPlanData = null;//执行计划

            for (int i = 0; i < searchData.LottAnalyData.Count + 1; i++)
            {
                if (tempPlanData == null)
                {
                    tempPlanData = new CPlanData()
                    {
                        PlanIssues = new List<string>(),
                        ForecastValue = new List<string>(),
                        IsWin = null,
                        Index = 0
                    };
                    // Fills the plan's issues from the known draws. Past the end, GetNetIssueList
                    // adds upcoming issues after the last known one until there are PlanCycle in
                    // total.
                    for (int bd = i; bd < i + searchData.PlanCycle; bd++)
                    {
                        if (bd < searchData.LottAnalyData.Count)
                        {
                            tempPlanData.PlanIssues.Add(searchData.LottAnalyData[bd].SourceLottIssue);
                        }
                        else
                        {
                            tempxx = tempPlanData.PlanIssues.Count >= 1 ? tempPlanData.PlanIssues.Last() : searchData.LottAnalyData.Last().SourceLottIssue;
                            tempPlanData.PlanIssues = tempPlanData.PlanIssues.Concat(FunHelper.GetNetIssueList(searchData.LottType, tempxx, 0, searchData.PlanCycle - tempPlanData.PlanIssues.Count)).ToList();
                            break;
                        }
                    }
                    // Seeding from the search code and the plan's first issue makes the same
                    // search reproduce the same forecast for that plan.
                    rand = new Random(SearchHelper.GetRandomSeed(searchData.SearchCode, tempPlanData.PlanIssues.First().ToEndInt(3)));
                    tempPlanData.ForecastValue = SearchHelper.GetRandomNumb(searchData.AllLottNumb, rand, searchData.CodeCount);
                }

                tempPlanData.Index++;
                if (i < searchData.LottAnalyData.Count)
                {
                    // A hit is any value shared by the forecast and the outcome. With IsSure false
                    // the test flips, so the plan wins when nothing is shared.
                    if ((tempPlanData.ForecastValue.Intersect(searchData.LottAnalyData[i].AnalyLottNumbTrans).Count() >= 1) == searchData.IsSure)
                    {
                        tempPlanData.IsWin = true;
                        tempPlanData.LastIssue = searchData.LottAnalyData[i].SourceLottIssue;
                        tempPlanData.LastNumb = searchData.LottAnalyData[i].SourceLottNumb;
                        tempPlanData.LastNumb_Analy = searchData.LottAnalyData[i].AnalyLottNumb;
                        PlanData.Add((CPlanData)tempPlanData.Clone());
                        tempPlanData = null;
                    }
                    else if (tempPlanData.Index >= searchData.PlanCycle)
                    {
                        tempPlanData.IsWin = false;
                        tempPlanData.LastIssue = searchData.LottAnalyData[i].SourceLottIssue;
                        tempPlanData.LastNumb = searchData.LottAnalyData[i].SourceLottNumb;
                        tempPlanData.LastNumb_Analy = searchData.LottAnalyData[i].AnalyLottNumb;
                        PlanData.Add((CPlanData)tempPlanData.Clone());
                        tempPlanData = null;
                    }
                }
                else
                {
                    // On the extra pass, Index counts the draws already seen plus this one, so
                    // LastIssue is the issue the plan now waits on; a newly opened plan gets
                    // PlanIssues[0].
                    tempPlanData.LastIssue = tempPlanData.PlanIssues[tempPlanData.Index - 1];
                    PlanData.Add((CPlanData)tempPlanData.Clone());
                }

            }
            return PlanData;
        }
    }
}
