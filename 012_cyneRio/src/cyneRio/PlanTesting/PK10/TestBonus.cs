/*
 * Settles pending bets in a PK10 plan test against recorded draw results. For each unfinished
 * betting item, it reads the bet numbers from a cache file and walks the item's issue entries in
 * order. Each waiting entry whose issue has a draw in AppCoreProject.LotteryData is settled: the
 * code records the draw, finds hits by test type, adds prize money from GetBonus and works out the
 * net result. A win cancels the later entries and completes the item, and settling the last entry
 * without a win completes it as a loss. Completed items then receive a running total of their net
 * results.
 */
using System;
using System.Linq;
using zalvaVia;
using zenleNo;
using zenleNo.Classs;
using zenleNo.Enums;
using zenleNo.PK10.Enums;
using zendaRen;
using lanleTor;
using static zalvaVia.App;

namespace cyneRio.PlanTesting.PK10
{
    /// <summary>
    /// 奖金方案验证
    /// </summary>
    class TestBonus
    {
        /// <summary>
        /// 开始验证
        /// </summary>
        internal void StartTestBonus(PlanTestItem planTestData)
        {
            new CpApi();
            ICacheInfo cacheInfo = new CacheInfo();

            foreach (var betItem in planTestData.BettingTestList)
            {
                // Completed items are skipped, so calling this again does not settle or count them
                // twice.
                if (betItem.IsTestComplete) { continue; }
                //获取下注记录
                var betData = cacheInfo.ReadPlanTestCacheFile(betItem.BettingDataFilePath);

                // winLen carries the net result of the most recently settled entry and becomes the
                // item's result when it completes.
                var analyTrue = new string[] { };
                var winLen = 0d;
                for (var i = 0; i < betItem.BettingTestInfo.Count; i++)
                {
                    // Only waiting entries are settled, so entries already marked Win, Loss or
                    // Cancel are left unchanged.
                    if (betItem.BettingTestInfo[i].PlanState == ELotteryPlanState.Wait)
                    {
                        //获取开奖信息
                        var analyData = AppCoreProject.LotteryData.LastOrDefault(a => a.LottIssue.Equals(betItem.BettingTestInfo[i].PlanIssue));
                        // Stops at the first waiting issue that has no draw yet, and the remaining
                        // entries stay waiting until a later call.
                        if (analyData == null) { break; }
                        // Each drawn number is padded to two digits, so 3 becomes "03", and the
                        // numbers are joined with spaces.
                        betItem.BettingTestInfo[i].OpenLottery = string.Join(" ", analyData.LottNumb.Select(a => a.ToString().PadLeft(2, '0')));
                        // With two or more betting positions the full draw is shown; with one,
                        // only the numbers at that position's indexes are shown.
                        betItem.BettingTestInfo[i].DisLottery = betItem.BettingPositions.Count >= 2 ? 
                            string.Join(" ", analyData.LottNumb.Select(a => a.ToString().PadLeft(2, '0'))) :
                            string.Join(" ", betItem.BettingPositions[0].ToAnalyPosition().Select(a => analyData.LottNumb[a].ToString().PadLeft(2, '0')));

                        // Hit count for this issue, which becomes WinLength, where one or more
                        // hits means a win.
                        var planIssueWinCnt = 0;
                        //有下注数据进行判定
                        if (betData.Count >= 1)
                        {
                            // Winning positions are rebuilt from scratch for this issue.
                            betItem.BettingTestInfo[i].WinPositions.Clear();
                            //获取下注位置
                            foreach (EPlanTestPosition testPositon in betItem.BettingPositions)
                            {
                                // Only the first betting position is evaluated for this type,
                                // because both paths break. A hit is each drawn number at the
                                // position's indexes that appears in bet row 0. For example, if
                                // those draws are "03" and "07" and only "07" is in the row, the
                                // count is 1 and the prize is 1 × multiple × bonus.
                                if (betItem.PlanTestType.Equals(EChoicePlanTestItem.DinMa_BuDinWei))
                                {
                                    //大小单双
                                    analyTrue = testPositon.ToAnalyPosition().Select(a => analyData.LottNumb[a].ToString().PadLeft(2, '0')).ToArray();

                                    //分析判定
                                    if ((planIssueWinCnt = analyTrue.Count(a => betData[0].Contains(a))) < 1) { break; }

                                    betItem.BettingTestInfo[i].WinPositions.Add(testPositon);
                                    betItem.BettingTestInfo[i].WinMoney += planIssueWinCnt * (betItem.BettingTestInfo[i].PlanMultiple * GetBonus(betItem.PlanTestType, testPositon, betItem.BonusType));
                                    break;
                                }
                                else if (betItem.PlanTestType.Equals(EChoicePlanTestItem.DinMa_DinWei))
                                { //定位判定

                                    // Ten bet rows are needed, one for each DinWeiEx position, and
                                    // with fewer rows the issue has no hits.
                                    if (betData.Count < 10) { break; }

                                    //遍历定位转换
                                    var diagramsLst = System.Enum.GetNames(typeof(EPlanTestPosition)).Where(a => a.Contains("DinWeiEx"))
                                        .Select(a => (EPlanTestPosition)System.Enum.Parse(typeof(EPlanTestPosition), a)).ToList();

                                    // Row dl is matched against the dl-th DinWeiEx position in the
                                    // order Enum.GetNames returns them. Each position whose drawn
                                    // number appears in its row adds one hit and one multiple ×
                                    // bonus.
                                    for (var dl = 0; dl < diagramsLst.Count; dl++)
                                    {
                                        analyTrue = diagramsLst[dl].ToAnalyPosition().Select(a => analyData.LottNumb[a].ToString().PadLeft(2, '0')).ToArray();

                                        //分析判定
                                        if (betData[dl].Contains(analyTrue.First()))
                                        {
                                            betItem.BettingTestInfo[i].WinPositions.Add(diagramsLst[dl]);
                                            betItem.BettingTestInfo[i].WinMoney += betItem.BettingTestInfo[i].PlanMultiple * GetBonus(betItem.PlanTestType, diagramsLst[dl], betItem.BonusType);
                                            planIssueWinCnt++;
                                        }

                                    }

                                    // All positions were checked in one pass, so the outer
                                    // position loop ends here.
                                    break;
                                }
                                else
                                {
                                    // Each bet row is joined into one string, and a hit requires a
                                    // whole row to equal the drawn numbers at the position in the
                                    // same order. For example, the row "03","07" gives "0307",
                                    // which matches draws "03" then "07".
                                    var betDataArr = betData.Select(a => string.Concat(a)).ToList();

                                    analyTrue = testPositon.ToAnalyPosition().Select(a => analyData.LottNumb[a].ToString().PadLeft(2, '0')).ToArray();
                                    var testedArr = string.Concat(analyTrue);

                                    if (betDataArr.Contains(testedArr))
                                    {
                                        betItem.BettingTestInfo[i].WinPositions.Add(testPositon);
                                        betItem.BettingTestInfo[i].WinMoney += betItem.BettingTestInfo[i].PlanMultiple * GetBonus(betItem.PlanTestType, testPositon, betItem.BonusType);
                                        planIssueWinCnt++;
                                    }

                                }
                            }
                        }
                        betItem.BettingTestInfo[i].WinLength = planIssueWinCnt;
                        // Marks the entry as Win for one or more hits and as Loss otherwise.
                        betItem.BettingTestInfo[i].PlanState = betItem.BettingTestInfo[i].WinLength >= 1 ? ELotteryPlanState.Win : ELotteryPlanState.Loss;
                        // Net result equals this entry's winnings minus the Money of every settled
                        // entry, this one included. For example, stakes of 2 and 4 lost before a
                        // stake of 8 that wins 19.6 give 19.6 − 14 = 5.6.
                        winLen = betItem.BettingTestInfo[i].WinMoney - betItem.BettingTestInfo.Where(a => a.PlanState == ELotteryPlanState.Loss || a.PlanState == ELotteryPlanState.Win).
                            Select(a => a.Money).Sum();
                        betItem.BettingTestInfo[i].WinOrLossMoney = winLen;

                        //获胜期全部清零
                        if (betItem.BettingTestInfo[i].WinLength >= 1)
                        {
                            // Later entries are cancelled so this loop no longer treats them as
                            // waiting.
                            for (int j = i + 1; j < betItem.BettingTestInfo.Count; j++)
                            {
                                betItem.BettingTestInfo[j].PlanState = ELotteryPlanState.Cancel;
                            }
                        }

                        // The item completes either on a win or when its last entry is settled
                        // without one.
                        if (betItem.BettingTestInfo[i].PlanState == ELotteryPlanState.Win || i + 1 >= betItem.BettingTestInfo.Count)
                        {
                            betItem.IsTestComplete = true;
                            betItem.PlanCycleState = betItem.BettingTestInfo[i].PlanState == ELotteryPlanState.Win ? ELotteryPlanState.Win : ELotteryPlanState.Loss;
                            betItem.WinOrLossMoney = winLen;

                        }
                        betItem.BettingTestInfo = betItem.BettingTestInfo;
                    }
                }

                betItem.BettingTestInfo = betItem.BettingTestInfo;
            }


            // Completed items receive a cumulative total in list order, so results of 5.6 and then
            // −10 give sums of 5.6 and −4.4. Unfinished items are not counted and their sum is not
            // updated.
            var winOrLossMoney = 0d;
            foreach (var betItem in planTestData.BettingTestList)
            {
                if (betItem.IsTestComplete)
                {
                    winOrLossMoney += betItem.WinOrLossMoney;
                    betItem.WinOrLossMoneySum = winOrLossMoney;
                }

            }
        }


        /// <summary>
        /// 获取奖金
        /// </summary>
        /// <param name="testType"></param>
        /// <param name="testTypeGroup"></param>
        /// <param name="bonusType"></param>
        /// <returns></returns>
        double GetBonus(System.Enum testTypeGroup, EPlanTestPosition testType, EBonusType bonusType)
        {
            //奖金类型
            var testBonusType = EPlanTestBonus.DinWeiDan;
            // The group is cast to EChoicePlanTestItem, and any type not listed keeps the default
            // DinWeiDan category.
            switch ((EChoicePlanTestItem)testTypeGroup)
            {
                case EChoicePlanTestItem.DinMa_DinWei:
                    testBonusType = EPlanTestBonus.DinWeiDan;
                    break;
                case EChoicePlanTestItem.ZhiXian_ErMin:
                    testBonusType = EPlanTestBonus.ZhiXian2;
                    break;
                case EChoicePlanTestItem.ZhiXian_SanMin:
                    testBonusType = EPlanTestBonus.ZhiXian3;
                    break;
                case EChoicePlanTestItem.ZhiXian_SiMin:
                    testBonusType = EPlanTestBonus.ZhiXian4;
                    break;
                case EChoicePlanTestItem.ZhiXian_WuMin:
                    testBonusType = EPlanTestBonus.ZhiXian5;
                    break;

                // The category depends on how many positions the group covers, so leading and
                // trailing groups of the same size share one category; for example, _12 and _910
                // both use BuDinWei2.
                case EChoicePlanTestItem.DinMa_BuDinWei:
                    switch (testType)
                    {
                        case EPlanTestPosition.DinMa_BuDinWei_12:
                            testBonusType = EPlanTestBonus.BuDinWei2;
                            break;
                        case EPlanTestPosition.DinMa_BuDinWei_123:
                            testBonusType = EPlanTestBonus.BuDinWei3;
                            break;
                        case EPlanTestPosition.DinMa_BuDinWei_1234:
                            testBonusType = EPlanTestBonus.BuDinWei4;
                            break;
                        case EPlanTestPosition.DinMa_BuDinWei_12345:
                            testBonusType = EPlanTestBonus.BuDinWei5;
                            break;
                        case EPlanTestPosition.DinMa_BuDinWei_910:
                            testBonusType = EPlanTestBonus.BuDinWei2;
                            break;
                        case EPlanTestPosition.DinMa_BuDinWei_8910:
                            testBonusType = EPlanTestBonus.BuDinWei3;
                            break;
                        case EPlanTestPosition.DinMa_BuDinWei_78910:
                            testBonusType = EPlanTestBonus.BuDinWei4;
                            break;
                        case EPlanTestPosition.DinMa_BuDinWei_678910:
                            testBonusType = EPlanTestBonus.BuDinWei5;
                            break;
                    }
                    break;
            }
            //获取单个奖金设置信息
            var bonusSetUp = PlanTestProject.BonusSetUps.FirstOrDefault(a => a.PlanTestBonusType.Equals(testBonusType));
            // Returns the amount for the requested unit from the matching bonus setup, or 0 when
            // no setup exists for the category or the unit is not one of the three handled.
            if (bonusSetUp != null)
            {
                switch (bonusType)
                {
                    case EBonusType.Dollar:
                        return bonusSetUp.BonusDollar;
                    case EBonusType.TenCents:
                        return bonusSetUp.BonusTenCents;
                    case EBonusType.Cents:
                        return bonusSetUp.BonusCents;
                }
            }
            return 0;
        }
    }
}
