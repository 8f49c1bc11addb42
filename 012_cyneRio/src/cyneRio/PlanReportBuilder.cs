/*
 * Turns a list of plan items into one report string, and can render that string as an image. Both
 * public builders go through BuildReportText. It places one block per plan, covering that plan's
 * newest PlanConut formula entries, between the title and closing lines from PlanTitleBuilder.
 * Optional parts of each entry follow the flags in App.PlanProject.QQSendPlanBetSetUp, and the
 * blocks are joined with a wrapped separator.
 */
using DigitUtils;
using IssueGeneration;
using zalvaVia;
using zenleNo.Classs;
using zenleNo.Consts;
using PlanText;
using Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Media.Imaging;

namespace cyneRio
{
    /// <summary>
    /// QQ发送方案策略
    /// </summary>
    internal class PlanReportBuilder
    {
        /// <summary>
        /// 获取发送QQ信息
        /// </summary>
        internal string BuildText(List<PlanItem> p_PlanList)
        {
            return BuildReportText(p_PlanList);
        }

        /// <summary>
        /// 获取发送QQ图片
        /// </summary>
        internal BitmapSource BuildReportImage(List<PlanItem> p_PlanList)
        {
            // The image is rendered from exactly the text that BuildText would return for the same
            // list.
            string strMsg = BuildReportText(p_PlanList);

            return PlanRenderHelpers.RenderPlanImage(strMsg);
        }

        /// <summary>
        /// 获取发送QQ信息
        /// </summary>
        internal string BuildReportText(List<PlanItem> p_PlanList)
        {
            List<string> list = new();
            list = PlanTitleBuilder.AddTitleLines(list, true);

            // 保存临时字符串列表
            List<string> TempList = new();

            // 保存临时字符串与换行符
            StringBuilder TempBuil = new StringBuilder();

            // TempList and TempBuil are reused for every plan and entry and are cleared before
            // each use.
            foreach (PlanItem planItem in p_PlanList)
            {
                // 获取方案的最后几期
                int st = 0;
                // With 12 entries and PlanConut 5, st becomes 7 and indices 7 to 11 print. With
                // fewer entries than PlanConut, all entries print.
                if (planItem.NowFormulaData.Count >= App.PlanProject.QQSendPlanBetSetUp.PlanConut)
                {
                    st = planItem.NowFormulaData.Count - App.PlanProject.QQSendPlanBetSetUp.PlanConut;
                }

                // 组成发送的信息主体
                TempList.Clear();

                for (int i = st; i < planItem.NowFormulaData.Count; i++)
                {
                    // The label always has the form 'first-last期', with both ends passed through
                    // IssueFormatter.TrimIssueNumber with 3. A single-issue entry therefore shows
                    // the same value on both sides, and PlanIssues must not be empty.
                    TempBuil.Clear();

                    // 方案的期号
                    string tempIssue = string.Format("{0}-{1}期", IssueFormatter.TrimIssueNumber(planItem.NowFormulaData[i].PlanIssues.First(), 3),
                                                                IssueFormatter.TrimIssueNumber(planItem.NowFormulaData[i].PlanIssues.Last(), 3));

                    // 添加方案期号
                    TempBuil.Append(string.Format(format: "  {0} {1}:\r\n", tempIssue, App.PlanProject.QQSendPlanBetSetUp.PlanStartStr));

                    // 方案的种类+是否确定方案
                    string tempIsSure = planItem.IsSure ? "" : "(拟)";

                    // 添加方案种类，及是否确认
                    TempBuil.Append(string.Format(format: "    {0}{1}", planItem.ChoiceItemName.ToDescription(), tempIsSure));

                    // Every forecast value is listed, whatever their count, separated by resource
                    // string 546.
                    string tempForValue = string.Join(ResourceStrings.GetString(546), planItem.NowFormulaData[i].ForecastValue);

                    TempBuil.Append(string.Format(format: "\r\n    预测序列:{0}", tempForValue));

                    // 是否添加方案开盘结果
                    if (App.PlanProject.QQSendPlanBetSetUp.IsWinIssue)
                    {
                        // The draw issue goes through the same TrimIssueNumber call as the label
                        // and follows a slash.
                        string tempLastIssue = IssueFormatter.TrimIssueNumber(planItem.NowFormulaData[i].LastIssue, 3);

                        TempBuil.Append(string.Format(format: "/{0}", tempLastIssue));
                    }

                    // 是否添加最后一期中奖数据
                    if (App.PlanProject.QQSendPlanBetSetUp.IsWinLottery)
                    {
                        // IsAllWinLottery chooses LastNumb over LastNumb_Analy. Numbers are
                        // zero-padded to two digits, so 7 prints as '07', and a null list adds
                        // nothing.
                        string tempLotZone = App.PlanProject.QQSendPlanBetSetUp.IsAllWinLottery ?
                                             planItem.NowFormulaData[i].LastNumb == null ? "" : "\r\n    开盘结果:(" +
                                             string.Join(" ", planItem.NowFormulaData[i].LastNumb.Select(a => a.ToString().PadLeft(2, '0'))) + ")" :
                                             planItem.NowFormulaData[i].LastNumb_Analy == null ? "" : "\r\n    开盘结果:(" +
                                             string.Join(" ", planItem.NowFormulaData[i].LastNumb_Analy.Select(a => a.ToString().PadLeft(2, '0'))) + ")";

                        TempBuil.Append(string.Format(tempLotZone));
                    }

                    // 是否添加缺期
                    if (i + 1 == planItem.NowFormulaData.Count && planItem.NowFormulaData[i].LastNumb == null)
                    {
                        // Only the newest entry with no LastNumb yet gets the waiting text.
                        TempBuil.Append(string.Format(ResourceStrings.GetString(546) +
                                                  App.PlanProject.QQSendPlanBetSetUp.PlanWait));
                    }

                    // 是否添加是否中奖
                    string tempRight = planItem.NowFormulaData[i].IsWin == null ?
                                       "" :
                                       planItem.NowFormulaData[i].IsWin == true ?
                                       ResourceStrings.GetString(546) + App.PlanProject.QQSendPlanBetSetUp.PlanRight :
                                       ResourceStrings.GetString(546) + App.PlanProject.QQSendPlanBetSetUp.PlanError;

                    // IsWin null adds nothing, true adds PlanRight and false adds PlanError.
                    TempBuil.Append(tempRight);

                    // 是否添加跳过期索引
                    if (App.PlanProject.QQSendPlanBetSetUp.IsWinIndex)
                    {
                        string tempIndex = planItem.NowFormulaData[i].Index.ToString();

                        TempBuil.Append(string.Format(format: "/{0}", tempIndex));
                    }

                    TempList.Add(TempBuil.ToString());
                }

                // 添加临时字符串到拼接成临时字符串列表
                list.Add(string.Join(Environment.NewLine, TempList));
            }

            // The closing lines are appended after all plan blocks, again using the returned list.
            list = PlanTitleBuilder.AddLastLines(list, true);

            // 合并图片发送数组
            string tempSepar = PlanRenderHelpers.WrapTextToWidth(App.PlanProject.QQSendPlanBetSetUp.PlanSepar, 125);

            // The separator, wrapped to width 125, goes between every element of list, including
            // the title and closing lines.
            return string.Join(tempSepar, list);
        }
    }
}
