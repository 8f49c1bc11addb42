/*
 * Settles back-tested lottery bets against drawn results and totals their profit. StartTestBonus
 * goes through each unfinished betting item's issues in order and matches each waiting issue with
 * its draw in AppCoreProject.LotteryData. It compares the drawn digits with the bet lines read
 * from the item's cache file, then records win positions, winnings and running profit. GetBonus
 * supplies the per-unit prize from PlanTestProject.BonusSetUps. A win or the last issue closes the
 * item and cancels the later issues, and a final pass adds up the profit of closed items in list
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zenleNo.Classs;
using zenleNo.Enums;
using zenleNo.SSC.Enums;
using static zalvaVia.App;
using zalvaVia;
using zendaRen;
using lanleTor;
using zenleNo;

namespace cyneRio.PlanTesting.SSC
{
    class TestBonus
    {
        /// <summary>
        /// Items already marked complete are skipped. Calling this again after new draws arrive
        /// therefore resumes only the items that stopped at an issue with no draw yet.
        /// </summary>
        internal void StartTestBonus(PlanTestItem planTestData)
        {
            CpApi cpApi = new CpApi();

            ICacheInfo cacheInfo = new CacheInfo();

            foreach (CBettingItem betItem in planTestData.BettingTestList)
            {
                if (!betItem.IsTestComplete)
                {
                    // Each cached record is joined into one string, so betData holds one bet line
                    // per record. BuDinWei reads betData[0] as the digit pool, DinWei reads line j
                    // as the digits for place j, and the other play types compare whole lines.
                    var betData = cacheInfo.ReadPlanTestCacheFile(betItem.BettingDataFilePath).Select(a => new { val = string.Concat(a) }).Select(a => a.val).ToList();

                    string analyzeNumber = string.Empty;

                    double sumMoney = 0;

                    int i = 0;

                    // Issues are settled in order. Entries already marked Win, Loss or Cancel are
                    // passed over, so only Wait entries change.
                    while (i < betItem.BettingTestInfo.Count)
                    {
                        if (betItem.BettingTestInfo[i].PlanState == ELotteryPlanState.Wait)
                        {
                            // LastOrDefault takes the last draw with this issue if the data holds
                            // more than one.
                            CLottDataItem analyData = AppCoreProject.LotteryData.LastOrDefault(a=>a.LottIssue.Equals(betItem.BettingTestInfo[i].PlanIssue));
                            // With no draw yet for this issue, the item stays incomplete and this
                            // and later issues stay Wait, to be settled on a later call.
                            if (analyData == null) break;
                            //更换计划开奖注解
                            betItem.BettingTestInfo[i].OpenLottery = string.Concat(analyData.LottNumb);
                            //更改计划位置注解
                            betItem.BettingTestInfo[i].DisLottery = 
                                betItem.BettingPositions.Count >= 2 
                                ? string.Concat(analyData.LottNumb) 
                                : string.Concat(PublicExtendedFun.ToAnalyPosition(betItem.BettingPositions[0]).Select(a => analyData.LottNumb[a]));
                            //计划位置中奖长度
                            int WinCount = 0;
                            //计划投注内容长度
                            if (betData.Count >= 1)
                            {
                                // Clearing first means WinPositions holds only the positions found
                                // in this pass.
                                betItem.BettingTestInfo[i].WinPositions.Clear();

                                // Each chosen position is checked under the rule of the item's
                                // play type.
                                foreach (EPlanTestPosition testType in betItem.BettingPositions)
                                {
                                    if (betItem.PlanTestType.Equals(EChoicePlanTestItem.DinMa_BuDinWei))
                                    {
                                        // Distinct drops repeated digits, so draw digits 3, 3, 7
                                        // at the position give "37".
                                        analyzeNumber = string.Concat(PublicExtendedFun.ToAnalyPosition(testType).Select(a => analyData.LottNumb[a]).Distinct());

                                        // WinCount is how many of those digits appear in the pool
                                        // line. With pool "357", both digits of "37" match, so
                                        // WinCount is 2 and the prize below is counted twice.
                                        WinCount = analyzeNumber.Where(a => betData[0].Contains(a)).Count();

                                        if (WinCount >= 1)
                                        {
                                            betItem.BettingTestInfo[i].WinPositions.Add(testType);
                                            betItem.BettingTestInfo[i].WinMoney += WinCount * (betItem.BettingTestInfo[i].PlanMultiple * GetBonus(betItem.PlanTestType, testType, betItem.BonusType, analyzeNumber));
                                        }
                                    }
                                    else if (betItem.PlanTestType.Equals(EChoicePlanTestItem.DinMa_DinWei))
                                    {
                                        // DinWei needs one bet line per digit place, so with fewer
                                        // than five lines nothing can win.
                                        if (betData.Count >= 5)
                                        {
                                            List<EPlanTestPosition> positions = new List<EPlanTestPosition>()
                                            {
                                              EPlanTestPosition.DinMa_DinWeiEx_1,
                                              EPlanTestPosition.DinMa_DinWeiEx_2,
                                              EPlanTestPosition.DinMa_DinWeiEx_3,
                                              EPlanTestPosition.DinMa_DinWeiEx_4,
                                              EPlanTestPosition.DinMa_DinWeiEx_5
                                            };

                                            // The check uses the five fixed single-place
                                            // positions, pairing position j with bet line j; each
                                            // match adds one win and one prize.
                                            for (int j = 0; j < positions.Count; j++)
                                            {
                                                analyzeNumber = string.Concat(PublicExtendedFun.ToAnalyPosition(positions[j]).Select(a => analyData.LottNumb[a]));

                                                // Contains here is a substring test on the line, so
                                                // a drawn 4 wins if the line "0478" holds it.
                                                if (betData[j].Contains(analyzeNumber))
                                                {
                                                    betItem.BettingTestInfo[i].WinPositions.Add(positions[j]);
                                                    betItem.BettingTestInfo[i].WinMoney += (betItem.BettingTestInfo[i].PlanMultiple * GetBonus(betItem.PlanTestType, positions[j], betItem.BonusType, analyzeNumber));
                                                    WinCount++;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Digits are read from the draw at the indexes the
                                        // position maps to, in that order.
                                        List<int> items = PublicExtendedFun.ToAnalyPosition(testType).Select(a => analyData.LottNumb[a]).ToList();

                                        if (betItem.PlanTestType.Equals(EChoicePlanTestItem.ZouXian_ErXin)
                                            || betItem.PlanTestType.Equals(EChoicePlanTestItem.ZouXian_SanXin))
                                        {
                                            // ZouXian bets ignore digit order, so sorting makes
                                            // draws 5, 1 and 1, 5 both give "15".
                                            items.Sort();
                                        }

                                        analyzeNumber = string.Concat(items);

                                        // Here betData is a list, so Contains needs a whole line
                                        // equal to analyzeNumber.
                                        if (betData.Contains(analyzeNumber))
                                        {
                                            betItem.BettingTestInfo[i].WinPositions.Add(testType);
                                            betItem.BettingTestInfo[i].WinMoney += (betItem.BettingTestInfo[i].PlanMultiple * GetBonus(betItem.PlanTestType, testType, betItem.BonusType, analyzeNumber));
                                            WinCount++;
                                        }
                                    }
                                }
                            }
                            // If betData is empty, no checks run, WinCount stays 0 and the entry
                            // becomes a loss.
                            betItem.BettingTestInfo[i].WinLength = WinCount;
                            betItem.BettingTestInfo[i].PlanState = betItem.BettingTestInfo[i].WinLength >= 1 ? ELotteryPlanState.Win : ELotteryPlanState.Loss;
                            // Profit so far is this entry's winnings minus the stakes of every
                            // settled entry, this one included. Stakes 1, 2 and 4 with the third
                            // entry winning 10 give 10 - 7 = 3.
                            sumMoney = betItem.BettingTestInfo[i].WinMoney - betItem.BettingTestInfo.Where(a => a.PlanState == ELotteryPlanState.Loss || a.PlanState == ELotteryPlanState.Win).Sum(a => a.Money);
                            betItem.BettingTestInfo[i].WinOrLossMoney = sumMoney;



                            // Once an issue wins, the remaining issues are cancelled, so the loop
                            // passes over them.
                            if (betItem.BettingTestInfo[i].WinLength >= 1)
                            {
                                for (int j = i + 1; j < betItem.BettingTestInfo.Count; j++)
                                {
                                    betItem.BettingTestInfo[j].PlanState = ELotteryPlanState.Cancel;
                                }
                            }
                            
                            
                            // A win or the last issue ends the plan; its cycle state and profit
                            // are taken from this entry.
                            if (betItem.BettingTestInfo[i].PlanState == ELotteryPlanState.Win
                                || i + 1 >= betItem.BettingTestInfo.Count)
                            {
                                betItem.IsTestComplete = true;
                                betItem.PlanCycleState = betItem.BettingTestInfo[i].PlanState == ELotteryPlanState.Win ? ELotteryPlanState.Win : ELotteryPlanState.Loss;
                                betItem.WinOrLossMoney = sumMoney;



                            }
                            betItem.BettingTestInfo = betItem.BettingTestInfo;
                        }
                        i++;
                    }
                    betItem.BettingTestInfo = betItem.BettingTestInfo;
                }
            }
            
            // Running total over completed items in list order: items with profit -3 then 5 get
            // sums -3 and 2. Incomplete items are skipped, so their sum is not updated here.
            double money = 0;
            foreach (CBettingItem betItem in planTestData.BettingTestList)
            {
                if (betItem.IsTestComplete)
                {
                    money += betItem.WinOrLossMoney;
                    betItem.WinOrLossMoneySum = money;
                }
            }
        }

        /// <summary>
        /// Maps the play type, and for BuDinWei the span of places, to a bonus table key, then
        /// returns that key's prize for the chosen money unit. Callers pass the item's PlanTestType
        /// as testTypeGroup.
        /// </summary>
        private double GetBonus(Enum testTypeGroup, EPlanTestPosition testType, EBonusType bonusType, string winNumber)
        {
            // Play types not matched below fall back to the ZhiXian2 key.
            EPlanTestBonus testBonusType = EPlanTestBonus.ZhiXian2;

            switch ((EChoicePlanTestItem)testTypeGroup)
            {
                case EChoicePlanTestItem.ZhiXian_WuXin:
                    testBonusType = EPlanTestBonus.ZhiXian5;
                    break;
                case EChoicePlanTestItem.ZhiXian_ErXin:
                    testBonusType = EPlanTestBonus.ZhiXian2;
                    break;
                case EChoicePlanTestItem.ZhiXian_SanXin:
                    testBonusType = EPlanTestBonus.ZhiXian3;
                    break;
                case EChoicePlanTestItem.ZhiXian_SiXin:
                    testBonusType = EPlanTestBonus.ZhiXian4;
                    break;
                case EChoicePlanTestItem.ZouXian_ErXin:
                    testBonusType = EPlanTestBonus.ZouXian2;
                    break;
                case EChoicePlanTestItem.ZouXian_SanXin:
                    // Group three uses ZouXian33 when digits repeat, as "113" has 2 distinct
                    // digits out of 3, and ZouXian36 for three different digits such as "123".
                    testBonusType = winNumber.Distinct().Count() < winNumber.Length ? EPlanTestBonus.ZouXian33 : EPlanTestBonus.ZouXian36;
                    break;
                case EChoicePlanTestItem.DinMa_DinWei:
                    testBonusType = EPlanTestBonus.DinWeiDan;
                    break;
                case EChoicePlanTestItem.DinMa_BuDinWei:
                    // The BuDinWei prize depends on how many places the position covers, from two
                    // to five.
                    switch (testType)
                    {
                        case EPlanTestPosition.DinMa_BuDinWei_12:
                        case EPlanTestPosition.DinMa_BuDinWei_45:
                            testBonusType = EPlanTestBonus.BuDinWei2;
                            break;
                        case EPlanTestPosition.DinMa_BuDinWei_123:
                        case EPlanTestPosition.DinMa_BuDinWei_234:
                        case EPlanTestPosition.DinMa_BuDinWei_345:
                            testBonusType = EPlanTestBonus.BuDinWei3;
                            break;
                        case EPlanTestPosition.DinMa_BuDinWei_1234:
                        case EPlanTestPosition.DinMa_BuDinWei_2345:
                            testBonusType = EPlanTestBonus.BuDinWei4;
                            break;
                        case EPlanTestPosition.DinMa_BuDinWei_12345:
                            testBonusType = EPlanTestBonus.BuDinWei5;
                            break;
                        default:
                            testBonusType = EPlanTestBonus.ZhiXian2;
                            break;
                    }
                    break;
                default:
                    testBonusType = EPlanTestBonus.ZhiXian2;
                    break;
            }

            // If several setups share the key, the first one is used.
            CBonusSetUp bonus = PlanTestProject.BonusSetUps.FirstOrDefault(a => a.PlanTestBonusType.Equals(testBonusType)); ;

            // Returns 0 when no setup has the key or when the unit is not one of the three handled
            // here.
            if (bonus != null)
            {
                switch (bonusType)
                {
                    case EBonusType.Dollar:
                        return bonus.BonusDollar;
                    case EBonusType.TenCents:
                        return bonus.BonusTenCents;
                    case EBonusType.Cents:
                        return bonus.BonusCents;
                }
            }
            return 0;
        }
    }
}
