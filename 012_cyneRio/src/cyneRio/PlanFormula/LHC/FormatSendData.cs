/*
 * Builds a text message (and, on request, a bitmap of that text) from a list of plan items,
 * showing each item's most recent formula records as one line each. Both public methods go through
 * StartFormat, so text and image always carry the same content. StartFormat starts from title
 * lines, adds one block per plan item and then closing lines, and joins the blocks with a
 * configurable separator. The settings read from PlanProject.QQSendPlanBetSetUp decide how many
 * records appear, which optional fields are added and which fixed texts are used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using static zalvaVia.App;
using zenleNo.Classs;
using System.Windows.Documents;

namespace cyneRio.PlanFormula.LHC
{
    class FormatSendData
    {
        internal string FormulaFormatSendText(List<PlanItem> planData)
        {

            return StartFormat(planData);

        }

        /// <summary>
        /// Formats the text first and then hands it to FunHelper to render as a bitmap.
        /// </summary>
        internal BitmapSource FormulaFormatSendImg(List<PlanItem> planData)
        {
            string sendText = StartFormat(planData);
            return FunHelper.FormulaFormatSendImg(sendText);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string StartFormat(List<PlanItem> planList)
        {
            // lis collects whole blocks in output order: title lines, then one block per plan
            // item, then closing lines.
            List<string> lis = new List<string>();  

            List<string> planItemList = new List<string>();


            // Title lines are added before the loop so they lead the joined output.
            lis = FormulaHelper.SetTitleText(lis, true);

            // One builder is reused for every record line and is cleared at the start of each.
            StringBuilder stringBuilder = new StringBuilder();

            foreach (PlanItem item in planList)
            {
                // planItemList holds the lines of the current item only, so it is emptied for each
                // new item.
                planItemList.Clear();

                int outDataIndex;
                // Only the last PlanConut records are shown. With 10 records and PlanConut 3 the
                // start index is 7 (records 7 to 9); with PlanConut 12 the count is exceeded and
                // output starts at 0.
                if (PlanProject.QQSendPlanBetSetUp.PlanConut <= item.NowFormulaData.Count - 0)
                {
                    outDataIndex = item.NowFormulaData.Count - PlanProject.QQSendPlanBetSetUp.PlanConut;
                }
                else
                {
                    outDataIndex = 0;
                }

                bool boolGroup = false;
                string groupText = string.Empty;

                string chaseChar = "/";
                for (int i = outDataIndex; i < item.NowFormulaData.Count; i++)
                {
                    stringBuilder.Clear();

                    // A record spanning several issues shows its first and last issue as a range;
                    // a single issue is shown alone in parentheses.
                    string outDataIssue = item.NowFormulaData[i].PlanIssues.Count > 1 ? string.Format("{0}期-{1}期", item.NowFormulaData[i].PlanIssues.First(), 
                        item.NowFormulaData[i].PlanIssues.Last()): string.Format("({0}期)",item.NowFormulaData[i].PlanIssues.First());

                    stringBuilder.Append(string.Format("{0}{1}", outDataIssue,
                        PlanProject.QQSendPlanBetSetUp.PlanStartStr));

                    // Items that are not IsSure get the extra suffix text after the item name.
                    string outDataStr = item.IsSure ? "" : "遗补";
                    stringBuilder.Append(string.Format("{0}{1}",
                        item.ChoiceItemName.ToDescription(), outDataStr));


                    if (boolGroup)
                    {
                        stringBuilder.Append(string.Format("{0}组{1}",
                            item.NowFormulaData[i].ForecastValue.Count, groupText));
                    }
                    else
                    {
                        stringBuilder.Append(string.Format("{0}",
                        string.Join(chaseChar, item.NowFormulaData[i].ForecastValue)));
                    }

                    // The optional fields follow in a fixed order: last issue, drawn numbers, wait
                    // text, result text, index.
                    if (PlanProject.QQSendPlanBetSetUp.IsWinIssue)
                    {
                        outDataStr = item.NowFormulaData[i].LastIssue;
                        stringBuilder.Append(string.Format("({0}期)", outDataStr));
                    }

                    if (PlanProject.QQSendPlanBetSetUp.IsWinLottery)
                    {
                        // IsAllWinLottery chooses between the full drawn number and the analysed
                        // number; a null value adds nothing.
                        outDataStr = PlanProject.QQSendPlanBetSetUp.IsAllWinLottery ?
                            (item.NowFormulaData[i].LastNumb == null ? "" : "[" + string.Concat(item.NowFormulaData[i].LastNumb)) :
                            (item.NowFormulaData[i].LastNumb_Analy == null ? "" : "[" + string.Concat(item.NowFormulaData[i].LastNumb_Analy));

                        stringBuilder.Append(string.Format("{0}", outDataStr));
                    }


                    //判断是否是最后一期没有找到中奖号码
                    if (i + 1 == item.NowFormulaData.Count)
                    {
                        // Only the final record can still be open, so a null LastNumb there adds
                        // the wait text on a new line.
                        if(item.NowFormulaData[i].LastNumb == null)
                        stringBuilder.Append(Environment.NewLine + PlanProject.QQSendPlanBetSetUp.PlanWait);
                    }



                    //中了、错了
                    outDataStr = string.Empty;
                    // IsWin is nullable: null adds nothing, true adds the right text and false
                    // adds the error text, each on its own line.
                    if (item.NowFormulaData[i].IsWin == null)
                    { outDataStr = ""; }
                    if (item.NowFormulaData[i].IsWin == true)
                    {
                        outDataStr = Environment.NewLine + PlanProject.QQSendPlanBetSetUp.PlanRight;
                    }
                    if (item.NowFormulaData[i].IsWin == false)
                    {
                        outDataStr = Environment.NewLine + PlanProject.QQSendPlanBetSetUp.PlanError;
                    }
                    stringBuilder.Append(outDataStr);

                    if (PlanProject.QQSendPlanBetSetUp.IsWinIndex)
                    {
                        outDataStr = item.NowFormulaData[i].Index.ToString();
                        stringBuilder.Append(string.Format("({0})", outDataStr));
                    }
                    

                    planItemList.Add(stringBuilder.ToString());
                }

           
                if (boolGroup)
                {
                    stringBuilder.Clear();
                    //组合生成
                    stringBuilder.Append(Environment.NewLine);
                    stringBuilder.Append(item.AutoGroupResult.ResultList.LotteryToSpiltGroup());
                    planItemList.Add(stringBuilder.ToString());

                }
                

                // An item's lines are joined by newlines into a single block, so the separator
                // falls only between items.
                lis.Add(string.Join(Environment.NewLine, planItemList));
            }


            lis = FormulaHelper.SetLastText(lis, true);

            // The blocks are joined with the separator that FunHelper builds from PlanSepar.
            return string.Join(FunHelper.GetSeparChar(PlanProject.QQSendPlanBetSetUp.PlanSepar, 125), lis);
        }
    }
}
