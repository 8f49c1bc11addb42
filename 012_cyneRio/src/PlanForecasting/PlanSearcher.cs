/*
 * Walks the analysed draw history in order and cuts it into consecutive forecast plans, each
 * covering up to PlanCycle issues with CodeCount numbers picked by a Random seeded from SearchCode
 * and the plan's first issue. A plan closes on its first winning draw, or as a loss after
 * PlanCycle draws, and a clone of it is added to the result. One extra pass past the end adds the
 * plan still open, or a fresh one over generated future issues.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zenleNo.Classs;
using zenleNo.KL8.Enums;

namespace PlanForecasting
{
    class PlanSearcher
    {
        /// <summary>
        /// Item must be a CFormulaSearchData and is cast at each use. The loop runs Count+1 times
        /// so the last pass, which has no draw to check, can emit the pending plan.
        /// </summary>
        internal static List<CPlanData> BuildPlans(object Item)
        {
            List<CPlanData> PlanList = new List<CPlanData>();
            Random r = new Random(((CFormulaSearchData)Item).SearchCode);
            string PlanLasuIssue = string.Empty;
            CPlanData Plan = null;

            for (int i = 0; i < ((CFormulaSearchData)Item).LottAnalyData.Count+1; i++)
            {
                if(Plan == null)
                {
                    Plan = new CPlanData() { 
                        PlanIssues = new List<string>()
                        , ForecastValue = new List<string>()
                        , IsWin = null, Index = 0 };

                    // Takes the issues of the draws from i onward; if the history runs out first,
                    // the remaining PlanCycle minus collected issues are generated after the last
                    // collected issue, or after the history's last issue when none were collected,
                    // as on the extra pass.
                    for (int x = i; x < i + ((CFormulaSearchData)Item).PlanCycle; x++)
                    {
                        if (x < ((CFormulaSearchData)Item).LottAnalyData.Count)
                        {
                            Plan.PlanIssues.Add(((CFormulaSearchData)Item).LottAnalyData[x].SourceLottIssue);
                        }
                        else 
                        {
                            PlanLasuIssue = Plan.PlanIssues.Count >= 1 ? Plan.PlanIssues.Last() : ((CFormulaSearchData)Item).LottAnalyData.Last().SourceLottIssue;
                            Plan.PlanIssues = Plan.PlanIssues.Concat(IssueGeneration.PlanRenderHelpers.GenerateCodes(((CFormulaSearchData)Item).LottType, PlanLasuIssue, 0, ((CFormulaSearchData)Item).PlanCycle - Plan.PlanIssues.Count)).ToList();
                            break;
                        }
                    }

                    int seeds = PlanMath.NumberHelpers.ComputeSeed(((CFormulaSearchData)Item).SearchCode, DigitUtils.IssueFormatter.GetLastNumber(Plan.PlanIssues.First(),3));
                    // The generator is reseeded for each plan from SearchCode and the first plan
                    // issue, so the Random created above is replaced before it is used.
                    r = new Random(seeds);
                    Plan.ForecastValue = PlanMath.NumberHelpers.PickRandomNumbers(((CFormulaSearchData)Item).AllLottNumb, r, ((CFormulaSearchData)Item).CodeCount);
                }

                // Index counts the draws this plan has checked, so it reaches PlanCycle on the
                // plan's last issue.
                Plan.Index++;
                if (i < ((CFormulaSearchData)Item).LottAnalyData.Count)
                {
                    bool IsWin = false;
                    int ControlCode = 0;
                    // Group d counts every occurrence of each forecast number in the draw and
                    // needs at least WinCode hits. A choice missing from the switch keeps
                    // Int32.MaxValue, which no count reaches. For example, 单选4 needs 3 hits.
                    if (((CFormulaSearchData)Item).ChoiceItemGroup.Equals(EChoiceItemList_Group.d))
                    {
                        int WinCode = Int32.MaxValue;

                        switch ((zenleNo.KL8.Enums.EChoiceItemList)((CFormulaSearchData)Item).ChoiceItemName)
                        {
                            case zenleNo.KL8.Enums.EChoiceItemList.三中一: WinCode = 1; break;
                            case zenleNo.KL8.Enums.EChoiceItemList.三中二: WinCode = 2; break;
                            case zenleNo.KL8.Enums.EChoiceItemList.二中二: WinCode = 2; break;
                            case zenleNo.KL8.Enums.EChoiceItemList.单选3: WinCode = 2; break;
                            case zenleNo.KL8.Enums.EChoiceItemList.单选4: WinCode = 3; break;
                            case zenleNo.KL8.Enums.EChoiceItemList.单选5: WinCode = 3; break;
                            case zenleNo.KL8.Enums.EChoiceItemList.单选6: WinCode = 4; break;
                            case zenleNo.KL8.Enums.EChoiceItemList.单选7: WinCode = 4; break;
                            case zenleNo.KL8.Enums.EChoiceItemList.单选8: WinCode = 5; break;
                            case zenleNo.KL8.Enums.EChoiceItemList.单选10: WinCode = 10; break;
                        }
                        foreach (string item in Plan.ForecastValue)
                        {
                            ControlCode =  ControlCode + ((CFormulaSearchData)Item).LottAnalyData[i].AnalyLottNumbTrans.FindAll(a => a == item).Count;

                        }
                        // Comparing with IsSure inverts the test when IsSure is false, so the plan
                        // then wins on a draw that falls short of the threshold.
                        IsWin = (ControlCode >= WinCode == ((CFormulaSearchData)Item).IsSure);
                    }
                    else
                    {
                        // Other groups need only one shared number. ControlCode is reset
                        // afterwards, so their winning plans record WinCount 0.
                        ControlCode = ((CFormulaSearchData)Item).LottAnalyData[i].AnalyLottNumbTrans.Intersect(Plan.ForecastValue).Count();
                        IsWin = (ControlCode >= 1 == ((CFormulaSearchData)Item).IsSure);
                        ControlCode = 0;
                    }

                    if (IsWin)
                    {
                        Plan.IsWin = true;
                        Plan.WinCount = ControlCode;
                        Plan.LastIssue = ((CFormulaSearchData)Item).LottAnalyData[i].SourceLottIssue;
                        Plan.LastNumb = ((CFormulaSearchData)Item).LottAnalyData[i].SourceLottNumb;
                        Plan.LastNumb_Analy = ((CFormulaSearchData)Item).LottAnalyData[i].AnalyLottNumb;
                        PlanList.Add((CPlanData)Plan.Clone());
                        // Clearing Plan makes the next pass start a new plan at the following
                        // draw.
                        Plan = null;
                    }
                    else if (Plan.Index >= ((CFormulaSearchData)Item).PlanCycle)
                    {
                        // With no win, the plan closes as a loss once it has checked PlanCycle
                        // draws; otherwise it goes on to the next draw.
                        Plan.IsWin = false;
                        Plan.WinCount = 0;
                        Plan.LastIssue = ((CFormulaSearchData)Item).LottAnalyData[i].SourceLottIssue;
                        Plan.LastNumb = ((CFormulaSearchData)Item).LottAnalyData[i].SourceLottNumb;
                        Plan.LastNumb_Analy = ((CFormulaSearchData)Item).LottAnalyData[i].AnalyLottNumb;
                        PlanList.Add((CPlanData)Plan.Clone());
                        Plan = null;
                        
                    }

                }
                else
                {
                    // On the extra pass the last issue is the one the plan has reached, and IsWin
                    // stays null, which marks the plan as still open.
                    Plan.LastIssue = Plan.PlanIssues[Plan.Index - 1];
                    PlanList.Add((CPlanData)Plan.Clone());
                }
            }

        return PlanList;
        }

    }
}
