/*
 * Turns a list of plan items into one block of text, which is either returned as is or handed to a
 * render helper that draws a bitmap from it. Both entry points go through BuildPic. BuildPic
 * collects title lines, then one text section per plan item, then trailing lines, and joins them
 * with a configured separator. Each section holds one line per recent forecast record, built from
 * the settings in App.PlanProject.QQSendPlanBetSetUp. GetSeparator picks how a record's forecast
 * values are joined.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Media.Imaging;
using zenleNo.Classs;
using zenleNo.SSL.Enums;
using zalvaVia;
using zendaRen.Classs;
using lanleTor;

namespace PlanReport
{
    /// <summary>计划 扩展</summary>
    class PlanReportBuilder
    {
        /// <summary>
        /// Returns the same text that RenderPlanImage draws, so the two outputs stay in step.
        /// </summary>
        internal string GetPlanText(List<PlanItem> planItems)
        {
            return BuildPic(planItems);
        }

        internal BitmapSource RenderPlanImage(List<PlanItem> planItems)
        {
            string planText = BuildPic(planItems);

            return IssueGeneration.PlanRenderHelpers.RenderPlanImage(planText);
        }

        string BuildPic(List<PlanItem> planItems)
        {
            // The list fills in output order: title lines first, then one joined section per plan
            // item, then the trailing lines.
            List<string> lines = new List<string>();

            lines = PlanText.PlanTitleBuilder.AddTitleLines(lines, false);

            List<string> itemLines = new List<string>();

            StringBuilder builder = new StringBuilder();

            int startIndex = 0;
            string text = null;
            string separator = string.Empty;

            int index;

            foreach (var planItem in planItems)
            {
                //显示出来的开始项
                if (planItem.NowFormulaData.Count >= App.PlanProject.QQSendPlanBetSetUp.PlanConut)
                {
                    // Only the last PlanConut records are shown. With 10 records and PlanConut 3,
                    // startIndex is 7 and records 7, 8 and 9 are printed. With fewer records than
                    // PlanConut, all are shown from index 0.
                    startIndex = planItem.NowFormulaData.Count - App.PlanProject.QQSendPlanBetSetUp.PlanConut;
                }
                else
                {
                    startIndex = 0;
                }

                // Both values are reset for each item, so one long item does not shorten the next
                // one.
                bool isOverLong = false;
                string OverLongPromp = string.Empty;
                if (planItem.ChoiceItemGroupName.Equals(EChoiceItemList_Group.数码组选) || planItem.ChoiceItemGroupName.Equals(EChoiceItemList_Group.数码组选_16_2))
                {
                    //检查是否超长 “数码组选” 推荐内容超过长度则显示为省略版

                    for (int i = startIndex; i < planItem.NowFormulaData.Count; i++)
                    {
                        // Length is estimated as the first value's length times the value count.
                        // Six values of length 4 give 24, which is over 20, so the whole item
                        // switches to the short form.
                        if (planItem.NowFormulaData[i].ForecastValue.Count > 0 &&
                            planItem.NowFormulaData[i].ForecastValue[0].Length * planItem.NowFormulaData[i].ForecastValue.Count > 20)
                        {
                            isOverLong = true;
                            OverLongPromp = Resources.ResourceStrings.GetString(790);
                            break;
                        }
                    }
                }
                // Same check for the sum group, differing only in the prompt text. An item in
                // neither group keeps isOverLong false.
                if (planItem.ChoiceItemGroupName.Equals(EChoiceItemList_Group.和值))
                {
                    //检查是否超长 “和值”

                    for (int i = startIndex; i < planItem.NowFormulaData.Count; i++)
                    {
                        if (planItem.NowFormulaData[i].ForecastValue.Count > 0 &&
                            planItem.NowFormulaData[i].ForecastValue[0].Length * planItem.NowFormulaData[i].ForecastValue.Count > 20)
                        {
                            isOverLong = true;
                            OverLongPromp = Resources.ResourceStrings.GetString(882);
                            break;
                        }
                    }
                }

                separator = GetSeparator(planItem.ChoiceItemGroupName);

                // itemLines and builder are shared across items and records, so they must be
                // cleared before reuse or earlier lines would carry over.
                itemLines.Clear();
                for (index = startIndex; index < planItem.NowFormulaData.Count; index++)
                {
                    builder.Clear();
                    string issueText;
                    // A record spanning several issues shows its first and last issue, and a
                    // single issue shows just that one. First() throws if PlanIssues is empty.
                    if (planItem.NowFormulaData[index].PlanIssues.Count > 1)
                    {
                        issueText = string.Format(Resources.ResourceStrings.GetString(796), planItem.NowFormulaData[index].PlanIssues.First(), planItem.NowFormulaData[index].PlanIssues.Last());
                    }
                    else
                    {
                        issueText = string.Format(Resources.ResourceStrings.GetString(526), planItem.NowFormulaData[index].PlanIssues.First());
                    }
                    builder.Append(string.Format(Resources.ResourceStrings.GetString(816), issueText, App.PlanProject.QQSendPlanBetSetUp.PlanStartStr));

                    // text is a scratch variable reused for each optional part appended below.
                    text = planItem.IsSure ? "" : Resources.ResourceStrings.GetString(834);

                    builder.Append(string.Format(Resources.ResourceStrings.GetString(592), PublicExtendedFun.ToDescription(planItem.ChoiceItemName), text));
                    if (isOverLong)
                    {
                        // In the short form only the count of forecast values and the prompt are
                        // printed. The full values are added once after all records.
                        builder.Append(string.Format(Resources.ResourceStrings.GetString(842), planItem.NowFormulaData[index].ForecastValue.Count, OverLongPromp));
                    }
                    else
                    {
                        builder.Append(string.Format(Resources.ResourceStrings.GetString(862), string.Join(separator, planItem.NowFormulaData[index].ForecastValue)));
                    }
                    if (App.PlanProject.QQSendPlanBetSetUp.IsWinIssue)
                    {
                        text = planItem.NowFormulaData[index].LastIssue;
                        builder.Append(string.Format(Resources.ResourceStrings.GetString(526), text));
                    }
                    if (App.PlanProject.QQSendPlanBetSetUp.IsWinLottery)
                    {
                        if (App.PlanProject.QQSendPlanBetSetUp.IsAllWinLottery)
                        {
                            // IsAllWinLottery chooses between the full draw numbers and the
                            // analysed ones. A null list adds nothing.
                            text = planItem.NowFormulaData[index].LastNumb != null ? Resources.ResourceStrings.GetString(538) + string.Concat(planItem.NowFormulaData[index].LastNumb) : "";
                            builder.Append(string.Format(text));
                        }
                        else
                        {
                            text = planItem.NowFormulaData[index].LastNumb_Analy != null ? Resources.ResourceStrings.GetString(538) + string.Concat(planItem.NowFormulaData[index].LastNumb_Analy) : "";
                            builder.Append(string.Format(text));
                        }
                    }

                    // Only the newest record that still has no draw numbers gets the waiting
                    // marker.
                    if (index + 1 == planItem.NowFormulaData.Count && planItem.NowFormulaData[index].LastNumb == null)
                    {
                        builder.Append(string.Format(Resources.ResourceStrings.GetString(546) + App.PlanProject.QQSendPlanBetSetUp.PlanWait));
                    }

                    // IsWin is a nullable bool, so exactly one of these three branches sets text
                    // and nothing from an earlier part leaks in.
                    if (planItem.NowFormulaData[index].IsWin == null)
                    {
                        text = "";
                    }
                    if (planItem.NowFormulaData[index].IsWin == true)
                    {
                        text = Resources.ResourceStrings.GetString(546) + App.PlanProject.QQSendPlanBetSetUp.PlanRight;
                    }
                    if (planItem.NowFormulaData[index].IsWin == false)
                    {
                        text = Resources.ResourceStrings.GetString(546) + App.PlanProject.QQSendPlanBetSetUp.PlanError;
                    }

                    builder.Append(text);

                    if (App.PlanProject.QQSendPlanBetSetUp.IsWinIndex)
                    {
                        text = planItem.NowFormulaData[index].Index.ToString();
                        builder.Append(string.Format(Resources.ResourceStrings.GetString(578), text));
                    }

                    itemLines.Add(builder.ToString());
                }

                // Long items get one extra entry holding the grouped full result from
                // AutoGroupResult, preceded by a newline.
                if (isOverLong)
                {
                    builder.Clear();
                    builder.Append(Environment.NewLine);
                    builder.Append(PublicExtendedFun.LotteryToSpiltGroup(planItem.AutoGroupResult.ResultList));
                    itemLines.Add(builder.ToString());
                }

                // Each plan item becomes a single entry in lines, with its record lines joined by
                // newlines.
                lines.Add(string.Join(Environment.NewLine, itemLines));
            }

            lines = PlanText.PlanTitleBuilder.AddLastLines(lines, false);

            // The configured separator is wrapped by the render helper and then placed between
            // every entry, including the title and trailing lines.
            string planSeparator = IssueGeneration.PlanRenderHelpers.WrapTextToWidth(App.PlanProject.QQSendPlanBetSetUp.PlanSepar, 125);

            return string.Join(planSeparator, lines);
        }

        /// <summary>
        /// 获取分隔符
        /// </summary>
        /// <param name="choiceGroup">玩法名称</param>
        /// <returns></returns>
        string GetSeparator(Enum choiceGroup)
        {
            // Groups not listed in the switch keep the empty separator, so their values are
            // concatenated with nothing between them.
            string separator = string.Empty;

            // The cast throws InvalidCastException if the passed value belongs to another enum
            // type.
            EChoiceItemList_Group group = (EChoiceItemList_Group)choiceGroup;

            switch (group)
            {
                case EChoiceItemList_Group.五星双面:
                    separator = Resources.ResourceStrings.GetString(58);
                    break;
                case EChoiceItemList_Group.数码组选:
                case EChoiceItemList_Group.数码组选_16_2:
                case EChoiceItemList_Group.和值:
                case EChoiceItemList_Group.跨度:
                case EChoiceItemList_Group.任选双面:
                    separator = Resources.ResourceStrings.GetString(546);
                    break;
            }

            return separator;
        }
    }
}
