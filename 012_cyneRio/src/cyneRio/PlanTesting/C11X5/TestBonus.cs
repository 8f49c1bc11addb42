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
    /// <summary>
    /// Settles chase plans issue by issue against the loaded draw history. It works out prizes and
    /// profit, and stops a chase after its first winning issue.
    /// </summary>
    class TestBonus
    {
        /// <summary>
        /// 计算奖金盈亏
        /// </summary>
        /// <param name="planTestData">方案测试数据</param>
        internal void StartTestBonus(PlanTestItem planTestData)
        {
            // Used only to regroup numbers for the 任五 to 任八 play types.
            ICpApi cpApi = new CpApi();
            ICacheInfo cacheInfo = new CacheInfo();

            // Items already marked complete are skipped, so calling this again only settles issues
            // whose draws have arrived since the last call.
            foreach (CBettingItem betItem in planTestData.BettingTestList)
            {
                // 任务是否已完成
                if (betItem.IsTestComplete) continue;

                var betData = cacheInfo.ReadPlanTestCacheFile(betItem.BettingDataFilePath);

                string[] betArrayItem = new string[] { };
                int betLength = 0;

                for (var i = 0; i < betItem.BettingTestInfo.Count; i++)
                {
                    // 未开奖
                    if (betItem.BettingTestInfo[i].PlanState == ELotteryPlanState.未开奖)
                    {
                        // 匹配方案开奖号码
                        var analyData = zalvaVia.App.AppCoreProject.LotteryData.LastOrDefault(a => a.LottIssue.Equals(betItem.BettingTestInfo[i].PlanIssue));
                        // If the draw for this issue is not loaded yet, scanning stops. This issue
                        // and later ones stay 未开奖 and the item stays incomplete, so a later call
                        // resumes here.
                        if (analyData == null) break;

                        betItem.BettingTestInfo[i].OpenLottery = string.Join("",analyData.LottNumb.Select(a => a.ToString().PadLeft(2, '0')));
                        // With two or more positions the full draw is shown. Otherwise only the
                        // digits of the first position are shown, so BettingPositions must hold at
                        // least one entry.
                        betItem.BettingTestInfo[i].DisLottery = betItem.BettingPositions.Count >= 2
                                ? string.Join("", analyData.LottNumb.Select(a => a.ToString().PadLeft(2, '0'))) //连中显示所有开奖号码
                                : string.Join("", PublicExtendedFun.ToAnalyPosition(betItem.BettingPositions[0]).Select(a => analyData.LottNumb[a].ToString().PadLeft(2, '0')));//显示指定的中奖号码

                        // 计算中奖内容
                        betLength = 0;
                        // With no bet rows nothing can match, betLength stays 0 and the issue is
                        // settled as lost.
                        if (betData.Count >= 1)
                        {
                            // Win positions are rebuilt on every settlement pass.
                            betItem.BettingTestInfo[i].WinPositions.Clear();

                            foreach (EPlanTestPosition equalPosition in betItem.BettingPositions)
                            {
                                // 转换指定位置开奖号码
                                if (betItem.PlanTestType.Equals(EChoicePlanTestItem.趣味位置))
                                {
                                    // Only the first entry of BettingPositions is scored for this
                                    // type, because every path below ends in break.
                                    betArrayItem = PublicExtendedFun.ToAnalyPosition(equalPosition).Select(a => analyData.LottNumb[a].ToString().PadLeft(2, '0')).ToArray();

                                    // 判断中奖数量
                                    betLength = betArrayItem.Count(betData[0].Contains);
                                    if (betLength < 1) break;

                                    // 趣味位置投注中奖记录,并累计奖金
                                    betItem.BettingTestInfo[i].WinPositions.Add(equalPosition);
                                    // The prize scales with the number of hits. For example, 3
                                    // hits at multiple 2 gives 6 times the configured bonus.
                                    betItem.BettingTestInfo[i].WinMoney += betLength * (betItem.BettingTestInfo[i].PlanMultiple * GetBonus(betItem.PlanTestType, equalPosition, betItem.BonusType));
                                    break;
                                }

                                if (betItem.PlanTestType.Equals(EChoicePlanTestItem.任选十一))
                                {
                                    // Five bet rows are required, one per draw position; fewer
                                    // means no prize for this issue.
                                    if (betData.Count < 5) break;

                                    // 任选十一从第一位置循环到第五位置
                                    var betZhi = Enum.GetNames(typeof(EPlanTestPosition)).Where(a => a.Contains("任选十一")).Select(a => (EPlanTestPosition)Enum.Parse(typeof(EPlanTestPosition), a)).ToList();
                                    // j indexes both betZhi and betData, so the bet rows must
                                    // follow the declaration order of the 任选十一 enum members. Each
                                    // matching position counts as one win and pays on its own.
                                    for (var j = 0; j < betZhi.Count; j++)
                                    {
                                        betArrayItem = PublicExtendedFun.ToAnalyPosition(betZhi[j]).Select(a => analyData.LottNumb[a].ToString().PadLeft(2, '0')).ToArray();

                                        // 任选十一每位都是开奖数字才算中奖
                                        if (!betData[j].Contains(betArrayItem.First())) continue;

                                        betItem.BettingTestInfo[i].WinPositions.Add(betZhi[j]);// 投注中奖记录
                                        betItem.BettingTestInfo[i].WinMoney += betItem.BettingTestInfo[i].PlanMultiple * GetBonus(betItem.PlanTestType, betZhi[j], betItem.BonusType);
                                        betLength++;
                                    }
                                    break;
                                }

                                // 转换指定位置开奖号码
                                betArrayItem = PublicExtendedFun.ToAnalyPosition(equalPosition).Select(a => analyData.LottNumb[a].ToString().PadLeft(2, '0')).ToArray();

                                // 判断是否为组合匹配玩法
                                if (betItem.PlanTestType.Equals(EChoicePlanTestItem.任五直选) || betItem.PlanTestType.Equals(EChoicePlanTestItem.任六直选) ||
                                    betItem.PlanTestType.Equals(EChoicePlanTestItem.任七直选) || betItem.PlanTestType.Equals(EChoicePlanTestItem.任八直选))
                                {
                                    // 重构精确分组数组
                                    betArrayItem = cpApi.SingleToGroup(new List<string[]> { betArrayItem }).FirstOrDefault();
                                }

                                var analyNumber = string.Concat(betArrayItem);
                                // Matching is an exact string comparison of concatenated two-digit
                                // numbers. For example, {"01","05"} becomes "0105", which will not
                                // match "0501".
                                if (betData.Select(a => string.Concat(a)).ToList().Contains(analyNumber))
                                {
                                    // 投注中奖记录,并累计奖金
                                    betItem.BettingTestInfo[i].WinPositions.Add(equalPosition);
                                    betItem.BettingTestInfo[i].WinMoney += betItem.BettingTestInfo[i].PlanMultiple * GetBonus(betItem.PlanTestType, equalPosition, betItem.BonusType);
                                    betLength++;
                                }
                            }
                        }

                        // 写入中奖注数
                        betItem.BettingTestInfo[i].WinLength = betLength;

                        // 开奖状态
                        betItem.BettingTestInfo[i].PlanState = betItem.BettingTestInfo[i].WinLength >= 1 ? ELotteryPlanState.中奖 : ELotteryPlanState.未中奖;

                        // 盈亏金额
                        var winOrLossMoney = betItem.BettingTestInfo[i].WinMoney - betItem.BettingTestInfo.Where(a => a.PlanState.Equals(ELotteryPlanState.未中奖) || a.PlanState.Equals(ELotteryPlanState.中奖)).Select(a => a.Money).Sum();
                        // This is the issue's prize minus the stakes of all settled issues,
                        // including this one. For example, stakes of 2, 4 and 8 with a prize of 20
                        // on the third issue give 20 − 14 = 6.
                        betItem.BettingTestInfo[i].WinOrLossMoney = winOrLossMoney;

                        // 方案中奖
                        if (betItem.BettingTestInfo[i].WinLength >= 1)
                        {
                            // After a win the remaining issues are cancelled, which also keeps
                            // them out of the stake sum above.
                            for (int j = i + 1; j < betItem.BettingTestInfo.Count; j++)
                                betItem.BettingTestInfo[j].PlanState = ELotteryPlanState.撤消;
                        }

                        // 判断是否完结方案 && 是否超过往后追号期
                        if (betItem.BettingTestInfo[i].PlanState == ELotteryPlanState.中奖 || i + 1 >= betItem.BettingTestInfo.Count)
                        {
                            // The chase ends on a win or on its last issue. Only then is the
                            // item's profit copied up.
                            betItem.IsTestComplete = true;
                            betItem.PlanCycleState = betItem.BettingTestInfo[i].PlanState == ELotteryPlanState.中奖 ? ELotteryPlanState.中奖 : ELotteryPlanState.未中奖;
                            betItem.WinOrLossMoney = winOrLossMoney;
                        }

                        betItem.BettingTestInfo = betItem.BettingTestInfo;
                    }
                }
                betItem.BettingTestInfo = betItem.BettingTestInfo;
            }

            // 追号盈亏累积计算
            double tempWol = 0;
            // The running total follows list order and includes only completed items. Items still
            // pending keep whatever sum they held before.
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
            // Play types not listed below, and 趣味位置 positions without a case, fall back to the
            // 任选十一 prize table.
            var testBonusType = EPlanTestBonus.任选十一;
            switch ((EChoicePlanTestItem)testTypeGroup)
            {
                case EChoicePlanTestItem.任选十一:
                    testBonusType = EPlanTestBonus.任选十一;
                    break;
                case EChoicePlanTestItem.选二复式:
                    testBonusType = EPlanTestBonus.二码选一;
                    break;
                case EChoicePlanTestItem.任二直选:
                    testBonusType = EPlanTestBonus.任选二;
                    break;
                case EChoicePlanTestItem.任三直选:
                    testBonusType = EPlanTestBonus.任选三;
                    break;
                case EChoicePlanTestItem.任四直选:
                    testBonusType = EPlanTestBonus.任选四;
                    break;
                case EChoicePlanTestItem.任五直选:
                    testBonusType = EPlanTestBonus.任选五;
                    break;
                case EChoicePlanTestItem.任六直选:
                    testBonusType = EPlanTestBonus.任选六;
                    break;
                case EChoicePlanTestItem.任七直选:
                    testBonusType = EPlanTestBonus.任选七;
                    break;
                case EChoicePlanTestItem.任八直选:
                    testBonusType = EPlanTestBonus.任选八;
                    break;
                case EChoicePlanTestItem.趣味位置:
                    switch (testType)
                    {
                        case EPlanTestPosition.前一猜中5个奖金:
                        case EPlanTestPosition.前一未猜中5个奖金:
                            testBonusType = EPlanTestBonus.前一定位;
                            break;
                        case EPlanTestPosition.前二猜中4个奖金:
                        case EPlanTestPosition.前二猜中3个奖金:
                        case EPlanTestPosition.前二猜中2个奖金:
                            testBonusType = EPlanTestBonus.前二定位;
                            break;
                        case EPlanTestPosition.前三猜中3个奖金:
                        case EPlanTestPosition.前三猜中2个奖金:
                            testBonusType = EPlanTestBonus.前三定位;
                            break;
                        case EPlanTestPosition.前四猜中4个奖金:
                            testBonusType = EPlanTestBonus.前四定位;
                            break;
                    }  
                    break;
            }
            // The first configured entry for the prize type is used.
            var tempPlanTestType = zalvaVia.App.PlanTestProject.BonusSetUps.FirstOrDefault(a => a.PlanTestBonusType.Equals(testBonusType));
            if (tempPlanTestType != null)
            {
                // The prize is read in the chosen unit (yuan, jiao or fen). A missing table entry
                // or an unlisted unit pays 0.
                switch (bonusType)
                {
                    case EBonusType.元:
                        return tempPlanTestType.BonusDollar;
                    case EBonusType.角:
                        return tempPlanTestType.BonusTenCents;
                    case EBonusType.分:
                        return tempPlanTestType.BonusCents;
                }
            }
            return 0;
        }    
    }
}
