/*
 * Backtests a forecasting plan against historical analysed draws and returns one entry per plan.
 * The draws are walked in order, with one extra pass for the upcoming draw. Each plan covers up to
 * PlanCycle consecutive issues, and its forecast numbers come from a Random seeded with the search
 * code and the plan's first issue. A plan ends as a win on the first draw that matches, or as a
 * loss once its cycle runs out. A clone is then stored and the next plan starts at the following
 * draw. The plan still open at the final pass is stored with IsWin left null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zenleNo.Classs;
using zenleNo.PK10.Enums;
using static zalvaVia.App;

namespace cyneRio.PlanFormula.PK10
{
    class PlanTesting
    {

        /// <summary>
        /// 方案回测
        /// </summary>
        /// <returns></returns>
        internal static List<CPlanData> PlanTest(CFormulaSearchData searchData)
        {
            // Entries are stored as clones, so setting nowPlan to null afterwards does not affect
            // what was already recorded.
            List<CPlanData> searchResult = new List<CPlanData>();

            Random randomKey;
            string planIssue = string.Empty;
            CPlanData nowPlan = null;


            //数据追号总次数 = 回测数据 + 最后一期
            for (int i = 0; i < searchData.LottAnalyData.Count + 1; i++)
            {
                // A null plan means this is the first pass or the previous plan has just ended, so
                // a new plan starts at draw i.
                if (nowPlan == null)
                {
                    nowPlan = new CPlanData()
                    {
                        PlanIssues = new List<string>(),
                        ForecastValue = new List<string>(),
                        IsWin = null,
                        Index = 0,
                    };


                    //获得可追的期号List
                    for (int issueIndex = i; issueIndex < i + searchData.PlanCycle; issueIndex++)
                    {
                        if (issueIndex < searchData.LottAnalyData.Count)
                        {
                            nowPlan.PlanIssues.Add(searchData.LottAnalyData[issueIndex].SourceLottIssue);
                        }
                        else
                        {
                            planIssue = nowPlan.PlanIssues.Count >= 1 ?
                                nowPlan.PlanIssues.Last() : searchData.LottAnalyData.Last().SourceLottIssue;

                            nowPlan.PlanIssues = nowPlan.PlanIssues.Concat(
                                FunHelper.GetNetIssueList(searchData.LottType, planIssue, 0, searchData.PlanCycle - nowPlan.PlanIssues.Count)
                                ).ToList();
                            break;
                        }
                    }

                    //种子
                    int seedValue = SearchHelper.GetRandomSeed(searchData.SearchCode,
                        ExtendedFun.ToEndInt(nowPlan.PlanIssues.First(), 3));
                    randomKey = new Random(seedValue);
                    nowPlan.ForecastValue = SearchHelper.GetRandomNumb(searchData.AllLottNumb, randomKey,
                    searchData.CodeCount);

                }

                // Index counts the draws this plan has been checked against; it is 1 on the plan's
                // first draw.
                nowPlan.Index++;

                //回测数据中的计划预测
                if (i < searchData.LottAnalyData.Count)
                {
                    bool isright = false;

                    //追3码
                    if (searchData.ChoiceItemGroup.Equals(EChoiceItemList_Group.DinZouZhiXian))
                    {
                        int count = searchData.LottAnalyData[i].AnalyLottNumbTrans.Count;
                        int rightCount = 0;
                        foreach (string item in nowPlan.ForecastValue)
                        {
                            rightCount += searchData.LottAnalyData[i].AnalyLottNumbTrans.FindAll(a => a == item).Count;
                        }
                        // Because >= binds tighter than ==, the result is (rightCount >= count) ==
                        // IsSure. When IsSure is false, the test is inverted. Example: forecast
                        // "3","7" against drawn "3","3","7" gives rightCount 3, which reaches
                        // count 3.
                        isright = rightCount >= count == searchData.IsSure;
                    }
                    else if (searchData.ChoiceItemGroup.Equals(EChoiceItemList_Group.DanXianDaDi)) //追全
                    {
                        // The whole analysed draw is joined into one string and must equal one
                        // forecast entry.
                        string str = string.Concat(searchData.LottAnalyData[i].AnalyLottNumbTrans);
                        isright = nowPlan.ForecastValue.Contains(str) == searchData.IsSure;
                    }
                    //追2--追5
                    else if (searchData.ChoiceItemGroup.ToString().Contains("RenXianDan"))
                    {
                        // int.MaxValue stays when no case matches, so such a choice can never
                        // reach count and isright equals !IsSure.
                        int count = int.MaxValue;
                        switch (searchData.ChoiceItemGroup)
                        {
                            case EChoiceItemList_Group.RenXianDan2: count = 2; break;
                            case EChoiceItemList_Group.RenXianDan3: count = 3; break;
                            case EChoiceItemList_Group.RenXianDan4: count = 4; break;
                            case EChoiceItemList_Group.RenXianDan5: count = 5; break;
                        }

                        int rightCount = 0;
                        foreach (string item in nowPlan.ForecastValue)
                        {
                            rightCount += searchData.LottAnalyData[i].AnalyLottNumbTrans.FindAll(a => a == item).Count;
                        }
                        isright = rightCount >= count == searchData.IsSure;
                    }
                    //其它选择项
                    else
                    {
                        // For any other choice, one shared value between forecast and draw is
                        // enough.
                        isright = nowPlan.ForecastValue.Intersect(searchData.LottAnalyData[i].AnalyLottNumbTrans).Count() >= 1 == searchData.IsSure;
                    }



                    //是否中奖
                    if (isright)
                    {
                        nowPlan.IsWin = true;
                        nowPlan.LastIssue = searchData.LottAnalyData[i].SourceLottIssue;
                        nowPlan.LastNumb = searchData.LottAnalyData[i].SourceLottNumb;
                        nowPlan.LastNumb_Analy = searchData.LottAnalyData[i].AnalyLottNumb;
                        searchResult.Add(nowPlan.Clone() as CPlanData);
                        nowPlan = null;
                    }
                    //红现失败计划
                    else if (nowPlan.Index >= searchData.PlanCycle)
                    {
                        nowPlan.IsWin = false;
                        nowPlan.LastIssue = searchData.LottAnalyData[i].SourceLottIssue;
                        nowPlan.LastNumb = searchData.LottAnalyData[i].SourceLottNumb;
                        nowPlan.LastNumb_Analy = searchData.LottAnalyData[i].AnalyLottNumb;
                        searchResult.Add(nowPlan.Clone() as CPlanData);
                        nowPlan = null;
                    }
                }
                //最后到期
                else
                {
                    // On the final pass Index was just incremented, so Index-1 points to the issue
                    // for the upcoming draw; IsWin stays null.
                    nowPlan.LastIssue = nowPlan.PlanIssues[nowPlan.Index - 1];
                    searchResult.Add(nowPlan.Clone() as CPlanData);
                }
            }

            return searchResult;
        }
    }
}
