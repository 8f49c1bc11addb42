/*
 * Builds the preview of one formula plan for a plan item and writes the results back into that
 * item. It picks a window of draw history, either from the selected formula's start issue or from
 * the most recent draws. It turns that window into analysis data for the chosen positions and
 * packs it, with the item's settings, into a search request. A game-type-specific analyzer, plan
 * builder and grouping step then run on that request. The plan list is trimmed to the recent
 * range, and display rows and summary messages are rebuilt from it. All results land on the passed
 * PlanItem, whose earlier plans, rows and messages are replaced.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Collections.Generic;

using zendaRenEnum = zenleNo.Enums;
using zendaRenData = zenleNo.Classs;
using kwConst = zenleNo.SSC;

namespace PlanFormulaAnalysis
{
    internal class PlanFormulaProcessor
    {
        /// <summary>
        /// 通用形态预览
        /// </summary>
        /// <param name="a"></param>
        /// <param name="i"></param>
        internal void UpdatePlanFormula(zendaRenEnum::EGameTypeGroup a, zendaRenData::PlanItem i)
        {
            // The formula selected by FormulaIndex supplies the start issue and the search code
            // used below, and receives the start issue cache at the end.
            zendaRenData::CFormulaItem choiceItem = i.FormulaItems[i.FormulaIndex];
            List<zendaRenData::CLottDataItem> LottDataItem = new List<zendaRenData::CLottDataItem>();

            /**************1.计划开始期号处理 开始**************/
            int startIndex = zalvaVia.App.AppCoreProject.LotteryData.FindIndex(item => item.LottIssue.Equals(choiceItem.StartIssue));
            if (startIndex >= 0)
            {
                // For example, with 500 draws and a match at index 420, the window holds the last
                // 80 draws.
                LottDataItem = zalvaVia.App.AppCoreProject.LotteryData.Skip(startIndex).ToList();
            }
            else
            {
                // The fallback takes the last AnalyIssueCount draws. For example, 500 draws and
                // AnalyIssueCount 120 give startIndex 380 and a window of 120 draws. If
                // AnalyIssueCount exceeds Count, startIndex is negative and Skip returns every
                // draw.
                startIndex = zalvaVia.App.AppCoreProject.LotteryData.Count - i.AnalyIssueCount;
                LottDataItem = zalvaVia.App.AppCoreProject.LotteryData.Skip(startIndex).ToList();
                // The fallback window's first issue is stored as the formula's start issue.
                choiceItem.StartIssue = LottDataItem.First().LottIssue;
            }
            /**************1.计划开始期号处理 结束**************/

            List<int> analyPositions = PublicExtendedFun.ToAnalyPosition(i.ChoiceItemName);
            List<zendaRenData::CLottAnalyData> lottAnalyData = DigitUtils.IssueFormatter.BuildAnalyData(LottDataItem, analyPositions);

            // The search request carries the analysis data, the formula code and the plan
            // settings. Each game group's analyzer in the switch takes this request and returns
            // the one used afterwards.
            zendaRenData::CFormulaSearchData searchData = new zendaRenData::CFormulaSearchData();
            searchData.LottType = zalvaVia.App.AppCoreProject.GameType;
            searchData.ChoiceItemGroup = i.ChoiceItemGroupName;
            searchData.ChoiceItemName = i.ChoiceItemName;
            searchData.LottAnalyData = lottAnalyData;
            searchData.SearchCode = choiceItem.FormulaCode;
            searchData.CodeCount = i.CodeCount;
            searchData.PlanCycle = i.PlanCycle;
            searchData.IsSure = i.IsSure;

            /**************2.项目组分类型处理 开始**************/
            switch (a)
            {
                // Every case follows the same three steps: the analyzer returns a new search
                // request, the builder turns it into plan data on NowFormulaData, and the grouping
                // step receives the whole item after NowFormulaData has been assigned.
                case zendaRenEnum::EGameTypeGroup.SSC:
                    searchData = new LotteryFormulaAnalysis2.LotteryFormulaAnalyzer().AnalyzeFormula(searchData);
                    i.NowFormulaData = LottoPlanning.PlanBuilder.BuildPlans(searchData);
                    new Summaries.PlanSummarizer().Summarize(i);
                    break;
                case zendaRenEnum::EGameTypeGroup.PK10:
                    searchData = new LotteryFormulaSearch.FormulaSearchRunner().RunFormulaSearch(searchData);
                    i.NowFormulaData = LotteryPlanning4.PlanBuilder.BuildPlans(searchData);
                    new LotteryPlanner.PlanGroupBuilder().BuildPlanGroups(i);
                    break;
                case zendaRenEnum::EGameTypeGroup.SYXW:
                    searchData = new LotteryFormulaAnalysis.FormulaSearchProcessor().ApplyChoiceGroup(searchData);
                    i.NowFormulaData = LotteryPlanning2.PlanBuilder.BuildPlans(searchData);
                    new LotteryPlanFilter.PlanGroupFilter().BuildAutoGroupResult(i);
                    break;
                case zendaRenEnum::EGameTypeGroup.FC3D:
                    searchData = new LotteryAnalysis3.LottoFormulaAnalyzer().BuildFormulaSearch(searchData);
                    i.NowFormulaData = AppPlanning.FormulaPlanBuilder.BuildPlans(searchData);
                    new LotteryPlanning5.LotteryPlanProcessor().ProcessPlan(i);
                    break;
                case zendaRenEnum::EGameTypeGroup.KLSF:
                    searchData = new LottoAnalysis.LottoFormulaAnalyzer().BuildSearchData(searchData);
                    i.NowFormulaData = ForecastPlanning.PlanBuilder.BuildPlans(searchData);
                    new AppGrouping.PlanGroupBuilder().ApplyGroupResult(i);
                    break;
                case zendaRenEnum::EGameTypeGroup.PL5:
                    searchData = new LotteryAnalysis.LotteryFormulaProcessor().ProcessFormula(searchData);
                    i.NowFormulaData = LotteryPlanning6.PlanGenerator.BuildPlans(searchData);
                    new NumberPlanAnalysis.NumberPlanAnalyzer().AnalyzePlan(i);
                    break;
                case zendaRenEnum::EGameTypeGroup.LHC:
                    searchData = new LotteryFormulaSearch2.FormulaSearchProcessor().RunSearch(searchData);
                    i.NowFormulaData = PlanForecasting.PlanSearcher.BuildPlans(searchData);
                    new PlanGrouping.PlanGroupBuilder().ApplyGrouping(i);
                    break;
                case zendaRenEnum::EGameTypeGroup.BJ28:
                    searchData = new LotteryFormulaSearch3.FormulaSearchProcessor().RunSearch(searchData);
                    i.NowFormulaData = LotteryPlanning.PlanBuilder.BuildPlans(searchData);
                    new PlanResults.GroupResultAssigner().AssignGroupResult(i);
                    break;
                case zendaRenEnum::EGameTypeGroup.K3:
                    searchData = new LotteryAnalysis2.LotteryFormulaProcessor().ApplyFormula(searchData);
                    i.NowFormulaData = LotteryPlanning3.PlanBuilder.BuildPlans(searchData);
                    new LotteryPlanFilters.LotteryPlanFilter().ApplyFilter(i);
                    break;
                // An unlisted group leaves NowFormulaData as it was, and everything below works on
                // that earlier list.
                default:
                    break;
            }
            /**************2.项目组分类型处理 结束**************/

            /**************3.查询结果数据最近开始期号处理 开始**************/
            if (i.NowFormulaData.Count > 31)
            {
                // The loop walks the plans from newest to oldest, adding each plan's Index, and
                // stops at the first plan where the total minus one reaches AnalyIssueCount. If it
                // never does, skipCount stays 0 and every plan is kept.
                int skipCount = 0;
                int issueTotal = 0;
                for (int index = i.NowFormulaData.Count - 1; index > -1; index--)
                {
                    issueTotal += i.NowFormulaData[index].Index;
                    if (issueTotal - 1 >= i.AnalyIssueCount)
                    {
                        skipCount = index;
                        break;
                    }
                }

                // At least 31 plans are always kept after trimming. For example, with 50 plans,
                // Index 3 each and AnalyIssueCount 20, the loop stops at index 43 with a total of
                // 21. Only 7 plans would remain, so skipCount becomes 19 and the last 31 are kept.
                if (i.NowFormulaData.Count - skipCount <= 31)
                {
                    skipCount = i.NowFormulaData.Count - 31;
                }
                i.NowFormulaData = i.NowFormulaData.Skip(skipCount).ToList();
            }
            // The cache records the first issue of the oldest plan kept after trimming.
            choiceItem.StartIssueCache = i.NowFormulaData.First().PlanIssues.First();
            /**************3.查询结果数据最近开始期号处理 结束**************/

            //清除面板
            i.NowFormulaDispaly.Clear();

            /**************4.形态生成中奖数据面板 开始**************/
            #region 4.形态生成中奖数据面板
            String separator;
            // Forecast values are joined with one separator for the BJ28 choice group and a
            // different one for all other groups.
            if (searchData.ChoiceItemGroup.Equals(kwConst::Enums.EChoiceItemList_Group.BJ28))
            {
                separator = Resources.ResourceStrings.GetString(1354);
            }
            else
            {
                separator = Resources.ResourceStrings.GetString(546);
            }

            // Each remaining plan becomes one display row. Its issue section is built from the
            // plan's first and last issues, both passed through TrimIssueNumber with 3.
            foreach (zendaRenData::CPlanData planData in i.NowFormulaData)
            {
                String issueSection = String.Format(Resources.ResourceStrings.GetString(1364),
                                                    DigitUtils.IssueFormatter.TrimIssueNumber(planData.PlanIssues.First(), 3),
                                                    DigitUtils.IssueFormatter.TrimIssueNumber(planData.PlanIssues.Last(), 3));
                String winResult = String.Empty;
                // IsWin has three states, null, false and true, and each maps to its own result
                // text.
                if (planData.IsWin == null)
                {
                    winResult = Resources.ResourceStrings.GetString(1386);
                }
                else if (planData.IsWin == false)
                {
                    winResult = Resources.ResourceStrings.GetString(1400);
                }
                else
                {
                    winResult = Resources.ResourceStrings.GetString(1394);
                }

                // LastNumb is formatted according to the game group, and the result goes into the
                // index value column.
                String shape = this.FormatShape(a, planData.LastNumb);

                zendaRenData::IndexFormulaResult result = new zendaRenData::IndexFormulaResult();
                // A new Guid is generated for every row on every call, so row identities change
                // each time the preview is rebuilt.
                result.Guid = Guid.NewGuid().ToString();
                result.IssueSection = issueSection + Resources.ResourceStrings.GetString(1406);
                result.IndexValue = String.Format(Resources.ResourceStrings.GetString(1412), planData.Index, DigitUtils.IssueFormatter.TrimIssueNumber(planData.LastIssue, 3), shape);
                result.WinResult = winResult;
                result.ForecastValue = String.Join(separator, planData.ForecastValue);
                i.NowFormulaDispaly.Add(result);
            }
            #endregion
            /**************4.形态生成中奖数据面板 结束**************/

            /**************5.预览期号计划信息 开始**************/
            int checkedCount = i.NowFormulaData.Where(item => item.IsWin != null).Count();

            String sureState;
            // The audit text depends only on the item's IsSure flag.
            if (i.IsSure)
            {
                //已经审核
                sureState = Resources.ResourceStrings.GetString(1454);
            }
            else
            {
                //未审核
                sureState = Resources.ResourceStrings.GetString(1448);
            }

            // The plan message combines the game type description, the title, the audit state, the
            // code count and the plan cycle.
            String message = String.Format(Resources.ResourceStrings.GetString(1460),
                                           PublicExtendedFun.ToDescription(zalvaVia.App.AppCoreProject.GameType),
                                           i.TitleName, sureState, i.CodeCount, i.PlanCycle);
            i.PlanTipMessage.PlanMessage = message;

            message = String.Format(Resources.ResourceStrings.GetString(1508), checkedCount);
            // The win rate is wins divided by checked plans as a double. For example, 20 wins out
            // of 31 checked gives about 0.645, and format 1532 renders it.
            String winRate = String.Format(Resources.ResourceStrings.GetString(1532), (double)i.NowFormulaData.Where(item => item.IsWin == true).Count() / (double)checkedCount);
            message += String.Format(Resources.ResourceStrings.GetString(1546), winRate);
            message += String.Format(Resources.ResourceStrings.GetString(1564), i.NowFormulaData.Where(item => item.IsWin == false).Count());
            // The longest-streak and current-streak helpers are each called twice, once with true
            // and once with false.
            message += String.Format(Resources.ResourceStrings.GetString(1582), PlanMath.NumberHelpers.LongestWinStreak(i.NowFormulaData, true));
            message += String.Format(Resources.ResourceStrings.GetString(1604), PlanMath.NumberHelpers.CurrentStreak(i.NowFormulaData, true));
            message += String.Format(Resources.ResourceStrings.GetString(1626), PlanMath.NumberHelpers.LongestWinStreak(i.NowFormulaData, false));
            message += String.Format(Resources.ResourceStrings.GetString(1648), PlanMath.NumberHelpers.CurrentStreak(i.NowFormulaData, false));
            i.PlanTipMessage.PlanState = message;

            // The plan value shows the Index of the newest plan, which is the last one in the
            // trimmed list.
            i.PlanTipMessage.PlanValue = String.Format(Resources.ResourceStrings.GetString(1670), i.NowFormulaData.Last().Index);
            /**************5.预览期号计划信息 结束**************/
        }

        /// <summary>
        /// 形态内容
        /// </summary>
        /// <param name="a"></param>
        /// <param name="numbers"></param>
        /// <returns></returns>
        private String FormatShape(zendaRenEnum::EGameTypeGroup a, List<int> numbers)
        {
            // A plan without last numbers gets a fixed text instead of a formatted shape.
            if (numbers == null)
            {
                return Resources.ResourceStrings.GetString(1684);
            }
            switch (a)
            {
                // These groups pad each number to two digits and join the results. For example,
                // [7, 12] gives "07" and "12" joined by the separator.
                case zendaRenEnum::EGameTypeGroup.PK10:
                case zendaRenEnum::EGameTypeGroup.SYXW:
                case zendaRenEnum::EGameTypeGroup.KLSF:
                    return Resources.ResourceStrings.GetString(1700) +
                        String.Join(Resources.ResourceStrings.GetString(546), numbers.Select(dz => dz.ToString().PadLeft(2, '0')));
                case zendaRenEnum::EGameTypeGroup.LHC:
                // These groups join every number except the last, then append a separate marker
                // and the padded last number. For example, [3, 15, 42] gives "03" and "15", then
                // the marker, then "42". This needs at least one number, or Last throws.
                case zendaRenEnum::EGameTypeGroup.K3:
                    return Resources.ResourceStrings.GetString(1700) +
                        String.Join(Resources.ResourceStrings.GetString(876), numbers.Take(numbers.Count - 1).Select(dz => dz.ToString().PadLeft(2, '0'))) +
                        Resources.ResourceStrings.GetString(1708) +
                        String.Join(Resources.ResourceStrings.GetString(876), new String[] { numbers.Last().ToString().PadLeft(2, '0') });
                case zendaRenEnum::EGameTypeGroup.BJ28:
                    // BJ28 concatenates the digits unpadded and then appends their sum padded to
                    // two digits. For example, [1, 2, 3] gives "123" and "06".
                    return String.Concat(Resources.ResourceStrings.GetString(1700), String.Concat(numbers),
                        Resources.ResourceStrings.GetString(1714), numbers.Sum().ToString().PadLeft(2, '0'));
                default:
                    // Any other group concatenates the numbers directly, so [1, 0, 5] becomes
                    // "105".
                    return String.Concat(Resources.ResourceStrings.GetString(1700), String.Concat(numbers));
            }
        }
    }
}
