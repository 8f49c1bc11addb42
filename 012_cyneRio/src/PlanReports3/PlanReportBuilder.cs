/*
 * Builds the text lines of a report for a list of plan items. The list opens with a fixed label
 * and a separator. For each item it adds one block per record from the last DisPlanConut records,
 * then the item's grouped verification data and another separator. It ends with the group line
 * from resource 698 and the latest draw's issue and numbers. One PlanGroupBuilder serves all items
 * and is called for each item before its records are formatted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using zalvaVia;
using zenleNo.Classs;
using zenleNo.Enums;

using DigitUtils;
using IssueGeneration;
using LotteryPlanner;
using Resources;

namespace PlanReports3
{
    /// <summary>
    /// PC端方案宣发格式类
    /// </summary>
    class PlanReportBuilder
    {
        /// <summary>
        /// 生成文本格式
        /// </summary>
        internal List<string> BuildReportLines(List<PlanItem> items)
        {
            //替换置换文本列表
            List<string> lines = new List<string>();
            //分隔符文本
            string separator = PlanRenderHelpers.BuildSeparator(ResourceStrings.GetString(410), 200);

            // The first two entries are always the label and the separator, ahead of any item.
            lines.Add("PC端宣发格式");
            lines.Add(separator);

            //每一个方案
            StringBuilder builder = new StringBuilder();
            string text = string.Empty;
            int startIndex;
            int index;
            // A single instance is shared by every item in the loop.
            PlanGroupBuilder groupBuilder = new PlanGroupBuilder();
            string playName;
            foreach (var item in items)
            {
                //取数据多余设定期数开始
                if (item.NowFormulaData.Count >= App.AppCoreProject.DisPlanConut)
                {
                    // This uses App.AppCoreProject.DisPlanConut rather than the message setting:
                    // with 10 records and 4 to show, startIndex is 6.
                    startIndex = item.NowFormulaData.Count - App.AppCoreProject.DisPlanConut;
                }
                else
                {
                    startIndex = 0;
                }

                // This gets the same start index as the display loop, so it works on the same
                // window of records.
                groupBuilder.FilterCandidateNumbers(item, startIndex);

                //中奖名称
                playName = item.ChoiceItemName.ToDescription();

                //输出格式化
                for (index = startIndex; index < item.NowFormulaData.Count; index++)
                {
                    builder.Clear();

                    //试机
                    text = item.IsSure ? "" : "(此方案为试机)";

                    // First and Last need a non-empty PlanIssues list; both issues are trimmed to
                    // 3 digits.
                    builder.Append(string.Format("方案单号：{0}-{1}" + System.Environment.NewLine,
                            IssueFormatter.TrimIssueNumber(item.NowFormulaData[index].PlanIssues.First(), 3),
                            IssueFormatter.TrimIssueNumber(item.NowFormulaData[index].PlanIssues.Last(), 3)));
                    builder.Append(string.Format("玩  法：{0}{1}" + System.Environment.NewLine, playName, text));
                    builder.Append(string.Format("组  数：{0}" + System.Environment.NewLine, item.NowFormulaData[index].GroupNumberCount));

                    text = IssueFormatter.TrimIssueNumber(item.NowFormulaData[index].LastIssue, 3);
                    builder.Append(string.Format("上期期号：{0}" + System.Environment.NewLine,
                                text));

                    //增加趋势
                    text = item.NowFormulaData[index].LastNumb_Analy == null
                        ? "" : "趋    势：" + string.Join(" ", item.NowFormulaData[index].LastNumb_Analy.Select(a => a.ToString().PadLeft(2, '0')).ToList());
                    // The trend has no newline at its end, so the status text follows on the same
                    // line, and a null LastNumb_Analy leaves the line out.
                    builder.Append(text);

                    // The newest record with no drawn numbers shows a waiting notice; every other
                    // record shows its win state instead.
                    if (index + 1 == item.NowFormulaData.Count &&
                        item.NowFormulaData[index].LastNumb == null)
                    {
                        builder.Append("开  奖：等待开奖");
                    }
                    else
                    {
                        // A null IsWin adds nothing; true and false each add their own mark.
                        if (item.NowFormulaData[index].IsWin == null)
                        {
                            text = "";
                        }
                        if (item.NowFormulaData[index].IsWin == true)
                        {
                            text = "(已中奖)";
                        }
                        if (item.NowFormulaData[index].IsWin == false)
                        {
                            text = "(未中奖)";
                        }

                        builder.Append(text);
                    }

                    //增加方案方案序列号
                    builder.Append(string.Format("    方案代码：{0}", item.NowFormulaData[index].Index.ToString()));


                    // Each record becomes its own list entry with a trailing newline.
                    lines.Add(builder.ToString() + System.Environment.NewLine);
                }

                //增加方案分组数据
                text = item.AutoGroupResult.ResultList.LotteryToSpiltGroup();
                // {0} is a newline, so the label is followed by a blank line and then the grouped
                // text.
                lines.Add(string.Format("方案验证数据：{0}" + System.Environment.NewLine + "{1}" + System.Environment.NewLine,
                                                            System.Environment.NewLine, text));

                lines.Add(separator);
            }

            //增加连结信息
            text = string.Format("{0}{1}免费游客交流群：{2}", System.Environment.NewLine, System.Environment.NewLine, ResourceStrings.GetString(698));
            // Two newlines place the group line below the items, and the link text comes from
            // resource 698.
            lines.Add(text);

            lines.Add(separator);

            //增加开奖号码
            text = 获取开奖号码();
            // The report always ends with the latest draw, read by the method below.
            lines.Add(text);

            return lines;
        }

        /// <summary>
        /// 获取开奖号码
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string 获取开奖号码()
        {
            // Last throws on an empty list, so LotteryData must hold at least one draw. The game
            // type description comes first, then the issue and the numbers padded to two digits.
            string result = App.AppCoreProject.GameType.ToDescription().ToString();
            result = string.Concat(result, string.Format("最大期号：{0}" + System.Environment.NewLine, App.AppCoreProject.LotteryData.Last().LottIssue));
            result = string.Concat(result, string.Format("开奖号码：{0}" + System.Environment.NewLine,
                                                        string.Join(" ", App.AppCoreProject.LotteryData.Last().LottNumb.Select(a => a.ToString().PadLeft(2, '0')))));
            return result;
        }
    }
}
