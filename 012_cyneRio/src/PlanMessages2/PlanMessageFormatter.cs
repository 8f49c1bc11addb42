/*
 * Turns a list of plan items into one block of text, which is either returned as a string or drawn
 * into a bitmap. Both entry points go through BuildPlanText, which wraps the lines for each item
 * in header and footer rows from PlanTitleBuilder. It then joins everything with a separator built
 * from the configured PlanSepar. For each item it shows only the last PlanConut formula records,
 * one line per record, and the optional parts of each line follow flags in
 * App.PlanProject.QQSendPlanBetSetUp, read at call time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Media.Imaging;

using zalvaVia;
using zenleNo.Classs;
using zenleNo.Enums;
using zenleNo.PK10.Enums;

using DigitUtils;
using IssueGeneration;
using PlanText;
using Resources;

namespace PlanMessages2
{
    class PlanMessageFormatter
    {
        #region 构造对象

        /// <summary>
        /// 构造格式化输出文本
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string FormatPlanText(List<PlanItem> items)
        {
            // Gives the same text that RenderPlanImage draws, so the string and the image always
            // match.
            return BuildPlanText(items);
        }

        /// <summary>
        /// 构造方案图
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal BitmapSource RenderPlanImage(List<PlanItem> items)
        {
            //构造字符串
            string text = BuildPlanText(items);
            // Builds the text with the same settings as FormatPlanText and only then renders it,
            // so any change to BuildPlanText shows in the image as well.
            return PlanRenderHelpers.ToBitmapSource(text);
        }


        #endregion
        #region 方法
        /// <summary>
        /// 构造方案格式
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string BuildPlanText(List<PlanItem> items)
        {
            //建立发送信息列表
            List<string> planLines = new List<string>();

            //处理发送完方案前的信息
            planLines = PlanTitleBuilder.AddHeaderRows(planLines, true);

            //分析方案
            List<string> _SendPlanListStr = new List<string>();
            // A single builder is reused for every record and cleared at the start of each loop
            // pass, so nothing leaks from one line into the next.
            StringBuilder sbPlanConent = new StringBuilder();
            int startIndex;
            int index;

            // These working values live outside the loop and carry over between items; isTooMany
            // and tooManyText are reset for each item before they are used.
            string issueRange = "";
            string text = "";
            bool isTooMany = false;
            string tooManyText = string.Empty;

            foreach (var item in items)
            {
                //取数据多余设定期数开始
                if (item.NowFormulaData.Count >= zalvaVia.App.PlanProject.QQSendPlanBetSetUp.PlanConut)
                {
                    // This keeps only the newest records: with 12 records and PlanConut 5,
                    // startIndex is 7 and records 7 to 11 are shown. With fewer records than
                    // PlanConut, every record is shown from 0.
                    startIndex = item.NowFormulaData.Count - zalvaVia.App.PlanProject.QQSendPlanBetSetUp.PlanConut;
                }
                else
                {
                    startIndex = 0;
                }

                //检查号码是否太多
                isTooMany = false;
                tooManyText = string.Empty;
                // Only items in the 定位直选 group are checked for oversized forecasts; every other
                // group always lists its numbers in full.
                if (item.ChoiceItemGroupName.Equals(EChoiceItemList_Group.定位直选))
                {
                    for (int i = startIndex; i < item.NowFormulaData.Count; i++)
                    {
                        if (item.NowFormulaData[i].ForecastValue.Count > 0)
                        {
                            // The first value's length times the number of values estimates the
                            // printed size. For example, 6 values of length 4 give 24, which is
                            // over 20. Only records in the shown window are checked, and one hit
                            // switches the whole item to count mode.
                            if (item.NowFormulaData[i].ForecastValue[0].Length
                                * item.NowFormulaData[i].ForecastValue.Count > 20)
                            {
                                isTooMany = true;
                                tooManyText = "[号码太多]";
                                break;
                            }
                        }
                    }
                }


                //输出格式化
                _SendPlanListStr.Clear();
                for (index = startIndex; index < item.NowFormulaData.Count; index++)
                {
                    sbPlanConent.Clear();

                    // First and Last throw on an empty list, so every shown record must have at
                    // least one PlanIssues entry. Both ends are trimmed to 3 digits.
                    issueRange = string.Format("{0}-{1}",
                        IssueFormatter.TrimIssueNumber(item.NowFormulaData[index].PlanIssues.First(), 3),
                        IssueFormatter.TrimIssueNumber(item.NowFormulaData[index].PlanIssues.Last(), 3));

                    //方案单号
                    sbPlanConent.Append(string.Format("{0}{1}", issueRange, zalvaVia.App.PlanProject.QQSendPlanBetSetUp.PlanStartStr));

                    //试机
                    text = item.IsSure ? "" : "[试]";
                    //玩法名称
                    sbPlanConent.Append(string.Format("   {0}{1}", item.ChoiceItemName.ToDescription(), text));

                    //增加方案组数
                    if (isTooMany)
                    {
                        // In count mode the line shows how many forecast values there are plus the
                        // marker, not the values themselves.
                        sbPlanConent.Append(string.Format("   [{0}]{1}",
                            item.NowFormulaData[index].ForecastValue.Count,
                            tooManyText));
                    }
                    else
                    {
                        // Values are joined with dashes, so "01" and "05" become "[01-05]".
                        text = string.Join("-", item.NowFormulaData[index].ForecastValue);
                        sbPlanConent.Append(string.Format("   [{0}]", text));
                    }


                    //显示上期
                    if (zalvaVia.App.PlanProject.QQSendPlanBetSetUp.IsWinIssue)
                    {
                        text = IssueFormatter.TrimIssueNumber(item.NowFormulaData[index].LastIssue, 3);
                        sbPlanConent.Append(string.Format("   [{0}]", text));
                    }

                    //显示开奖号码
                    if (zalvaVia.App.PlanProject.QQSendPlanBetSetUp.IsWinLottery)
                    {
                        // IsAllWinLottery chooses between the full LastNumb, marked 全, and
                        // LastNumb_Analy, marked 中. Each number is padded to two digits (3 becomes
                        // "03"), and a null list adds nothing.
                        if (zalvaVia.App.PlanProject.QQSendPlanBetSetUp.IsAllWinLottery)
                        {
                            text = item.NowFormulaData[index].LastNumb == null
                                ? "" : "[全" + string.Format("{0}]", string.Join(",", item.NowFormulaData[index].LastNumb.Select(a => a.ToString().PadLeft(2, '0'))));
                            sbPlanConent.Append(string.Format(text));
                        }
                        else
                        {
                            text = item.NowFormulaData[index].LastNumb_Analy == null
                                ? "" : "[中" + string.Format("{0}]", string.Join(",", item.NowFormulaData[index].LastNumb_Analy.Select(a => a.ToString().PadLeft(2, '0'))));
                            sbPlanConent.Append(string.Format(text));
                        }

                    }

                    //检查是否最后一个，如果是则增加 等待开奖
                    if (index + 1 == item.NowFormulaData.Count &&
                        item.NowFormulaData[index].LastNumb == null)
                    {
                        // The wait text is added only to the newest record, and only while it has
                        // no drawn numbers yet.
                        sbPlanConent.Append(string.Format(ResourceStrings.GetString(546) + zalvaVia.App.PlanProject.QQSendPlanBetSetUp.PlanWait));
                    }

                    //增加是否中奖
                    if (item.NowFormulaData[index].IsWin == null)
                    {
                        // IsWin is a nullable bool; these three checks cover null, true and false,
                        // so text always ends up set for this record.
                        text = "";
                    }
                    if (item.NowFormulaData[index].IsWin == true)
                    {
                        text = ResourceStrings.GetString(546) + zalvaVia.App.PlanProject.QQSendPlanBetSetUp.PlanRight;
                    }
                    if (item.NowFormulaData[index].IsWin == false)
                    {
                        text = ResourceStrings.GetString(546) + zalvaVia.App.PlanProject.QQSendPlanBetSetUp.PlanError;
                    }
                    sbPlanConent.Append(text);


                    //增加过程值
                    if (zalvaVia.App.PlanProject.QQSendPlanBetSetUp.IsWinIndex)
                    {
                        // Adds the record's Index only when IsWinIndex is on.
                        text = item.NowFormulaData[index].Index.ToString();
                        sbPlanConent.Append(string.Format("[方案代码{0}]", text));
                    }

                    _SendPlanListStr.Add(sbPlanConent.ToString());
                }

                //输出组号
                if (isTooMany)
                {
                    // In count mode the full numbers still appear, as a grouped block from
                    // AutoGroupResult placed after a newline under the item's lines.
                    sbPlanConent.Clear();
                    sbPlanConent.Append(Environment.NewLine);
                    sbPlanConent.Append(item.AutoGroupResult.ResultList.LotteryToSpiltGroup());
                    _SendPlanListStr.Add(sbPlanConent.ToString());
                }

                //输出方案
                planLines.Add(string.Join(System.Environment.NewLine, _SendPlanListStr));

            }

            //合并方案列表
            planLines = PlanTitleBuilder.AddFooterRows(planLines, true);

            // The separator is built from PlanSepar with 125 passed in, and it goes between every
            // entry, including the header and footer rows.
            string separator = PlanRenderHelpers.BuildSeparator(App.PlanProject.QQSendPlanBetSetUp.PlanSepar, 125);

            // Each item counts as one entry, with its own lines already joined by newlines.
            return string.Join(separator, planLines);
        }
        #endregion
    }
}
