/*
 * Builds the text that is sent out for a list of plan items, either as one string or rendered into
 * an image. StartFormat does all the building. It wraps the per-item blocks between a title and a
 * closing text from FormulaHelper. Most parts of each row can be switched on or off through
 * App.PlanProject.QQSendPlanBetSetUp. That settings object also supplies the row count, the marker
 * strings and the separator between blocks.
 */
using zalvaVia;
using zenleNo.C11X5.Enums;
using zenleNo.Classs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Media.Imaging;

namespace cyneRio.PlanFormula.C11X5
{ 
    class FormatSendData
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string FormulaFormatSendText(List<PlanItem> planData)
        {
            return StartFormat(planData);
        }

        /// <summary>
        /// Renders the same string that FormulaFormatSendText returns, so the text and image
        /// outputs always match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal BitmapSource FormulaFormatSendImg(List<PlanItem> planData)
        {
            var ResultStr = StartFormat(planData);
            return FunHelper.FormulaFormatSendImg(ResultStr);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string StartFormat(List<PlanItem> planList)
        {
            var ResultList = new List<string>();
            // The title entries come first, so that the joining separator in the last step also
            // goes between the title and the first plan block.
            ResultList = FormulaHelper.SetTitleText(ResultList, true);

            var DealWithText = new List<string>();
            var TempStr = new StringBuilder();
            var index = 0;
            var showIndex = string.Empty;
            var IsFWGroup = false;
            var IsFWGroupTemp = string.Empty;
            foreach (var rulItem in planList)
            {
                // Shows only the last PlanConut rows of each item. For example, 8 entries with
                // PlanConut 3 give rows 5 to 7.
                if (rulItem.NowFormulaData.Count >= App.PlanProject.QQSendPlanBetSetUp.PlanConut)
                    index = rulItem.NowFormulaData.Count - App.PlanProject.QQSendPlanBetSetUp.PlanConut;
                else
                    index = 0;

                // Both flags are reset for each item, so one item's group choice does not carry
                // over to the next.
                IsFWGroup = false;
                IsFWGroupTemp = string.Empty;
                // For these two groups, a row shows how many forecast values there are instead of
                // listing them all. The full grouping is appended once after the item's rows.
                if (rulItem.ChoiceItemGroupName.Equals(EChoiceItemList_Group.DanXianDaDi) ||
                    rulItem.ChoiceItemGroupName.Equals(EChoiceItemList_Group.ZouXianDaDi))
                {
                    IsFWGroup = true;
                    IsFWGroupTemp = "注数";
                }
                DealWithText.Clear();
                for (int i = index; i < rulItem.NowFormulaData.Count; i++)
                {
                    TempStr.Clear();
                    showIndex = string.Format("[{0}～{1}]", rulItem.NowFormulaData[i].PlanIssues.First().ToEndStr(3), rulItem.NowFormulaData[i].PlanIssues.Last().ToEndStr(3));
                    TempStr.Append(string.Format("QQ{0} {1}", showIndex, App.PlanProject.QQSendPlanBetSetUp.PlanStartStr));
                    showIndex = rulItem.IsSure ? "" : "不";
                    TempStr.Append(string.Format("公式[{0}]{1}直投", rulItem.ChoiceItemName.ToDescription(), showIndex));
                    if (IsFWGroup)
                    {
                        TempStr.Append(string.Format("，[{0}{1}]", rulItem.NowFormulaData[i].ForecastValue.Count, IsFWGroupTemp));
                    }
                    else
                    {
                        // Other groups list every forecast value, joined as they are.
                        showIndex = string.Join("、", rulItem.NowFormulaData[i].ForecastValue);
                        TempStr.Append(string.Format("，方案[{0}]", showIndex));
                    }

                    if (App.PlanProject.QQSendPlanBetSetUp.IsWinIssue)
                    {
                        showIndex = rulItem.NowFormulaData[i].LastIssue.ToEndStr(3);
                        TempStr.Append(string.Format("，中奖：{0}", showIndex));
                    }
                    if (App.PlanProject.QQSendPlanBetSetUp.IsWinLottery)
                    {
                        // IsAllWinLottery picks the full drawn numbers (LastNumb) over the
                        // analysed subset (LastNumb_Analy). Both are zero-padded and joined with
                        // "_", and a null list adds nothing.
                        if (App.PlanProject.QQSendPlanBetSetUp.IsAllWinLottery)
                        {
                            showIndex = rulItem.NowFormulaData[i].LastNumb != null ? "，号码[" + string.Format("{0}]", string.Join("_", rulItem.NowFormulaData[i].LastNumb.Select(a => a.ToString().PadLeft(2, '0')))) : "";
                            TempStr.Append(string.Format(showIndex));
                        }
                        else
                        {
                            showIndex = rulItem.NowFormulaData[i].LastNumb_Analy != null ? "，号码[" + string.Format("{0}]", string.Join("_", rulItem.NowFormulaData[i].LastNumb_Analy.Select(a => a.ToString().PadLeft(2, '0')))) : "";
                            TempStr.Append(string.Format(showIndex));
                        }
                    }
                    // The last row with no drawn numbers is the plan still waiting for a result,
                    // so it gets the configured waiting text.
                    if (i + 1 == rulItem.NowFormulaData.Count && rulItem.NowFormulaData[i].LastNumb == null)
                        TempStr.Append(string.Format("，{0}", App.PlanProject.QQSendPlanBetSetUp.PlanWait));
                    // Null is set so that a row whose IsWin is null appends nothing, because
                    // StringBuilder.Append with a null string adds no characters.
                    showIndex = null;
                    if (rulItem.NowFormulaData[i].IsWin == true)
                        showIndex = "，" + App.PlanProject.QQSendPlanBetSetUp.PlanRight;
                    if (rulItem.NowFormulaData[i].IsWin == false)
                        showIndex = "，" + App.PlanProject.QQSendPlanBetSetUp.PlanError;
                    TempStr.Append(showIndex);
                    if (App.PlanProject.QQSendPlanBetSetUp.IsWinIndex)
                    {
                        showIndex = rulItem.NowFormulaData[i].Index.ToString();
                        TempStr.Append(string.Format("，第{0}期", showIndex));
                    }
                    DealWithText.Add(TempStr.ToString());
                }
                // Only the count-style groups get their auto-grouped numbers added as an extra
                // block under the rows.
                if (IsFWGroup)
                {
                    TempStr.Clear();
                    TempStr.Append(Environment.NewLine);
                    TempStr.Append(rulItem.AutoGroupResult.ResultList.LotteryToSpiltGroup());
                    DealWithText.Add(TempStr.ToString());
                }
                // All rows of one item become a single list entry. Only the separator goes between
                // items, not between their rows.
                ResultList.Add(string.Join(Environment.NewLine, DealWithText));
            }

            ResultList = FormulaHelper.SetLastText(ResultList, true);
            // Entries are joined with a separator that FunHelper.GetSeparChar builds from the
            // configured PlanSepar and 125.
            return string.Join(FunHelper.GetSeparChar(App.PlanProject.QQSendPlanBetSetUp.PlanSepar, 125), ResultList);
        }
    }
}
