/*
 * Builds the text of a plan report for sending, or renders that same text as an image through
 * FunHelper. StartFormat opens with title lines, then writes one block per plan item with a line
 * for each of its most recent entries. Each line shows the issues covered, the bet and the
 * forecast, and, as the send settings allow, the closing issue, drawn numbers, outcome and step
 * count. The blocks get trailing text and are joined by a separator chosen in the send settings.
 */
using System.Runtime.CompilerServices;
using zalvaVia;
using zenleNo.Classs;
using zenleNo.XY28.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace cyneRio.PlanFormula.XY28
{
    class FormatSendData
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string FormulaFormatSendText(List<PlanItem> planData)
        {
            return StartFormat(planData);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal System.Windows.Media.Imaging.BitmapSource FormulaFormatSendImg(List<PlanItem> planData)
        {
            return FunHelper.FormulaFormatSendImg(StartFormat(planData));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string StartFormat(List<PlanItem> planList)
        {

            var titleList = new List<string>();
            titleList = FormulaHelper.SetTitleText(titleList, false);

            var tempfir = new List<string>();
            var templs = new StringBuilder();

            int consw;
            string noclur;
            string addbsy;
            bool ocbzn;
            string speccoy;

            var planSpaceStr = string.Empty;

            foreach (PlanItem planitem in planList)
            {
                // Shows only the last PlanConut entries: with 12 entries and PlanConut 5 the loop
                // starts at 7, and with fewer entries than PlanConut every entry is shown.
                consw = planitem.NowFormulaData.Count >= App.PlanProject.QQSendPlanBetSetUp.PlanConut ? planitem.NowFormulaData.Count - App.PlanProject.QQSendPlanBetSetUp.PlanConut : 0;
                ocbzn = false;
                speccoy = string.Empty;

                // A TuoMa bet whose newest forecast has more than five values is summarised: each
                // line shows only a count with an asterisk, and the block ends with the grouped
                // list from AutoGroupResult. The newest entry decides this, but the choice applies
                // to every shown line.
                if (planitem.ChoiceItemName.Equals(EChoiceItemList.JiChu_TuoMa) && planitem.NowFormulaData.Last().ForecastValue.Count > 5)
                {
                    ocbzn = true;
                    speccoy = "*";
                }
                planSpaceStr = "，";
                // The StringBuilder and the entry list are reused across items and entries, so
                // they are cleared before each use.
                tempfir.Clear();
                for (int i = consw; i < planitem.NowFormulaData.Count; i++)
                {
                    templs.Clear();
                    // A plan covering several issues shows its first and last issue joined by a
                    // dash, and a single issue is shown alone.
                    noclur = planitem.NowFormulaData[i].PlanIssues.Count > 1 ? string.Format("{0}-{1}", planitem.NowFormulaData[i].PlanIssues.First(), planitem.NowFormulaData[i].PlanIssues.Last()) : string.Format("{0}", planitem.NowFormulaData[i].PlanIssues.First());
                    templs.Append(string.Format("{0}{1}计", noclur, App.PlanProject.QQSendPlanBetSetUp.PlanStartStr));

                    // Bets with IsSure false are marked 反.
                    addbsy = planitem.IsSure ? "" : "反";
                    templs.Append(string.Format("投{0}{1}", planitem.ChoiceItemName.ToDescription(), addbsy));

                    if (ocbzn)
                    {
                        templs.Append(string.Format("共{0}注{1},", planitem.NowFormulaData[i].ForecastValue.Count, speccoy));
                    }
                    else
                    {
                        templs.Append(string.Format("投{0}", string.Join(planSpaceStr, planitem.NowFormulaData[i].ForecastValue)));
                    }

                    if (App.PlanProject.QQSendPlanBetSetUp.IsWinIssue)
                    {
                        addbsy = planitem.NowFormulaData[i].LastIssue;
                        templs.Append(string.Format("{0}", addbsy));
                    }

                    if (App.PlanProject.QQSendPlanBetSetUp.IsWinLottery)
                    {
                        // IsAllWinLottery picks the raw drawn numbers, otherwise the analysed
                        // numbers are used; a null value adds nothing.
                        if (App.PlanProject.QQSendPlanBetSetUp.IsAllWinLottery)
                        {
                            addbsy = planitem.NowFormulaData[i].LastNumb != null ? "开" + string.Concat(planitem.NowFormulaData[i].LastNumb) : "";
                            templs.Append(string.Format(addbsy));
                        }
                        else
                        {
                            addbsy = planitem.NowFormulaData[i].LastNumb_Analy != null ? "开" + string.Concat(planitem.NowFormulaData[i].LastNumb_Analy) : "";
                            templs.Append(string.Format(addbsy));
                        }
                    }

                    // Only the last entry gets the waiting text, and only while it has no drawn
                    // numbers yet.
                    if (i + 1 == planitem.NowFormulaData.Count && planitem.NowFormulaData[i].LastNumb == null)
                    {
                        templs.Append(string.Format("，" + App.PlanProject.QQSendPlanBetSetUp.PlanWait));
                    }

                    // IsWin has three states: null adds nothing, true adds the right text and
                    // false adds the error text.
                    if (!planitem.NowFormulaData[i].IsWin.HasValue)
                    {
                        addbsy = "";
                    }
                    else if (planitem.NowFormulaData[i].IsWin.Value)
                    {
                        addbsy = "，" + App.PlanProject.QQSendPlanBetSetUp.PlanRight;
                    }
                    else
                    {
                        addbsy = "，" + App.PlanProject.QQSendPlanBetSetUp.PlanError;
                    }
                    templs.Append(addbsy);

                    if (App.PlanProject.QQSendPlanBetSetUp.IsWinIndex)
                    {
                        addbsy = planitem.NowFormulaData[i].Index.ToString();
                        templs.Append(string.Format("{0}期", addbsy));
                    }
                    tempfir.Add(templs.ToString());
                }
                if (ocbzn)
                {
                    templs.Clear();
                    templs.Append(Environment.NewLine);
                    // Reads AutoGroupResult, which StartGroup fills from the newest forecast and
                    // which must be set before this point.
                    templs.Append(PublicExtendedFun.LotteryToSpiltGroup(planitem.AutoGroupResult.ResultList));
                    tempfir.Add(templs.ToString());
                }

                titleList.Add(string.Join(Environment.NewLine, tempfir));
            }
            titleList = FormulaHelper.SetLastText(titleList, false);
            // The title, item blocks and trailing text are joined by a separator that FunHelper
            // builds from the PlanSepar setting.
            return string.Join(FunHelper.GetSeparChar(App.PlanProject.QQSendPlanBetSetUp.PlanSepar, 125), titleList);
        }

    }
}
