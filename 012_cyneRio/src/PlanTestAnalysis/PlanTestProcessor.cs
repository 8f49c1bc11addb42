/*
 * Scores bet plans against drawn results and updates the betting items in place. ProcessPlanTest
 * goes through each unfinished betting item one issue at a time and finds the draw for that issue.
 * It then decides which positions win under the item's play type and adds prize money taken from
 * GetBonus, which reads the project's bonus setups. A plan ends at its first winning issue or at
 * its last issue, and later issues are marked 终止. A final pass writes a running profit total
 * across the completed items.
 */
using zalvaVia;
using System;
using System.Collections.Generic;
using System.Linq;
using zenleNo.SSC.Enums;
using zenleNo.Enums;
using zenleNo.kw;
using zenleNo.Classs;
using zendaRen;
using lanleTor;

namespace PlanTestAnalysis
{
    class PlanTestProcessor
    {
        /// <summary>
        /// Picks an EPlanTestBonus tier from the play type, and for the unfixed type also from the
        /// position. It then returns one money field of the first matching bonus setup, chosen by
        /// o. A play type or unfixed position that is not listed keeps the default BonusTwo. If no
        /// setup matches, or o is any other value, the result is 0.
        /// </summary>
        private double GetBonus(Enum a, EPlanTestPosition i, EBonusType o, string @as)
        {
            zalvaVia.CBonusSetUp by;
            EPlanTestBonus to = EPlanTestBonus.BonusTwo;
            switch ((EChoicePlanTestItem)a)
            {
                case EChoicePlanTestItem.PlanTestTypeFixed:
                    to = EPlanTestBonus.BonusZero;
                    break;
                case EChoicePlanTestItem.PlanTestTypeUnfixed:
                    {
                        EPlanTestPosition fw = i;
                        switch (fw)
                        {
                            case EPlanTestPosition.FiveThree:
                                to = EPlanTestBonus.BonusEleven;
                                break;
                            case EPlanTestPosition.Front3Two:
                                to = EPlanTestBonus.BonusNine;
                                break;
                            case EPlanTestPosition.FiveTwo:
                                to = EPlanTestBonus.BonusTen;
                                break;
                            case EPlanTestPosition.FourTwo:
                                to = EPlanTestBonus.BonusTen;
                                break;
                            case EPlanTestPosition.Front3One:
                                to = EPlanTestBonus.BonusEight;
                                break;
                            case EPlanTestPosition.Back3Two:
                                to = EPlanTestBonus.BonusNine;
                                break;
                            case EPlanTestPosition.Back3One:
                                to = EPlanTestBonus.BonusEight;
                                break;
                            case EPlanTestPosition.FourOne:
                                to = EPlanTestBonus.BonusNine;
                                break;
                        }
                    }
                    break;
                case EChoicePlanTestItem.PlanTestTypeDirect5:
                    to = EPlanTestBonus.BonusOne;
                    break;
                case EChoicePlanTestItem.PlanTestTypeDirect4:
                    to = EPlanTestBonus.BonusTwo;
                    break;
                case EChoicePlanTestItem.PlanTestTypeDirect3:
                    to = EPlanTestBonus.BonusThree;
                    break;
                case EChoicePlanTestItem.PlanTestTypeDirect2:
                    to = EPlanTestBonus.BonusFour;
                    break;
                case EChoicePlanTestItem.PlanTestTypeGroup2:
                    to = EPlanTestBonus.BonusFive;
                    break;
                case EChoicePlanTestItem.PlanTestTypeGroup3:
                    // A repeated digit selects BonusSix, so "112" (2 distinct digits out of 3)
                    // gives BonusSix while "123" gives BonusSeven.
                    to = @as.Distinct().Count() < @as.Length ? EPlanTestBonus.BonusSix : EPlanTestBonus.BonusSeven;
                    break;
            }
            by = zalvaVia.App.PlanTestProject.BonusSetUps.FirstOrDefault(a_ => a_.PlanTestBonusType.Equals(to));
            if (by == null) return 0;
            switch (o)
            {
                case EBonusType.DlColor:
                    return by.BonusDollar;
                case EBonusType.CjColor:
                    return by.BonusTenCents;
                case EBonusType.JColor:
                    return by.BonusCents;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// The method can be called again as new draws arrive, because completed items and issues
        /// that are already scored are skipped.
        /// </summary>
        internal void ProcessPlanTest(zalvaVia.PlanTestItem a)
        {
            CpApi cpApi = new lanleTor.CpApi();
            CacheInfo cacheInfo = new CacheInfo();
            foreach (CBettingItem betItem in a.BettingTestList)
            {
                #region //彩种追号基本校验
                if (betItem.IsTestComplete) continue;
                #endregion

                #region //数据筛选
                // Each cached row is joined with string.Concat into one string, and the anonymous
                // key is dropped. Fixed play reads rows 0 to 4 as the five digit places, unfixed
                // play uses only row 0, and the other play types compare whole rows.
                var betData = cacheInfo.ReadPlanTestCacheFile(betItem.BettingDataFilePath).Select(a_ => new { key = a_, val = string.Concat(a_) }).Select(row => row.val).ToList();
                string tempbetData = string.Empty;
                // Holds the net result of the latest scored issue so that the completion step can
                // copy it to the item.
                double lockPlanMoney = 0;
                for (int i = 0; i < betItem.BettingTestInfo.Count; i++)
                {
                    #region //获取需要分析的期
                    // Only 未执行 issues are scored, so issues that were scored earlier or set to 终止
                    // are left as they are.
                    if (betItem.BettingTestInfo[i].PlanState == ELotteryPlanState.未执行)
                    {

                        // LastOrDefault takes the latest entry for the issue. The break stops at
                        // the first issue with no draw yet, which leaves that issue and every
                        // later one for a later call.
                        zenleNo.Classs.CLottDataItem analyData = App.AppCoreProject.LotteryData.LastOrDefault(lott => lott.LottIssue.Equals(betItem.BettingTestInfo[i].PlanIssue));
                        if (analyData == null) break;
                        #endregion
                        #region //开彩结果显示
                        betItem.BettingTestInfo[i].OpenLottery = string.Concat<int>(analyData.LottNumb);
                        #endregion
                        #region //复式分析
                        // With a single bet position only that position's digits are shown; with
                        // two or more positions the full draw is shown.
                        betItem.BettingTestInfo[i].DisLottery = betItem.BettingPositions.Count < 2 ? string.Concat<int>(betItem.BettingPositions[0].ToAnalyPosition().Select(ge => analyData.LottNumb[ge])) : string.Concat<int>(analyData.LottNumb);
                        #endregion
                        int count = 0;
                        // If the cache file is empty, no position is checked. count stays 0, the
                        // issue becomes 未中, and its Money still counts in the net result.
                        if (betData.Count >= 1)
                        {
                            betItem.BettingTestInfo[i].WinPositions.Clear();
                            foreach (EPlanTestPosition t in betItem.BettingPositions)
                            {
                                if (betItem.PlanTestType.Equals(EChoicePlanTestItem.PlanTestTypeUnfixed))
                                {
                                    // Each distinct digit at the position is counted once. For
                                    // example, drawn digits 3,3,7 give "37"; if row 0 is "3" then
                                    // count is 1, and the win adds 1 × PlanMultiple × bonus.
                                    tempbetData = string.Concat<int>(t.ToAnalyPosition().Select(pos => analyData.LottNumb[pos]).Distinct());
                                    count = tempbetData.Count(c => betData[0].Contains(c));
                                    if (count < 1) continue;
                                    betItem.BettingTestInfo[i].WinPositions.Add(t);
                                    #region //计算不定位奖金
                                    betItem.BettingTestInfo[i].WinMoney += count * (betItem.BettingTestInfo[i].PlanMultiple * GetBonus(betItem.PlanTestType, t, betItem.BonusType, tempbetData));
                                    #endregion
                                }
                                else if (betItem.PlanTestType.Equals(EChoicePlanTestItem.PlanTestTypeFixed))
                                {
                                    #region //计算定位投注结果
                                    // Fixed play needs five rows, one per digit place. With fewer
                                    // rows this position is skipped, and the next position repeats
                                    // the same check.
                                    if (betData.Count < 5) continue;
                                    List<EPlanTestPosition> positions = new List<EPlanTestPosition>() { EPlanTestPosition.TenThousand, EPlanTestPosition.Thousand, EPlanTestPosition.Hundreds, EPlanTestPosition.Tens, EPlanTestPosition.Unts };
                                    for (int posIndex = 0; posIndex < positions.Count; posIndex++)
                                    {
                                        tempbetData = string.Concat<int>(positions[posIndex].ToAnalyPosition().Select(pos => analyData.LottNumb[pos]));
                                        // Contains is a substring test, so the row "158" wins when
                                        // the drawn digit is 5.
                                        if (!betData[posIndex].Contains(tempbetData)) continue;
                                        betItem.BettingTestInfo[i].WinPositions.Add(positions[posIndex]);
                                        betItem.BettingTestInfo[i].WinMoney += betItem.BettingTestInfo[i].PlanMultiple * GetBonus(betItem.PlanTestType, positions[posIndex], betItem.BonusType, tempbetData);
                                        count++;
                                    }
                                    // Leaves the position loop after one pass, so the five places
                                    // are checked once however many BettingPositions the item has.
                                    break;
                                    #endregion
                                }
                                else
                                {
                                    List<int> numbers = t.ToAnalyPosition().Select(pos => analyData.LottNumb[pos]).ToList();
                                    if (betItem.PlanTestType.Equals(EChoicePlanTestItem.PlanTestTypeGroup2) || betItem.PlanTestType.Equals(EChoicePlanTestItem.PlanTestTypeGroup3))
                                    {
                                        // Sorting makes group plays independent of order: a draw
                                        // of 3,1,2 becomes "123". That string must equal a whole
                                        // cached row, because List.Contains compares full strings.
                                        numbers.Sort();
                                    }
                                    tempbetData = string.Concat<int>(numbers);
                                    if (!betData.Contains(tempbetData)) continue;
                                    betItem.BettingTestInfo[i].WinPositions.Add(t);
                                    #region //计算复式倍投奖金
                                    betItem.BettingTestInfo[i].WinMoney += betItem.BettingTestInfo[i].PlanMultiple * GetBonus(betItem.PlanTestType, t, betItem.BonusType, tempbetData);
                                    #endregion
                                    count++;
                                }
                            }
                        }
                        betItem.BettingTestInfo[i].WinLength = count;
                        // The state is set before the net total is computed so that this issue's
                        // Money is included in the sum.
                        betItem.BettingTestInfo[i].PlanState = (betItem.BettingTestInfo[i].WinLength >= 1) ? ELotteryPlanState.中奖 : ELotteryPlanState.未中;
                        #region //计算锁定总金额
                        // Net result is this issue's winnings minus the Money of every scored
                        // issue in the plan, this one included. For example, stakes of 2 and 4
                        // with a win of 20 on the second issue give 14.
                        lockPlanMoney = betItem.BettingTestInfo[i].WinMoney - betItem.BettingTestInfo.Where(a_ => a_.PlanState == ELotteryPlanState.未中 || a_.PlanState == ELotteryPlanState.中奖).Sum(a_ => a_.Money);
                        betItem.BettingTestInfo[i].WinOrLossMoney = lockPlanMoney;
                        #endregion
                        // The plan finishes on its first win, or on its last issue after a loss.
                        if (betItem.BettingTestInfo[i].PlanState == ELotteryPlanState.中奖 || i + 1 >= betItem.BettingTestInfo.Count)
                        {
                            #region//当前追号结束,计算输赢;用于控制追号停止方案
                            betItem.IsTestComplete = true;
                            betItem.PlanCycleState = (betItem.BettingTestInfo[i].PlanState == ELotteryPlanState.中奖) ? ELotteryPlanState.中奖 : ELotteryPlanState.未中;
                            betItem.WinOrLossMoney = lockPlanMoney;
                            #endregion
                        }
                        for (int m = i + 1; m < betItem.BettingTestInfo.Count; m++)
                        {
                            #region//截至投注用于终止追号
                            // After a win every later issue becomes 终止. The outer loop only scores
                            // 未执行 issues, so it skips them.
                            if (betItem.BettingTestInfo[i].WinLength >= 1) betItem.BettingTestInfo[m].PlanState = ELotteryPlanState.终止;
                            #endregion

                        }
                        #region //刷新投注明细
                        betItem.BettingTestInfo = betItem.BettingTestInfo;
                        #endregion
                    }
                }
                betItem.BettingTestInfo = betItem.BettingTestInfo;
                #endregion
            }
            #region //盈亏结余计算
            // Keeps a running total over completed items in list order. Each completed item stores
            // the sum up to and including itself; for example, results of -6 and 14 store -6 and
            // 8. Incomplete items are skipped and keep their old WinOrLossMoneySum.
            Double sWinOrLossMoney = 0;
            foreach (CBettingItem betItem in a.BettingTestList)
            {
                if (!betItem.IsTestComplete) continue;
                sWinOrLossMoney += betItem.WinOrLossMoney;
                betItem.WinOrLossMoneySum = sWinOrLossMoney;
            }
            #endregion
        }
    }
}
