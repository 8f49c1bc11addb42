/*
 * Builds the PK10 plan-test report that gets sent out, either as text or as an image rendered from
 * that text. StartFormat walks each plan that has betting tests and builds one line per test from
 * its issue range, its play or positions, and its result. It can then add the current bets of the
 * last unfinished test above or below those lines. Bet rows come from each test's cache file
 * through CacheInfo, and most optional parts are switched by
 * App.PlanTestProject.QQSendPlanTestSetUp. The plan blocks are joined with the configured
 * separator.
 */
using zalvaVia;
using zenleNo.Classs;
using zenleNo.Enums;
using zenleNo.PK10.Enums;
using zendaRen;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Media.Imaging;

namespace cyneRio.PlanTesting.PK10
{
    /// <summary>
    /// Holds no state of its own; every call reads the shared send settings when it runs, so
    /// changing those settings between calls changes the output.
    /// </summary>
    class FormatSendData
    {
        /// <param name="planTestData">测试数据源</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string TestingFormatSendText(List<PlanTestItem> planTestData)
        {
            // Returns the report exactly as StartFormat builds it, with nothing added.
            return this.StartFormat(planTestData);
        }

        /// <param name="planTestData">测试计划数据源</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal BitmapSource TestingFormatSendImg(List<PlanTestItem> planTestData)
        {
            // The text is built first and the image is rendered from that string, so it carries
            // the same content as TestingFormatSendText for the same input.
            var resultText = this.StartFormat(planTestData);
            return this.TestingTxtToSendImg(resultText);
        }

        /// <summary>
        /// 将计划数据转换为图片
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal BitmapSource TestingTxtToSendImg(string textData)
        {
            // Rendering is left entirely to FunHelper.FormulaFormatSendImg; any string can be
            // passed here, not only StartFormat output.
            return FunHelper.FormulaFormatSendImg(textData);
        }

        /// <summary>
        /// 开始格式化计划
        /// </summary>
        /// <param name="planList">计划测试数据</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string StartFormat(List<PlanTestItem> planList)
        {
            //最终结果
            var resultText = new List<string>();
            //单次测试数据
            var lstItem = new List<string>();
            // Reused for every test line and later for the bet block; it is cleared before each
            // use so nothing from the previous test carries over.
            StringBuilder temp = new StringBuilder();
            string _planInfo;
            // Scratch string reused for several unrelated parts: position lists, draw numbers and
            // the hit or miss text.
            string otherTemp = string.Empty;
            //读取缓存数据
            ICacheInfo cacheInfo = new CacheInfo();
            // Rows of bet numbers read from a cache file; the list is replaced for every test, so
            // its initial value only matters before the first read.
            var pk10Lottery = new List<string[]>();

            //pk10试投测试数据
            resultText = TestingHelper.SetTitleText(resultText, true);

            foreach (var plan in planList)
            {
                // Plans with no betting tests add nothing to the report, not even an empty block.
                if (plan.BettingTestList.Count > 0)
                {
                    // Both lists are cleared per plan so one plan's lines never leak into the next
                    // plan's block.
                    lstItem.Clear();
                    pk10Lottery.Clear();

                    //分析测试计划
                    for (int i = 0; i < plan.BettingTestList.Count; i++)
                    {
                        // Each BettingTestInfo list must hold at least one entry, because First
                        // and Last below throw on an empty sequence.
                        temp.Clear();
                        //计划的期数
                        _planInfo = string.Format(FormatModel.PlanIssueInfo,
                            plan.BettingTestList[i].BettingTestInfo.First().PlanIssue.ToEndStr(3),
                            plan.BettingTestList[i].BettingTestInfo.Last().PlanIssue.ToEndStr(3));

                        if (App.PlanTestProject.QQSendPlanTestSetUp.PlanStartStrIsLeft)
                        {
                            //左侧开始字符
                            temp.Append(string.Format("{0}{1}", App.PlanTestProject.QQSendPlanTestSetUp.PlanStartStr, _planInfo));
                        }
                        else
                        {
                            //右侧开始字符
                            temp.Append(string.Format("{0}{1}", _planInfo, App.PlanTestProject.QQSendPlanTestSetUp.PlanStartStr));
                        }

                        //根据缓存数据拆分投注数据
                        pk10Lottery = cacheInfo.ReadPlanTestCacheFile(plan.BettingTestList[i].BettingDataFilePath);

                        //pk10投注任意选择
                        if (plan.BettingTestList[i].PlanTestType.Equals(EChoicePlanTestItem.DinMa_DinWei))
                        {
                            // A row is kept as-is if any text survives removing FilterReplaceBet
                            // matches from its joined values, otherwise it becomes an empty array;
                            // rows are never dropped, so row indexes still line up with positions.
                            var temp_pk = pk10Lottery.Select(a => new { a, val = System.Text.RegularExpressions.Regex.Replace(string.Concat(a), FormatModel.FilterReplaceBet, "") })
                                .Select(a => string.IsNullOrEmpty(a.val) ? new string[] { } : a.a).ToList();
                            // With fewer than ten rows, no play text at all is added for this
                            // test.
                            if (temp_pk.Count >= 10)
                            {
                                // At most one non-empty row means a single position is bet, so
                                // that position and its numbers are shown; if every row is empty,
                                // the loop finds nothing and appends nothing.
                                if (temp_pk.Count(a => a.Length >= 1) <= 1)
                                {
                                    //已完成测试
                                    var _listPk10Group = System.Enum.GetNames(typeof(EPlanTestPosition)).Where(a => a.Contains("DinWeiEx")).Select(a => (EPlanTestPosition)Enum.Parse(typeof(EPlanTestPosition), a)).ToList();

                                    // Enum names containing DinWeiEx are taken in declaration
                                    // order, and row j is paired with the j-th of them.
                                    for (int j = 0; j < _listPk10Group.Count; j++)
                                    {
                                        if (temp_pk[j].Length >= 1)
                                        {
                                            //已完成的玩法
                                            temp.Append(_listPk10Group[j].ToDescription());
                                            temp.Append(string.Format(FormatModel.OneEqualStr, string.Join(FormatModel.SplitStrFlag, temp_pk[j])));
                                            // Only the first non-empty row is shown.
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    //多组玩法
                                    temp.Append(plan.BettingTestList[i].PlanTestType.ToDescription());
                                    // Two or more non-empty rows are summarized as the play name
                                    // plus the bet count instead of listing numbers.
                                    temp.Append(string.Format(FormatModel.BetCountSet, plan.BettingTestList[i].BettingDataCount));
                                }
                            }
                        }
                        else if (plan.BettingTestList[i].PlanTestType.Equals(EChoicePlanTestItem.DinMa_BuDinWei))
                        {
                            //第五名直接显示投注数据
                            temp.Append(plan.BettingTestList[i].BettingPositions.First().ToDescription());
                            // Empty rows are dropped, each remaining row is joined with
                            // SplitStrFlag, and the rows are joined again with the same flag, so
                            // row boundaries do not show; rows {1,2} and {3} give 1, 2 and 3 each
                            // separated by one flag.
                            var _onlyOneDivFive = pk10Lottery.Select(a => new { a, val = Regex.Replace(string.Concat(a), FormatModel.FilterReplaceBet, "") })
                           .Where(a => !string.IsNullOrEmpty(a.val)).Select(a => string.Join(FormatModel.SplitStrFlag, a.a)).ToList();
                            temp.Append(string.Format(FormatModel.OneEqualStr, string.Join(FormatModel.SplitStrFlag, _onlyOneDivFive)));
                        }
                        else
                        {
                            //可多位投注
                            if (plan.BettingTestList[i].BettingPositions.Count >= 2)
                            {
                                //上下分开
                                otherTemp = string.Format(FormatModel.OneEqualStr, string.Join(FormatModel.TestSetSeparStr, plan.BettingTestList[i].BettingPositions.Select(a => a.ToDescription())));
                                // Several positions are listed together, joined by
                                // TestSetSeparStr.
                                temp.Append(otherTemp);
                            }
                            else
                            {
                                temp.Append(plan.BettingTestList[i].BettingPositions.First().ToDescription());
                            }

                            // Every other play ends with the bet count, whether one or several
                            // positions are shown.
                            temp.Append(string.Format(FormatModel.BetCountSet, plan.BettingTestList[i].BettingDataCount));
                        }

                        // For a win, the reported entry is the first one marked Win; otherwise it
                        // is the last entry, the period where the test ended.
                        if (plan.BettingTestList[i].IsTestComplete)
                        {
                            //计划测试完成
                            var _lastPlanInfo = plan.BettingTestList[i].PlanCycleState == ELotteryPlanState.Win
                                ? plan.BettingTestList[i].BettingTestInfo.FirstOrDefault(a => a.PlanState == ELotteryPlanState.Win)
                                : plan.BettingTestList[i].BettingTestInfo.Last();
                            // IsAllWinLottery chooses the OpenLottery string over DisLottery.
                            if (App.PlanTestProject.QQSendPlanTestSetUp.IsWinLottery)
                            {
                                //开奖位置数据
                                otherTemp = App.PlanTestProject.QQSendPlanTestSetUp.IsAllWinLottery ? _lastPlanInfo.OpenLottery : _lastPlanInfo.DisLottery;
                                temp.Append(string.Format("开奖号码{0}", otherTemp));
                            }

                            //中或没中
                            otherTemp = plan.BettingTestList[i].PlanCycleState == ELotteryPlanState.Win
                                ? App.PlanTestProject.QQSendPlanTestSetUp.PlanRight : App.PlanTestProject.QQSendPlanTestSetUp.PlanError;
                            // Result text is PlanRight on a winning cycle and PlanError on any
                            // other state.
                            temp.Append(string.Format(FormatModel.BetResultInfo, otherTemp));

                            // The index is one-based: a win on the third entry prints 3.
                            if (App.PlanTestProject.QQSendPlanTestSetUp.IsWinIndex)
                            {
                                //方案命中期数
                                temp.Append(string.Format("方案第{0}期命中", plan.BettingTestList[i].BettingTestInfo.IndexOf(_lastPlanInfo) + 1));
                            }

                            // Winning positions are listed only when the test covers two or more
                            // positions.
                            if (plan.BettingTestList[i].PlanCycleState == ELotteryPlanState.Win && plan.BettingTestList[i].PlanCycleState == ELotteryPlanState.Win && plan.BettingTestList[i].BettingPositions.Count >= 2)
                            {
                                //命中结果
                                temp.Append(string.Format(FormatModel.OneEqualStr, string.Join(FormatModel.TestSetSeparStr, _lastPlanInfo.WinPositions.Select(a => a.ToDescription()))));
                            }

                            // The amount is shown with two decimals, so 12.5 becomes 12.50.
                            if (App.PlanTestProject.QQSendPlanTestSetUp.IsWinOrLossMoneySum)
                            {
                                //计划测试收益
                                temp.Append(string.Format("命中收益  ➤{0}", plan.BettingTestList[i].WinOrLossMoneySum.ToString("F2")));
                            }
                        }
                        else
                        {
                            //未完成测试
                            temp.Append(string.Format(FormatModel.BetResultInfo, App.PlanTestProject.QQSendPlanTestSetUp.PlanWait));

                            // Points to the first entry still in Wait state; if none is found,
                            // FindIndex gives -1 and the printed number is 0.
                            if (App.PlanTestProject.QQSendPlanTestSetUp.IsWinIndex)
                            {
                                //方案命中期数
                                int _index = plan.BettingTestList[i].BettingTestInfo.FindIndex(a => a.PlanState == ELotteryPlanState.Wait);
                                temp.Append(string.Format("方案第{0}期命中", _index + 1));
                            }
                        }

                        // One line per betting test, in list order.
                        lstItem.Add(temp.ToString());
                    }

                    //拆分数字
                    var _betValueYL = plan.BettingTestList.LastOrDefault(a => a.IsTestComplete == false);
                    // The same builder is now reused for the optional block of current bets.
                    temp.Clear();

                    // Only the last unfinished test, if any, has its bet numbers written out; when
                    // every test is complete the block is skipped.
                    if (_betValueYL != null)
                    {
                        pk10Lottery = cacheInfo.ReadPlanTestCacheFile(_betValueYL.BettingDataFilePath);
                        // This branch checks the plan-level ChoiceTestName, not the per-test
                        // PlanTestType used in the loop above.
                        if (plan.ChoiceTestName.Equals(EChoicePlanTestItem.DinMa_DinWei))
                        {
                            //玩法
                            var temp_pk = pk10Lottery.Select(a => new { a, val = Regex.Replace(string.Concat(a), FormatModel.FilterReplaceBet, "") })
                                .Select(a => string.IsNullOrEmpty(a.val) ? new string[] { } : a.a).ToList();
                            if (temp_pk.Count >= 10)
                            {
                                // Mirrors the single-row case above: numbers are listed here only
                                // when two or more positions hold bets, since a single position
                                // already shows its numbers in its own line.
                                if (temp_pk.Count(a => a.Length >= 1) >= 2)
                                {
                                    var _listPk10Group = Enum.GetNames(typeof(EPlanTestPosition)).Where(a => a.Contains("DinWeiEx")).Select(a => (EPlanTestPosition)Enum.Parse(typeof(EPlanTestPosition), a)).ToList();

                                    for (int j = 0; j < _listPk10Group.Count; j++)
                                    {
                                        if (temp_pk[j].Length >= 1)
                                        {
                                            // Each non-empty row becomes the position name
                                            // followed by its numbers, with no separator between
                                            // groups.
                                            temp.Append(string.Format("{0}{1}", _listPk10Group[j].ToDescription(), string.Join(FormatModel.SplitStrFlag, temp_pk[j])));
                                        }
                                    }

                                    // BetValueIsBottom places the block after the test lines with
                                    // a leading newline; otherwise it goes first with a trailing
                                    // newline, which leaves a blank gap between block and lines
                                    // once they are joined.
                                    if (App.PlanTestProject.QQSendPlanTestSetUp.BetValueIsBottom)
                                    {
                                        temp.Insert(0, Environment.NewLine);
                                        lstItem.Add(temp.ToString());
                                    }
                                    else
                                    {
                                        temp.Append(Environment.NewLine);
                                        lstItem.Insert(0, temp.ToString());
                                    }
                                }
                            }
                        }
                        else if (!plan.ChoiceTestName.Equals(EChoicePlanTestItem.DinMa_BuDinWei))
                        {
                            //位置分隔符
                            if (App.PlanTestProject.QQSendPlanTestSetUp.BetValueIsBottom)
                            {
                                // Every play except DinMa_BuDinWei writes its rows grouped by
                                // LotteryToSpiltGroup, placed at the bottom or top the same way;
                                // DinMa_BuDinWei gets no extra block.
                                temp.Append(Environment.NewLine);
                                //写入测试数据
                                temp.Append(PublicExtendedFun.LotteryToSpiltGroup(pk10Lottery));
                                lstItem.Add(temp.ToString());
                            }
                            else
                            {
                                temp.Append(PublicExtendedFun.LotteryToSpiltGroup(pk10Lottery));
                                temp.Append(Environment.NewLine);
                                lstItem.Insert(0, temp.ToString());
                            }
                        }
                    }

                    // The plan's lines become one block; blocks are separated later by the
                    // configured separator.
                    resultText.Add(string.Join(Environment.NewLine, lstItem));

                }
            }

            //pk10试投测试数据
            resultText = TestingHelper.SetLastText(resultText, true);
            // PlanSepar and 125 are passed to GetSeparChar to produce the string placed between
            // the entries of resultText after SetLastText.
            return string.Join(FunHelper.GetSeparChar(App.PlanTestProject.QQSendPlanTestSetUp.PlanSepar, 125), resultText);
        }
    }
}
