/*
 * Routes plan-test work to one of three separate handler classes, chosen by game type group:
 * Número, Dinero and Sueño each have their own processor and report builder, while the other
 * listed groups are accepted but do nothing. Each method creates a fresh handler instance per
 * call, so no state is kept between calls and the methods can be called in any order. Every method
 * catches all exceptions, so a failure shows only as an absent result: nothing for
 * DispatchPlanTest, an empty string for report text and null for images.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media.Imaging;
using zalvaVia;
using zenleNo.Enums;

namespace GameTestPlanning
{
    internal class PlanTestDispatcher
    {
        /// <summary>
        /// NoInlining tells the JIT to keep this method as its own call frame rather than folding
        /// it into callers; the same attribute is on each method here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void DispatchPlanTest(zenleNo.Enums.EGameTypeGroup groupType, PlanTestItem item)
        {
            // Any exception thrown by a handler is discarded, so the caller cannot tell a failed
            // test run from a group that has no handler.
            try
            {
                // There is no default branch, so an enum value outside the listed cases matches
                // nothing and is ignored, just like the seven no-op groups.
                switch (groupType)
                {
                    case EGameTypeGroup.Número:
                        new PlanTestAnalysis.PlanTestProcessor().ProcessPlanTest(item);
                        break;
                    case EGameTypeGroup.Dinero:
                        new Lottery.PlanAnalysis.PlanTestAnalyzer().AnalyzePlanTest(item);
                        break;
                    case EGameTypeGroup.Sueño:
                        new LotteryPlanTesting.PlanTestAnalyzer().RunPlanTest(item);
                        break;
                    // These groups fall through to one shared break, so no plan test is run for
                    // them.
                    case EGameTypeGroup.Animal:
                    case EGameTypeGroup.Letrero:
                    case EGameTypeGroup.Avatars:
                    case EGameTypeGroup.Photos:
                    case EGameTypeGroup.Euipments:
                    case EGameTypeGroup.Culture:
                    case EGameTypeGroup.Toys:
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string GetReportText(zenleNo.Enums.EGameTypeGroup groupType, List<PlanTestItem> items)
        {
            try
            {
                // Starting from string.Empty means that no-op groups and unlisted values return an
                // empty string, which is the same result as a thrown exception.
                string report = string.Empty;
                switch (groupType)
                {
                    // Número text and images both come from PlanTestReport, while Dinero and Sueño
                    // each use their own builder class. For every group, the text, image and
                    // loading methods go to the same class.
                    case EGameTypeGroup.Número:
                        report = new LotteryPlanTest.PlanTestReport().BuildReport(items);
                        break;
                    case EGameTypeGroup.Dinero:
                        report = new PlanTestReports2.PlanTestReportBuilder().BuildReportText(items);
                        break;
                    case EGameTypeGroup.Sueño:
                        report = new PlanTestReports.PlanTestReportBuilder().GetReportText(items);
                        break;
                    case EGameTypeGroup.Animal:
                    case EGameTypeGroup.Letrero:
                    case EGameTypeGroup.Avatars:
                    case EGameTypeGroup.Photos:
                    case EGameTypeGroup.Euipments:
                    case EGameTypeGroup.Culture:
                    case EGameTypeGroup.Toys:
                        break;
                }
                return report;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal BitmapSource RenderReportImage(zenleNo.Enums.EGameTypeGroup groupType, List<PlanTestItem> items)
        {
            try
            {
                // Null is returned both for groups without a renderer and on failure, so a null
                // result does not say which of the two happened.
                BitmapSource result = null;
                switch (groupType)
                {
                    case EGameTypeGroup.Número:
                        result = new LotteryPlanTest.PlanTestReport().RenderReportImage(items);
                        break;
                    case EGameTypeGroup.Dinero:
                        result = new PlanTestReports2.PlanTestReportBuilder().BuildReportImage(items);
                        break;
                    case EGameTypeGroup.Sueño:
                        result = new PlanTestReports.PlanTestReportBuilder().GetReportImage(items);
                        break;
                    case EGameTypeGroup.Animal:
                    case EGameTypeGroup.Letrero:
                    case EGameTypeGroup.Avatars:
                    case EGameTypeGroup.Photos:
                    case EGameTypeGroup.Euipments:
                    case EGameTypeGroup.Culture:
                    case EGameTypeGroup.Toys:
                        break;
                }
                return result;
            }
            catch (Exception)
            {
                return null;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal BitmapSource LoadGroupImage(zenleNo.Enums.EGameTypeGroup groupType, string path)
        {
            try
            {
                BitmapSource result = null;
                // The path is passed unchanged to the group's builder, and turning it into a
                // bitmap is left entirely to that builder.
                switch (groupType)
                {
                    case EGameTypeGroup.Número:
                        result = new LotteryPlanTest.PlanTestReport().ConvertToBitmapSource(path);
                        break;
                    case EGameTypeGroup.Dinero:
                        result = new PlanTestReports2.PlanTestReportBuilder().ToBitmapSource(path);
                        break;
                    case EGameTypeGroup.Sueño:
                        result = new PlanTestReports.PlanTestReportBuilder().ToBitmap(path);
                        break;
                    case EGameTypeGroup.Animal:
                    case EGameTypeGroup.Letrero:
                    case EGameTypeGroup.Avatars:
                    case EGameTypeGroup.Photos:
                    case EGameTypeGroup.Euipments:
                    case EGameTypeGroup.Culture:
                    case EGameTypeGroup.Toys:
                        break;
                }
                return result;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
