/*
 * Builds the text lines of a plan report, read from App.AppCoreProject and the given plan items,
 * with every label taken from ResourceStrings by id. The report starts with a header and a wrapped
 * separator. Each item then gets one line per recent formula entry, a line for its grouped result,
 * and a separator. A footer, another separator and a line for the latest draw end the list.
 * App.AppCoreProject must hold the display count and at least one draw before the call.
 */
using System.Collections.Generic;
using System.Text;
using zenleNo.Classs;
using zalvaVia;
using System.Linq;

namespace PlanExport
{
    class PlanTextBuilder
    {

        internal List<string> BuildPlanLines(List<PlanItem> planItems)
        {
            List<string> lines = new List<string>();
            // One wrapped separator is built once and reused after the header, after each item and
            // before the last-draw line.
            string separator = IssueGeneration.PlanRenderHelpers.WrapTextToWidth(Resources.ResourceStrings.GetString(410), 200);
            lines.Add(Resources.ResourceStrings.GetString(420));
            lines.Add(separator);
            StringBuilder sb = new StringBuilder();
            string str = string.Empty;
            int cc = 0;
            LotteryPlanFilter.PlanGroupFilter wr = new LotteryPlanFilter.PlanGroupFilter(); //自動取得轉換Idx

            foreach (PlanItem pi in planItems)
            {
                // cc is the first index shown, so only the last DisPlanConut entries appear; e.g.
                // 12 entries with DisPlanConut 5 gives cc 7 and rows for indexes 7 to 11, while 3
                // entries gives cc 0 and all three rows.
                if (pi.NowFormulaData.Count >= App.AppCoreProject.DisPlanConut)
                    cc = pi.NowFormulaData.Count - App.AppCoreProject.DisPlanConut;
                else
                    cc = 0;

                // 取得轉換Idx
                wr.ComputeAnalysisCount(pi, cc);

                string itemName = pi.ChoiceItemName.ToDescription();
                for (int i = cc; i < pi.NowFormulaData.Count; i++)
                {
                    sb.Clear();

                    // str is reused: here it is empty for a sure item and the resource 452 marker
                    // otherwise, filled into the item-name text on the next lines.
                    str = pi.IsSure ? "" : Resources.ResourceStrings.GetString(452);

                    // First() and Last() throw if an entry's PlanIssues is empty.
                    sb.Append(string.Format(Resources.ResourceStrings.GetString(460), DigitUtils.IssueFormatter.TrimIssueNumber(pi.NowFormulaData[i].PlanIssues.First(), 3), DigitUtils.IssueFormatter.TrimIssueNumber(pi.NowFormulaData[i].PlanIssues.Last(), 3)));
                    sb.Append(string.Format(Resources.ResourceStrings.GetString(482), itemName, str));
                    sb.Append(string.Format(Resources.ResourceStrings.GetString(504), pi.NowFormulaData[i].GroupNumberCount));
                    str = DigitUtils.IssueFormatter.TrimIssueNumber(pi.NowFormulaData[i].LastIssue, 3);
                    sb.Append(string.Format(Resources.ResourceStrings.GetString(526), str));
                    // Analysed numbers are printed as two digits, so 3 and 17 become "03" and
                    // "17", joined by the resource 546 text; a null list adds nothing.
                    str = (pi.NowFormulaData[i].LastNumb_Analy != null) ? (Resources.ResourceStrings.GetString(538) + string.Join(Resources.ResourceStrings.GetString(546), (from x in pi.NowFormulaData[i].LastNumb_Analy select x.ToString("00")))) : "";
                    sb.Append(str);

                    // Only the final entry whose LastNumb is still null gets the pending text;
                    // every other row shows win, lose or nothing when IsWin is null.
                    if (((i + 1) == pi.NowFormulaData.Count) && (pi.NowFormulaData[i].LastNumb == null))
                        sb.Append(Resources.ResourceStrings.GetString(552));
                    else
                    {
                        if (pi.NowFormulaData[i].IsWin == null)
                            str = "";
                        if (pi.NowFormulaData[i].IsWin == true)
                            str = Resources.ResourceStrings.GetString(562);
                        if (pi.NowFormulaData[i].IsWin == false)
                            str = Resources.ResourceStrings.GetString(570);
                        sb.Append(str);
                    }
                    sb.Append(string.Format(Resources.ResourceStrings.GetString(578), pi.NowFormulaData[i].Index.ToString()));

                    lines.Add(sb.ToString());
                }
                // The item's auto group result follows its rows on one line, with a line break
                // placed by the resource 592 format.
                str = PublicExtendedFun.LotteryToSpiltGroup(pi.AutoGroupResult.ResultList);
                lines.Add(string.Format(Resources.ResourceStrings.GetString(592), System.Environment.NewLine, str));
                lines.Add(separator);
            }

            str = string.Format(Resources.ResourceStrings.GetString(608), System.Environment.NewLine, System.Environment.NewLine, Resources.ResourceStrings.GetString(698));
            lines.Add(str);
            lines.Add(separator);
            str = BuildLastDrawLine();
            lines.Add(str);

            return lines;
        }
        /// <summary>
        /// Gives the game type, then the issue and two-digit numbers of the last LotteryData entry;
        /// Last() throws when LotteryData is empty.
        /// </summary>
        private string BuildLastDrawLine()
        {
            AppCore appCore = App.AppCoreProject;
            string str = appCore.GameType.ToDescription();
            str += string.Format(Resources.ResourceStrings.GetString(758), appCore.LotteryData.Last().LottIssue);
            str += string.Format(Resources.ResourceStrings.GetString(780), string.Join(Resources.ResourceStrings.GetString(546), (from x in appCore.LotteryData.Last().LottNumb select x.ToString("00"))));

            return str;
        }
    }
}
