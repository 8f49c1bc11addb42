/*
 * Replays a formula's forecasts over historical draw data and turns them into a list of plans.
 * Each plan covers up to PlanCycle consecutive issues, starting where the previous plan ended. Its
 * forecast is picked by a Random seeded from the search code and the plan's first issue, so the
 * same inputs give the same forecast. A plan closes as won at the first issue whose analysed
 * numbers satisfy the chosen rule, or as lost after PlanCycle issues. One extra pass after the
 * data adds the still-open plan, using generated issue codes where the history runs out.
 */
namespace LotteryPlanning2
{
    using zenleNo.C11X5.Enums;
    using zenleNo.Classs;
    using DigitUtils;
    using IssueGeneration;
    using PlanMath;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    internal class PlanBuilder
    {
        /// <summary>
        /// Expects a CFormulaSearchData. The loop runs LottAnalyData.Count + 1 times, so the final
        /// pass has no draw to check and only emits the pending plan.
        /// </summary>
        internal static List<CPlanData> BuildPlans(object a)
        {
            List<CPlanData> plans = new List<CPlanData>();
            Random r = null;
            string item = string.Empty;
            // pd is the plan in progress; null means the current pass starts a new plan at index
            // i.
            CPlanData pd = null;
            int num3 = 0;
            int threshold;
            bool isHit = false;
            for (int i = 0; i < (((CFormulaSearchData) a).LottAnalyData.Count + 1); i++)
            {
                if (pd == null)
                {
                    pd = new CPlanData {
                        PlanIssues = new List<string>(),
                        ForecastValue = new List<string>(),
                        IsWin = null,
                        Index = 0
                    };
                    int issueIndex = i;
                    // Collects up to PlanCycle issue codes from history, starting at i.
                    while (issueIndex < (i + ((CFormulaSearchData) a).PlanCycle))
                    {
                        if (issueIndex < ((CFormulaSearchData) a).LottAnalyData.Count)
                        {
                            pd.PlanIssues.Add(((CFormulaSearchData) a).LottAnalyData[issueIndex].SourceLottIssue);
                        }
                        else
                        {
                            // Generated codes continue from the last collected issue, or from the
                            // last history issue when none was collected (a plan started on the
                            // extra pass).
                            item = (pd.PlanIssues.Count >= 1) ? 
                                pd.PlanIssues.Last<string>() : 
                                ((CFormulaSearchData) a).LottAnalyData.Last<CLottAnalyData>().SourceLottIssue;
                            pd.PlanIssues = pd.PlanIssues.Concat<string>(
                                PlanRenderHelpers.GenerateCodes(((CFormulaSearchData) a).LottType, item, 0, 
                                ((int) ((CFormulaSearchData) a).PlanCycle) - pd.PlanIssues.Count)).ToList<string>();
                            // GenerateCodes was asked for every remaining slot, so no further
                            // looping is needed.
                            break;
                        }
                        issueIndex++;
                    }
                    // The seed depends on SearchCode and ToEndInt(…, 3) of the plan's first issue,
                    // so replaying the same history rebuilds identical forecasts.
                    num3 = NumberHelpers.ComputeSeed(((CFormulaSearchData) a).SearchCode, cyneRio.ExtendedFun.ToEndInt(pd.PlanIssues.First<string>(), 3));
                    r = new Random(num3);
                    pd.ForecastValue = NumberHelpers.PickRandomNumbers(((CFormulaSearchData) a).AllLottNumb, r, ((CFormulaSearchData) a).CodeCount);
                }
                // Index counts the issues this plan has covered, including the current one, and is
                // incremented before the checks below.
                pd.Index++;
                if (i < ((CFormulaSearchData) a).LottAnalyData.Count)
                {
                    isHit = false;
                    if (((CFormulaSearchData) a).ChoiceItemGroup.Equals(EChoiceItemList_Group.大小))
                    {
                        num3 = 0;
                        // If no name below matches, the threshold stays at int.MaxValue, so num3
                        // >= threshold is false and isHit becomes !IsSure.
                        threshold = 0x7fffffff;
                        using (List<string>.Enumerator enumerator = pd.ForecastValue.GetEnumerator())
                        {
                            while (enumerator.MoveNext())
                            {
                                string code = enumerator.Current;
                                num3 += ((CFormulaSearchData) a).LottAnalyData[i].AnalyLottNumbTrans.FindAll(x => x == code).Count;
                            }
                        }
                        if (((CFormulaSearchData) a).ChoiceItemName.ToString().Contains("三大"))
                        {
                            threshold = 1;
                        }
                        else if (((CFormulaSearchData) a).ChoiceItemName.ToString().Contains("二大"))
                        {
                            threshold = 2;
                        }
                        else if (((CFormulaSearchData) a).ChoiceItemName.ToString().Contains("一大"))
                        {
                            threshold = 3;
                        }
                        else if (((CFormulaSearchData) a).ChoiceItemName.ToString().Contains("二小"))
                        {
                            threshold = 4;
                        }
                        else if (((CFormulaSearchData) a).ChoiceItemName.ToString().Contains("三小"))
                        {
                            threshold = 5;
                        }
                        // IsSure selects polarity: when false, a hit means the count stayed below
                        // the threshold.
                        isHit = (num3 >= threshold) == ((CFormulaSearchData) a).IsSure;
                    }
                    else if (((CFormulaSearchData) a).ChoiceItemGroup.Equals(EChoiceItemList_Group.单双))
                    {
                        // Here the forecast codes must account for every entry of the analysed
                        // numbers.
                        threshold = ((CFormulaSearchData) a).LottAnalyData[i].AnalyLottNumbTrans.Count;
                        num3 = 0;
                        using (List<string>.Enumerator enumerator = pd.ForecastValue.GetEnumerator())
                        {
                            while (enumerator.MoveNext())
                            {
                                string code = enumerator.Current;
                                num3 += ((CFormulaSearchData) a).LottAnalyData[i].AnalyLottNumbTrans.FindAll(x => x == code).Count;
                            }
                        }
                        isHit = (num3 >= threshold) == ((CFormulaSearchData) a).IsSure;
                    }
                    else if (((CFormulaSearchData) a).ChoiceItemGroup.Equals(EChoiceItemList_Group.龙虎) || ((CFormulaSearchData) a).ChoiceItemGroup.Equals(EChoiceItemList_Group.任选Ⅰ))
                    {
                        // The analysed entries are joined into one string, and a hit requires that
                        // exact string among the forecast values.
                        item = string.Concat(new List<string>(((CFormulaSearchData) a).LottAnalyData[i].AnalyLottNumbTrans));
                        isHit = (pd.ForecastValue.Contains(item) == ((CFormulaSearchData) a).IsSure);
                    }
                    else
                    {
                        // Default rule: any shared entry between forecast and analysed numbers
                        // counts, again inverted when IsSure is false.
                        isHit = (pd.ForecastValue.Intersect<string>(((CFormulaSearchData) a).LottAnalyData[i].AnalyLottNumbTrans).Count<string>() >= 1) == ((CFormulaSearchData) a).IsSure;
                    }
                    if (isHit)
                    {
                        pd.IsWin = true;
                        pd.LastIssue = ((CFormulaSearchData) a).LottAnalyData[i].SourceLottIssue;
                        pd.LastNumb = ((CFormulaSearchData) a).LottAnalyData[i].SourceLottNumb;
                        pd.LastNumb_Analy = ((CFormulaSearchData) a).LottAnalyData[i].AnalyLottNumb;
                        plans.Add((CPlanData) pd.Clone());
                        // Clearing pd makes the next pass start a new plan at the following issue.
                        pd = null;
                        continue;
                    }
                    // No hit after PlanCycle issues closes the plan as lost, recording the issue
                    // where it ended.
                    if (pd.Index >= ((CFormulaSearchData) a).PlanCycle)
                    {
                        pd.IsWin = false;
                        pd.LastIssue = ((CFormulaSearchData) a).LottAnalyData[i].SourceLottIssue;
                        pd.LastNumb = ((CFormulaSearchData) a).LottAnalyData[i].SourceLottNumb;
                        pd.LastNumb_Analy = ((CFormulaSearchData) a).LottAnalyData[i].AnalyLottNumb;
                        plans.Add((CPlanData) pd.Clone());
                        pd = null;
                    }
                    continue;
                }
                // Open plan, IsWin still null. Example: PlanCycle 3, five draws, a plan started at
                // i = 3 with issues [h3, h4, g1], where g1 is generated. At i = 5, Index is 3, so
                // LastIssue is g1, the issue still to be drawn.
                pd.LastIssue = pd.PlanIssues[pd.Index - 1];
                plans.Add((CPlanData) pd.Clone());
            }
            return plans;
        }
    }
}
