/*
 * Replays a formula over the analysed draws and turns it into a sequence of forecast plans.
 * BuildPlans walks LottAnalyData in order and opens a plan only when none is active. Each plan
 * spans PlanCycle issues from the current draw, and its numbers are picked by
 * PlanMath.NumberHelpers with a seed built from SearchCode and the plan's first issue. The active
 * plan is scored against each draw until it hits or its cycle runs out, and each closed plan is
 * appended. One extra pass past the data appends the still-open plan.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using zenleNo.Classs;

namespace LotteryPlanning4
{
    class PlanBuilder
    {
        /// <summary>
        /// Needs at least one LottAnalyData row, since with an empty list the first plan reads
        /// LottAnalyData.Last(), which throws. Example with PlanCycle 3 and five draws: a plan
        /// opened at draw 0 misses draws 0 and 1 and hits draw 2, so it closes as a win. The next
        /// plan opens at draw 3 with issues 3, 4 and one generated issue. It misses both draws, and
        /// the pass at index 5 appends it pending with Index 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<CPlanData> BuildPlans(object searchData/*CFormulaSearchData*/)
        {
            List<CPlanData> PlanDatas = new List<CPlanData>();
            Random r1;
            string Issue;
            CPlanData PlanData = null;

            // The last pass has no draw to score. It only records the active plan, or opens a new
            // one whose issues are all generated.
            for (int i1 = 0; i1 < ((zenleNo.Classs.CFormulaSearchData)searchData/*CFormulaSearchData*/).LottAnalyData.Count + 1; i1++)//+1表示要验算最后一个
            {
                #region  //这块是计算本次方案信息
                // A plan that neither hit nor used up its cycle stays in PlanData and is scored
                // against the following draw.
                if (PlanData == null)
                {//计算该对象信息
                    PlanData = new CPlanData()
                    {
                        PlanIssues = new List<string>(),
                        ForecastValue = new List<string>(),
                        IsWin = null,
                        Index = 0
                    };
                    //计算方案期
                    for (int i2 = i1; i2 < i1 + ((CFormulaSearchData)searchData).PlanCycle; i2++)
                    {//计算期
                        if (i2 < ((CFormulaSearchData)searchData).LottAnalyData.Count)
                        {
                            PlanData.PlanIssues.Add(((CFormulaSearchData)searchData).LottAnalyData[i2].SourceLottIssue);
                        }
                        else
                        {//虚拟一期
                            // When the data runs out, the rest of the cycle is generated, counting
                            // on from the plan's own last issue or, if it has none, from the
                            // newest analysed issue. The generated codes fill every remaining
                            // slot, so the loop stops.
                            Issue = PlanData.PlanIssues.Count >= 1 ? PlanData.PlanIssues.Last() : ((CFormulaSearchData)searchData).LottAnalyData.Last().SourceLottIssue;
                            PlanData.PlanIssues = PlanData.PlanIssues.Concat(IssueGeneration.PlanRenderHelpers.GenerateCodes(((CFormulaSearchData)searchData).LottType, Issue, 0, ((CFormulaSearchData)searchData).PlanCycle - PlanData.PlanIssues.Count)).ToList();
                            break;
                        }
                    }

                    //计算方案值
                    int PlanSeed = PlanMath.NumberHelpers.ComputeSeed(((CFormulaSearchData)searchData).SearchCode, DigitUtils.IssueFormatter.LastDigits(PlanData.PlanIssues.First(), 3));
                    // The same SearchCode and the same last three digits of the first issue give
                    // the same seed, and so the same forecast numbers.
                    r1 = new Random(PlanSeed);
                    PlanData.ForecastValue = PlanMath.NumberHelpers.PickRandomNumbers(((CFormulaSearchData)searchData).AllLottNumb, r1, ((CFormulaSearchData)searchData).CodeCount);
                }
                #endregion

                // Counts the draws this plan has been scored against, including the pending one on
                // the final pass.
                PlanData.Index += 1;
                if (i1 < ((CFormulaSearchData)searchData).LottAnalyData.Count)//还有下一期的情况
                {
                    #region //和开奖对比
                    bool issure = false;
                    if (((CFormulaSearchData)searchData).ChoiceItemGroup.Equals(zenleNo.PK10.Enums.EChoiceItemList_Group.主号组))
                    {
                        // A hit needs the occurrences of forecast numbers in the draw to reach the
                        // draw's full width.
                        int totalWidth = ((CFormulaSearchData)searchData).LottAnalyData[i1].AnalyLottNumbTrans.Count;
                        int colValue = 0;
                        foreach (var item in PlanData.ForecastValue)
                        {
                            colValue += ((CFormulaSearchData)searchData).LottAnalyData[i1].AnalyLottNumbTrans.FindAll(code => code == item).Count;//包含重复
                        }
                        // In every group the condition is compared with IsSure, so when IsSure is
                        // false a plan wins when the condition fails.
                        issure = colValue >= totalWidth == ((CFormulaSearchData)searchData).IsSure;
                    }
                    else if (((CFormulaSearchData)searchData).ChoiceItemGroup.Equals(zenleNo.PK10.Enums.EChoiceItemList_Group.综合玩法))
                    {
                        //当为一字时
                        string findCode = string.Concat(((CFormulaSearchData)searchData).LottAnalyData[i1].AnalyLottNumbTrans);
                        // The draw's transformed numbers are joined into one string, which must
                        // equal a whole forecast entry.
                        issure = PlanData.ForecastValue.Contains(findCode) == ((CFormulaSearchData)searchData).IsSure;
                    }
                    else if (((CFormulaSearchData)searchData).ChoiceItemGroup.ToString().Contains("数"))
                    {
                        // A group that the switch does not list keeps int.MaxValue as its width,
                        // so its count never reaches it.
                        long totalWidth1 = int.MaxValue;
                        zenleNo.PK10.Enums.EChoiceItemList_Group name2 = ((CFormulaSearchData)searchData).ChoiceItemGroup;
                        switch (name2)
                        {
                            case zenleNo.PK10.Enums.EChoiceItemList_Group.二数归二:
                                totalWidth1 = 2;
                                break;
                            case zenleNo.PK10.Enums.EChoiceItemList_Group.三数归二:
                                totalWidth1 = 3;
                                break;
                            case zenleNo.PK10.Enums.EChoiceItemList_Group.四数归二:
                                totalWidth1 = 4;
                                break;
                            case zenleNo.PK10.Enums.EChoiceItemList_Group.五数归二:
                                totalWidth1 = 5;
                                break;
                        }
                        int colValue = 0;
                        foreach (var item in PlanData.ForecastValue)
                        {
                            colValue += ((CFormulaSearchData)searchData).LottAnalyData[i1].AnalyLottNumbTrans.FindAll(code => code == item).Count;//包含重复
                        }
                        // Example for 三数归二: with forecast {03, 07} and a draw holding 03 twice and
                        // 07 once, the count is 3 and meets the width of 3.
                        issure = colValue >= totalWidth1 == ((CFormulaSearchData)searchData).IsSure;
                    }
                    else
                    {
                        // Any other group hits when at least one forecast number appears in the
                        // draw.
                        issure = PlanData.ForecastValue.Intersect(((CFormulaSearchData)searchData).LottAnalyData[i1].AnalyLottNumbTrans).Count() >= 1 == ((CFormulaSearchData)searchData).IsSure;//有交集且，真
                    }
                    #endregion
                    // A hit closes the plan at once and records the deciding draw. Clearing
                    // PlanData makes the next draw open a fresh plan.
                    if (issure)
                    {//命中
                        PlanData.IsWin = true;
                        PlanData.LastIssue = ((CFormulaSearchData)searchData).LottAnalyData[i1].SourceLottIssue;
                        PlanData.LastNumb = ((CFormulaSearchData)searchData).LottAnalyData[i1].SourceLottNumb;
                        PlanData.LastNumb_Analy = ((CFormulaSearchData)searchData).LottAnalyData[i1].AnalyLottNumb;
                        PlanDatas.Add((CPlanData)PlanData.Clone());
                        PlanData = null;
                    }
                    else if (PlanData.Index >= ((CFormulaSearchData)searchData).PlanCycle)
                    {//本轮已经没有机会了，且本轮还没命中
                        // Reached only when this draw missed and the plan has now been scored
                        // PlanCycle times.
                        PlanData.IsWin = false;
                        PlanData.LastIssue = ((CFormulaSearchData)searchData).LottAnalyData[i1].SourceLottIssue;
                        PlanData.LastNumb = ((CFormulaSearchData)searchData).LottAnalyData[i1].SourceLottNumb;
                        PlanData.LastNumb_Analy = ((CFormulaSearchData)searchData).LottAnalyData[i1].AnalyLottNumb;
                        PlanDatas.Add((CPlanData)PlanData.Clone());
                        PlanData = null;
                    }
                }
                else
                {//未开奖期，待下一期计算
                    // IsWin stays null here. LastIssue is the issue the plan is waiting on, the
                    // next one after those already scored.
                    PlanData.LastIssue = PlanData.PlanIssues[PlanData.Index - 1];
                    PlanDatas.Add((CPlanData)PlanData.Clone());
                }
            }
            return PlanDatas;
        }
    }
}
