/*
 * Replays pending betting plans against drawn lottery results, scores each pending round by its
 * plan test type and tracks net profit or loss. AnalyzePlanTest walks every incomplete
 * CBettingItem, loads its bet rows from a cache file, and matches each 待测试 round to the draw with
 * the same issue. It records the draw, counts hits and prices them through GetBonus, which maps
 * the test type and position to a bonus setup and the item's BonusType to an amount. A winning
 * round ends the cycle and marks later rounds 无效方案. Completed items then get a running total in
 * list order.
 */
using zalvaVia;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using zenleNo;
using zenleNo.Enums;
using zenleNo.PK10.Enums;
using zenleNo.Classs;
using zendaRen;
using lanleTor;

namespace Lottery.PlanAnalysis
{
    /// <summary>
    /// 定位方案测试
    /// </summary>
    class PlanTestAnalyzer
    {
        /// <summary>
        /// 定位方案测试
        /// </summary>
        /// <param name="item"></param>
        internal void AnalyzePlanTest(PlanTestItem item)
        {
            #region 定位方案测试

            // These locals persist across loop iterations. Only totalWinOrLossMoney must start at
            // zero, because it accumulates in the settlement loop at the end.
            ICacheInfo cache = null;
            List<EPlanTestPosition> positions;
            int positionIndex;
            List<string> betContents;
            string betContent;
            double totalWinOrLossMoney = 0;

            new CpApi();
            cache = new CacheInfo();
            // Only items whose IsTestComplete is false are replayed, so calling this again after
            // new draws arrive resumes where earlier calls stopped.
            foreach (CBettingItem betItem in item.BettingTestList.Where(bettingItem => bettingItem.IsTestComplete == false))
            {
                // Each element of betData is one row of bet numbers from the item's cache file.
                // How the rows are used depends on the test type below.
                List<string[]> betData = cache.ReadPlanTestCacheFile(betItem.BettingDataFilePath);
                string[] numbers = new string[] { };
                double winOrLossMoney = 0;

                for (int contentIndex = 0; contentIndex < betItem.BettingTestInfo.Count; contentIndex++)
                {
                    // Rounds already scored or marked 无效方案 are skipped. This is how rounds after a
                    // win are left out for the rest of this loop.
                    if (betItem.BettingTestInfo[contentIndex].PlanState != ELotteryPlanState.待测试) continue;

                    // When several draws share the issue, LastOrDefault takes the last one in
                    // LotteryData.
                    var analyData = ((AppCore)zalvaVia.App.AppCoreProject).LotteryData.LastOrDefault(lottData => lottData.LottIssue.Equals(betItem.BettingTestInfo[contentIndex].PlanIssue));
                    // A missing draw stops this item instead of skipping the round. This round and
                    // the ones after it stay 待测试 and are picked up on a later call.
                    if (analyData == null) break;

                    //记录开奖内容
                    betItem.BettingTestInfo[contentIndex].OpenLottery = string.Join(Resources.ResourceStrings.GetString(876), analyData.LottNumb.Select(number => number.ToString().PadLeft(2, '0')));
                    // With a single bet position, only the draw numbers at that position's indices
                    // are shown; with two or more, the whole draw is shown. Numbers are
                    // zero-padded to two digits, so 7 becomes 07. The bet rows must use the same
                    // two-digit form for the Contains checks below to match.
                    betItem.BettingTestInfo[contentIndex].DisLottery = string.Join(Resources.ResourceStrings.GetString(876), (betItem.BettingPositions.Count < 2 ? betItem.BettingPositions[0].ToAnalyPosition().Select(index => analyData.LottNumb[index].ToString().PadLeft(2, '0')) : analyData.LottNumb.Select(number => number.ToString().PadLeft(2, '0'))));
                    // winCount stays 0 when betData is empty, so such a round is scored as a loss.
                    int winCount = 0;
                    //开始测试
                    if (betData.Count >= 1)
                    {
                        //清空测试数据
                        betItem.BettingTestInfo[contentIndex].WinPositions.Clear();
                        foreach (EPlanTestPosition position in betItem.BettingPositions)
                        {
                            if (betItem.PlanTestType.Equals(EChoicePlanTestItem.定位))
                            {
                                // 定位 needs at least ten bet rows; with fewer, the round scores no
                                // hit.
                                if (betData.Count < 10) break;
                                // Positions are the EPlanTestPosition names containing resource
                                // string 1066, in the value order returned by Enum.GetNames. Row i
                                // of betData is the bet for position i.
                                positions = Enum.GetNames(typeof(EPlanTestPosition)).Where(name => name.Contains(Resources.ResourceStrings.GetString(1066))).Select(name => (EPlanTestPosition)Enum.Parse(typeof(EPlanTestPosition), name)).ToList();
                                for (positionIndex = 0; positionIndex < positions.Count; positionIndex++)
                                {
                                    numbers = positions[positionIndex].ToAnalyPosition().Select(index => analyData.LottNumb[index].ToString().PadLeft(2, '0')).ToArray();
                                    // Only the first number at each position is checked against
                                    // that position's row. Each hit adds one to winCount and
                                    // PlanMultiple times the bonus to WinMoney.
                                    if (!betData[positionIndex].Contains(numbers.First())) continue;
                                    betItem.BettingTestInfo[contentIndex].WinPositions.Add(positions[positionIndex]);
                                    betItem.BettingTestInfo[contentIndex].WinMoney = betItem.BettingTestInfo[contentIndex].WinMoney + betItem.BettingTestInfo[contentIndex].PlanMultiple * GetBonus(betItem.PlanTestType, positions[positionIndex], betItem.BonusType);
                                    winCount++;
                                }
                                // The 定位 branch does not use the entries of BettingPositions. It
                                // scores every selected position once and then leaves the position
                                // loop.
                                break;
                            }
                            else if (betItem.PlanTestType.Equals(EChoicePlanTestItem.任选))
                            {
                                numbers = position.ToAnalyPosition().Select(index => analyData.LottNumb[index].ToString().PadLeft(2, '0')).ToArray();
                                // For 任选, winCount is how many of the drawn numbers at the
                                // position appear in the first bet row. For example, drawn
                                // 03,05,08 against a row holding 05 and 08 gives 2, paid as 2 ×
                                // PlanMultiple × bonus.
                                winCount = numbers.Count(number => betData[0].Contains(number));
                                if (winCount < 1) break;
                                betItem.BettingTestInfo[contentIndex].WinPositions.Add(position);
                                betItem.BettingTestInfo[contentIndex].WinMoney = betItem.BettingTestInfo[contentIndex].WinMoney + winCount * (betItem.BettingTestInfo[contentIndex].PlanMultiple * GetBonus(betItem.PlanTestType, position, betItem.BonusType));
                                // Only the first entry of BettingPositions is evaluated for 任选,
                                // whether or not it hits.
                                break;
                            }
                            else
                            {
                                // Other types compare whole combinations. Each bet row is joined
                                // into one string and must equal the joined drawn numbers at the
                                // position, in the same order: row [01,02,03] matches draw
                                // 01,02,03 but not 02,01,03. Every entry of BettingPositions is
                                // tested and can add a hit.
                                betContents = betData.Select(row => string.Concat(row)).ToList();
                                numbers = position.ToAnalyPosition().Select(index => analyData.LottNumb[index].ToString().PadLeft(2, '0')).ToArray();
                                betContent = string.Concat(numbers);
                                if (!betContents.Contains(betContent)) continue;
                                betItem.BettingTestInfo[contentIndex].WinPositions.Add(position);
                                betItem.BettingTestInfo[contentIndex].WinMoney = betItem.BettingTestInfo[contentIndex].WinMoney + betItem.BettingTestInfo[contentIndex].PlanMultiple * GetBonus(betItem.PlanTestType, position, betItem.BonusType);
                                winCount++;
                            }
                        }
                    }

                    // The hit count alone decides the round's state: one or more hits is 测试盈利,
                    // zero is 测试亏损.
                    betItem.BettingTestInfo[contentIndex].WinLength = winCount;
                    betItem.BettingTestInfo[contentIndex].PlanState = betItem.BettingTestInfo[contentIndex].WinLength >= 1 ? ELotteryPlanState.测试盈利 : ELotteryPlanState.测试亏损;
                    // This is the net result for the cycle so far: this round's winnings minus the
                    // Money of every round already scored, this one included because its state was
                    // just set. For example, stakes 10 and 20 with 50 won in the second round give
                    // 50 − 30 = 20.
                    winOrLossMoney = betItem.BettingTestInfo[contentIndex].WinMoney - betItem.BettingTestInfo.Where(content => content.PlanState == ELotteryPlanState.测试亏损 || content.PlanState == ELotteryPlanState.测试盈利).Sum(content => content.Money);
                    betItem.BettingTestInfo[contentIndex].WinOrLossMoney = winOrLossMoney;
                    //如果测试中奖则标记后续为无效
                    if (betItem.BettingTestInfo[contentIndex].WinLength >= 1)
                    {
                        //将后续设置为无效方案
                        for (int nextIndex = contentIndex + 0x1; nextIndex < betItem.BettingTestInfo.Count; nextIndex++)
                        {
                            // Rounds after a win are never scored, because the state check at the
                            // top of the loop now skips them.
                            betItem.BettingTestInfo[nextIndex].PlanState = ELotteryPlanState.无效方案;
                        }
                    }
                    // The cycle ends on a win, or when the last round is scored as a loss.
                    // Otherwise the item stays incomplete and its next pending round waits for its
                    // draw.
                    if (betItem.BettingTestInfo[contentIndex].PlanState == ELotteryPlanState.测试盈利 || contentIndex + 1 >= betItem.BettingTestInfo.Count)
                    {
                        //循环测试完成
                        betItem.IsTestComplete = true;
                        // PlanCycleState repeats the final round's outcome. WinOrLossMoney keeps
                        // the cycle's net result for settlement below.
                        betItem.PlanCycleState = betItem.BettingTestInfo[contentIndex].PlanState == ELotteryPlanState.测试盈利 ? ELotteryPlanState.测试盈利 : ELotteryPlanState.测试亏损;
                        betItem.WinOrLossMoney = winOrLossMoney;
                    }

                    //记录列表有变化
                    betItem.BettingTestInfo = betItem.BettingTestInfo;
                }

                //记录列表有变化
                betItem.BettingTestInfo = betItem.BettingTestInfo;
            }

            #region 结算总输赢金额
            // Settlement runs over all items in list order, including ones completed on earlier
            // calls.
            foreach (CBettingItem betItem in item.BettingTestList)
            {
                if (betItem.IsTestComplete == false) continue;
                totalWinOrLossMoney = totalWinOrLossMoney + betItem.WinOrLossMoney;
                // WinOrLossMoneySum is the running total up to this item. For example, completed
                // results −10 then +30 give sums −10 and 20. Incomplete items are skipped and keep
                // their old sum.
                betItem.WinOrLossMoneySum = totalWinOrLossMoney;
            }
            #endregion

            #endregion
        }

        /// <summary>
        /// 获取投注过关奖金
        /// </summary>
        /// <param name="planTestType"></param>
        /// <param name="position"></param>
        /// <param name="bonusType"></param>
        /// <returns></returns>
        private double GetBonus(Enum planTestType, EPlanTestPosition position, EBonusType bonusType)
        {
            #region 获取投注过关奖金
            // This is the category used when no case below matches, for example 定位 or an unlisted
            // test type.
            EPlanTestBonus testBonusType = EPlanTestBonus.无条件奖金;
            switch ((EChoicePlanTestItem)planTestType)
            {
                case EChoicePlanTestItem.三星组合组六:
                    testBonusType = EPlanTestBonus.三星组六奖金;
                    break;
                case EChoicePlanTestItem.定位:
                    testBonusType = EPlanTestBonus.无条件奖金;
                    break;
                case EChoicePlanTestItem.组选组三:
                    testBonusType = EPlanTestBonus.组选组三奖金;
                    break;
                case EChoicePlanTestItem.三星组选组三:
                    testBonusType = EPlanTestBonus.三星组三奖金;
                    break;
                case EChoicePlanTestItem.组选组六:
                    testBonusType = EPlanTestBonus.组选组六奖金;
                    break;
                case EChoicePlanTestItem.任选:
                    // For 任选 the category depends on the position, and positions not listed keep
                    // 无条件奖金.
                    switch (position)
                    {
                        case EPlanTestPosition.一星定位:
                        case EPlanTestPosition.一星任选:
                            testBonusType = EPlanTestBonus.一星奖金;
                            break;
                        case EPlanTestPosition.组选三五:
                        case EPlanTestPosition.组选三任选:
                            testBonusType = EPlanTestBonus.组三奖金;
                            break;
                        case EPlanTestPosition.组选六五:
                        case EPlanTestPosition.组选六任选:
                            testBonusType = EPlanTestBonus.组六奖金;
                            break;
                        case EPlanTestPosition.二星定位:
                        case EPlanTestPosition.二星任选:
                            testBonusType = EPlanTestBonus.二星奖金;
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }

            // Bonus amounts come from the first BonusSetUps entry whose category matches. If there
            // is no match, the hit pays nothing.
            var bonusSetUp = ((MenuPlanTest)zalvaVia.App.PlanTestProject).BonusSetUps.FirstOrDefault(setUp => setUp.PlanTestBonusType.Equals(testBonusType));
            if (bonusSetUp == null) return 0;
            // BonusType picks the amount for the unit 元, 角 or 分. Any other value pays 0.
            switch (bonusType)
            {
                case EBonusType.元:
                    return bonusSetUp.BonusDollar;
                case EBonusType.角:
                    return bonusSetUp.BonusTenCents;
                case EBonusType.分:
                    return bonusSetUp.BonusCents;
                default:
                    return 0;
            }
            #endregion
        }
    }
}
