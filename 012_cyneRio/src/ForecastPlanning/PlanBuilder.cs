/*
 * Builds a back-tested list of forecast plans by walking the analysed draws in order, with one
 * extra pass after the last draw. Each plan covers up to PlanCycle issues and gets a forecast
 * seeded from the search code and its first issue, so the same inputs always give the same
 * numbers. A plan closes as won when the chosen hit rule matches a draw, or as lost when it
 * reaches PlanCycle draws without a match. The next plan then starts at the following draw. On the
 * extra pass the still-open plan is added with IsWin left null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zenleNo.Classs;
using zenleNo.Enums;
using zenleNo.KL10.Classs.CGoodFormula;
using zenleNo.KL10.Enums;
using DigitUtils;
using PlanMath;
using IssueGeneration;
using zendaRen.Utils;

namespace ForecastPlanning
{
    /// <summary>
    /// 规则验算
    /// </summary>
    class PlanBuilder
    {

        /// <summary>
        /// 验算公式计划
        /// </summary>
        /// <param name="p"></param>
        internal static List<CPlanData> BuildPlans(CFormulaSearchData p)
        {
            ///计划列表
            List<CPlanData> _PlanDataAll = new List<CPlanData>();

            ///计划数据
            CPlanData temp_PlanData = null;

            ///最后一期期号
            string LastIssue = string.Empty;

            ///计划路径 循环体 开始
            for (int i = 0; i < (p.LottAnalyData.Count + 1); i++)
            {

                ///初始化计划数据
                if (temp_PlanData == null)
                {
                    temp_PlanData = new CPlanData();
                    temp_PlanData.PlanIssues = new List<string>();
                    temp_PlanData.ForecastValue = new List<string>();
                    temp_PlanData.IsWin = null;
                    temp_PlanData.Index = 0;

                    #region 初始化期号
                    // Takes real issues from index i onward; e.g. with PlanCycle 3 and 5 draws, a
                    // plan starting at i=3 gets issues 3 and 4 here, and one more is generated
                    // below.
                    for (int j = i; j < (i + p.PlanCycle); j++)
                    {
                        if (j < p.LottAnalyData.Count)
                        {
                            temp_PlanData.PlanIssues.Add(p.LottAnalyData[j].SourceLottIssue);
                        }
                        else
                        {
                            // A plan that starts on the extra pass has no real issues yet, so it
                            // continues from the last analysed draw.
                            LastIssue = temp_PlanData.PlanIssues.Count >= 1 ? temp_PlanData.PlanIssues.Last() : p.LottAnalyData.Last().SourceLottIssue;
                            // Fills the shortfall (PlanCycle minus the issues already taken) from
                            // GenerateCodes, continuing from LastIssue.
                            temp_PlanData.PlanIssues = temp_PlanData.PlanIssues.Concat(PlanRenderHelpers.GenerateCodes(p.LottType, LastIssue, 0, p.PlanCycle - temp_PlanData.PlanIssues.Count)).ToList();
                            break;
                        }
                    }
                    #endregion

                    // The seed depends only on SearchCode and the first issue, so rebuilding a
                    // plan reproduces the same ForecastValue.
                    int tnew_Conde = NumberHelpers.ComputeSeed(p.SearchCode, IssueFormatter.SubLottIssue(temp_PlanData.PlanIssues.First(), 3));
                    Random random = new Random(tnew_Conde);
                    temp_PlanData.ForecastValue = NumberHelpers.PickRandomNumbers(p.AllLottNumb, random, p.CodeCount);
                }
                // Index counts the draws this plan has been checked against, so it reaches
                // PlanCycle on its last allowed draw.
                temp_PlanData.Index++;
                if (i < p.LottAnalyData.Count)
                {
                    bool istouch;
                    if ((p.ChoiceItemGroup).Equals(EChoiceItemList_Group.语句组_形态条件库))
                    {
                        ///碰撞数
                        int thittem = 0;
                        ///参考碰撞数
                        int refhit = int.MaxValue;

                        ///累计碰撞数
                        foreach (string item in temp_PlanData.ForecastValue)
                        {
                            // FindAll counts every occurrence, so a number repeated in
                            // AnalyLottNumbTrans adds more than one hit.
                            thittem += p.LottAnalyData[i].AnalyLottNumbTrans.FindAll(a => item.Equals(a)).Count;
                        }

                        #region 方法1-001
                        // If no name matches, refhit stays int.MaxValue, so the hit test below is
                        // always false before the IsSure comparison.
                        if (p.ChoiceItemName.ToString().Contains("一码中一个以上"))
                        { refhit = 1; }
                        else if (p.ChoiceItemName.ToString().Contains("两码中一个以上"))
                        { refhit = 2; }
                        else if (p.ChoiceItemName.ToString().Contains("三码中一个以上"))
                        { refhit = 3; }
                        else if (p.ChoiceItemName.ToString().Contains("四码中一个以上"))
                        {
                            refhit = 4;
                        }
                        else if (p.ChoiceItemName.ToString().Contains("五码中一个以上"))
                        {
                            refhit = 5;
                        }
                        #endregion
                        // >= binds before ==, so the hit result is compared with IsSure; with
                        // IsSure false, 1 hit against refhit 2 counts as a touch.
                        istouch = thittem >= refhit == p.IsSure;
                    }
                    else if (p.ChoiceItemGroup.Equals(EChoiceItemList_Group.语句组_独胆同步碰撞))
                    {
                        ///碰撞数
                        int thittem = 0;
                        ///参考碰撞数
                        int refhit = p.LottAnalyData[i].AnalyLottNumbTrans.Count;
                        ///累计碰撞数
                        foreach (string item in temp_PlanData.ForecastValue)
                        {
                            thittem += p.LottAnalyData[i].AnalyLottNumbTrans.FindAll(a => item.Equals(a)).Count;
                        }
                        // Every analysed number must be covered, e.g. 3 analysed numbers need at
                        // least 3 hits.
                        istouch = thittem >= refhit == p.IsSure;

                    }
                    else
                    {
                        // Default rule: a single shared number between the forecast and the draw
                        // is a hit.
                        istouch = temp_PlanData.ForecastValue.Intersect(p.LottAnalyData[i].AnalyLottNumbTrans).Count() >= 1 == p.IsSure;
                    }




                    if (istouch)
                    {
                        temp_PlanData.IsWin = true;
                        temp_PlanData.LastIssue = p.LottAnalyData[i].SourceLottIssue;
                        temp_PlanData.LastNumb = p.LottAnalyData[i].SourceLottNumb;
                        temp_PlanData.LastNumb_Analy = p.LottAnalyData[i].AnalyLottNumb;
                        _PlanDataAll.Add((CPlanData)temp_PlanData.Clone());
                        // Clearing the plan makes the next iteration start a new plan at the
                        // following draw.
                        temp_PlanData = null;
                        continue;
                    }
                    else if (temp_PlanData.Index >= p.PlanCycle)
                    {
                        temp_PlanData.IsWin = false;
                        temp_PlanData.LastIssue = p.LottAnalyData[i].SourceLottIssue;
                        temp_PlanData.LastNumb = p.LottAnalyData[i].SourceLottNumb;
                        temp_PlanData.LastNumb_Analy = p.LottAnalyData[i].AnalyLottNumb;
                        _PlanDataAll.Add((CPlanData)temp_PlanData.Clone());
                        temp_PlanData = null;
                        continue;
                    }
                }
                else
                {
                    // Index was below PlanCycle before the increment, so Index - 1 is a valid
                    // position and names the next issue to be drawn.
                    temp_PlanData.LastIssue = temp_PlanData.PlanIssues[temp_PlanData.Index - 1];
                    _PlanDataAll.Add((CPlanData)temp_PlanData.Clone());
                }
            }
            return _PlanDataAll;

        }

    }

}
