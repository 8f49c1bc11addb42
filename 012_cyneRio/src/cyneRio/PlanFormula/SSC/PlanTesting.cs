/*
 * Backtests a prediction plan over analysed lottery data and returns each finished plan plus one
 * still-open plan. A plan covers PlanCycle issues. Its forecast comes from a Random seeded by the
 * search code and the plan's first issue, so the same inputs always give the same forecast. Each
 * draw is checked with a rule chosen by the choice-item group. A plan closes as a win on the first
 * hit, or as a loss after PlanCycle misses, and a fresh plan starts on the next draw. One extra
 * pass past the data adds the open plan with no result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zenleNo.Classs;
using zenleNo.SSC.Enums;

namespace cyneRio.PlanFormula.SSC
{
    //回測計畫方式
    class PlanTesting
    {
        /// <summary>
        /// 開始回測計畫
        /// </summary>
        internal static List<CPlanData> PlanTest(CFormulaSearchData searchData)
        {
            List<CPlanData> planData_Return = new List<CPlanData>();
            //產生回撥計畫
            Random mRdm;
            string lLastIssue = string.Empty;
            CPlanData NewPlanData = null;
            bool lIsSucceed;
            int seed;
            int lGroupInt;
            List<string> lGroupSetList = new List<string>();
            //開始進行回測
            for (int i = 0; i < searchData.LottAnalyData.Count + 1; i++)
            {
                //--------------------------------------------
                if (NewPlanData == null)
                {
                    NewPlanData = new CPlanData()
                    {
                        PlanIssues = new List<string>(),
                        ForecastValue = new List<string>(),
                        IsWin = null,
                        Index = 0
                    };
                    // Collects the plan's issues from the data. Past the end it asks
                    // GetNetIssueList for the rest. With 10 rows, i 8 and PlanCycle 5, rows 8 and
                    // 9 are added, then 3 more issues are requested after row 9's issue.
                    for (int j = i; j < i + searchData.PlanCycle; j++)
                    {
                        //--------------------------------------------
                        if (j < searchData.LottAnalyData.Count)
                            NewPlanData.PlanIssues.Add(searchData.LottAnalyData[j].SourceLottIssue);
                        else
                        {
                            lLastIssue = NewPlanData.PlanIssues.Count >= 1 ? NewPlanData.PlanIssues.Last() : searchData.LottAnalyData.Last().SourceLottIssue;
                            NewPlanData.PlanIssues = NewPlanData.PlanIssues.Concat(
                                FunHelper.GetNetIssueList(searchData.LottType, lLastIssue, 0, searchData.PlanCycle - NewPlanData.PlanIssues.Count)).ToList();
                            break;
                        }
                    }
                    // The seed depends on the first planned issue, so rebuilding a plan for the
                    // same issue reproduces the same forecast numbers.
                    seed = SearchHelper.GetRandomSeed
                        (searchData.SearchCode, NewPlanData.PlanIssues.First().ToEndInt(3));
                    mRdm = new Random(seed);
                    //--------------------------------------------
                    if (searchData.ChoiceItemGroup.Equals(EChoiceItemList_Group.DinWeiZhiXian))
                    {
                        lGroupSetList.Clear();
                        lGroupInt = searchData.LottAnalyData.First().AnalyLottNumbTrans.Count;
                        for (int j = 0; j < lGroupInt; j++)
                        {
                            lGroupSetList = SearchHelper.GetRandomNumb(searchData.AllLottNumb, mRdm, searchData.CodeCount);
                            NewPlanData.ForecastValue.Add(string.Concat(lGroupSetList));
                        }
                    }
                    else
                        NewPlanData.ForecastValue = SearchHelper.GetRandomNumb(searchData.AllLottNumb, mRdm, searchData.CodeCount);
                }
                // Index counts the draws this plan has been tested against, starting at 1, and is
                // compared with PlanCycle below.
                NewPlanData.Index++;
                //--------------------------------------------
                //從起始位置開始檢查回測是否成功
                if (i < searchData.LottAnalyData.Count)
                {
                    lIsSucceed = false;
                    //--------------------------------------------
                    if (searchData.ChoiceItemGroup.Equals(EChoiceItemList_Group.RenXianDanMa))
                    {
                        // seed is reused here as a hit counter. The threshold comes from the item
                        // name: RenEr 2, RenSan 3, RenSi 4. With no match it stays int.MaxValue,
                        // so the count comparison is always false.
                        seed = 0;
                        lGroupInt = int.MaxValue;
                        foreach (var item in NewPlanData.ForecastValue)
                        {
                            seed += searchData.LottAnalyData[i].AnalyLottNumbTrans.FindAll(a => a == item).Count;
                        }
                        if (searchData.ChoiceItemName.ToString().Contains("RenEr"))
                            lGroupInt = 2;
                        else if (searchData.ChoiceItemName.ToString().Contains("RenSan"))
                            lGroupInt = 3;
                        else if (searchData.ChoiceItemName.ToString().Contains("RenSi"))
                            lGroupInt = 4;
                        // The >= is evaluated before ==, so the result is (hits >= threshold) ==
                        // IsSure. With IsSure false, a miss counts as success: RenEr with 1 hit
                        // gives (1 >= 2) == false, which is true.
                        lIsSucceed = seed >= lGroupInt == searchData.IsSure;
                    }
                    else if (searchData.ChoiceItemGroup.Equals(EChoiceItemList_Group.DinWeiZhiXian))
                    {

                        seed = 0;
                        for (int j = 0; j < searchData.LottAnalyData[i].AnalyLottNumbTrans.Count; j++)
                        {
                            // Matches by substring on each position's forecast string, and every
                            // position must match for the count to reach the total.
                            if (NewPlanData.ForecastValue[j].Contains(searchData.LottAnalyData[i].AnalyLottNumbTrans[j]))
                                seed++;
                        }
                        lIsSucceed = seed >= searchData.LottAnalyData[i].AnalyLottNumbTrans.Count == searchData.IsSure;
                    }
                    else if (searchData.ChoiceItemGroup.Equals(EChoiceItemList_Group.ZouXianDaDi))
                    {
                        lGroupInt = searchData.LottAnalyData[i].AnalyLottNumbTrans.Count;
                        seed = 0;
                        foreach (var item in NewPlanData.ForecastValue)
                        {
                            seed += searchData.LottAnalyData[i].AnalyLottNumbTrans.FindAll(a => a == item).Count;
                        }
                        lIsSucceed = seed >= lGroupInt == searchData.IsSure;
                    }
                    else if (searchData.ChoiceItemGroup.Equals(EChoiceItemList_Group.BuDinWeiDan))
                    {
                        seed = 0;
                        for (int j = 0; j < searchData.LottAnalyData[i].AnalyLottNumbTrans.Count; j++)
                        {
                            if (NewPlanData.ForecastValue.Contains(searchData.LottAnalyData[i].AnalyLottNumbTrans[j]))
                                seed++;
                        }
                        lIsSucceed = seed >= 1 == searchData.IsSure;
                    }
                    else
                        lIsSucceed = NewPlanData.ForecastValue.Intersect(searchData.LottAnalyData[i].AnalyLottNumbTrans).Count() >= 1 == searchData.IsSure;
                    //--------------------------------------------
                    if (lIsSucceed)
                    {
                        NewPlanData.IsWin = true;
                        NewPlanData.LastIssue = searchData.LottAnalyData[i].SourceLottIssue;
                        NewPlanData.LastNumb = searchData.LottAnalyData[i].SourceLottNumb;
                        NewPlanData.LastNumb_Analy = searchData.LottAnalyData[i].AnalyLottNumb;
                        // The plan is stored as a clone and the reference is dropped, so the next
                        // iteration builds a new plan starting at the following draw.
                        planData_Return.Add((CPlanData)NewPlanData.Clone());
                        NewPlanData = null;
                    }
                    else if (NewPlanData.Index >= searchData.PlanCycle)
                    {
                        NewPlanData.IsWin = false;
                        NewPlanData.LastIssue = searchData.LottAnalyData[i].SourceLottIssue;
                        NewPlanData.LastNumb = searchData.LottAnalyData[i].SourceLottNumb;
                        NewPlanData.LastNumb_Analy = searchData.LottAnalyData[i].AnalyLottNumb;
                        planData_Return.Add((CPlanData)NewPlanData.Clone());
                        NewPlanData = null;
                    }
                }
                else
                {
                    // PlanIssues[Index - 1] is the issue now awaiting a draw. For example, a plan
                    // tested once has Index 2 here and points at its second issue. LastNumb stays
                    // null, which makes the formatters show this row as waiting.
                    NewPlanData.LastIssue = NewPlanData.PlanIssues[NewPlanData.Index - 1];
                    planData_Return.Add((CPlanData)NewPlanData.Clone());
                }
            }
            return planData_Return;
        }
    }
}
