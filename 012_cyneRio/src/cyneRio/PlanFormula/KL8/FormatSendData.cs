/*
 * Builds the message text for a list of plans, and an image rendered from that same text.
 * StartFormat starts with the title lines and adds one block per plan. Each block has one line for
 * each of the plan's most recent entries, up to the configured count. It ends with the trailing
 * lines, and all of it is joined by the configured separator. When the last shown entry has ten or
 * more forecast values, the block also gets the grouped number list from the plan's
 * AutoGroupResult, so that result must already be filled.
 */
using cyneRio.PlanFormula.LHC;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using zenleNo.Classs;

namespace cyneRio.PlanFormula.KL8
{
    /// <summary>
    /// 格式化預期方案內容
    /// </summary>
    class FormatSendData
    {
        /// <summary>
        /// 格式化內容文字
        /// </summary>
        internal string FormulaFormatSendText(List<zenleNo.Classs.PlanItem> planData)
        {
            return StartFormat(planData);
        }

        /// <summary>
        /// 格式化內容圖片
        /// </summary>
        internal System.Windows.Media.Imaging.BitmapSource FormulaFormatSendImg(List<zenleNo.Classs.PlanItem> planData)
        {
            // The image holds exactly the text that FormulaFormatSendText would return for the
            // same plans.
            return FunHelper.FormulaFormatSendImg(StartFormat(planData));
        }



        /// <summary>
        /// 開始進行格式化
        /// </summary>
        internal string StartFormat(List<zenleNo.Classs.PlanItem> planList)
        {
            #region, 設置方案格式化
            List<string> strList = new List<string>();

            #region,標題設置
            strList = FormulaHelper.SetTitleText(strList, true);
            #endregion

            #region,最終結果設置
            List<string> strResult = new List<string>();
            // One builder is reused for every entry and cleared before each use, so no text
            // carries over between lines.
            StringBuilder strBuild = new StringBuilder();
            foreach (zenleNo.Classs.PlanItem item in planList)
            {

                #region,在range範圍設置
                int index;
                // Only the newest PlanConut entries are shown. With 12 entries and PlanConut 5,
                // index is 7, so entries 7 to 11 are shown. With 3 entries, index is 0 and all are
                // shown.
                if (item.NowFormulaData.Count >= zalvaVia.App.PlanProject.QQSendPlanBetSetUp.PlanConut)
                {
                    index = item.NowFormulaData.Count - zalvaVia.App.PlanProject.QQSendPlanBetSetUp.PlanConut;
                }
                else
                {
                    index = 0;
                }
                // isSettGroupNumber is overwritten for each entry, so after the loop it reflects
                // only the last shown entry.
                bool isSettGroupNumber = false;
                string IsSure_Str = string.Empty;


                #endregion
                // strResult is cleared per plan, so each plan's block holds only its own lines.
                strResult.Clear();
                for (int i = index; i < item.NowFormulaData.Count; i++)
                {
                    strBuild.Clear();

                    #region,預期期數設置
                    // A multi-issue plan shows its first and last issue, so ["101","102","103"]
                    // becomes "101-103". A single issue shows alone. First() needs at least one
                    // issue.
                    string idssue_str = item.NowFormulaData[i].PlanIssues.Count > 1 ? $"{item.NowFormulaData[i].PlanIssues.First()}-{item.NowFormulaData[i].PlanIssues.Last()}" : $"{item.NowFormulaData[i].PlanIssues.First()}";
                    strBuild.Append($"【{idssue_str}{zalvaVia.App.PlanProject.QQSendPlanBetSetUp.PlanStartStr}】");
                    #endregion

                    #region,規則
                    // "不" is appended after the rule description when the plan is not IsSure.
                    // Otherwise nothing is appended.
                    string str_withOrInt = item.IsSure ? "" : "不";
                    strBuild.Append($"[{PublicExtendedFun.ToDescription(item.ChoiceItemName)}{str_withOrInt}]");
                    #endregion

                    #region,預期內容
                    // With ten or more forecast values, only the count is shown, for example
                    // "(12)碼". The full numbers come from the grouped block added after the loop.
                    isSettGroupNumber = item.NowFormulaData[i].ForecastValue.Count >= 10;
                    if (isSettGroupNumber)
                    {
                        strBuild.Append($"({item.NowFormulaData[i].ForecastValue.Count})碼");
                    }
                    else
                    {
                        IsSure_Str = string.Join("，", item.NowFormulaData[i].ForecastValue);
                        strBuild.Append($"【{IsSure_Str}】");
                    }
                    
                    #endregion

                    if (zalvaVia.App.PlanProject.QQSendPlanBetSetUp.IsWinIssue)
                    {
                        IsSure_Str = item.NowFormulaData[i].LastIssue;
                        strBuild.Append($"{IsSure_Str}");
                    }

                    if (zalvaVia.App.PlanProject.QQSendPlanBetSetUp.IsWinLottery)
                    {
                        // The drawn numbers are padded to two digits and joined with "·", so
                        // [3,17] gives "【03·17】". The all-numbers setting picks LastNumb,
                        // otherwise LastNumb_Analy is used. A null list adds nothing.
                        if(zalvaVia.App.PlanProject.QQSendPlanBetSetUp.IsAllWinLottery)
                        {
                            IsSure_Str = item.NowFormulaData[i].LastNumb != null ? $"，開：{string.Format("【{0}】", string.Join("·", item.NowFormulaData[i].LastNumb.Select(a => a.ToString().PadLeft(2, '0')))) }" : "";
                            strBuild.Append(string.Format(IsSure_Str, new object[0]));
                        }
                        else 
                        {
                            IsSure_Str = item.NowFormulaData[i].LastNumb_Analy != null ? $"，開：{ string.Format("【{0}】", string.Join("·", item.NowFormulaData[i].LastNumb_Analy.Select(a => a.ToString().PadLeft(2, '0'))))}" : "";
                            strBuild.Append(string.Format(IsSure_Str, new object[0]));
                        }
                    }

                    // The last entry with no draw yet gets the configured waiting text.
                    if (i + 1 == item.NowFormulaData.Count && item.NowFormulaData[i].LastNumb == null)
                    {
                        strBuild.Append(string.Format("，"+ zalvaVia.App.PlanProject.QQSendPlanBetSetUp.PlanWait, new object[0]));
                    }

                    // IsSure_Str is reset when IsWin is null, so text from earlier steps is not
                    // appended a second time.
                    if (item.NowFormulaData[i].IsWin == null)
                    {
                        IsSure_Str = "";
                    }
                    if (item.NowFormulaData[i].IsWin == true)
                    {
                        IsSure_Str = "，" + zalvaVia.App.PlanProject.QQSendPlanBetSetUp.PlanRight;
                    }
                    if (item.NowFormulaData[i].IsWin == false)
                    {
                        IsSure_Str = "，" + zalvaVia.App.PlanProject.QQSendPlanBetSetUp.PlanError;
                    }
                    strBuild.Append(IsSure_Str);

                    // When enabled, the entry's Index is shown in parentheses at the end of the
                    // line.
                    if (zalvaVia.App.PlanProject.QQSendPlanBetSetUp.IsWinIndex)
                    {
                        IsSure_Str = item.NowFormulaData[i].Index.ToString();
                        strBuild.Append($"({IsSure_Str})");
                    }
                    strResult.Add(strBuild.ToString());
                }

                #region,預期方案內容【來自自動分組】
                // The leading newline, together with the newline used when joining the lines,
                // leaves an empty line before the group block.
                if (isSettGroupNumber)
                {
                    strBuild.Clear();
                    strBuild.Append(Environment.NewLine);
                    strBuild.Append(PublicExtendedFun.LotteryToSpiltGroup(item.AutoGroupResult.ResultList));
                    strResult.Add(strBuild.ToString());
                }
                #endregion

                // All of a plan's lines form one block of strList. The blocks are later joined by
                // the separator.
                strList.Add(string.Join(Environment.NewLine, strResult));
            }
            #endregion

            #region,尾部結果設置
            strList = FormulaHelper.SetLastText(strList, true);
            #endregion
            return string.Join(FunHelper.GetSeparChar(zalvaVia.App.PlanProject.QQSendPlanBetSetUp.PlanSepar, 125), strList);
            #endregion
        }


    }
}
