/*
 * Back-tests randomly generated forecasts against the analysed draw history. PlanTest walks the
 * draws in order and opens a plan whenever none is open. The plan gets PlanCycle issues and a
 * forecast drawn from a Random seeded with the search code and the plan's first issue. Each draw
 * is checked under the rule group's hit rule. A plan closes on a win, or as a loss once it has
 * seen PlanCycle draws, and a cloned record is stored. One extra pass after the last draw stores
 * the plan still open as pending.
 */
using zenleNo.LHC.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace cyneRio.PlanFormula.LHC
{
    /// <summary>
    /// 規則測試
    /// </summary>
    class PlanTesting
    {
        #region=========== 規劃進行測試 ============

        /// <summary>
        /// 規劃進行測試
        /// </summary>
        internal static List<zenleNo.Classs.CPlanData> PlanTest(zenleNo.Classs.CFormulaSearchData searchData)
        {
            List<zenleNo.Classs.CPlanData> WinData = new List<zenleNo.Classs.CPlanData>();
            System.Random random = new System.Random(searchData.SearchCode);
            string nowIssue = string.Empty;//當前計畫最後期號
            zenleNo.Classs.CPlanData WinItem = null;
            // The loop runs one step past the last draw; that step (i == Count) records the
            // pending plan.
            for (int i = 0; i < searchData.LottAnalyData.Count + 1; i++)
            {
                //指定周期的內容，從第一個出現的號碼開始計算。
                if(WinItem==null)
                {
                    WinItem = new zenleNo.Classs.CPlanData();
                    WinItem.PlanIssues = new List<string>();
                    WinItem.ForecastValue = new List<string>();
                    WinItem.IsWin = null;
                    WinItem.Index = 0;
                    //指定周期
                    for (int j = i; j < i + searchData.PlanCycle; j++)
                    {
                        if (j < searchData.LottAnalyData.Count)
                        {
                            WinItem.PlanIssues.Add(searchData.LottAnalyData[j].SourceLottIssue);
                        }
                        else
                        {
                            // On the extra pass with no plan open, PlanIssues is still empty, so
                            // generation starts from the last historical issue and yields all
                            // PlanCycle issues.
                            nowIssue = (WinItem.PlanIssues.Count >= 1 ? WinItem.PlanIssues.Last() : searchData.LottAnalyData.Last().SourceLottIssue);
                            WinItem.PlanIssues = WinItem.PlanIssues.Concat(FunHelper.GetNetIssueList(searchData.LottType, nowIssue, 0, searchData.PlanCycle - WinItem.PlanIssues.Count)).ToList();
                            break;
                        }
                    }
                    // The seed depends only on the search code and the first issue. The same
                    // search on the same history therefore always yields the same forecast for a
                    // given plan.
                    random = new System.Random(SearchHelper.GetRandomSeed(searchData.SearchCode, ExtendedFun.ToEndInt(WinItem.PlanIssues.First(), 3)));
                    WinItem.ForecastValue = SearchHelper.GetRandomNumb(searchData.AllLottNumb, random, searchData.CodeCount);
                }

                // Index counts the draws this plan has been checked against, starting at 1 for the
                // draw where it opened.
                WinItem.Index++;
                //如果中獎則進行記錄
                if (i < searchData.LottAnalyData.Count)
                {
                    bool isWin = false;
                    #region//判斷是否中獎
                    // Each hit count is compared with IsSure. With IsSure false, a win means the
                    // condition failed, for example fewer than 2 hits for ReQianZhong.
                    if(searchData.ChoiceItemGroup.Equals(EChoiceItemList_Group.LianMa))//特注規則判斷
                    {
                        switch ((EChoiceItemList)searchData.ChoiceItemName)
                        {
                            case EChoiceItemList.LianMa_ReQianZhong:
                                isWin = searchData.LottAnalyData[i].AnalyLottNumbTrans.Intersect(WinItem.ForecastValue).Count() >= 2 == searchData.IsSure;
                                break;
                            case EChoiceItemList.LianMa_SanQianZhong:
                                isWin = searchData.LottAnalyData[i].AnalyLottNumbTrans.Intersect(WinItem.ForecastValue).Count() >= 3 == searchData.IsSure;
                                break;
                            case EChoiceItemList.LianMa_ReZhongTe:
                                isWin = searchData.LottAnalyData[i].AnalyLottNumbTrans.Intersect(WinItem.ForecastValue).Count() >= 2 == searchData.IsSure;
                                break;
                            case EChoiceItemList.LianMa_TeChuan:
                                // TeChuan needs at least one hit among the first six drawn numbers
                                // and at least one among those after them.
                                isWin = (searchData.LottAnalyData[i].AnalyLottNumbTrans.Take(6).Intersect(WinItem.ForecastValue).Count() >= 1 && searchData.LottAnalyData[i].AnalyLottNumbTrans.Skip(6).Intersect(WinItem.ForecastValue).Count() >= 1) == searchData.IsSure;
                                break;
                        }
                    }
                    else if (searchData.ChoiceItemGroup.Equals(EChoiceItemList_Group.BuZhong))//不中類規則判斷
                    {
                        // If the rule matches no case, startIndex stays int.MaxValue. The limit is
                        // then far below zero, so the condition is false and isWin equals !IsSure.
                        int startIndex = int.MaxValue;
                        switch ((EChoiceItemList)searchData.ChoiceItemName)
                        {
                            case EChoiceItemList.BuZhong_WuBuZhong:
                                startIndex = 5;
                                break;
                            case EChoiceItemList.BuZhong_LiuBuZhong:
                                startIndex = 6;
                                break;
                            case EChoiceItemList.BuZhong_QiBuZhong:
                                startIndex = 7;
                                break;
                            case EChoiceItemList.BuZhong_BaBuZhong:
                                startIndex = 8;
                                break;
                            case EChoiceItemList.BuZhong_JouBuZhong:
                                startIndex = 9;
                                break;
                            case EChoiceItemList.BuZhong_ShiBuZhong:
                                startIndex = 10;
                                break;
                        }
                        // Win when the hits are at most the forecast size minus startIndex. With a
                        // 10-number forecast and WuBuZhong (5), the condition holds with 5 or
                        // fewer hits.
                        isWin = searchData.LottAnalyData[i].AnalyLottNumbTrans.Intersect(WinItem.ForecastValue).Count() <= WinItem.ForecastValue.Count-startIndex == searchData.IsSure;
                    }
                    else if (searchData.ChoiceItemGroup.Equals(EChoiceItemList_Group.PinTeWei))//連肖類規則判斷
                    {
                        int startIndex = int.MaxValue;
                        switch ((EChoiceItemList)searchData.ChoiceItemName)
                        {
                            case EChoiceItemList.PinTeWei_1:
                                startIndex = 1;
                                break;
                            case EChoiceItemList.PinTeWei_2:
                                startIndex = 2;
                                break;
                            case EChoiceItemList.PinTeWei_3:
                                startIndex = 3;
                                break;
                            case EChoiceItemList.PinTeWei_4:
                                startIndex = 4;
                                break;
                        }
                        // PinTeWei needs at least startIndex hits. An unmatched rule keeps
                        // int.MaxValue, which can never be reached.
                        isWin = searchData.LottAnalyData[i].AnalyLottNumbTrans.Intersect(WinItem.ForecastValue).Count() >= startIndex == searchData.IsSure;
                    }
                    else//規則判斷
                    {
                        // All other rules count as hit when the draw shares at least one number
                        // with the forecast.
                        isWin = searchData.LottAnalyData[i].AnalyLottNumbTrans.Intersect(WinItem.ForecastValue).Count() >= 1 == searchData.IsSure;
                    }
                    #endregion
                    //判斷規則是否有中獎
                    if (isWin)
                    {
                        WinItem.IsWin = true;
                        WinItem.LastIssue = searchData.LottAnalyData[i].SourceLottIssue;
                        WinItem.LastNumb = searchData.LottAnalyData[i].SourceLottNumb;
                        WinItem.LastNumb_Analy = searchData.LottAnalyData[i].AnalyLottNumb;
                        WinData.Add((zenleNo.Classs.CPlanData)WinItem.Clone());
                        WinItem = null;
                    }
                    else if(WinItem.Index >= searchData.PlanCycle)
                    {
                        WinItem.IsWin = false;
                        WinItem.LastIssue = searchData.LottAnalyData[i].SourceLottIssue;
                        WinItem.LastNumb = searchData.LottAnalyData[i].SourceLottNumb;
                        WinItem.LastNumb_Analy = searchData.LottAnalyData[i].AnalyLottNumb;
                        WinData.Add((zenleNo.Classs.CPlanData)WinItem.Clone());
                        WinItem = null;
                    }
                }
                // 最後一期尚未開獎
                else
                {
                    // On the extra pass the plan is still pending. IsWin stays null and LastIssue
                    // is the issue it waits on. For a plan opened at draw 8 with a cycle of 3 and
                    // 10 draws, Index reaches 3 here, so LastIssue is PlanIssues[2], the generated
                    // issue.
                    WinItem.LastIssue = WinItem.PlanIssues[WinItem.Index - 1];
                    WinData.Add((zenleNo.Classs.CPlanData)WinItem.Clone());
                }
            }
            return WinData;
        }
        #endregion
    }
}
