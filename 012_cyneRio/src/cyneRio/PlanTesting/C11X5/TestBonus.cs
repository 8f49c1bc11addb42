/*
 * Settles the pending bets of a plan test against draw results held in the application's lottery
 * data. For each unfinished bet it reads that bet's numbers from a cache file and walks its issues
 * in order. It fills in the draw text, hit positions, win count, win money and running profit for
 * each issue. A win cancels the bet's later issues, and a win or the last issue closes the bet. A
 * final pass adds up profit across the closed bets. GetBonus maps a play type and position to a
 * bonus category and reads the configured payout for the bet's bonus unit.
 */
using zalvaVia;
using zenleNo.C11X5.Enums;
using zenleNo.Classs;
using zenleNo.Enums;
using lanleTor;
using zendaRen;
using System;
using System.Linq;
using System.Collections.Generic;

namespace cyneRio.PlanTesting.C11X5
{
    class TestBonus
    {
        /// <summary>
        /// 计算奖金盈亏
        /// </summary>
        /// <param name="planTestData">方案测试数据</param>
        internal void StartTestBonus(PlanTestItem planTestData)
        {
            ICpApi cpApi = new CpApi();
            ICacheInfo cacheInfo = new CacheInfo();

            // Completed bets are skipped, so calling this again after new draws arrive only
            // advances the bets that are still open.
            foreach (CBettingItem betItem in planTestData.BettingTestList)
            {
                // 任务是否已完成
                if (betItem.IsTestComplete) continue;

                // Each entry in betData is a sequence of number strings. How an entry is used
                // depends on the play type: one pool of numbers, one row per position, or one full
                // combination.
                var betData = cacheInfo.ReadPlanTestCacheFile(betItem.BettingDataFilePath);

                string[] betArrayItem = new string[] { };
                int betLength = 0;

                // Only issues still in the Wait state are settled. Issues already marked Win, Loss
                // or Cancel are passed over.
                for (var i = 0; i < betItem.BettingTestInfo.Count; i++)
                {
                    // 未开奖
                    if (betItem.BettingTestInfo[i].PlanState == ELotteryPlanState.Wait)
                    {
                        // 匹配方案开奖号码
                        var analyData = zalvaVia.App.AppCoreProject.LotteryData.LastOrDefault(a => a.LottIssue.Equals(betItem.BettingTestInfo[i].PlanIssue));
                        // If the draw for this issue is not in the lottery data yet, settling for
                        // this bet stops here. The issue stays Wait and is retried on a later
                        // call.
                        if (analyData == null) break;

                        // Each drawn number is padded to two digits and joined, so a draw of 3,
                        // 11, 7, 1, 9 becomes "0311070109".
                        betItem.BettingTestInfo[i].OpenLottery = string.Join("",analyData.LottNumb.Select(a => a.ToString().PadLeft(2, '0')));
                        // With two or more betting positions the full draw is shown. Otherwise
                        // only the digits at the single position's indexes are shown, padded the
                        // same way.
                        betItem.BettingTestInfo[i].DisLottery = betItem.BettingPositions.Count >= 2
                                ? string.Join("", analyData.LottNumb.Select(a => a.ToString().PadLeft(2, '0'))) //连中显示所有开奖号码
                                : string.Join("", PublicExtendedFun.ToAnalyPosition(betItem.BettingPositions[0]).Select(a => analyData.LottNumb[a].ToString().PadLeft(2, '0')));//显示指定的中奖号码

                        // 计算中奖内容
                        betLength = 0;
                        // With no cached bet entries, no match is tried, so betLength stays 0 and
                        // the issue settles as a loss.
                        if (betData.Count >= 1)
                        {
                            // Clearing first keeps the positions recorded for this issue limited
                            // to the current evaluation.
                            betItem.BettingTestInfo[i].WinPositions.Clear();

                            // For DinMa_BuDinWei and DinMa_DinWei both branches end in break. Only
                            // the first betting position takes part for those types, while other
                            // types test every position.
                            foreach (EPlanTestPosition equalPosition in betItem.BettingPositions)
                            {
                                // 转换指定位置开奖号码
                                if (betItem.PlanTestType.Equals(EChoicePlanTestItem.DinMa_BuDinWei))
                                {
                                    // For DinMa_BuDinWei the drawn numbers at the position's
                                    // indexes are checked against the single pool in betData[0].
                                    betArrayItem = PublicExtendedFun.ToAnalyPosition(equalPosition).Select(a => analyData.LottNumb[a].ToString().PadLeft(2, '0')).ToArray();

                                    // 判断中奖数量
                                    betLength = betArrayItem.Count(betData[0].Contains);
                                    // Counts the drawn numbers that appear in the pool. For
                                    // example, drawn 03 and 07 with a pool holding 03 and 09 gives
                                    // 1, and a count of 0 leaves the issue a loss.
                                    if (betLength < 1) break;

                                    // 趣味位置投注中奖记录,并累计奖金
                                    betItem.BettingTestInfo[i].WinPositions.Add(equalPosition);
                                    // Each pooled hit pays once, so 2 hits at multiple 3 earn 2 ×
                                    // 3 × bonus.
                                    betItem.BettingTestInfo[i].WinMoney += betLength * (betItem.BettingTestInfo[i].PlanMultiple * GetBonus(betItem.PlanTestType, equalPosition, betItem.BonusType));
                                    break;
                                }

                                if (betItem.PlanTestType.Equals(EChoicePlanTestItem.DinMa_DinWei))
                                {
                                    // DinMa_DinWei needs one row per place, betData[0] to
                                    // betData[4]. With fewer than five rows nothing is checked and
                                    // the issue loses.
                                    if (betData.Count < 5) break;

                                    // 任选十一从第一位置循环到第五位置
                                    var betZhi = Enum.GetNames(typeof(EPlanTestPosition)).Where(a => a.Contains("DinWeiEx")).Select(a => (EPlanTestPosition)Enum.Parse(typeof(EPlanTestPosition), a)).ToList();
                                    // The places come from the enum names containing "DinWeiEx",
                                    // in declaration order. Place j is matched against row j of
                                    // betData.
                                    for (var j = 0; j < betZhi.Count; j++)
                                    {
                                        betArrayItem = PublicExtendedFun.ToAnalyPosition(betZhi[j]).Select(a => analyData.LottNumb[a].ToString().PadLeft(2, '0')).ToArray();

                                        // 任选十一每位都是开奖数字才算中奖
                                        if (!betData[j].Contains(betArrayItem.First())) continue;

                                        // Every place whose drawn number is in its row pays
                                        // separately. Hits on two of the five places give
                                        // betLength 2 and twice the single payout.
                                        betItem.BettingTestInfo[i].WinPositions.Add(betZhi[j]);// 投注中奖记录
                                        betItem.BettingTestInfo[i].WinMoney += betItem.BettingTestInfo[i].PlanMultiple * GetBonus(betItem.PlanTestType, betZhi[j], betItem.BonusType);
                                        betLength++;
                                    }
                                    // Leaves the position loop, because the DinWei case has
                                    // already checked all five places.
                                    break;
                                }

                                // 转换指定位置开奖号码
                                betArrayItem = PublicExtendedFun.ToAnalyPosition(equalPosition).Select(a => analyData.LottNumb[a].ToString().PadLeft(2, '0')).ToArray();

                                // 判断是否为组合匹配玩法
                                if (betItem.PlanTestType.Equals(EChoicePlanTestItem.ZouXian_ErWei) || betItem.PlanTestType.Equals(EChoicePlanTestItem.ZouXian_SanWei) ||
                                    betItem.PlanTestType.Equals(EChoicePlanTestItem.ZouXian_SiWei) || betItem.PlanTestType.Equals(EChoicePlanTestItem.ZouXian_WuWei))
                                {
                                    // 重构精确分组数组
                                    betArrayItem = cpApi.SingleToGroup(new List<string[]> { betArrayItem }).FirstOrDefault();
                                }

                                // For the other play types the drawn numbers at the position are
                                // concatenated, for example "0502", and compared with each bet
                                // entry concatenated the same way. For the ZouXian types the drawn
                                // numbers are first regrouped by SingleToGroup.
                                var analyNumber = string.Concat(betArrayItem);
                                if (betData.Select(a => string.Concat(a)).ToList().Contains(analyNumber))
                                {
                                    // 投注中奖记录,并累计奖金
                                    betItem.BettingTestInfo[i].WinPositions.Add(equalPosition);
                                    // A matching position pays one bonus times the issue multiple
                                    // and counts as one hit.
                                    betItem.BettingTestInfo[i].WinMoney += betItem.BettingTestInfo[i].PlanMultiple * GetBonus(betItem.PlanTestType, equalPosition, betItem.BonusType);
                                    betLength++;
                                }
                            }
                        }

                        // 写入中奖注数
                        betItem.BettingTestInfo[i].WinLength = betLength;

                        // 开奖状态
                        betItem.BettingTestInfo[i].PlanState = betItem.BettingTestInfo[i].WinLength >= 1 ? ELotteryPlanState.Win : ELotteryPlanState.Loss;

                        // 盈亏金额
                        var winOrLossMoney = betItem.BettingTestInfo[i].WinMoney - betItem.BettingTestInfo.Where(a => a.PlanState.Equals(ELotteryPlanState.Loss) || a.PlanState.Equals(ELotteryPlanState.Win)).Select(a => a.Money).Sum();
                        // Profit is this issue's win minus the stake of every issue now settled as
                        // Win or Loss, the current one included. For example, stakes of 2, 4 and 8
                        // with a win of 20 on the third issue give 20 − 14 = 6.
                        betItem.BettingTestInfo[i].WinOrLossMoney = winOrLossMoney;

                        // 方案中奖
                        if (betItem.BettingTestInfo[i].WinLength >= 1)
                        {
                            // After a win the remaining issues become Cancel. They are no longer
                            // Wait, so they are never settled or counted as stakes.
                            for (int j = i + 1; j < betItem.BettingTestInfo.Count; j++)
                                betItem.BettingTestInfo[j].PlanState = ELotteryPlanState.Cancel;
                        }

                        // 判断是否完结方案 && 是否超过往后追号期
                        if (betItem.BettingTestInfo[i].PlanState == ELotteryPlanState.Win || i + 1 >= betItem.BettingTestInfo.Count)
                        {
                            // A bet closes on its first win or after its last issue. Either way it
                            // is skipped on future calls.
                            betItem.IsTestComplete = true;
                            // The bet's outcome and profit are taken from the issue that closed
                            // it.
                            betItem.PlanCycleState = betItem.BettingTestInfo[i].PlanState == ELotteryPlanState.Win ? ELotteryPlanState.Win : ELotteryPlanState.Loss;
                            betItem.WinOrLossMoney = winOrLossMoney;
                        }

                        betItem.BettingTestInfo = betItem.BettingTestInfo;
                    }
                }
                betItem.BettingTestInfo = betItem.BettingTestInfo;
            }

            // 追号盈亏累积计算
            double tempWol = 0;
            // Adds up profit over closed bets in list order, so each closed bet stores the total
            // so far. Open bets are skipped and their WinOrLossMoneySum is left unchanged.
            foreach (var item in planTestData.BettingTestList)
            {
                if (!item.IsTestComplete) continue;
                tempWol += item.WinOrLossMoney;
                item.WinOrLossMoneySum = tempWol;
            }
        }

        /// <summary>
        /// 获取投注奖金
        /// </summary>
        /// <param name="testTypeGroup">投注类型</param>
        /// <param name="testType">玩法类型</param>
        /// <param name="bonusType">返点类型</param>
        /// <returns>奖金返回值</returns>
        private double GetBonus(Enum testTypeGroup, EPlanTestPosition testType, EBonusType bonusType)
        {
            // DinWeiDan is the fallback for play types not listed below, and for DinMa_BuDinWei
            // positions the inner switch does not name.
            var testBonusType = EPlanTestBonus.DinWeiDan;
            switch ((EChoicePlanTestItem)testTypeGroup)
            {
                case EChoicePlanTestItem.DinMa_DinWei:
                    testBonusType = EPlanTestBonus.DinWeiDan;
                    break;
                case EChoicePlanTestItem.ZhiXian_WuWei:
                    testBonusType = EPlanTestBonus.ZhiXian5;
                    break;
                case EChoicePlanTestItem.ZhiXian_ErWei:
                    testBonusType = EPlanTestBonus.ZhiXian2;
                    break;
                case EChoicePlanTestItem.ZhiXian_SanWei:
                    testBonusType = EPlanTestBonus.ZhiXian3;
                    break;
                case EChoicePlanTestItem.ZhiXian_SiWei:
                    testBonusType = EPlanTestBonus.ZhiXian4;
                    break;
                case EChoicePlanTestItem.ZouXian_ErWei:
                    testBonusType = EPlanTestBonus.ZouXian2;
                    break;
                case EChoicePlanTestItem.ZouXian_SanWei:
                    testBonusType = EPlanTestBonus.ZouXian3;
                    break;
                case EChoicePlanTestItem.ZouXian_SiWei:
                    testBonusType = EPlanTestBonus.ZouXian4;
                    break;
                case EChoicePlanTestItem.ZouXian_WuWei:
                    testBonusType = EPlanTestBonus.ZouXian5;
                    break;
                case EChoicePlanTestItem.DinMa_BuDinWei:
                    // For DinMa_BuDinWei the category follows how many places the position spans,
                    // from two up to five.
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
                    }  
                    break;
            }
            // Uses the first configured bonus entry for the category. If no entry exists, or the
            // bonus unit matches no case, the result is 0 and a hit pays nothing.
            var tempPlanTestType = zalvaVia.App.PlanTestProject.BonusSetUps.FirstOrDefault(a => a.PlanTestBonusType.Equals(testBonusType));
            if (tempPlanTestType != null)
            {
                switch (bonusType)
                {
                    case EBonusType.Dollar:
                        return tempPlanTestType.BonusDollar;
                    case EBonusType.TenCents:
                        return tempPlanTestType.BonusTenCents;
                    case EBonusType.Cents:
                        return tempPlanTestType.BonusCents;
                }
            }
            return 0;
        }    
    }
}
