/*
 * Turns a list of plan items into a text list, one text or one bitmap, choosing the builder by
 * game type group. Each method switches on the group, creates a new builder for that call and
 * returns whatever it produces, so the class keeps no state between calls. Text and image for a
 * group always come from the same builder type, but the list method uses different builders and
 * handles only three groups. Every method catches any exception and returns an empty or null
 * result, so callers cannot tell a failed build from empty output.
 */
using System;
using System.Collections.Generic;

using System.Runtime.CompilerServices;

namespace PlanDispatch
{
    using zenleNo.Classs;
    using zenleNo.Enums;

    /// <summary>
    /// Routes by EGameTypeGroup; adding a group means adding a case to each of the three switches
    /// that should support it.
    /// </summary>
    internal class PlanReportDispatcher
    {
        /// <summary>
        /// Returns report lines for KL8PK, PC28 and PK10 only, each from a builder type not used by
        /// the other two methods; every other group gets an empty list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<String> GetGroupTextList(EGameTypeGroup gameTypeGroup, List<PlanItem> planItems)
        {
            try
            {
                List<String> result;
                // Starting with an empty list means unhandled groups and enum values with no case
                // return an empty list rather than null.
                result = new List<string>();
                switch (gameTypeGroup)
                {
                    case EGameTypeGroup.KL8PK:
                        result = new LotteryPlanReport.PlanReportBuilder().BuildPlanReport(planItems);
                        break;

                    case EGameTypeGroup.PC28:
                        result = new PlanReports3.PlanReportBuilder().BuildReportLines(planItems);
                        break;

                    case EGameTypeGroup.PK10:
                        result = new PlanExport.PlanTextBuilder().BuildPlanLines(planItems);
                        break;

                    // THREE_D through SYSC break without assigning, so they fall through to the
                    // empty list set above.
                    case EGameTypeGroup.THREE_D:
                        break;

                    case EGameTypeGroup.CQSSC:
                        break;

                    case EGameTypeGroup.FC3D:
                        break;

                    case EGameTypeGroup.PL3:
                        break;

                    case EGameTypeGroup.SSC_Other:
                        break;

                    case EGameTypeGroup.SYSC:
                        break;
                }

                return result;
            }
            catch (Exception)
            {
                // Any exception from a builder is swallowed here and turned into an empty list.
                return new List<String>();
            }
        }

        /// <summary>
        /// Returns the whole plan as one string, using for each group the same builder type that
        /// GetGroupImage uses for its picture.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal String GetGroupText(EGameTypeGroup gameTypeGroup, List<PlanItem> planItems)
        {
            try
            {
                // Stays empty for any enum value without a case below.
                String result = String.Empty;
                switch (gameTypeGroup)
                {
                    case EGameTypeGroup.KL8PK:
                        result = new PlanReports2.PlanReportBuilder().BuildPlanText(planItems);
                        break;

                    case EGameTypeGroup.PC28:
                        result = new PlanMessages2.PlanMessageFormatter().FormatPlanText(planItems);
                        break;

                    case EGameTypeGroup.PK10:
                        result = new PlanMessages3.PlanTextBuilder().BuildPlanText(planItems);
                        break;

                    case EGameTypeGroup.THREE_D:
                        result = new K3PlanMessages.K3PlanTextBuilder().BuildPlanText(planItems);
                        break;

                    case EGameTypeGroup.CQSSC:
                        result = new cyneRio.PlanReportBuilder().BuildText(planItems);
                        break;

                    case EGameTypeGroup.FC3D:
                        result = new LotteryPlanReportsLegacy.LegacyPlanReportBuilder().BuildText(planItems);
                        break;
                    case EGameTypeGroup.PL3:
                        result = new PlanMessages.PlanMessageBuilder().GetPlanMessage(planItems);
                        break;
                    case EGameTypeGroup.SSC_Other:
                        result = new PlanReport.PlanReportBuilder().GetPlanText(planItems);
                        break;
                    case EGameTypeGroup.SYSC:
                        result = new PlanReports.PlanReportFormatter().BuildText(planItems);
                        break;
                }

                return result;
            }
            catch (Exception)
            {
                // Any builder exception becomes an empty string, the same value an unknown group
                // returns.
                return string.Empty;
            }
        }

        /// <summary>
        /// Renders the plan as a WPF bitmap using the same builder type per group as GetGroupText,
        /// so a group's text and image match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal System.Windows.Media.Imaging.BitmapSource GetGroupImage(EGameTypeGroup gameTypeGroup, List<PlanItem> planItems)
        {
            try
            {
                System.Windows.Media.Imaging.BitmapSource result;

                // A group with no case returns null, so callers must check for null before showing
                // the image.
                result = null;
                switch (gameTypeGroup)
                {
                    case EGameTypeGroup.KL8PK:
                        result = new PlanReports2.PlanReportBuilder().RenderPlanImage(planItems);
                        break;

                    case EGameTypeGroup.PC28:
                        result = new PlanMessages2.PlanMessageFormatter().RenderPlanImage(planItems);
                        break;

                    case EGameTypeGroup.PK10:
                        result = new PlanMessages3.PlanTextBuilder().BuildPlanImage(planItems);
                        break;

                    case EGameTypeGroup.THREE_D:
                        result = new K3PlanMessages.K3PlanTextBuilder().BuildPlanImage(planItems);
                        break;

                    case EGameTypeGroup.CQSSC:
                        result = new cyneRio.PlanReportBuilder().BuildReportImage(planItems);
                        break;

                    case EGameTypeGroup.FC3D:
                        result = new LotteryPlanReportsLegacy.LegacyPlanReportBuilder().BuildReportImage(planItems);
                        break;
                    case EGameTypeGroup.PL3:
                        result = new PlanMessages.PlanMessageBuilder().RenderPlanImage(planItems);
                        break;
                    case EGameTypeGroup.SSC_Other:
                        result = new PlanReport.PlanReportBuilder().RenderPlanImage(planItems);
                        break;
                    case EGameTypeGroup.SYSC:
                        result = new PlanReports.PlanReportFormatter().BuildImage(planItems);
                        break;
                }

                return result;
            }
            catch (Exception)
            {
                // A failed render also returns null, the same as an unknown group.
                return null;
            }
        }
    }
}
