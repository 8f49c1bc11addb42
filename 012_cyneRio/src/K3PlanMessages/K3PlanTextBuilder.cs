/*
 * Builds the plan message as text, with one block per PlanItem, and can also render that same text
 * to an image through PlanRenderHelpers. For each plan it keeps only the newest PlanConut formula
 * rows. Each row holds the issue range, the pick, the forecast, the draw result and a win marker,
 * as the QQSendPlanBetSetUp switches decide, and the rows are joined into the plan's block. Title
 * and closing lines come from PlanTitleBuilder with the flag false, and the blocks are joined by
 * the configured separator after width wrapping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Media.Imaging;
using zalvaVia;
using zenleNo.Classs;
using zenleNo.K3.Enums;
using DigitUtils;
using IssueGeneration;
using PlanText;

namespace K3PlanMessages
{
    /// <summary>
    /// 快三 方案
    /// </summary>
    class K3PlanTextBuilder
    {
        /// <summary>
        /// 生成方案
        /// </summary>
        internal String BuildPlanText(List<PlanItem> 计划)
        {
            return BuildPlanTextCore(计划);
        }

        /// <summary>
        /// 生成方案图片
        /// </summary>
        internal BitmapSource BuildPlanImage(List<PlanItem> 计划)
        {
            // The image is drawn from the same string BuildPlanText returns, so any format change
            // shows in both outputs.
            String 方案 = BuildPlanTextCore(计划);
            return PlanRenderHelpers.RenderPlanImage(方案);
        }

        /// <summary>
        /// 生成方案
        /// </summary>
        private String BuildPlanTextCore(List<PlanItem> 计划)
        {
            List<String> 最终字符串集合 = new List<String>();
            最终字符串集合 = PlanTitleBuilder.AddTitleLines(最终字符串集合, false);

            List<String> 内容集 = new List<string>();
            // One StringBuilder is reused for every row and cleared before each, so no row carries
            // text over from the one before.
            StringBuilder 当前内容 = new StringBuilder();

            int 取值起始;
            String 起始期号, 连续方去前缀, 分隔符 = String.Empty, 未稳提示;
            Boolean 显示连续提示;
            String 中奖提示;
            foreach (PlanItem 玩法 in 计划)
            {
                // Keeps only the newest PlanConut rows. With 10 rows and PlanConut 5, 取值起始 is 5
                // and rows 5 to 9 are shown. With 3 rows, every row is shown from 0.
                if (玩法.NowFormulaData.Count >= App.PlanProject.QQSendPlanBetSetUp.PlanConut)
                {
                    取值起始 = 玩法.NowFormulaData.Count - App.PlanProject.QQSendPlanBetSetUp.PlanConut;
                }
                else
                {
                    取值起始 = 0;
                }

                显示连续提示 = false;
                连续方去前缀 = String.Empty;
                // For this group and 和值不同号 below, a count replaces the listed values when any
                // shown row is long: the first value's length times the number of values must be
                // above 20, so 11 values of 2 characters gives 22. Only rows from 取值起始 on are
                // checked, and the first hit ends the loop.
                if (玩法.ChoiceItemGroupName.Equals(EChoiceItemList_Group.独胆))
                {
                    for (int i = 取值起始; i < 玩法.NowFormulaData.Count; i++)
                    {
                        if (玩法.NowFormulaData[i].ForecastValue.Count > 0 && 玩法.NowFormulaData[i].ForecastValue[0].Length * 玩法.NowFormulaData[i].ForecastValue.Count > 20)
                        {
                            显示连续提示 = true;
                            连续方去前缀 = "(连续)";
                            break;
                        }
                    }
                }

                if (玩法.ChoiceItemGroupName.Equals(EChoiceItemList_Group.和值不同号))
                {
                    for (int i = 取值起始; i < 玩法.NowFormulaData.Count; i++)
                    {
                        if (玩法.NowFormulaData[i].ForecastValue.Count > 0 && 玩法.NowFormulaData[i].ForecastValue[0].Length * 玩法.NowFormulaData[i].ForecastValue.Count > 20)
                        {
                            显示连续提示 = true;
                            连续方去前缀 = "(连续)";
                            break;
                        }
                    }
                }

                // 分隔符 is empty, so forecast values are written back to back with no separator.
                分隔符 = "";
                内容集.Clear();
                for (int 序号 = 取值起始; 序号 < 玩法.NowFormulaData.Count; 序号++)
                {
                    var 计划期数 = 玩法.NowFormulaData[序号];
                    当前内容.Clear();
                    当前内容.Append("第" + IssueFormatter.TrimIssueNumber(计划期数.PlanIssues.First(), 3) + "期 - " + IssueFormatter.TrimIssueNumber(计划期数.PlanIssues.Last(), 3));
                    当前内容.Append("  " + App.PlanProject.QQSendPlanBetSetUp.PlanStartStr);
                    未稳提示 = 玩法.IsSure ? "" : "(未稳)";
                    当前内容.Append("  " + PublicExtendedFun.ToDescription(玩法.ChoiceItemName) + 未稳提示);
                    // When the hint is on, the row shows only how many values were forecast,
                    // followed by "(连续)".
                    if (显示连续提示)
                    {
                        当前内容.Append("  " + 计划期数.ForecastValue.Count + 连续方去前缀);
                    }
                    else
                    {
                        当前内容.Append("  " + String.Join(分隔符, 计划期数.ForecastValue));
                    }

                    if (App.PlanProject.QQSendPlanBetSetUp.IsWinIssue)
                    {
                        起始期号 = IssueFormatter.TrimIssueNumber(计划期数.LastIssue, 3);
                        当前内容.Append("  " + "开:" + 起始期号);
                    }
                    // IsAllWinLottery picks the full draw LastNumb; otherwise LastNumb_Analy is
                    // shown. Either is skipped when it is null.
                    if (App.PlanProject.QQSendPlanBetSetUp.IsWinLottery)
                    {
                        if (App.PlanProject.QQSendPlanBetSetUp.IsAllWinLottery)
                        {
                            当前内容.Append(计划期数.LastNumb == null ? "" : "  " + "开奖:" + String.Concat(计划期数.LastNumb));
                        }
                        else
                        {
                            当前内容.Append(计划期数.LastNumb_Analy == null ? "" : "  " + "开奖:" + String.Concat(计划期数.LastNumb_Analy));
                        }
                    }

                    // Only the newest row gets the PlanWait text, and only while its LastNumb is
                    // still null, whichever draw field was printed above.
                    if (序号 + 1 == 玩法.NowFormulaData.Count && 计划期数.LastNumb == null)
                    {
                        当前内容.Append("  " + App.PlanProject.QQSendPlanBetSetUp.PlanWait);
                    }
                    // IsWin is three-state: null adds nothing, true adds PlanRight and false adds
                    // PlanError.
                    中奖提示 = 计划期数.IsWin == null ? "" : 计划期数.IsWin == true ? "  " + App.PlanProject.QQSendPlanBetSetUp.PlanRight : "  " + App.PlanProject.QQSendPlanBetSetUp.PlanError;
                    当前内容.Append(中奖提示);
                    if (App.PlanProject.QQSendPlanBetSetUp.IsWinIndex)
                    {
                        // Index is appended directly after the win text, with no space.
                        当前内容.Append("(" + 计划期数.Index + ")");
                    }
                    内容集.Add(当前内容.ToString());
                }

                // The full grouped values follow as one extra entry. Its leading NewLine plus the
                // NewLine join below leaves a blank line before it.
                if (显示连续提示)
                {
                    当前内容.Clear();
                    当前内容.Append(Environment.NewLine);
                    当前内容.Append(PublicExtendedFun.LotteryToSpiltGroup(玩法.AutoGroupResult.ResultList));
                    内容集.Add(当前内容.ToString());
                }

                最终字符串集合.Add(String.Join(Environment.NewLine, 内容集));
            }
            最终字符串集合 = PlanTitleBuilder.AddLastLines(最终字符串集合, false);

            // Closing lines are added first, then the plan blocks are joined by PlanSepar after
            // WrapTextToWidth at 125.
            return String.Join(PlanRenderHelpers.WrapTextToWidth(App.PlanProject.QQSendPlanBetSetUp.PlanSepar, 125), 最终字符串集合);
        }
    }
}
