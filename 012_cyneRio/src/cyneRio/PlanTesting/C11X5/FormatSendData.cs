/*
 * Turns a list of plan-test results into one shareable text, and can also render that same text as
 * an image. StartFormat does all the work. It wraps the output in a header and a trailer from
 * TestingHelper and writes one line per betting-test entry of every plan that has entries. It can
 * also add a block of bet numbers read from the cache file of the plan's last unfinished entry.
 * Every layout choice (label side, which result fields appear, where the bet block goes, the
 * separator) is read from App.PlanTestProject.QQSendPlanTestSetUp while the text is being built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Media.Imaging;
using zalvaVia;
using zenleNo.C11X5.Enums;
using zenleNo.Classs;
using zenleNo.Enums;
using zendaRen;

namespace cyneRio.PlanTesting.C11X5
{
    /// <summary>
    /// Holds no state of its own, so the text and image entry points can be called in any order and
    /// always rebuild the text from the list they are given.
    /// </summary>
    internal class FormatSendData
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string TestingFormatSendText(List<PlanTestItem> planTestData)
        {
            // Returns the same text that TestingFormatSendImg renders.
            return StartFormat(planTestData);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal BitmapSource TestingFormatSendImg(List<PlanTestItem> planTestData)
        {
            // The image is produced from the finished text, so anything that changes the text also
            // changes the picture.
            string strFormatSendText = StartFormat(planTestData);
            return TestingTxtToSendImg(strFormatSendText);

        }

        /// <summary>
        /// 根据文本生成图片
        /// </summary>
        /// <param name="textData"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal BitmapSource TestingTxtToSendImg(string textData)
        {
            // Rendering is left entirely to FunHelper, so text can be passed straight in without
            // going through StartFormat.
            return FunHelper.FormulaFormatSendImg(textData);
        }

        /// <summary>
        /// 1. 生成投注方案计划文本
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string StartFormat(List<PlanTestItem> planList)
        {
            //生成文本：前面加入标题，如：计划测试，后面加入标题 计划测试结束。两个测试方式相隔一条线
            List<string> results = new List<string>();
            // SetTitleText gets the list and returns the list to use from here on. SetLastText is
            // called the same way at the end so the header and trailer frame the plan blocks.
            results = TestingHelper.SetTitleText(results, true);

            //每个测试策略的测试输出格式
            List<string> testResults = new List<string>();
            StringBuilder strCurPlan = new StringBuilder();
            string strPlan;

            // One cache reader serves every plan. It loads the bet-number rows stored at each
            // entry's BettingDataFilePath.
            ICacheInfo cacheInfo = new CacheInfo();
            // Reused across plans and entries; the bet-content block below reads the data of the
            // plan's last incomplete entry.
            List<string[]> planBetData = new List<string[]>();
            // Plans with an empty BettingTestList are skipped entirely, so they add neither lines
            // nor a separator to the output.
            foreach (var item in planList)
            {
                // testResults and planBetData are cleared per plan, so each plan's block only
                // holds its own lines.
                if (item.BettingTestList.Count > 0)
                {
                    testResults.Clear();
                    planBetData.Clear();
                    for (int i = 0; i < item.BettingTestList.Count; i++)
                    {
                        // The builder is shared by all entries, so it must be cleared first or one
                        // entry's text would run into the next.
                        strCurPlan.Clear();

                        // First() and Last() need BettingTestInfo to have at least one record. The
                        // range shows ToEndStr(3) of the first and last issues of the entry's
                        // window.
                        strPlan = $" [开始];[" +
                                  $"{item.BettingTestList[i].BettingTestInfo.First().PlanIssue.ToEndStr(3)}" +
                                  $"->" +
                                  $"{item.BettingTestList[i].BettingTestInfo.Last().PlanIssue.ToEndStr(3)}]";
                        //计划开始  计划截至
                        if (App.PlanTestProject.QQSendPlanTestSetUp.PlanStartStrIsLeft)
                        {
                            // PlanStartIsLeft decides whether the configured label comes before or
                            // after the bracketed range.
                            strCurPlan.Append($"{App.PlanTestProject.QQSendPlanTestSetUp.PlanStartStr}{strPlan}");
                        }
                        else
                        {
                            strCurPlan.Append($"{strPlan}{App.PlanTestProject.QQSendPlanTestSetUp.PlanStartStr}");
                        }

                        //投注内容
                        planBetData = cacheInfo.ReadPlanTestCacheFile(item.BettingTestList[i].BettingDataFilePath);

                        //1. 投注模式为任选时，只需要第一位即可
                        if (item.BettingTestList[i].PlanTestType.Equals(EChoicePlanTestItem.DinMa_DinWei))
                        {
                            //去除空白的投注内容
                            var sp = planBetData.Select(x => new { a = x, str = Regex.Replace(string.Join("", x), @"\s+", "") })
                                .Select(x => string.IsNullOrEmpty(x.str) ? new string[0] : x.a)
                                .ToList();

                            // Fewer than five rows means no bet content is appended for this
                            // entry. The line then goes straight from the range to the result
                            // part.
                            if (sp.Count >= 5)
                            {
                                // With at most one non-blank row, the actual numbers of that
                                // single row are shown. Otherwise only the type name and bet count
                                // are shown.
                                if (sp.Count(x => x.Length >= 1) <= 1)
                                {
                                    // Enum.GetNames lists names by underlying value, so ls[j] is
                                    // taken to name the position of row j.
                                    var ls = Enum.GetNames(typeof(EPlanTestPosition))
                                        .Where(x => x.Contains("DinWeiEx"))
                                        .Select(x => (EPlanTestPosition)Enum.Parse(typeof(EPlanTestPosition), x)).ToList();

                                    // Stops at the first non-blank row. For example, if rows are
                                    // [blank, "3 7", blank, blank, blank], it writes the second
                                    // DinWeiEx name followed by "：3 7".
                                    for (int j = 0; j < ls.Count; j++)
                                    {
                                        if (sp[j].Length >= 1)
                                        {
                                            strCurPlan.Append($"{ls[j].ToDescription()}");
                                            strCurPlan.Append($"：{string.Join(" ", sp[j])}");

                                            break; //仅需要第一个盘面
                                        }
                                    }
                                }
                                else
                                {
                                    strCurPlan.Append($"{item.BettingTestList[i].PlanTestType.ToDescription()}");
                                    // Here, as in the other branches, the count comes from
                                    // BettingDataCount and not from the rows just read.
                                    strCurPlan.Append($"({item.BettingTestList[i].BettingDataCount})");
                                }
                            }
                        }
                        else if (item.BettingTestList[i].PlanTestType.Equals(EChoicePlanTestItem.DinMa_BuDinWei))
                        {
                            strCurPlan.Append(item.BettingTestList[i].BettingPositions.First().ToDescription());
                            // Blank rows are dropped. Each remaining row is space-joined, and the
                            // rows are then space-joined with each other, so row boundaries are
                            // not visible in the output.
                            var strArr = planBetData.Select(x => new { a = x, str = Regex.Replace(string.Concat(x), @"\s+", "") })
                                .Where(x => !string.IsNullOrEmpty(x.str))
                                .Select(x => string.Join(" ", x.a)).ToList();
                            strCurPlan.Append($"：{string.Join(" ", strArr)}");
                        }
                        else
                        {
                            // With two or more positions the names are listed after "："; with one,
                            // the single position name is written without a colon.
                            if (item.BettingTestList[i].BettingPositions.Count >= 2)
                            {
                                strPlan = $"：{string.Join("，", item.BettingTestList[i].BettingPositions.Select(x => x.ToDescription()))}";
                                strCurPlan.Append(strPlan);
                            }
                            else
                            {
                                strCurPlan.Append(item.BettingTestList[i].BettingPositions.First().ToDescription());
                            }

                            strCurPlan.Append($"({item.BettingTestList[i].BettingDataCount})");
                        }

                        //2. 当投注计划窗口完成，追加 [中奖期号]，投注计划结束=》命中结果
                        if (item.BettingTestList[i].IsTestComplete)
                        {
                            // A winning cycle reports the first record marked Win; any other
                            // finished cycle reports the last record of the window.
                            var bettingItem = item.BettingTestList[i].PlanCycleState == ELotteryPlanState.Win
                                ? item.BettingTestList[i].BettingTestInfo.FirstOrDefault(a => a.PlanState == ELotteryPlanState.Win)
                                : item.BettingTestList[i].BettingTestInfo.Last();
                            if (App.PlanTestProject.QQSendPlanTestSetUp.IsWinLottery)
                            {
                                // IsAllWinLottery chooses between the record's OpenLottery and its
                                // DisLottery value for the bracketed draw.
                                strPlan = App.PlanTestProject.QQSendPlanTestSetUp.IsAllWinLottery ? bettingItem.OpenLottery : bettingItem.DisLottery;
                                strCurPlan.Append($"[{strPlan}]");
                            }

                            strPlan = item.BettingTestList[i].PlanCycleState == ELotteryPlanState.Win
                                ? App.PlanTestProject.QQSendPlanTestSetUp.PlanRight
                                : App.PlanTestProject.QQSendPlanTestSetUp.PlanError;
                            strCurPlan.Append($"={strPlan}");

                            //追加 [中奖期编]
                            if (App.PlanTestProject.QQSendPlanTestSetUp.IsWinIndex)
                            {
                                // IndexOf is zero-based, so a win on the third record of the
                                // window prints "[3]".
                                strCurPlan.Append($"[{item.BettingTestList[i].BettingTestInfo.IndexOf(bettingItem) + 1}]");
                            }

                            //是否追加中奖盘面
                            if (item.BettingTestList[i].PlanCycleState == ELotteryPlanState.Win && item.BettingTestList[i].PlanCycleState == ELotteryPlanState.Win
                                && item.BettingTestList[i].BettingPositions.Count >= 2)
                            {
                                // Win positions are listed only for wins on multi-position
                                // entries; single-position entries skip them.
                                strCurPlan.Append($"：{string.Join("，", bettingItem.WinPositions.Select(x => x.ToDescription()))}");
                            }

                            //计算盈亏和手续费之和，保留两位小数
                            if (App.PlanTestProject.QQSendPlanTestSetUp.IsWinOrLossMoneySum)
                            {
                                // Formatted with two decimals and no separator before it, e.g.
                                // 12.5 becomes "12.50" straight after the preceding text.
                                strCurPlan.Append($"{item.BettingTestList[i].WinOrLossMoneySum.ToString("0.00")}");
                            }
                        }
                        else
                        {
                            strCurPlan.Append($"={App.PlanTestProject.QQSendPlanTestSetUp.PlanWait}");
                            if (App.PlanTestProject.QQSendPlanTestSetUp.IsWinIndex)
                            {
                                // FindIndex gives -1 when no record is in Wait state, which prints
                                // "[0]".
                                var index = item.BettingTestList[i].BettingTestInfo.FindIndex(a => a.PlanState == ELotteryPlanState.Wait);
                                strCurPlan.Append($"[{index + 1}]");
                            }
                        }

                        // One line per entry, in BettingTestList order. The extra bet block may
                        // later be inserted before these lines.
                        testResults.Add(strCurPlan.ToString());
                    }

                    //其他内容
                    var betContent = item.BettingTestList.LastOrDefault(x => x.IsTestComplete == false);
                    // The builder is reused for the extra bet block, so the last entry's line must
                    // be cleared first.
                    strCurPlan.Clear();
                    if (betContent != null)
                    {
                        planBetData = cacheInfo.ReadPlanTestCacheFile(betContent.BettingDataFilePath);
                        // This block checks the plan's ChoiceTestName. The per-entry branches
                        // above check each entry's PlanTestType instead.
                        if (item.ChoiceTestName.Equals(EChoicePlanTestItem.DinMa_DinWei))
                        {
                            var sp = planBetData.Select(x => new { a = x, str = Regex.Replace(string.Concat(x), @"\s+", "") })
                                .Select(x => string.IsNullOrEmpty(x.str) ? new string[0] : x.a)
                                .ToList();

                            // Unlike the entry lines, this block needs at least ten rows and at
                            // least two non-blank ones. It is the counterpart to the single-row
                            // case shown inline.
                            if (sp.Count >= 10)
                            {
                                if (sp.Count(x => x.Length >= 1) >= 2)
                                {
                                    var ls = Enum.GetNames(typeof(EPlanTestPosition))
                                        .Where(x => x.Contains("DinWeiEx"))
                                        .Select(x => (EPlanTestPosition)Enum.Parse(typeof(EPlanTestPosition), x)).ToList();

                                    for (int j = 0; j < ls.Count; j++)
                                    {
                                        if (sp[j].Length >= 1)
                                        {
                                            // Every non-blank position is appended with no
                                            // separator between positions. The position name
                                            // itself starts each new group.
                                            strCurPlan.Append($"{ls[j].ToDescription()}：{string.Join(" ", sp[j])}");
                                        }   
                                    }

                                    // BetValueIsBottom puts the block after the entry lines with a
                                    // leading newline. Otherwise it goes first with a trailing
                                    // newline. In both cases this leaves an empty line between the
                                    // block and the entries.
                                    if (App.PlanTestProject.QQSendPlanTestSetUp.BetValueIsBottom)
                                    {
                                        strCurPlan.Insert(0, Environment.NewLine);
                                        testResults.Add(strCurPlan.ToString());
                                    }
                                    else
                                    {
                                        strCurPlan.Append(Environment.NewLine);
                                        testResults.Insert(0, strCurPlan.ToString());
                                    }
                                }
                            }
                        }
                        else if (!item.ChoiceTestName.Equals(EChoicePlanTestItem.DinMa_BuDinWei))
                        {
                            // DinMa_BuDinWei plans get no extra block, because their numbers
                            // already appear on each entry line. All other types show the rows
                            // grouped by LotteryToSpiltGroup.
                            if (App.PlanTestProject.QQSendPlanTestSetUp.BetValueIsBottom)
                            {
                                strCurPlan.Append(Environment.NewLine);
                                strCurPlan.Append(PublicExtendedFun.LotteryToSpiltGroup(planBetData));

                                testResults.Add(strCurPlan.ToString());
                            }
                            else
                            {
                                strCurPlan.Append(PublicExtendedFun.LotteryToSpiltGroup(planBetData));
                                strCurPlan.Append(Environment.NewLine);

                                testResults.Insert(0, strCurPlan.ToString());
                            }
                        }
                    }

                    // Each plan becomes one newline-joined element of results. Elements are joined
                    // at the end with the separator built from PlanSepar and 125.
                    results.Add(string.Join(Environment.NewLine, testResults));
                }
            }

            //标题尾部
            results = TestingHelper.SetLastText(results, true);

            //合并输出结果
            return string.Join(FunHelper.GetSeparChar(App.PlanTestProject.QQSendPlanTestSetUp.PlanSepar, 125), results);
        }
    }
}
