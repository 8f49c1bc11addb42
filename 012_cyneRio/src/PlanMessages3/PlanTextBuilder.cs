/*
 * Builds the plan message for the 十一选五 plans as text, or renders the same text to an image. Each
 * PlanItem becomes a block of its newest PlanConut formula rows. Each row lists the issue range,
 * the pick, forecast values joined by "、", an optional draw issue and two-digit draw numbers, a
 * pending or win marker and the index, as QQSendPlanBetSetUp decides. Title and closing lines come
 * from PlanTitleBuilder with the flag true, and the blocks are joined by the wrapped PlanSepar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Media.Imaging;
using zalvaVia;
using zenleNo.Classs;
using zenleNo.C11X5.Enums;
using DigitUtils;
using IssueGeneration;
using PlanText;

namespace PlanMessages3
{
    /// <summary>
    /// 十一选五 方案
    /// </summary>
    class PlanTextBuilder
    {
        /// <summary>
        /// 生成方案
        /// </summary>
        internal string BuildPlanText(List<PlanItem> 计划)
        {
            return BuildPlanTextCore(计划);
        }

        /// <summary>
        /// 生成方案图片
        /// </summary>
        internal BitmapSource BuildPlanImage(List<PlanItem> 计划)
        {
            String 方案 = BuildPlanTextCore(计划);
            return PlanRenderHelpers.RenderPlanImage(方案);
        }

        /// <summary>
        /// 生成方案
        /// </summary>
        internal string BuildPlanTextCore(List<PlanItem> 计划)
        {
            List<String> 最终字符串集合 = new List<String>();
            最终字符串集合 = PlanTitleBuilder.AddTitleLines(最终字符串集合, true);

            List<String> 内容集 = new List<string>();
            StringBuilder 当前内容 = new StringBuilder();

            int 取值起始;
            String 起始期号, 连续方去前缀, 未稳提示;
            Boolean 显示连续提示;
            String 中奖提示;
            foreach (PlanItem 玩法 in 计划)
            {
                // With 8 rows and PlanConut 5, rows 3 to 7 are shown. With fewer rows than
                // PlanConut, all rows are shown from 0.
                if (玩法.NowFormulaData.Count >= App.PlanProject.QQSendPlanBetSetUp.PlanConut)
                {
                    取值起始 = 玩法.NowFormulaData.Count - App.PlanProject.QQSendPlanBetSetUp.PlanConut;
                }
                else
                {
                    取值起始 = 0;
                }

                连续方去前缀 = "";
                显示连续提示 = false;
                // Here the group alone decides, with no length test. Every 数字 or 字母 plan shows
                // value counts with "(连续)" and then the grouped list, while other groups list
                // their values.
                if (玩法.ChoiceItemGroupName.Equals(EChoiceItemList_Group.数字) || 玩法.ChoiceItemGroupName.Equals(EChoiceItemList_Group.字母))
                {
                    显示连续提示 = true;
                    连续方去前缀 = "(连续)";
                }

                内容集.Clear();
                for (int 序号 = 取值起始; 序号 < 玩法.NowFormulaData.Count; 序号++)
                {
                    var 计划期数 = 玩法.NowFormulaData[序号];
                    当前内容.Clear();
                    // PlanIssues must not be empty, since First and Last throw otherwise. Its
                    // first and last issue are each passed to TrimIssueNumber with 3.
                    当前内容.Append("第" + IssueFormatter.TrimIssueNumber(计划期数.PlanIssues.First(), 3) + "期 - " + IssueFormatter.TrimIssueNumber(计划期数.PlanIssues.Last(), 3));
                    当前内容.Append("  " + App.PlanProject.QQSendPlanBetSetUp.PlanStartStr);
                    未稳提示 = 玩法.IsSure ? "" : "(未稳)";
                    当前内容.Append("  " + PublicExtendedFun.ToDescription(玩法.ChoiceItemName) + 未稳提示);
                    if (显示连续提示)
                    {
                        当前内容.Append("  " + 计划期数.ForecastValue.Count + 连续方去前缀);
                    }
                    else
                    {
                        当前内容.Append("  " + String.Join("、", 计划期数.ForecastValue));
                    }
                    if (App.PlanProject.QQSendPlanBetSetUp.IsWinIssue)
                    {
                        起始期号 = IssueFormatter.TrimIssueNumber(计划期数.LastIssue, 3);
                        当前内容.Append("  " + "开:" + 起始期号);
                    }
                    if (App.PlanProject.QQSendPlanBetSetUp.IsWinLottery)
                    {
                        if (App.PlanProject.QQSendPlanBetSetUp.IsAllWinLottery)
                        {
                            // Each draw number is padded to two digits and separated by spaces, so
                            // 3, 11, 5 prints as "03 11 05". LastNumb_Analy below is formatted the
                            // same way when IsAllWinLottery is off.
                            当前内容.Append(计划期数.LastNumb == null ? "" : "  " + "开奖:" + String.Join(" ", 计划期数.LastNumb.Select(号码 => 号码.ToString().PadLeft(2, '0'))));
                        }
                        else
                        {
                            当前内容.Append(计划期数.LastNumb_Analy == null ? "" : "  " + "开奖:" + String.Join(" ", 计划期数.LastNumb_Analy.Select(号码 => 号码.ToString().PadLeft(2, '0'))));
                        }
                    }

                    // The PlanWait marker goes only on the final row, and only while its LastNumb
                    // is null.
                    if (序号 + 1 == 玩法.NowFormulaData.Count && 计划期数.LastNumb == null)
                    {
                        当前内容.Append("  " + App.PlanProject.QQSendPlanBetSetUp.PlanWait);
                    }

                    // A null IsWin leaves the row without PlanRight or PlanError.
                    中奖提示 = 计划期数.IsWin == null ? "" : 计划期数.IsWin == true ? "  " + App.PlanProject.QQSendPlanBetSetUp.PlanRight : "  " + App.PlanProject.QQSendPlanBetSetUp.PlanError;
                    当前内容.Append(中奖提示);
                    if (App.PlanProject.QQSendPlanBetSetUp.IsWinIndex)
                    {
                        当前内容.Append("(" + 计划期数.Index + ")");
                    }
                    内容集.Add(当前内容.ToString());
                }

                // The extra entry starts with NewLine, so after the NewLine join the grouped list
                // sits after a blank line.
                if (显示连续提示)
                {
                    当前内容.Clear();
                    当前内容.Append(Environment.NewLine);
                    当前内容.Append(PublicExtendedFun.LotteryToSpiltGroup(玩法.AutoGroupResult.ResultList));
                    内容集.Add(当前内容.ToString());
                }

                最终字符串集合.Add(String.Join(Environment.NewLine, 内容集));
            }

            最终字符串集合 = PlanTitleBuilder.AddLastLines(最终字符串集合, true);

            // Closing lines are added first, then the blocks are joined with PlanSepar wrapped by
            // WrapTextToWidth at 125.
            return String.Join(PlanRenderHelpers.WrapTextToWidth(App.PlanProject.QQSendPlanBetSetUp.PlanSepar, 125), 最终字符串集合);
        }
    }
}
