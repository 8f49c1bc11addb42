/*
 * Back-tests betting plans against recorded draws. For each unfinished betting item it loads the
 * item's bet rows from a cache file and walks the item's plan entries in order. Each pending entry
 * is scored against the draw with the same issue, and its win money and profit or loss are
 * accumulated. A winning entry ends the item's cycle by marking every later entry as Transfer, and
 * scoring the last entry also ends it. GetBonusMoney supplies the payout per hit from the
 * project's bonus settings, and a final pass writes a running profit total across completed items
 * in list order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using zalvaVia;
using lanleTor;
using zendaRen;
using zenleNo.C11X5.Enums;
using zenleNo.Classs;
using zenleNo.Enums;
using Resources;

namespace LotteryPlanTesting {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    using zalvaVia;
    using lanleTor;
    using zendaRen;
    using zenleNo.C11X5.Enums;
    using zenleNo.Classs;
    using zenleNo.Enums;
    using Resources;

    internal class PlanTestAnalyzer {
        /// <summary>
        /// Updates the items of a in place. Items already marked IsTestComplete are skipped, so a
        /// repeated call only revisits unfinished items.
        /// </summary>
        internal void RunPlanTest(PlanTestItem a) {

            ICpApi i = new CpApi();
            ICacheInfo o = new CacheInfo();

            foreach (CBettingItem a0 in a.BettingTestList) {
                CBettingItem betItem = a0;
                List<EPlanTestPosition> position = new List<EPlanTestPosition>();
                int positionI = 0;
                string betStr = string.Empty;
                List<string> betList = new List<string>();
                List<string[]> betData;

                if (!betItem.IsTestComplete) {

                    // betData is used in three ways: its first row for SingleDirect, its rows by
                    // index for Location3D, and each whole row as one concatenated string for the
                    // other play types.
                    betData = o.ReadPlanTestCacheFile(betItem.BettingDataFilePath);

                    string[] lottArray = new string[0];

                    for (int i0 = 0; i0 < betItem.BettingTestInfo.Count; i0++) {
                        // Only entries still in BuySelectPlan are scored; bought, won or Transfer
                        // entries are passed over.
                        if (betItem.BettingTestInfo[i0].PlanState == ELotteryPlanState.BuySelectPlan) {

                            //值方案 是否有对应的开奖数据
                            CLottDataItem analyData = App.AppCoreProject.LotteryData.LastOrDefault(a1 => a1.LottIssue.Equals(betItem.BettingTestInfo[i0].PlanIssue));
                            // With no draw for this issue, scoring of this item stops here. This
                            // entry and all later ones stay pending, and the item stays
                            // incomplete.
                            if (analyData == null) {
                                break;
                            }

                            //计算方案 设置对应的开奖号码，计分位置
                            betItem.BettingTestInfo[i0].OpenLottery = string.Join(ResourceStrings.GetString(876), analyData.LottNumb.Select(a1 => (a1).ToString().PadLeft(2, '0')));
                            // With fewer than two positions, only the draw numbers at the indexes
                            // that ToAnalyPosition gives for the first position are shown;
                            // otherwise the full draw is shown. Numbers are padded to two digits,
                            // e.g. 7 becomes "07".
                            betItem.BettingTestInfo[i0].DisLottery = string.Join(ResourceStrings.GetString(876), betItem.BettingPositions.Count < 2 ? PublicExtendedFun.ToAnalyPosition(betItem.BettingPositions[0]).Select(a1 => analyData.LottNumb[a1].ToString().PadLeft(2, '0')) : analyData.LottNumb.Select(a1 => (a1).ToString().PadLeft(2, '0')));

                            // whileCount counts the hits for this entry and later becomes
                            // WinLength. It stays 0 when betData is empty, so such an entry is
                            // scored as a loss.
                            int whileCount = 0;

                            if (betData.Count >= 1) {
                                // WinPositions is cleared so it lists only this draw's hits;
                                // WinMoney is not reset and is added to below.
                                betItem.BettingTestInfo[i0].WinPositions.Clear();

                                //计算方案
                                foreach (EPlanTestPosition a1 in betItem.BettingPositions) {

                                    //一星
                                    if (betItem.PlanTestType.Equals(EChoicePlanTestItem.SingleDirect)) {
                                        lottArray = PublicExtendedFun.ToAnalyPosition(a1).Select(a3 => analyData.LottNumb[a3].ToString().PadLeft(2, '0')).ToArray();
                                        // Each drawn number at this position that appears in the
                                        // first bet row counts as a separate hit. For example, two
                                        // matches with PlanMultiple 3 and a bonus of 1.95 add 2 *
                                        // 3 * 1.95 = 11.7.
                                        whileCount = lottArray.Count(a3 => betData[0].Contains(a3));
                                        if (whileCount < 1) {
                                            break;
                                        }
                                        betItem.BettingTestInfo[i0].WinPositions.Add(a1);

                                        //获得中奖金额
                                        betItem.BettingTestInfo[i0].WinMoney += whileCount * (betItem.BettingTestInfo[i0].PlanMultiple * GetBonusMoney(betItem.PlanTestType, a1, betItem.BonusType));
                                        // Both SingleDirect branches leave the foreach, so only
                                        // the first entry of BettingPositions is ever scored for
                                        // this play type.
                                        break;
                                    }

                                    //三星定位
                                    if (betItem.PlanTestType.Equals(EChoicePlanTestItem.Location3D)) {
                                        // At least five bet rows are required; with fewer, the
                                        // loop is left and the entry scores as a loss.
                                        if (betData.Count < 5) {
                                            break;
                                        }
                                        // Location3D ignores a1. It scores every EPlanTestPosition
                                        // whose name contains resource string 1066, in enum
                                        // declaration order, and pairs the nth such position with
                                        // bet row n.
                                        position = Enum.GetNames(typeof(EPlanTestPosition)).Where(a3 => a3.Contains(ResourceStrings.GetString(1066))).Select(a3 => (EPlanTestPosition)Enum.Parse(typeof(EPlanTestPosition), a3)).ToList();
                                        for (positionI = 0; positionI < position.Count; positionI++) {
                                            lottArray = PublicExtendedFun.ToAnalyPosition(position[positionI]).Select(a3 => analyData.LottNumb[a3].ToString().PadLeft(2, '0')).ToArray();

                                            //当前方案已经中奖，通过投注数据获得对应中奖数
                                            if (betData[positionI].Contains(lottArray.First())) {
                                                betItem.BettingTestInfo[i0].WinPositions.Add(position[positionI]);
                                                betItem.BettingTestInfo[i0].WinMoney += (betItem.BettingTestInfo[i0].PlanMultiple * GetBonusMoney(betItem.PlanTestType, position[positionI], betItem.BonusType));
                                                whileCount++;
                                            }
                                        }
                                        // The position list is scored once, however many positions
                                        // BettingPositions holds.
                                        break;
                                    }

                                    lottArray = PublicExtendedFun.ToAnalyPosition(a1).Select(a3 => analyData.LottNumb[a3].ToString().PadLeft(2, '0')).ToArray();

                                    //包点、包选 转为组选
                                    if (betItem.PlanTestType.Equals(EChoicePlanTestItem.D2Located) || betItem.PlanTestType.Equals(EChoicePlanTestItem.D3Located) || betItem.PlanTestType.Equals(EChoicePlanTestItem.WJ2Located) || betItem.PlanTestType.Equals(EChoicePlanTestItem.WJ3Located)) {
                                        // For these four play types the drawn numbers go through
                                        // i.SingleToGroup before the comparison, and the first
                                        // returned array is used.
                                        lottArray = i.SingleToGroup(new List<string[]> { lottArray }).FirstOrDefault();
                                    }

                                    //当前方案已经中奖，通过投注数据获得对应中奖数
                                    betStr = string.Concat(lottArray);
                                    // A hit needs an exact match of the joined strings, so order
                                    // and two-digit padding must agree with the stored bet rows;
                                    // e.g. ["01","05"] becomes "0105".
                                    betList = betData.Select(a3 => string.Concat(a3)).ToList();
                                    if (!betList.Contains(betStr)) {
                                        // A miss moves on to the next position. Each matching
                                        // position adds one hit and one payout.
                                        continue;
                                    }
                                    betItem.BettingTestInfo[i0].WinPositions.Add(a1);

                                    //获得中奖金额
                                    betItem.BettingTestInfo[i0].WinMoney += (betItem.BettingTestInfo[i0].PlanMultiple * GetBonusMoney(betItem.PlanTestType, a1, betItem.BonusType));
                                    whileCount++;
                                }
                            }

                            //中奖数
                            betItem.BettingTestInfo[i0].WinLength = whileCount;

                            //本期方案状态
                            betItem.BettingTestInfo[i0].PlanState = betItem.BettingTestInfo[i0].WinLength >= 1 ? ELotteryPlanState.BuyAndWin : ELotteryPlanState.BuyAndReduce;

                            //本期方案盈亏
                            double reduceMoney = betItem.BettingTestInfo[i0].WinMoney - (betItem.BettingTestInfo.Where(a1 => a1.PlanState == ELotteryPlanState.BuyAndReduce || a1.PlanState == ELotteryPlanState.BuyAndWin).Sum(a1 => a1.Money));
                            // reduceMoney is this entry's WinMoney minus the Money of every bought
                            // entry (BuyAndReduce or BuyAndWin), including this one because its
                            // state is set just before. For example, stakes 2, 4 and 8 with a win
                            // of 19.6 on the third entry give 5.6.
                            betItem.BettingTestInfo[i0].WinOrLossMoney = reduceMoney;

                            //当前是否中奖，如果中奖当前周期结束
                            if (betItem.BettingTestInfo[i0].WinLength >= 1) {
                                // After a win, all later entries become Transfer, so the loop over
                                // i0 no longer scores them.
                                for (int b = i0 + 1; b < betItem.BettingTestInfo.Count; b++) {
                                    betItem.BettingTestInfo[b].PlanState = ELotteryPlanState.Transfer;
                                }
                            }

                            //当前是否中奖，如果中奖当前周期结束
                            if (betItem.BettingTestInfo[i0].PlanState == ELotteryPlanState.BuyAndWin || (i0 + 1 >= betItem.BettingTestInfo.Count)) {
                                // The cycle ends on a win or after the last entry. A loss on the
                                // last entry leaves the item in BuyAndReduce, carrying the
                                // accumulated loss.
                                betItem.IsTestComplete = true;
                                betItem.PlanCycleState = betItem.BettingTestInfo[i0].PlanState == ELotteryPlanState.BuyAndWin ? ELotteryPlanState.BuyAndWin : ELotteryPlanState.BuyAndReduce;
                                betItem.WinOrLossMoney = reduceMoney;
                            }

                            betItem.BettingTestInfo = betItem.BettingTestInfo;
                        }
                    }
                    betItem.BettingTestInfo = betItem.BettingTestInfo;
                }
            }

            //当前获得中奖总计
            double moneyWinSum = 0;

            //当前盈亏额
            foreach (CBettingItem var0 in a.BettingTestList) {
                //输出当前盈亏
                CBettingItem item = var0;
                // Only completed items add to the running total; incomplete items keep their
                // earlier WinOrLossMoneySum. For example, results 5.6 then -6 give sums 5.6 and
                // -0.4.
                if (item.IsTestComplete) {
                    moneyWinSum += item.WinOrLossMoney;
                    item.WinOrLossMoneySum = moneyWinSum;
                }
            }
        }

        /// <summary>
        /// Returns the payout per hit for play type a, position i (which only matters for
        /// SingleDirect) and bonus unit o. The result is 0 when no bonus setup matches or the unit
        /// has no case.
        /// </summary>
        private double GetBonusMoney(Enum a, EPlanTestPosition i, EBonusType o) {
            CBonusSetUp bonusItem;

            // Starts at the enum's zero value. Play types or positions without a case keep it and
            // look up whatever setup is stored under that value.
            EPlanTestBonus testBonusType = new EPlanTestBonus();

            EChoicePlanTestItem playType = (EChoicePlanTestItem)a;
            switch (playType) {
                // Location3D pays at the SingleDirect rate for each matched position.
                case EChoicePlanTestItem.Location3D: {
                        testBonusType = EPlanTestBonus.SingleDirect;
                        break;
                    }
                case EChoicePlanTestItem.SingleDirect: {
                        // For SingleDirect the category depends on the position: Big and Small
                        // share one, Dragon, Tiger and Blank share another, Single and Dual a
                        // third, and Leopard has its own.
                        switch (i) {
                            case EPlanTestPosition.Big:
                            case EPlanTestPosition.Small: {
                                    testBonusType = EPlanTestBonus.Big;
                                    break;
                                }
                            case EPlanTestPosition.Dragon:
                            case EPlanTestPosition.Tiger:
                            case EPlanTestPosition.Blank: {
                                    testBonusType = EPlanTestBonus.Dragon;
                                    break;
                                }
                            case EPlanTestPosition.Single:
                            case EPlanTestPosition.Dual: {
                                    testBonusType = EPlanTestBonus.Single;
                                    break;
                                }
                            case EPlanTestPosition.Leopard: {
                                    testBonusType = EPlanTestBonus.Leopard;
                                    break;
                                }
                        }
                        break;
                    }
                case EChoicePlanTestItem.SingleChoice2D: {
                        testBonusType = EPlanTestBonus.SingleChoice2D;
                        break;
                    }
                case EChoicePlanTestItem.SingleChoice3D: {
                        testBonusType = EPlanTestBonus.SingleChoice3D;
                        break;
                    }
                case EChoicePlanTestItem.SingleChoice4D: {
                        testBonusType = EPlanTestBonus.SingleChoice4D;
                        break;
                    }
                case EChoicePlanTestItem.SingleChoice5D: {
                        testBonusType = EPlanTestBonus.SingleChoice5D;
                        break;
                    }
                case EChoicePlanTestItem.D2Located: {
                        testBonusType = EPlanTestBonus.D2Located;
                        break;
                    }
                case EChoicePlanTestItem.D3Located: {
                        testBonusType = EPlanTestBonus.D3Located;
                        break;
                    }
                case EChoicePlanTestItem.WJ2Located: {
                        testBonusType = EPlanTestBonus.WJ2Located;
                        break;
                    }
                case EChoicePlanTestItem.WJ3Located: {
                        testBonusType = EPlanTestBonus.WJ3Located;
                        break;
                    }
            }

            // The first setup with a matching category is used, and any duplicates are ignored.
            bonusItem = App.PlanTestProject.BonusSetUps.FirstOrDefault(A => A.PlanTestBonusType.Equals(testBonusType));
            if (bonusItem == null) {
                return 0;
            }

            // Picks the amount for the item's bonus unit from the matched setup.
            switch (o) {
                case EBonusType.Dollar: {
                        return bonusItem.BonusDollar;
                    }
                case EBonusType.TenCent: {
                        return bonusItem.BonusTenCents;
                    }
                case EBonusType.Cent: {
                        return bonusItem.BonusCents;
                    }
            }
            // Any unit without a case pays 0.
            return 0;
        }
    }
}
