/*
 * Formats a set of plan items into one report string and can render that string as a bitmap. Both
 * public methods go through BuildReport, which reads display switches and labels from the shared
 * App.PlanProject.QQSendPlanBetSetUp settings on every call. For each plan item it keeps only the
 * newest PlanConut formula entries and writes one line per entry, joining those lines into a
 * block. Header and footer blocks from PlanTitleBuilder wrap the item blocks, and a separator
 * built from the PlanSepar setting joins all blocks into the result.
 */
namespace PlanReports
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Text;

    using zalvaVia;

    using zenleNo.Classs;

    using IssueGeneration;
    using PlanText;
    using Resources;

    class PlanReportFormatter
    {
        /// <summary>
        /// Text output is the report exactly as BuildReport produces it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string BuildText(List<PlanItem> planItems)
        {
            return BuildReport(planItems);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal System.Windows.Media.Imaging.BitmapSource BuildImage(List<PlanItem> planItems)
        {
            // The image is drawn from the same text, so text and image always show the same
            // content.
            string reportText = BuildReport(planItems);
            return PlanRenderHelpers.ToBitmapSource(reportText);
        }

        /// <summary>
        /// Exceptions are not caught here, so an error such as an empty PlanIssues reaching First()
        /// goes up to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string BuildReport(List<PlanItem> planItems)
        {
            List<string> blocks;
            List<string> lines;
            StringBuilder builder;

            int startIndex;
            string issueText;
            string text;
            string numberSeparator;
            int index;
            string separator;

            blocks = new List<string>();
            // Header rows come first so that item blocks follow them, one block per plan item in
            // input order.
            blocks = PlanTitleBuilder.AddHeaderRows(blocks, true);

            lines = new List<string>();
            builder = new StringBuilder();

            foreach (PlanItem planItem in planItems)
            {
                // Shows only the newest PlanConut entries, e.g. 10 entries with PlanConut 3 give
                // startIndex 7 and lines for entries 7, 8 and 9, while 2 entries give startIndex 0
                // and both lines. If PlanConut is 0 no line is written, but an empty block is
                // still added for the item.
                if (planItem.NowFormulaData.Count >= App.PlanProject.QQSendPlanBetSetUp.PlanConut)
                {
                    startIndex = planItem.NowFormulaData.Count - App.PlanProject.QQSendPlanBetSetUp.PlanConut;
                }
                else
                {
                    startIndex = 0;
                }

                numberSeparator = ResourceStrings.GetString(546);
                // lines is reused for each item, and builder for each entry; string.Join copies
                // lines into a new string, so clearing it does not change blocks already added.
                lines.Clear();
                for (index = startIndex; index < planItem.NowFormulaData.Count; index++)
                {
                    builder.Clear();

                    // With more than one issue the line shows the first and last issue as a range;
                    // otherwise it shows the single issue.
                    issueText = planItem.NowFormulaData[index].PlanIssues.Count > 1
                        ? string.Format(ResourceStrings.GetString(796), planItem.NowFormulaData[index].PlanIssues.First(),
                            planItem.NowFormulaData[index].PlanIssues.Last())
                        : string.Format(ResourceStrings.GetString(526), planItem.NowFormulaData[index].PlanIssues.First());
                    builder.Append(string.Format(ResourceStrings.GetString(816), issueText,
                        App.PlanProject.QQSendPlanBetSetUp.PlanStartStr));

                    // The extra label is added only when the item is not marked IsSure.
                    text = planItem.IsSure ? "" : ResourceStrings.GetString(834);
                    builder.Append(string.Format(ResourceStrings.GetString(592),
                        planItem.ChoiceItemName.ToDescription(), text));

                    // Forecast numbers are joined with the same separator string used before the
                    // wait, right and error markers.
                    builder.Append(string.Format(ResourceStrings.GetString(862), string.Join(numberSeparator,
                        planItem.NowFormulaData[index].ForecastValue)));

                    if (App.PlanProject.QQSendPlanBetSetUp.IsWinIssue)
                    {
                        text = planItem.NowFormulaData[index].LastIssue;
                        builder.Append(string.Format(ResourceStrings.GetString(526), text));
                    }

                    if (App.PlanProject.QQSendPlanBetSetUp.IsWinLottery)
                    {
                        // IsAllWinLottery picks the full drawn numbers (LastNumb) over the
                        // analysed ones (LastNumb_Analy); the digits are concatenated with no
                        // separator, and a null value adds nothing.
                        if (App.PlanProject.QQSendPlanBetSetUp.IsAllWinLottery)
                        {
                            text =
                                planItem.NowFormulaData[index].LastNumb != null
                                    ? ResourceStrings.GetString(538) + string.Concat(
                                        planItem.NowFormulaData[index].LastNumb)
                                    : "";
                            builder.Append(string.Format(text));
                        }
                        else
                        {
                            text =
                                planItem.NowFormulaData[index].LastNumb_Analy != null
                                    ? ResourceStrings.GetString(538) + string.Concat(
                                        planItem.NowFormulaData[index].LastNumb_Analy)
                                    : "";
                            builder.Append(string.Format(text));
                        }
                    }

                    // The newest entry with no drawn numbers yet is marked with PlanWait.
                    if (index + 1 == planItem.NowFormulaData.Count &&
                        planItem.NowFormulaData[index].LastNumb == null)
                    {
                        builder.Append(string.Format(ResourceStrings.GetString(546) + App.PlanProject.QQSendPlanBetSetUp.PlanWait));
                    }

                    // IsWin is a nullable bool, so exactly one of these three checks matches and
                    // text is always reset before the append, never keeping a value from earlier
                    // steps.
                    if (planItem.NowFormulaData[index].IsWin == null)
                    {
                        text = "";
                    }

                    if (planItem.NowFormulaData[index].IsWin == true)
                    {
                        text = ResourceStrings.GetString(546) + App.PlanProject.QQSendPlanBetSetUp.PlanRight;
                    }

                    if (planItem.NowFormulaData[index].IsWin == false)
                    {
                        text = ResourceStrings.GetString(546) + App.PlanProject.QQSendPlanBetSetUp.PlanError;
                    }

                    builder.Append(text);
                    // The entry's Index is appended only when IsWinIndex is set.
                    if (App.PlanProject.QQSendPlanBetSetUp.IsWinIndex)
                    {
                        text = planItem.NowFormulaData[index].Index.ToString();
                        builder.Append(string.Format(ResourceStrings.GetString(578), text));
                    }

                    lines.Add(builder.ToString());
                }

                // Each item's lines become one block separated by newlines, while blocks are
                // separated by the PlanSepar separator below.
                blocks.Add(string.Join(Environment.NewLine, lines));
            }

            // Footer rows are added after all item blocks so they end the report.
            blocks = PlanTitleBuilder.AddFooterRows(blocks, true);

            {
                // The separator is built from the PlanSepar setting and 125 and placed between
                // every pair of blocks, including header and footer.
                separator = PlanRenderHelpers.BuildSeparator(App.PlanProject.QQSendPlanBetSetUp.PlanSepar, 125);
                return string.Join(separator, blocks);
            }
        }
    }
}
