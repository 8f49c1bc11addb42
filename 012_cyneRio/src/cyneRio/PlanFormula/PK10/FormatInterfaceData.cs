/*
 * Builds the lines shown in the history view. The method starts with a title and a separator. For
 * each plan item it adds one line per recent formula entry, then that item's group statistics and
 * a separator. It ends with a fixed explanation block and a footer holding the latest lottery
 * issue and numbers read from AppCoreProject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using zenleNo.Classs;
using static zalvaVia.App;

namespace cyneRio.PlanFormula.PK10
{
    class FormatInterfaceData
    {
        internal List<string> InterfaceFormatText(List<PlanItem> planData)
        {
            List<string> TextList = new List<string>();
            string lSeparChar = FunHelper.GetSeparChar("顯示介面", 200);
            int lFormulaDisCount;
            string lWinText, lStr;
            AutoGroupNumber GroupNumber_Introversive = new AutoGroupNumber();

            //Title----------
            TextList.Add("歷史資料");
            TextList.Add(lSeparChar);
            //Title----------

            StringBuilder mAppend = new StringBuilder();
            string ChoiceItemText = string.Empty;
            foreach (PlanItem item in planData)
            {
                //---計畫次數顯示----------------
                if (item.NowFormulaData.Count >= AppCoreProject.DisPlanConut)
                    lFormulaDisCount = item.NowFormulaData.Count - AppCoreProject.DisPlanConut;
                else
                    lFormulaDisCount = 0;
                // Runs with the same start index as the row loop, before any row reads
                // GroupNumberCount, so keep it ahead of the loop.
                GroupNumber_Introversive.StartGroupNumberCount(item, lFormulaDisCount);
                //--------------------------------
                ChoiceItemText = item.ChoiceItemName.ToDescription();
                for (int j = lFormulaDisCount; j < item.NowFormulaData.Count; j++)
                {
                    // The builder is shared by all rows, so it must be cleared or each line would
                    // carry the text of the ones before it.
                    mAppend.Clear();
                    lWinText = item.IsSure ? "" : " - 錯誤";
                    mAppend.Append("回測次數【" + item.NowFormulaData[j].PlanIssues.First().ToEndStr(3) + "至" + item.NowFormulaData[j].PlanIssues.Last().ToEndStr(3) + "】");
                    mAppend.Append(" [" +  ChoiceItemText + lWinText + "]" + "回測");
                    mAppend.Append(" [關連：" + item.NowFormulaData[j].GroupNumberCount + "]");
                    lStr = item.NowFormulaData[j].LastIssue.ToEndStr(3);
                    mAppend.Append("【" + lStr + "】");
                    // Numbers are padded to two digits, so 3 prints as 03; a null analysed list
                    // adds nothing.
                    lStr = item.NowFormulaData[j].LastNumb_Analy != null
                        ? " - [" + string.Join(" ", item.NowFormulaData[j].LastNumb_Analy.Select(a => a.ToString().PadLeft(2, '0'))) + "]"
                        : "";
                    mAppend.Append(lStr);
                    // Only the newest row can show the waiting marker, and only while it has no
                    // drawn numbers; other rows fall through to the win/lose text, where a null
                    // IsWin adds nothing.
                    if (j + 1 == item.NowFormulaData.Count && item.NowFormulaData[j].LastNumb == null)
                        mAppend.Append(" - 等待開獎");
                    else
                    {
                        lStr =
                            item.NowFormulaData[j].IsWin == null ? ""
                            : item.NowFormulaData[j].IsWin == true ? " - 勝出(^_^)"
                            : item.NowFormulaData[j].IsWin == false ? " - 失敗(~_~)"
                            : "";
                        mAppend.Append(lStr);
                    }
                    mAppend.Append(" [進度" + item.NowFormulaData[j].Index.ToString() + "]");
                    TextList.Add(mAppend.ToString() + "\r\n");
                }
                lStr = item.AutoGroupResult.ResultList.LotteryToSpiltGroup();
                TextList.Add("\r\n[組選統計]" + lStr);
                TextList.Add(lSeparChar);
            }
            lStr = string.Format("目標的勝場機率 :{0}"
                + "設定的 [組選統計] 會開啟25種統計數量{1}"
                + "{2}",
                Environment.NewLine,
                Environment.NewLine,
                "統計說明");
            TextList.Add(lStr);
            TextList.Add(lSeparChar);

            //Time-----------
            lStr = this.SetLastText();
            TextList.Add(lStr);
            //Time-----------
            return TextList;
        }
        private string SetLastText()
        {
            // LotteryData.Last() throws InvalidOperationException when the list is empty, so at
            // least one draw must be loaded before formatting.
            return AppCoreProject.GameType.ToDescription()
                 + "今期資料：" + AppCoreProject.LotteryData.Last().LottIssue
                 + "【" + string.Join(" ", AppCoreProject.LotteryData.Last().LottNumb.Select(a => a.ToString().PadLeft(2, '0'))) + "】";
        }
    }
}
