/*
 * Backtests a seeded random forecast against a sequence of analysed draws and returns one record
 * per plan. Each plan spans PlanCycle issues and is settled as a hit or a miss on the draws it
 * covers. One extra pass past the last draw records the plan that is still open, with IsWin left
 * null.
 */
using zenleNo.Classs;
using zenleNo.K3.Enums;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace cyneRio.PlanFormula.K3
{
    class PlanTesting
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<CPlanData> PlanTest(CFormulaSearchData searchData)
        {
            List<CPlanData> ResultList = new List<CPlanData>();
            CPlanData DealWithPlan = null;
            var RandomSeedValue = string.Empty;
            var PlanIssues = new List<string>();
            // Runs one step past the last draw. At that step DealWithPlan is either still open or
            // newly created, so the result always ends with exactly one pending plan.
            for (int i = 0; i < searchData.LottAnalyData.Count + 1; i++)
            {
                //第一次要初始化期号
                if (DealWithPlan == null)
                {
                    DealWithPlan = new CPlanData()
                    {
                        PlanIssues = new List<string>(),
                        ForecastValue = new List<string>(),
                        IsWin = null,
                        Index = 0,
                    };
                    // Fills PlanCycle issues, starting at draw i. For example, with 10 draws, i =
                    // 9 and PlanCycle 3, the plan takes draw 9's issue and then asks
                    // GetNetIssueList for 2 more after it. If no issue is known yet, the last
                    // draw's issue is used as the base, and LottAnalyData.Last() throws when the
                    // data is empty.
                    for (int j = i; j < i + searchData.PlanCycle; j++)
                    {
                        if (j < searchData.LottAnalyData.Count)
                            DealWithPlan.PlanIssues.Add(searchData.LottAnalyData[j].SourceLottIssue);
                        else
                        {
                            RandomSeedValue = DealWithPlan.PlanIssues.Count >= 1 ? DealWithPlan.PlanIssues.Last() : searchData.LottAnalyData.Last().SourceLottIssue;
                            DealWithPlan.PlanIssues = DealWithPlan.PlanIssues.Concat(FunHelper.GetNetIssueList(searchData.LottType, RandomSeedValue, 0, searchData.PlanCycle - DealWithPlan.PlanIssues.Count)).ToList();
                            break;
                        }
                    }
                    // The seed comes from the search code and the last three digits of the plan's
                    // first issue. The same code and start issue therefore always reproduce the
                    // same forecast.
                    var RandomSeed = SearchHelper.GetRandomSeed(searchData.SearchCode, (DealWithPlan.PlanIssues.First()).ToEndInt(3));

                    var GetRandom = new System.Random(RandomSeed);
                    DealWithPlan.ForecastValue = SearchHelper.GetRandomNumb(searchData.AllLottNumb, GetRandom, searchData.CodeCount);
                }
                // Index counts how many draws this plan has been checked against, starting at 1.
                DealWithPlan.Index++;
                if (i < searchData.LottAnalyData.Count)
                {
                    var IsGetWin = false;
                    if (searchData.ChoiceItemGroup.Equals(EChoiceItemList_Group.RenXianDanMa))
                    {
                        // Each forecast value adds every occurrence of that value in the draw. A
                        // forecast of [3] against a draw of 3, 3 and 5 gives 2.
                        var HitCount = 0;
                        foreach (var item in DealWithPlan.ForecastValue)
                        {
                            HitCount += searchData.LottAnalyData[i].AnalyLottNumbTrans.FindAll(a => a == item).Count;
                        }
                        // Names containing RenYi need 1 hit and RenEr need 2. Any other name keeps
                        // int.MaxValue, which a count can never reach.
                        var HitCountValue = int.MaxValue;
                        if (searchData.ChoiceItemName.ToString().Contains("RenYi"))
                            HitCountValue = 1;
                        else if (searchData.ChoiceItemName.ToString().Contains("RenEr"))
                            HitCountValue = 2;
                        // The comparison >= is evaluated before ==, so the hit test is compared
                        // with IsSure. A non-sure plan wins when the threshold is not reached.
                        IsGetWin = (HitCount >= HitCountValue == searchData.IsSure);
                    }
                    else if (searchData.ChoiceItemGroup.Equals(EChoiceItemList_Group.DinZouZhiXian))
                    {
                        // This group needs as many hits as the draw has numbers, so all drawn
                        // values must be covered.
                        var HitCountValue = searchData.LottAnalyData[i].AnalyLottNumbTrans.Count;
                        var HitCount = 0;
                        foreach (var item in DealWithPlan.ForecastValue)
                        {
                            HitCount += searchData.LottAnalyData[i].AnalyLottNumbTrans.FindAll(a => a == item).Count;
                        }
                        IsGetWin = (HitCount >= HitCountValue == searchData.IsSure);
                    }
                    else
                    {
                        // Any shared value counts as a hit here, and IsSure again inverts the
                        // outcome.
                        IsGetWin = (DealWithPlan.ForecastValue.Intersect(searchData.LottAnalyData[i].AnalyLottNumbTrans).Count() >= 1 == searchData.IsSure);
                    }
                    if (IsGetWin)
                    {
                        DealWithPlan.IsWin = true;
                        DealWithPlan.LastIssue = searchData.LottAnalyData[i].SourceLottIssue;
                        DealWithPlan.LastNumb = searchData.LottAnalyData[i].SourceLottNumb;
                        DealWithPlan.LastNumb_Analy = searchData.LottAnalyData[i].AnalyLottNumb;
                        ResultList.Add((CPlanData)DealWithPlan.Clone());
                        // Clearing the plan makes the next iteration open a new one, starting at
                        // the following draw.
                        DealWithPlan = null;
                    }
                    else if (DealWithPlan.Index >= searchData.PlanCycle)
                    {
                        DealWithPlan.IsWin = false;
                        DealWithPlan.LastIssue = searchData.LottAnalyData[i].SourceLottIssue;
                        DealWithPlan.LastNumb = searchData.LottAnalyData[i].SourceLottNumb;
                        DealWithPlan.LastNumb_Analy = searchData.LottAnalyData[i].AnalyLottNumb;
                        ResultList.Add((CPlanData)DealWithPlan.Clone());
                        DealWithPlan = null;
                    }
                }
                //1.1处理超出的的未完成方案
                else
                {
                    // On the extra step, Index has just been incremented, so Index - 1 points to
                    // the plan issue still waiting for a draw. That issue is recorded while IsWin
                    // stays null.
                    DealWithPlan.LastIssue = DealWithPlan.PlanIssues[DealWithPlan.Index - 1];
                    ResultList.Add((CPlanData)DealWithPlan.Clone());
                }
            }
            return ResultList;
        }
    }
}
