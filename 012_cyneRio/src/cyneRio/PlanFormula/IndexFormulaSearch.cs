/*
 * Builds the forecast plan shown for one plan item. It slices the stored draw history from the
 * chosen formula's start issue, or keeps only the last AnalyIssueCount draws, then hands it to the
 * game-group specific formatter, tester and grouper. The tested list in NowFormulaData is trimmed
 * by the summed Index of its entries, and the formula's start issues are written back. Each entry
 * then becomes a NowFormulaDispaly row, and SearchHelper's hit counts and streaks fill the three
 * PlanTipMessage strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zenleNo.Classs;
using zenleNo.Enums;
using zalvaVia;

namespace cyneRio.PlanFormula
{
    /// <summary>
    /// Holds no state; every result is written into the PlanItem passed to StartSearch and into its
    /// chosen CFormulaItem.
    /// </summary>
    internal class IndexFormulaSearch
    {
        // 启动(统一)销售员指定条件搜索
        internal void StartSearch(EGameTypeGroup gameGroup, PlanItem planItem)
        {
            // The formula picked by FormulaIndex is both read here (StartIssue, FormulaCode) and
            // updated later (StartIssue, StartIssueCache).
            CFormulaItem choiceItem = planItem.FormulaItems[planItem.FormulaIndex];

            // 开始期号未指定或期号不存在时，使用Count取后N期默认值进行截取

            List<CLottDataItem> lottData = new List<CLottDataItem>();

            // FindIndex returns -1 when the stored start issue is not in the loaded history, which
            // sends the search to the fallback below.
            int findStartIndex = App.AppCoreProject.LotteryData.FindIndex(a => a.LottIssue.Equals(choiceItem.StartIssue));

            if (findStartIndex < 0)
            {
                // The fallback keeps only the newest AnalyIssueCount draws: with 500 stored draws
                // and a count of 100, it skips 400 and analyses the last 100. If the count exceeds
                // the history, Skip gets a negative number and returns the whole list.
                findStartIndex = App.AppCoreProject.LotteryData.Count - planItem.AnalyIssueCount;

                lottData = App.AppCoreProject.LotteryData.Skip(findStartIndex).ToList();

                // Storing the first kept issue lets the next search with this formula start at the
                // same draw instead of falling back again.
                choiceItem.StartIssue = lottData.First().LottIssue;
            }
            else
            {
                lottData = App.AppCoreProject.LotteryData.Skip(findStartIndex).ToList();
            }

            List<int> analyPosition = PublicExtendedFun.ToAnalyPosition(planItem.ChoiceItemName);

            // The sliced draws and the position list taken from the item name go to
            // GetAnalyLottData, and its result is the only draw data the search object carries.
            List<CLottAnalyData> lottAnalyData = ExtendedFun.GetAnalyLottData(lottData, analyPosition);

            CFormulaSearchData formulaSearchData = new CFormulaSearchData
            {
                LottType = App.AppCoreProject.GameType,
                ChoiceItemGroup = planItem.ChoiceItemGroupName,
                ChoiceItemName = planItem.ChoiceItemName,
                LottAnalyData = lottAnalyData,
                SearchCode = choiceItem.FormulaCode,
                CodeCount = planItem.CodeCount,
                PlanCycle = planItem.PlanCycle,
                IsSure = planItem.IsSure
            };

            // Each group runs the same three steps in order. FormatLottData returns the data that
            // PlanTest consumes, PlanTest's list becomes NowFormulaData, and StartGroup then
            // receives the updated plan item. An unlisted group leaves NowFormulaData as it was.
            switch (gameGroup)
            {
                case EGameTypeGroup.SSC:

                    formulaSearchData = new cyneRio.PlanFormula.SSC.BirthAllLottery().FormatLottData(formulaSearchData);

                    planItem.NowFormulaData = cyneRio.PlanFormula.SSC.PlanTesting.PlanTest(formulaSearchData);

                    new cyneRio.PlanFormula.SSC.AutoGroupNumber().StartGroup(planItem);

                    break;
                case EGameTypeGroup.PK10:

                    formulaSearchData = new cyneRio.PlanFormula.PK10.BirthAllLottery().FormatLottData(formulaSearchData);

                    planItem.NowFormulaData = cyneRio.PlanFormula.PK10.PlanTesting.PlanTest(formulaSearchData);

                    new cyneRio.PlanFormula.PK10.AutoGroupNumber().StartGroup(planItem);

                    break;
                case EGameTypeGroup.C11X5:

                    formulaSearchData = new cyneRio.PlanFormula.C11X5.BirthAllLottery().FormatLottData(formulaSearchData);

                    planItem.NowFormulaData = cyneRio.PlanFormula.C11X5.PlanTesting.PlanTest(formulaSearchData);

                    new cyneRio.PlanFormula.C11X5.AutoGroupNumber().StartGroup(planItem);

                    break;
                case EGameTypeGroup.K3:

                    formulaSearchData = new cyneRio.PlanFormula.K3.BirthAllLottery().FormatLottData(formulaSearchData);

                    planItem.NowFormulaData = cyneRio.PlanFormula.K3.PlanTesting.PlanTest(formulaSearchData);

                    new cyneRio.PlanFormula.K3.AutoGroupNumber().StartGroup(planItem);

                    break;
                case EGameTypeGroup.KL10:

                    formulaSearchData = new cyneRio.PlanFormula.KL10.BirthAllLottery().FormatLottData(formulaSearchData);

                    planItem.NowFormulaData = cyneRio.PlanFormula.KL10.PlanTesting.PlanTest(formulaSearchData);

                    new cyneRio.PlanFormula.KL10.AutoGroupNumber().StartGroup(planItem);

                    break;
                case EGameTypeGroup.KL8:

                    formulaSearchData = new cyneRio.PlanFormula.KL8.BirthAllLottery().FormatLottData(formulaSearchData);

                    planItem.NowFormulaData = cyneRio.PlanFormula.KL8.PlanTesting.PlanTest(formulaSearchData);

                    new cyneRio.PlanFormula.KL8.AutoGroupNumber().StartGroup(planItem);

                    break;
                case EGameTypeGroup.XY28:

                    formulaSearchData = new cyneRio.PlanFormula.XY28.BirthAllLottery().FormatLottData(formulaSearchData);

                    planItem.NowFormulaData = cyneRio.PlanFormula.XY28.PlanTesting.PlanTest(formulaSearchData);

                    new cyneRio.PlanFormula.XY28.AutoGroupNumber().StartGroup(planItem);

                    break;
                case EGameTypeGroup.SSL:

                    formulaSearchData = new cyneRio.PlanFormula.SSL.BirthAllLottery().FormatLottData(formulaSearchData);

                    planItem.NowFormulaData = cyneRio.PlanFormula.SSL.PlanTesting.PlanTest(formulaSearchData);

                    new cyneRio.PlanFormula.SSL.AutoGroupNumber().StartGroup(planItem);

                    break;
                case EGameTypeGroup.LHC:

                    formulaSearchData = new cyneRio.PlanFormula.LHC.BirthAllLottery().FormatLottData(formulaSearchData);

                    planItem.NowFormulaData = cyneRio.PlanFormula.LHC.PlanTesting.PlanTest(formulaSearchData);

                    new cyneRio.PlanFormula.LHC.AutoGroupNumber().StartGroup(planItem);

                    break;
                default:
                    break;
            }

            // 共计1000期截取

            int sumIndex = planItem.NowFormulaData.Select(a => a.Index).Sum();

            // sumIndex is taken before any trimming, so the 1000 and 1800 checks below compare the
            // full tested total. With more than 31 entries, this trim walks back from the newest
            // entry, summing Index until the total minus one reaches AnalyIssueCount, and keeps
            // the list from there, but never fewer than the last 31 entries.
            if (planItem.NowFormulaData.Count > 31)
            {
                int showIndex = 0;
                int sumCount = 0;

                // Example: take 50 entries, each with Index 5, and AnalyIssueCount 100. The sum
                // reaches 105 at i = 29, which leaves 21 entries, not above 31, so showIndex
                // becomes 19 and the last 31 are kept. If the sum never reaches the count,
                // showIndex stays 0 and the whole list is kept.
                for (int i = planItem.NowFormulaData.Count - 1; i > -1; i--)
                {
                    sumCount += planItem.NowFormulaData[i].Index;

                    if (sumCount - 1 >= planItem.AnalyIssueCount)
                    {
                        showIndex = i;
                        break;
                    }
                }

                // 是否为出现太少(小于31)的N期

                showIndex = planItem.NowFormulaData.Count - showIndex > 31 ? showIndex : planItem.NowFormulaData.Count - 31;

                planItem.NowFormulaData = planItem.NowFormulaData.Skip(showIndex).ToList();
            }

            // This second cap walks back from the newest entry and cuts the list where the running
            // Index total first passes 1000. If the already trimmed list sums to 1000 or less, the
            // loop never breaks and the list stays whole.
            if (sumIndex > 1000)
            {
                int index = 0;

                for (int i = planItem.NowFormulaData.Count - 1; i > -1; i--)
                {
                    index += planItem.NowFormulaData[i].Index;

                    if (index > 1000)
                    {
                        planItem.NowFormulaData = planItem.NowFormulaData.Skip(i).ToList();

                        break;
                    }
                }
            }

            // The formula's stored start moves to the first kept plan issue only when the
            // untrimmed total exceeds 1800. StartIssueCache is updated on every search. Both reads
            // need at least one plan entry with at least one issue.
            if (sumIndex > 1800)
            {
                choiceItem.StartIssue = planItem.NowFormulaData.First().PlanIssues.First();
            }

            choiceItem.StartIssueCache = planItem.NowFormulaData.First().PlanIssues.First();

            planItem.NowFormulaDispaly.Clear();

            // The ZouXianDaDi group joins forecast numbers with a space; every other group uses a
            // comma.
            string formatJoin = formulaSearchData.ChoiceItemGroup.Equals(zenleNo.SSC.Enums.EChoiceItemList_Group.ZouXianDaDi) ? " " : ",";

            foreach (CPlanData number in planItem.NowFormulaData)
            {
                // 预测销售期
                string issueSection = string.Format("{0} —— {1}", ExtendedFun.ToEndStr(number.PlanIssues.First(), 3), ExtendedFun.ToEndStr(number.PlanIssues.Last(), 3));
                string winString = string.Empty;

                // IsWin is a nullable bool: true and false map to the hit and miss labels, and
                // null falls to default and shows the pending label.
                switch (number.IsWin)
                {
                    case true:
                        winString = "已中";
                        break;
                    case false:
                        winString = "未中";
                        break;
                    default:
                        winString = "待开";
                        break;
                }

                // 开奖号码期和号码
                var lastNumb = GetDisplyIssue(gameGroup, number.LastNumb);

                // Each row gets a fresh GUID. IndexValue stacks the entry's Index, its last issue
                // shortened by ToEndStr and the formatted last draw on separate lines.
                planItem.NowFormulaDispaly.Add(new IndexFormulaResult()
                {
                    Guid = System.Guid.NewGuid().ToString(),
                    IssueSection = issueSection + "\n（已发）",
                    IndexValue = string.Format("{0}期\n{1}期\n{2}", number.Index, ExtendedFun.ToEndStr(number.LastIssue, 3), lastNumb),
                    WinResult = winString,
                    ForecastValue = string.Join(formatJoin, number.ForecastValue)
                });
            }

            // 已开奖的期数
            var planCnt = planItem.NowFormulaData.Where(p => p.IsWin.HasValue).Count();

            // 展示跟进条件、历史命中率、历史统计
            string yieSetStr = planItem.IsSure ? "红期出" : "蓝期出";
            var usePlanGuid = string.Format("            当前采用 {0} {1} - {2} 方案，跟踪{3}发单{4}期后止损..."
                                           , PublicExtendedFun.ToDescription(App.AppCoreProject.GameType)
                                           , planItem.TitleName
                                           , yieSetStr
                                           , planItem.CodeCount
                                           , planItem.PlanCycle
                );
            planItem.PlanTipMessage.PlanMessage = usePlanGuid;

            // planCnt counts only entries whose IsWin is set, so pending entries stay out of the
            // hit-rate denominator.
            var searchStatic = string.Format("当前方案统计数据，已出现 {0} 期", planCnt);
            // The rate is wins over decided entries times 100, so 12 wins out of 20 gives 60. The
            // value labelled as the highest hit count on the next line is this same win total.
            var planYied = string.Format("历史命中准确率：{0}%", (double)planItem.NowFormulaData.Where(p => p.IsWin == true).Count() / planCnt * 100);
            searchStatic += string.Format("，历史{0}", planYied);
            searchStatic += string.Format("，历史最高中 {0} 期", planItem.NowFormulaData.Where(p => p.IsWin == true).Count());
            // GetNowCycle skips the newest entry, so the current streaks count backward from the
            // second-to-last entry.
            searchStatic += string.Format("，历史连中 {0} 期", SearchHelper.GetMaxCycle(planItem.NowFormulaData, true));
            searchStatic += string.Format("，当前连中 {0} 期", SearchHelper.GetNowCycle(planItem.NowFormulaData, true));
            searchStatic += string.Format("，历史最多错 {0} 期", SearchHelper.GetMaxCycle(planItem.NowFormulaData, false));
            searchStatic += string.Format("，当前连错 {0} 期", SearchHelper.GetNowCycle(planItem.NowFormulaData, false));
            planItem.PlanTipMessage.PlanState = searchStatic;

            // The start shown is the Index of the newest plan entry.
            var searStartIssue = string.Format("               当前采用 {0} 期为开始预测⋯", planItem.NowFormulaData.Last().Index);
            planItem.PlanTipMessage.PlanValue = searStartIssue;
        }

        // 格式化开奖期号
        private string GetDisplyIssue(EGameTypeGroup gameGroup, List<int> LastNumb)
        {
            // A null draw renders as a row of dots.
            if (LastNumb == null) return "······";

            switch (gameGroup)
            {
                case EGameTypeGroup.PK10:
                case EGameTypeGroup.C11X5:
                case EGameTypeGroup.KL10:
                    // These groups pad each number to two digits, so [3, 10] becomes " -> 03 10".
                    return " -> " + string.Join(" ", LastNumb.Select(a => a.ToString().PadLeft(2, '0')));
                case EGameTypeGroup.KL8:
                    // KL8 and LHC set the last number apart: the others are padded and
                    // space-joined, then the label and the padded last number follow, so LHC [5,
                    // 12, 7] gives " -> 05 12  特码07".
                    return " -> " + string.Join(" ", LastNumb.Take(LastNumb.Count - 1).Select(a => a.ToString().PadLeft(2, '0'))) +
                       "  正选中奖" +
                       string.Join(" ", new string[] { LastNumb.Last().ToString().PadLeft(2, '0') });
                case EGameTypeGroup.XY28:
                    // The digits are concatenated and their padded sum appended, so [3, 5, 9]
                    // gives " -> 359  和值17".
                    return " -> " + string.Concat(LastNumb) +
                       "  和值" +
                       LastNumb.Sum().ToString().PadLeft(2, '0');
                case EGameTypeGroup.LHC:
                    return " -> " + string.Join(" ", LastNumb.Take(LastNumb.Count - 1).Select(a => a.ToString().PadLeft(2, '0'))) +
                       "  特码" +
                       string.Join(" ", new string[] { LastNumb.Last().ToString().PadLeft(2, '0') });
                default:
                    // Other groups, SSC among them, concatenate the numbers unpadded, so [1, 2, 3]
                    // becomes " -> 123".
                    return " -> " + string.Concat(LastNumb);
            }
        }
    }
}
