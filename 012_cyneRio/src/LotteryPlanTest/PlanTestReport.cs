/*
 * Turns lists of plan-test results into one multi-line text report, and optionally into an image
 * of that text. BuildReportText starts from title lines and adds one block per plan item that has
 * betting tests. Each block has one line per test, plus an optional line with the current plan's
 * numbers. The report's settings are read from zalvaVia.App.PlanTestProject.QQSendPlanTestSetUp,
 * and blocks are joined with its PlanSepar separator, wrapped to width 125.
 */
using AppLotteryTitles;
using IssueGeneration;
using zalvaVia;
using zenleNo;
using zenleNo.Enums;
using zenleNo.SSC.Enums;
using zendaRen;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Media.Imaging;

namespace LotteryPlanTest
{
    /// <summary>
    /// Holds no state, so the same input and settings always give the same text, and the text path
    /// and the image path agree.
    /// </summary>
    internal class PlanTestReport
    {
        internal string BuildReport(List<PlanTestItem> planItems)
        {
            return BuildReportText(planItems);
        }

        /// <summary>
        /// Builds the same text as BuildReport and then draws it with PlanRenderHelpers.
        /// </summary>
        internal BitmapSource RenderReportImage(List<PlanTestItem> planItems)
        {
            string a = BuildReportText(planItems);
            return ConvertToBitmapSource(a);
        }

        internal BitmapSource ConvertToBitmapSource(string a)
        {
            // The drawing helper's result is cast to BitmapSource, so a result of any other type
            // throws InvalidCastException here.
            return (BitmapSource)PlanRenderHelpers.RenderPlanImage(a);
        }

        /// <summary>
        /// Seeds the output with the current titles, adds one text block per plan item, then passes
        /// the list through BuildLastTitles before joining.
        /// </summary>
        private string BuildReportText(List<PlanTestItem> planItems)
        {
            List<string> val = new List<string>();
            val = LotteryTitleBuilder.BuildCurrentTitles(val, false);
            List<string> listStr = new List<string>();
            StringBuilder str = new StringBuilder();
            string str2 = string.Empty;
            ICacheInfo cacheInfo = new CacheInfo();
            List<string[]> strArray = new List<string[]>();
            // strArray keeps its value after the inner loop, so the trailing block below uses the
            // data read for the last test of the item.
            for (int itemIndex = 0; itemIndex < planItems.Count; itemIndex++)
            {
                // Items with no betting tests add no block at all.
                if (planItems[itemIndex].BettingTestList.Count > 0)
                {
                    listStr.Clear();
                    strArray.Clear();
                    for (int i = 0; i < planItems[itemIndex].BettingTestList.Count; i++)
                    {
                        str.Clear();
                        // Issue range from the first to the last betting record, each issue passed
                        // through TrimIssueNumber with 3, for example "first-last".
                        var issue = $"{DigitUtils.IssueFormatter.TrimIssueNumber(planItems[itemIndex].BettingTestList[i].BettingTestInfo.First().PlanIssue, 3)}-{DigitUtils.IssueFormatter.TrimIssueNumber(planItems[itemIndex].BettingTestList[i].BettingTestInfo.Last().PlanIssue, 3)}";
                        if (zalvaVia.App.PlanTestProject.QQSendPlanTestSetUp.PlanStartStrIsLeft)
                        {
                            str.Append($"{zalvaVia.App.PlanTestProject.QQSendPlanTestSetUp.PlanStartStr}{issue}");
                        }
                        else
                        {
                            str.Append($"{issue}{zalvaVia.App.PlanTestProject.QQSendPlanTestSetUp.PlanStartStr}");
                        }
                        // Each test's betting numbers come from its own cache file, one string
                        // array per row.
                        strArray = cacheInfo.ReadPlanTestCacheFile(planItems[itemIndex].BettingTestList[i].BettingDataFilePath);
                        if (planItems[itemIndex].BettingTestList[i].PlanTestType.Equals(EChoicePlanTestItem.直选))
                        {
                            // Concatenates each row and strips every non-digit to test it; rows
                            // with no digit become empty arrays, so positions stay aligned with
                            // row order.
                            var data = strArray.Select(v => { return new { a = v, val = System.Text.RegularExpressions.Regex.Replace(string.Concat(v), "[^0-9]", "") }; }).Select(draw => { if (!string.IsNullOrEmpty(draw.val)) { return draw.a; } return new string[] { }; }).ToList();
                            // Rows are read in the order 万位, 千位, 百位, 十位, 个位, so at least five rows
                            // are needed.
                            if (data.Count >= 5)
                            {
                                // With at most one non-empty row, that row is named by its
                                // position. For example, rows {}, {"3","7"}, {}, {}, {} give the
                                // 千位 description followed by ">37". With two or more non-empty
                                // rows, the type name and bet count are shown instead.
                                if (data.Where(a => a.Length >= 1).Count() <= 1)
                                {
                                    List<EPlanTestPosition> listStr2 = new List<EPlanTestPosition>() {EPlanTestPosition.万位,EPlanTestPosition.千位,EPlanTestPosition.百位,EPlanTestPosition.十位,EPlanTestPosition.个位 };
                                    for (var j = 0; j < listStr2.Count; j++)
                                    {
                                        if (data[j].Length >= 1)
                                        {
                                            str.Append(listStr2[j].ToDescription());
                                            str.Append($">{string.Join("", data[j])}");
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    str.Append(planItems[itemIndex].BettingTestList[i].PlanTestType.ToDescription());
                                    str.Append($" 共{planItems[itemIndex].BettingTestList[i].BettingDataCount}注");
                                }
                            }
                        }
                        else if (planItems[itemIndex].BettingTestList[i].PlanTestType.Equals(EChoicePlanTestItem.单选))
                        {
                            str.Append(planItems[itemIndex].BettingTestList[i].BettingPositions.First().ToDescription());
                            // For 单选, the first betting position is named, then all digit-bearing
                            // rows are concatenated with no separator.
                            var data = strArray.Select(v => { return new { a = v, val = System.Text.RegularExpressions.Regex.Replace(string.Concat(v), "[^0-9]", "") }; }).Where(draw => { return !string.IsNullOrEmpty(draw.val); }).Select(draw => { return string.Join("", draw.a); }).ToList();
                            str.Append($">{string.Join("", data)}");
                        }
                        else
                        {
                            // With two or more positions, a type-dependent prefix and the
                            // positions joined by "&" are used; otherwise only the single position
                            // is named.
                            if (planItems[itemIndex].BettingTestList[i].BettingPositions.Count >= 2)
                            {
                                str2 = GetPlanTypePrefix(planItems[itemIndex].BettingTestList[i].PlanTestType) + $">{string.Join("&", planItems[itemIndex].BettingTestList[i].BettingPositions.Select(position => { return position.ToDescription(); }))}";
                                str.Append(str2);
                            }
                            else
                            {
                                str.Append(planItems[itemIndex].BettingTestList[i].BettingPositions.First().ToDescription());
                            }
                            str.Append($" 共{planItems[itemIndex].BettingTestList[i].BettingDataCount}注");
                        }
                        if (planItems[itemIndex].BettingTestList[i].IsTestComplete)
                        {
                            // A profitable cycle reports the first record marked 盈利结束; any other
                            // cycle reports its last record.
                            var resultContent = planItems[itemIndex].BettingTestList[i].PlanCycleState != ELotteryPlanState.盈利结束 ? planItems[itemIndex].BettingTestList[i].BettingTestInfo.Last() : planItems[itemIndex].BettingTestList[i].BettingTestInfo.Where(a => a.PlanState == ELotteryPlanState.盈利结束).FirstOrDefault();
                            if (zalvaVia.App.PlanTestProject.QQSendPlanTestSetUp.IsWinLottery)
                            {
                                // IsAllWinLottery picks OpenLottery, otherwise DisLottery, from
                                // the chosen record.
                                str2 = zalvaVia.App.PlanTestProject.QQSendPlanTestSetUp.IsAllWinLottery ? resultContent.OpenLottery : resultContent.DisLottery;
                                str.Append($"，开奖结果:{str2}");
                            }
                            str2 = planItems[itemIndex].BettingTestList[i].PlanCycleState == ELotteryPlanState.盈利结束 ? zalvaVia.App.PlanTestProject.QQSendPlanTestSetUp.PlanRight : zalvaVia.App.PlanTestProject.QQSendPlanTestSetUp.PlanError;
                            str.Append($"，结果:{str2}");
                            if (zalvaVia.App.PlanTestProject.QQSendPlanTestSetUp.IsWinIndex)
                            {
                                // IndexOf is zero-based, so adding 1 gives the period number
                                // counted from 1.
                                str.Append($"，盈利第{planItems[itemIndex].BettingTestList[i].BettingTestInfo.IndexOf(resultContent) + 1}期");
                            }
                            if (planItems[itemIndex].BettingTestList[i].PlanCycleState == ELotteryPlanState.盈利结束 && planItems[itemIndex].BettingTestList[i].PlanCycleState == ELotteryPlanState.盈利结束 && planItems[itemIndex].BettingTestList[i].BettingPositions.Count >= 2)
                            {
                                // Lists the record's winning positions only for a profitable test
                                // that covers several positions.
                                str.Append($">{string.Join("&", resultContent.WinPositions.Select(a => { return a.ToDescription(); }))}");
                            }
                            if (zalvaVia.App.PlanTestProject.QQSendPlanTestSetUp.IsWinOrLossMoneySum)
                            {
                                // The summed amount is always shown with two decimals, for example
                                // 12.5 as "12.50".
                                str.Append($"，投资{planItems[itemIndex].BettingTestList[i].WinOrLossMoneySum.ToString("F2")}");
                            }
                        }
                        else
                        {
                            str.Append($"，结果:{zalvaVia.App.PlanTestProject.QQSendPlanTestSetUp.PlanWait}");
                            if (zalvaVia.App.PlanTestProject.QQSendPlanTestSetUp.IsWinIndex)
                            {
                                // FindIndex returns -1 when no record is 亏损续投, so the period shown
                                // is then 0.
                                var index = planItems[itemIndex].BettingTestList[i].BettingTestInfo.FindIndex(a => a.PlanState == ELotteryPlanState.亏损续投);
                                str.Append($"，盈利第{index + 1}期");
                            }
                        }
                        listStr.Add(str.ToString());
                    }
                    // The trailing "current plan" block appears only if at least one test in the
                    // item is still incomplete.
                    var itemBetting = planItems[itemIndex].BettingTestList.LastOrDefault(a => a.IsTestComplete == false);
                    str.Clear();
                    if (itemBetting != null)
                    {
                        // This check uses the item's ChoiceTestName, not the PlanTestType of a
                        // single test.
                        if (planItems[itemIndex].ChoiceTestName.Equals(EChoicePlanTestItem.直选))
                        {
                            var data = strArray.Select(v => { return new { a = v, val = System.Text.RegularExpressions.Regex.Replace(string.Concat(v), "[^0-9]", "") }; }).Select(draw => { if (!string.IsNullOrEmpty(draw.val)) { return draw.a; } return new string[] { }; }).ToList();
                            if (data.Count >= 5)
                            {
                                // With two or more non-empty rows, each one adds
                                // "本期<position>方案:<digits>". The pieces are joined with nothing
                                // between them.
                                if (data.Where(a => a.Length >= 1).Count() >= 2)
                                {
                                    List<EPlanTestPosition> listStr2 = new List<EPlanTestPosition>() { EPlanTestPosition.万位,EPlanTestPosition.千位,EPlanTestPosition.百位,EPlanTestPosition.十位,EPlanTestPosition.个位 };
                                    for (var j = 0; j < listStr2.Count; j++)
                                    {
                                        if (data[j].Length >= 1)
                                        {
                                            str.Append($"本期{listStr2[j].ToDescription()}方案:{string.Join("", data[j])}");
                                        }
                                    }
                                    // BetValueIsBottom places the current-plan text after the
                                    // result lines with a leading newline; otherwise it goes first
                                    // with a trailing newline.
                                    if (zalvaVia.App.PlanTestProject.QQSendPlanTestSetUp.BetValueIsBottom)
                                    {
                                        str.Insert(0, Environment.NewLine);
                                        listStr.Add(str.ToString());
                                    }
                                    else
                                    {
                                        str.Append(Environment.NewLine);
                                        listStr.Insert(0, str.ToString());
                                    }
                                }
                            }
                        }
                        else if (!planItems[itemIndex].ChoiceTestName.Equals(EChoicePlanTestItem.单选))
                        {
                            if (zalvaVia.App.PlanTestProject.QQSendPlanTestSetUp.BetValueIsBottom)
                            {
                                str.Append(Environment.NewLine);
                                str.Append(PublicExtendedFun.LotteryToSpiltGroup(strArray));
                                listStr.Add(str.ToString());
                            }
                            else
                            {
                                str.Append(PublicExtendedFun.LotteryToSpiltGroup(strArray));
                                str.Append(Environment.NewLine);
                                listStr.Insert(0, str.ToString());
                            }
                        }
                    }
                    // All lines of one item become a single entry, so the group separator falls
                    // only between items and title entries.
                    val.Add(string.Join(Environment.NewLine, listStr));
                }
            }
            val = LotteryTitleBuilder.BuildLastTitles(val, false);
            // The separator is passed through WrapTextToWidth with width 125 before it is used in
            // the join.
            var groupSeparator = PlanRenderHelpers.WrapTextToWidth(zalvaVia.App.PlanTestProject.QQSendPlanTestSetUp.PlanSepar, 125);
            return string.Join(groupSeparator, val);
        }

        /// <summary>
        /// Used only for tests with two or more positions. The argument is cast to
        /// EChoicePlanTestItem, so an enum of another type throws InvalidCastException.
        /// </summary>
        private string GetPlanTypePrefix(Enum a)
        {
            string str = null;
            var choice = (EChoicePlanTestItem)a;
            switch (choice)
            {
                case EChoicePlanTestItem.全部大:
                case EChoicePlanTestItem.全部小:
                case EChoicePlanTestItem.全部尾:
                // Interpolating the enum puts its member name, not its description, into the
                // prefix.
                case EChoicePlanTestItem.全部和值: str = $"【{choice}|方案:"; break;
                case EChoicePlanTestItem.定位胆:
                case EChoicePlanTestItem.五星定位胆: str = "【定位胆|方案:"; break;
                // Other plan types get no prefix, so their line begins directly with ">" and the
                // positions.
                default: str = string.Empty; break;
            }
            return str;
        }
    }
}
