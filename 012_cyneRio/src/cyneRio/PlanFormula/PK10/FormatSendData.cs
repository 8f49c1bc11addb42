/*
 * Turns plan items into one outgoing message, or into an image built from that same text.
 * StartFormat wraps the body in FormulaHelper's title and footer lines. For each plan item it
 * formats the newest entries as rows, with extra parts switched on by the QQSendPlanBetSetUp
 * flags. The pieces are joined with a separator built from the PlanSepar setting. For the
 * DinZouZhiXian group, a long forecast is shown only as a count, followed by the group statistics.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using zenleNo.Classs;
using static zalvaVia.App;
using zenleNo.PK10.Enums;

namespace cyneRio.PlanFormula.PK10
{
    class FormatSendData
    {
        internal string FormulaFormatSendText(List<PlanItem> planData)
        {
            return StartFormat(planData);
        }
        /// <summary>
        /// Passes the exact text from StartFormat to FunHelper.FormulaFormatSendImg, so the text
        /// and image outputs always carry the same content.
        /// </summary>
        internal System.Windows.Media.Imaging.BitmapSource FormulaFormatSendImg(List<PlanItem> planData)
        {
            string lMSG = StartFormat(planData);
            return FunHelper.FormulaFormatSendImg(lMSG);
        }
        internal string StartFormat(List<PlanItem> planList)
        {
            List<string> lFinallyList = new List<string>();
            //----Title----------
            lFinallyList = FormulaHelper.SetTitleText(lFinallyList, true);
            //-------------------
            List<string> MsgList = new List<string>();
            StringBuilder mAppend = new StringBuilder();
            int lFormulaSendCount;
            string lStr, lWinText;
            bool lIsSetGroup;
            string lSetGroupText;
            foreach (PlanItem item in planList)
            {
                // Same window rule as the on-screen view, but sized by PlanConut: with 8 entries
                // and PlanConut 3, rows 5 to 7 are sent.
                if (item.NowFormulaData.Count >= PlanProject.QQSendPlanBetSetUp.PlanConut)
                    lFormulaSendCount = item.NowFormulaData.Count - PlanProject.QQSendPlanBetSetUp.PlanConut;
                else
                    lFormulaSendCount = 0;
                //---判段是否傳送的為組選統計數量----------------
                lIsSetGroup = false;
                lSetGroupText = string.Empty;
                // Only DinZouZhiXian items are checked. If any row in the window has first-value
                // length times value count above 20, the whole item switches to count-only mode.
                // For example, 6 values of length 4 give 24. The loop stops at the first such row.
                if (item.ChoiceItemGroupName.Equals(EChoiceItemList_Group.DinZouZhiXian))
                {
                    for (int i = lFormulaSendCount; i < item.NowFormulaData.Count; i++)
                    {
                        //大於20個數量的切斷
                        if (item.NowFormulaData[i].ForecastValue.Count > 0 &&
                            item.NowFormulaData[i].ForecastValue[0].Length * item.NowFormulaData[i].ForecastValue.Count > 20)
                        {
                            lIsSetGroup = true;
                            lSetGroupText = "---長期趨勢---";
                            break;
                        }
                    }
                }
                //-------------------------------------

                MsgList.Clear();
                for (int j = lFormulaSendCount; j < item.NowFormulaData.Count; j++)
                {
                    mAppend.Clear();
                    lStr = "回測次數【" + item.NowFormulaData[j].PlanIssues.First().ToEndStr(3) + "至" + item.NowFormulaData[j].PlanIssues.Last().ToEndStr(3) + "】";
                    mAppend.Append(lStr + " 模式：" + PlanProject.QQSendPlanBetSetUp.PlanStartStr);

                    lWinText = item.IsSure ? "" : " - 錯誤";
                    mAppend.Append(" [" + item.ChoiceItemName.ToDescription() + lWinText + "]" + "回測預測\r\n");
                    // In count-only mode the bet numbers are replaced by the number of forecast
                    // values and the label set above.
                    if (lIsSetGroup)
                        mAppend.Append("---------\r\n" + "【" + item.NowFormulaData[j].ForecastValue.Count + "】數字"
                        + lSetGroupText + "\r\n-----------");
                    else
                    {
                        lStr = string.Join(" ", item.NowFormulaData[j].ForecastValue);
                        mAppend.Append("下注號碼：" + lStr);
                    }

                    if (PlanProject.QQSendPlanBetSetUp.IsWinIssue)
                    {
                        lStr = item.NowFormulaData[j].LastIssue.ToEndStr(3);
                        mAppend.Append("【" + lStr + "】");
                    }
                    if (PlanProject.QQSendPlanBetSetUp.IsWinLottery)
                    {
                        // IsAllWinLottery chooses the raw drawn numbers; otherwise the analysed
                        // numbers are used. Both are padded to two digits, and a null list adds
                        // nothing.
                        if (PlanProject.QQSendPlanBetSetUp.IsAllWinLottery)
                        {
                            lStr = item.NowFormulaData[j].LastNumb != null
                                ? " - [" + string.Format("{0}", string.Join(" ", item.NowFormulaData[j].LastNumb.Select(a => a.ToString().PadLeft(2, '0')))) + "]"
                                : "";
                        }
                        else
                        {
                            lStr = item.NowFormulaData[j].LastNumb_Analy != null
                            ? " - [" + string.Format("{0}", string.Join(" ", item.NowFormulaData[j].LastNumb_Analy.Select(a => a.ToString().PadLeft(2, '0')))) + "]"
                            : "";
                        }
                        mAppend.Append(lStr);
                    }
                    // The waiting text goes only on the newest row without drawn numbers. The
                    // win/lose text is still appended after it, but a null IsWin adds nothing.
                    if (j + 1 == item.NowFormulaData.Count && item.NowFormulaData[j].LastNumb == null)
                        mAppend.Append("\r\n" + PlanProject.QQSendPlanBetSetUp.PlanWait);
                    lStr =
                        item.NowFormulaData[j].IsWin == null ? ""
                        : item.NowFormulaData[j].IsWin == true ? "\r\n" + PlanProject.QQSendPlanBetSetUp.PlanRight
                        : item.NowFormulaData[j].IsWin == false ? "\r\n" + PlanProject.QQSendPlanBetSetUp.PlanError
                        : "";
                    mAppend.Append(lStr);

                    if (PlanProject.QQSendPlanBetSetUp.IsWinIndex)
                    {
                        lStr = item.NowFormulaData[j].Index.ToString();
                        mAppend.Append(" [進度" + lStr + "]");
                    }
                    MsgList.Add(mAppend.ToString());
                }
                // The group statistics are appended only in count-only mode, as a replacement for
                // the omitted numbers.
                if (lIsSetGroup)
                {
                    mAppend.Clear();
                    mAppend.Append("\r\n");
                    mAppend.Append(item.AutoGroupResult.ResultList.LotteryToSpiltGroup());
                    MsgList.Add(mAppend.ToString());
                }
                // Each plan item becomes a single entry, with its rows joined by CRLF, so the
                // separator falls only between items and the title/footer entries.
                lFinallyList.Add(string.Join("\r\n", MsgList));
            }
            //-----Last-----------
            lFinallyList = FormulaHelper.SetLastText(lFinallyList, true);
            //-----Last-----------

            return string.Join(FunHelper.GetSeparChar(PlanProject.QQSendPlanBetSetUp.PlanSepar, 125), lFinallyList);
        }
    }
}
