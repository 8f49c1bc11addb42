/*
 * Turns a list of plan items into a block of text and, if asked, renders that text as an image.
 * Both internal entry points go through BuildPlanString. It adds the title lines, then one text
 * block per plan item built from that item's most recent formula records, then the closing lines.
 * It joins everything with the configured separator. Every display choice is read from the shared
 * bet setup on App.PlanProject, so the same items give different text when those settings change.
 */
using zalvaVia;
using zenleNo.Classs;
using zenleNo.XY28.Enums;
using LotteryTransfer.Api;
using IssueGeneration;
using PlanText;
using Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

namespace PlanMessages
{
    class PlanMessageBuilder
    {
        #region GetPlanNotes
        /// <summary>
        /// Returns the plan text unchanged, for callers that send it as text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal string GetPlanMessage(List<PlanItem> planItems)
        {
            return BuildPlanString(planItems);
        }
        #endregion

        #region PlanNotesToImage
        /// <summary>
        /// Builds the same text as GetPlanMessage and hands it to PlanRenderHelpers to draw as a
        /// bitmap.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal BitmapSource RenderPlanImage(List<PlanItem> planItems)
        {
            string PlanNotesStr = BuildPlanString(planItems);
            return PlanRenderHelpers.RenderPlanImage(PlanNotesStr);
        }
        #endregion

        #region PlanProject to String
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private string BuildPlanString(List<PlanItem> planItems)
        {
            List<string> outputString = new List<string>();

            #region  标题
            // The false argument is also passed to AddLastLines below, so the title and closing
            // lines are built the same way.
            outputString = PlanTitleBuilder.AddTitleLines(outputString, false);
            #endregion

            #region 处理每一项
            // These two buffers are reused for every item and record, so each is cleared before it
            // is filled.
            List<string> tempLinesString = new List<string>();
            StringBuilder tempLineString = new StringBuilder();
            foreach (var item in planItems)
            {
                int conut;
                // Gives the first record index, so only the last PlanConut records are printed:
                // with 8 records and PlanConut 3 the start is 5 and records 5 to 7 are output;
                // with 2 records the start is 0 and both are output.
                if ((item.NowFormulaData.Count >= zalvaVia.App.PlanProject.QQSendPlanBetSetUp.PlanConut))
                    conut = item.NowFormulaData.Count - zalvaVia.App.PlanProject.QQSendPlanBetSetUp.PlanConut;
                else
                    conut = 0;

                #region 判断该计划项是否属于直选单式
                bool isFrontThree = false;
                string sFrom = string.Empty;

                // Last() throws on an empty list, so every item must hold at least one formula
                // record once its choice is 直选单式; other choices skip this test through
                // short-circuit evaluation.
                if (item.ChoiceItemName.Equals(EChoiceItemList.直选单式)
                    && item.NowFormulaData.Last().ForecastValue.Count > 5)
                {
                    //计划名如果是前三单式不予输出，因为本身有计划最高显示项限制，再输出一次是多余的
                    isFrontThree = true;
                    sFrom = "<br>";
                }
                // This resource string is the separator between forecast values and the prefix for
                // the wait, right and error texts.
                string linesString = ResourceStrings.GetString(546);
                #endregion


                tempLinesString.Clear();
                for (int i = conut; i < item.NowFormulaData.Count; i++)
                {
                    tempLineString.Clear();
                    // A record with more than one issue shows its first and last issue through one
                    // format; a single issue uses another format. First() needs at least one
                    // issue.
                    string issurString = item.NowFormulaData[i].PlanIssues.Count > 1 ? string.Format(ResourceStrings.GetString(796), item.NowFormulaData[i].PlanIssues.First(), item.NowFormulaData[i].PlanIssues.Last()) : string.Format(ResourceStrings.GetString(526), item.NowFormulaData[i].PlanIssues.First());
                    tempLineString.Append(string.Format("第 {0} 起：{1},", issurString, zalvaVia.App.PlanProject.QQSendPlanBetSetUp.PlanStartStr));

                    var _limit = item.IsSure ? "" : "[待验证]";
                    tempLineString.Append(string.Format("{0}{1}：", item.ChoiceItemName.ToDescription(), _limit));
                    if (isFrontThree)
                    {
                        //前三单式显示前这项数
                        tempLineString.Append(string.Format("{0} [{1}]", item.NowFormulaData[i].ForecastValue.Count, sFrom));
                    }
                    else
                    {
                        // Every forecast value is listed, unlike the count-only form above.
                        tempLineString.Append(string.Format("{0}，", string.Join(linesString, item.NowFormulaData[i].ForecastValue)));
                    }
                    if (zalvaVia.App.PlanProject.QQSendPlanBetSetUp.IsWinIssue)
                    {
                        // _limit is reused as a scratch string for each optional part of the line.
                        _limit = item.NowFormulaData[i].LastIssue;
                        tempLineString.Append(string.Format("第 {0} 期：", _limit));
                    }
                    if (zalvaVia.App.PlanProject.QQSendPlanBetSetUp.IsWinLottery)
                    {
                        if (zalvaVia.App.PlanProject.QQSendPlanBetSetUp.IsAllWinLottery)
                        {
                            // With IsAllWinLottery the full draw number is shown, otherwise the
                            // LastNumb_Analy digits; a null value adds nothing.
                            _limit = item.NowFormulaData[i].LastNumb == null ? "" : "开奖号码 " + string.Join("", item.NowFormulaData[i].LastNumb);
                            tempLineString.Append(string.Format(_limit, new object[0]));
                        }
                        else
                        {
                            _limit = item.NowFormulaData[i].LastNumb_Analy == null ? "" : "开奖号码 " + string.Join("", item.NowFormulaData[i].LastNumb_Analy);
                            tempLineString.Append(string.Format(_limit, new object[0]));
                        }
                    }
                    //只针对最后一期，才有写
                    if ((i + 1 == item.NowFormulaData.Count) && item.NowFormulaData[i].LastNumb == null)
                    {
                        // A null LastNumb means no draw result yet, so the configured wait text is
                        // added instead of an outcome.
                        tempLineString.Append(string.Format(ResourceStrings.GetString(546) + zalvaVia.App.PlanProject.QQSendPlanBetSetUp.PlanWait, new object[0]));
                    }
                    _limit = item.NowFormulaData[i].IsWin == null ? "" : "";
                    // IsWin true adds the right text and false adds the error text; null leaves
                    // _limit empty, so nothing is appended.
                    if (item.NowFormulaData[i].IsWin == true) _limit = ResourceStrings.GetString(546) + zalvaVia.App.PlanProject.QQSendPlanBetSetUp.PlanRight;
                    if (item.NowFormulaData[i].IsWin == false) _limit = ResourceStrings.GetString(546) + zalvaVia.App.PlanProject.QQSendPlanBetSetUp.PlanError;
                    tempLineString.Append(_limit);
                    if (zalvaVia.App.PlanProject.QQSendPlanBetSetUp.IsWinIndex)
                    {
                        _limit = item.NowFormulaData[i].Index.ToString();
                        tempLineString.Append(string.Format(" 倍投 {0}", _limit));
                    }
                    tempLinesString.Add(tempLineString.ToString());
                }

                // For these long single-entry plans, the grouped result is added as an extra line
                // after the records.
                if (isFrontThree)
                {
                    tempLineString.Clear();
                    tempLineString.Append(Environment.NewLine);
                    tempLineString.Append(item.AutoGroupResult.ResultList.LotteryToSpiltGroup());
                    tempLinesString.Add(tempLineString.ToString());
                }

                // Each item's lines become one entry, so the separator below falls only between
                // title, item and closing blocks.
                outputString.Add(string.Join(Environment.NewLine, tempLinesString));
            }
            #endregion

            outputString = PlanTitleBuilder.AddLastLines(outputString, false);

            // The configured separator is passed through WrapTextToWidth with a width of 125
            // before it joins the blocks.
            var ck = PlanRenderHelpers.WrapTextToWidth(zalvaVia.App.PlanProject.QQSendPlanBetSetUp.PlanSepar, 125);
            return string.Join(ck, outputString);
        }
        #endregion
    }
}
