/*
 * Picks an analysis builder for a chosen chart item and gives it a slice of the loaded draw
 * history. RouteChoiceAnalysis first turns the item's name into positions. It then cuts a window
 * out of the app core's lottery data, sized by the all-see project's sum and delay counts, and
 * passes that window through ProjectNumbers. Next it branches on the game family, casts the item's
 * name and, for most families, its group name to that family's enums, and hands chart and history
 * to a newly created builder. The static helpers read shared app-wide objects through object-typed
 * accessors and cast them on each call.
 */
using System.Collections.Generic;
using zalvaVia;
using zenleNo.Classs;
using zenleNo.Enums;
using zenleNo.Structs;
using Ssc = zenleNo.SSC.Enums;
using Ssl = zenleNo.SSL.Enums;
using Pk10 = zenleNo.PK10.Enums;
using C11x5 = zenleNo.C11X5.Enums;
using K3 = zenleNo.K3.Enums;
using Kl10 = zenleNo.KL10.Enums;
using Kl8 = zenleNo.KL8.Enums;
using Xy28 = zenleNo.XY28.Enums;
using Lhc = zenleNo.LHC.Enums;

namespace ChoiceAnalysis
{
    /// <summary>
    /// Holds no fields, so every call reads the current app core and all-see project afresh and
    /// creates new builder instances; nothing carries over between calls.
    /// </summary>
    internal class ChoiceAnalysisRouter
    {
        /// <summary>
        /// The history window is built before any family is checked, so it is computed even when no
        /// branch or case matches; an unmatched family, group or chart returns without calling any
        /// builder.
        /// </summary>
        internal void RouteChoiceAnalysis(EGameTypeGroup gameTypeGroup, ListViewChoiceItem item)
        {
            // An item without a name cannot be mapped to positions or cast to a chart enum, so the
            // method stops here before touching the lottery data.
            if (item.Name == null)
            {
                return;
            }

            // Positions derived from the item's name are passed to ProjectNumbers together with
            // the window below.
            List<int> analyPoss = PublicExtendedFun.ToAnalyPosition(item.Name);
            // Start of the window is total draws minus the sum count minus the delay count, so the
            // window holds SumDataCount draws and leaves the newest DelayDataCount draws out. With
            // 100 draws, a sum count of 30 and a delay count of 5, start is 65 and GetRange takes
            // indices 65 to 94. If sum plus delay exceeds the draw count, start is negative and
            // GetRange throws ArgumentOutOfRangeException.
            int start = GetLotteryDataCount(((AppCore)GetAppCore()).LotteryData) - GetSumDataCount(GetAllSeeProject()) - GetDelayDataCount(GetAllSeeProject());
            // The all-see project is fetched again for the length, so it must report the same
            // SumDataCount as in the line above. The projected list is the only history every
            // builder below receives.
            List<CLottDataItem> history = LotteryUtilities.LotteryExtensions.ProjectNumbers(((AppCore)GetAppCore()).LotteryData.GetRange(start, GetSumDataCount(GetAllSeeProject())), analyPoss);

            // Each family branch casts the name to its own enums, and the same numeric value names
            // different charts in different families, so the branch taken must match the family
            // the item belongs to.
            if (gameTypeGroup == EGameTypeGroup.SSC)
            {
                Ssc.EChoiceAnalyChart chart = (Ssc.EChoiceAnalyChart)item.Name;
                // The group picks the builder; only InPd4 also looks at the chart.
                Ssc.EChoiceAnalyChart_Group group = (Ssc.EChoiceAnalyChart_Group)item.GroupItem.GroupName;
                switch (group)
                {
                    case Ssc.EChoiceAnalyChart_Group.InPd0:
                        new LottoChartAnalysis4.ChartDataBuilder().BuildAnalysisData(chart, history);
                        break;
                    case Ssc.EChoiceAnalyChart_Group.InPd1:
                        new LotteryAnalysis4.LotteryChartAnalyzer().BuildAnalysisData(chart, history);
                        break;
                    case Ssc.EChoiceAnalyChart_Group.InPd2:
                        new LottoAnalysis.LottoChartBuilder().BuildAnalysisCharts(chart, history);
                        break;
                    case Ssc.EChoiceAnalyChart_Group.InPd3:
                        new LotteryAnalysis9.AnalysisDataBuilder().BuildAnalysisData(chart, history);
                        break;
                    case Ssc.EChoiceAnalyChart_Group.InPd4:
                        // Only Top31, Top30 and Top32 have a builder in this group; any other
                        // chart here does nothing.
                        switch (chart)
                        {
                            case Ssc.EChoiceAnalyChart.Top31:
                                new LottoChartAnalysis.LottoChartBuilder().BuildAnalysisChart(chart, history);
                                break;
                            case Ssc.EChoiceAnalyChart.Top30:
                                new ChartAnalysis3.LottoChartAnalyzer().BuildAnalysisData(chart, history);
                                break;
                            case Ssc.EChoiceAnalyChart.Top32:
                                new SscChartAnalysis.ChartBuilder().BuildChartData(chart, history);
                                break;
                        }
                        break;
                    case Ssc.EChoiceAnalyChart_Group.InPd5:
                        new LotteryAnalysis7.ChartDataBuilder().BuildChartData(chart, history);
                        break;
                }
            }
            else if (GetGameTypeGroup(GetAppCore()) == EGameTypeGroup.SSL)
            {
                // This branch is entered when the app core's current GameTypeGroup is SSL, not
                // when the gameTypeGroup argument is; every other branch tests the argument.
                Ssl.EChoiceAnalyChart chart = (Ssl.EChoiceAnalyChart)item.Name;
                Ssl.EChoiceAnalyChart_Group group = (Ssl.EChoiceAnalyChart_Group)item.GroupItem.GroupName;
                switch (group)
                {
                    case Ssl.EChoiceAnalyChart_Group.InPd0:
                        new LotteryAnalysis.LotteryChartBuilder().UpdateAnalyData(chart, history);
                        break;
                    case Ssl.EChoiceAnalyChart_Group.InPd1:
                        new ChartAnalysis10.ChartDataBuilder().BuildAnalysisCharts(chart, history);
                        break;
                    case Ssl.EChoiceAnalyChart_Group.InPd2:
                        // Only Top6 and Top7 have builders in this group; other charts reach the
                        // break without any call.
                        if (chart == Ssl.EChoiceAnalyChart.Top6)
                        {
                            new LotteryChartAnalysis3.LotteryChartBuilder().BuildChartData(chart, history);
                        }
                        else if (chart == Ssl.EChoiceAnalyChart.Top7)
                        {
                            new LotteryCharts2.LotteryChartBuilder().BuildChartData(chart, history);
                        }
                        break;
                }
            }
            else if (gameTypeGroup == EGameTypeGroup.PK10)
            {
                Pk10.EChoiceAnalyChart chart = (Pk10.EChoiceAnalyChart)item.Name;
                Pk10.EChoiceAnalyChart_Group group = (Pk10.EChoiceAnalyChart_Group)item.GroupItem.GroupName;
                switch (group)
                {
                    case Pk10.EChoiceAnalyChart_Group.InPd2:
                        new ChartAnalysis5.ChartDataBuilder().BuildChartData(chart, history);
                        break;
                    case Pk10.EChoiceAnalyChart_Group.InPd1:
                        // Charts are paired onto four builders: Top10 with Top14, Top11 with
                        // Top15, Top12 with Top16, and Top13 with Top17. Each builder is therefore
                        // reached with either of two chart values.
                        switch (chart)
                        {
                            case Pk10.EChoiceAnalyChart.Top10:
                            case Pk10.EChoiceAnalyChart.Top14:
                                new ChartAnalysis6.ChartDataBuilder().BuildChartData(chart, history);
                                break;
                            case Pk10.EChoiceAnalyChart.Top11:
                            case Pk10.EChoiceAnalyChart.Top15:
                                new LottoAnalysis2.AnalysisChartBuilder().BuildAnalysisData(chart, history);
                                break;
                            case Pk10.EChoiceAnalyChart.Top12:
                            case Pk10.EChoiceAnalyChart.Top16:
                                new LotteryAnalysis2.LotteryChartBuilder().BuildChartData(chart, history);
                                break;
                            case Pk10.EChoiceAnalyChart.Top13:
                            case Pk10.EChoiceAnalyChart.Top17:
                                new LottoChartAnalysis2.ChartDataBuilder().BuildAnalyData(chart, history);
                                break;
                        }
                        break;
                    case Pk10.EChoiceAnalyChart_Group.InPd0:
                        new PositionAnalysis.PositionAnalysisBuilder().BuildPositionAnalysis(chart, history);
                        break;
                }
            }
            else if (gameTypeGroup == EGameTypeGroup.C11X5)
            {
                C11x5.EChoiceAnalyChart chart = (C11x5.EChoiceAnalyChart)item.Name;
                C11x5.EChoiceAnalyChart_Group group = (C11x5.EChoiceAnalyChart_Group)item.GroupItem.GroupName;
                switch (group)
                {
                    case C11x5.EChoiceAnalyChart_Group.InPd0:
                        new LotteryChartUi.PositionChartBuilder().BuildPositionCharts(chart, history);
                        break;
                    case C11x5.EChoiceAnalyChart_Group.InPd1:
                        new LotteryChartAnalysis2.LotteryAnalysisBuilder().BuildChartData(chart, history);
                        break;
                    case C11x5.EChoiceAnalyChart_Group.InPd2:
                        new LotteryAnalysis10.LotteryChartBuilder().BuildAnalysisData(chart, history);
                        break;
                    case C11x5.EChoiceAnalyChart_Group.InPd3:
                        new LotteryChartAnalysis6.AnalysisChartBuilder().BuildAnalysisCharts(chart, history);
                        break;
                    case C11x5.EChoiceAnalyChart_Group.InPd4:
                        // Group InPd4 serves just Top12 and Top13, each with its own builder.
                        if (chart == C11x5.EChoiceAnalyChart.Top12)
                        {
                            new LotteryAnalysis12.ChartDataBuilder().BuildAnalysisData(chart, history);
                        }
                        else if (chart == C11x5.EChoiceAnalyChart.Top13)
                        {
                            new ChartAnalysis.ChartAnalyzer().BuildChartData(chart, history);
                        }
                        break;
                }
            }
            else if (gameTypeGroup == EGameTypeGroup.K3)
            {
                K3.EChoiceAnalyChart chart = (K3.EChoiceAnalyChart)item.Name;
                K3.EChoiceAnalyChart_Group group = (K3.EChoiceAnalyChart_Group)item.GroupItem.GroupName;
                switch (group)
                {
                    // K3 routes by group first; only InPd2 checks the chart as well.
                    case K3.EChoiceAnalyChart_Group.InPd0:
                        new App.Charts.AnalyChartBuilder().BuildChartData(chart, history);
                        break;
                    case K3.EChoiceAnalyChart_Group.InPd1:
                        new K3Analysis.K3AnalysisBuilder().BuildAnalysisData(chart, history);
                        break;
                    case K3.EChoiceAnalyChart_Group.InPd2:
                        if (chart == K3.EChoiceAnalyChart.Top6)
                        {
                            new AppAnalysis.AnalysisDataBuilder().BuildAnalyData(chart, history);
                        }
                        else if (chart == K3.EChoiceAnalyChart.Top7)
                        {
                            new LotteryChartAnalysis10.ChartAnalyzer().BuildChartData(chart, history);
                        }
                        break;
                }
            }
            else if (gameTypeGroup == EGameTypeGroup.KL10)
            {
                Kl10.EChoiceAnalyChart chart = (Kl10.EChoiceAnalyChart)item.Name;
                Kl10.EChoiceAnalyChart_Group group = (Kl10.EChoiceAnalyChart_Group)item.GroupItem.GroupName;
                switch (group)
                {
                    case Kl10.EChoiceAnalyChart_Group.InPd3:
                        new ChartAnalysis8.ChartDataBuilder().BuildChartData(chart, history);
                        break;
                    case Kl10.EChoiceAnalyChart_Group.InPd0:
                        new ChartAnalysis7.ChartDataBuilder().RebuildAnalysisCharts(chart, history);
                        break;
                    case Kl10.EChoiceAnalyChart_Group.InPd1:
                        new LottoChartAnalysis3.LottoAnalysisBuilder().BuildChartData(chart, history);
                        break;
                    case Kl10.EChoiceAnalyChart_Group.InPd2:
                        new LotteryAnalysis3.LotteryChartBuilder().BuildAnalysisData(chart, history);
                        break;
                }
            }
            else if (gameTypeGroup == EGameTypeGroup.KL8)
            {
                // KL8 items are routed by chart alone; GroupItem is never read in this branch.
                Kl8.EChoiceAnalyChart chart = (Kl8.EChoiceAnalyChart)item.Name;
                if (chart == Kl8.EChoiceAnalyChart.Top0)
                {
                    new LotteryAnalysis6.ChartAnalysisBuilder().BuildAnalysis(chart, history);
                }
                else if (chart == Kl8.EChoiceAnalyChart.Top1)
                {
                    new ChartAnalysis12.ChartBuilder().BuildChartData(chart, history);
                }
            }
            else if (gameTypeGroup == EGameTypeGroup.XY28)
            {
                // As with KL8, only the chart value decides here, and only Top0 and Top1 reach a
                // builder.
                Xy28.EChoiceAnalyChart chart = (Xy28.EChoiceAnalyChart)item.Name;
                if (chart == Xy28.EChoiceAnalyChart.Top0)
                {
                    new LotteryAnalysis11.LotteryChartBuilder().UpdateAnalysisData(chart, history);
                }
                else if (chart == Xy28.EChoiceAnalyChart.Top1)
                {
                    new LotteryChartAnalysis4.ChartAnalysisBuilder().BuildAnalysisData(chart, history);
                }
            }
            else if (gameTypeGroup == EGameTypeGroup.LHC)
            {
                // LHC also ignores the group; Top0, Top1 and Top2 each map to a distinct builder,
                // and any other chart value does nothing.
                Lhc.EChoiceAnalyChart chart = (Lhc.EChoiceAnalyChart)item.Name;
                switch (chart)
                {
                    case Lhc.EChoiceAnalyChart.Top0:
                        new LotteryAnalysis5.ChartDataBuilder().BuildChartData(chart, history);
                        break;
                    case Lhc.EChoiceAnalyChart.Top1:
                        new LhcAnalysis.LhcAnalyzer().BuildAnalysisData(chart, history);
                        break;
                    case Lhc.EChoiceAnalyChart.Top2:
                        new LhcSpecialAnalysis.LhcChartBuilder().FillAnalysisData(chart, history);
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the shared app core as object; callers cast it to AppCore, so it must hold an
        /// AppCore or the cast throws InvalidCastException.
        /// </summary>
        internal static object GetAppCore()
        {
            return zalvaVia.App.AppCoreProject;
        }

        /// <summary>
        /// Casts to List&lt;CLottDataItem&gt;, so LotteryData must be that list type at run time.
        /// Count is the total from which the window start is measured.
        /// </summary>
        internal static int GetLotteryDataCount(object a)
        {
            return ((List<CLottDataItem>)a).Count;
        }

        /// <summary>
        /// Each call reads the static property again, so the three reads in RouteChoiceAnalysis all
        /// see whatever value it holds at that moment.
        /// </summary>
        internal static object GetAllSeeProject()
        {
            return zalvaVia.App.AllSeeProject;
        }

        /// <summary>
        /// Number of draws the history window should contain.
        /// </summary>
        internal static int GetSumDataCount(object a)
        {
            return ((MenuAllSee)a).SumDataCount;
        }

        /// <summary>
        /// Number of newest draws kept out of the window; with zero, the window ends at the last
        /// draw.
        /// </summary>
        internal static int GetDelayDataCount(object a)
        {
            return ((MenuAllSee)a).DelayDataCount;
        }

        /// <summary>
        /// Used only for the SSL test, where it stands in for the gameTypeGroup argument.
        /// </summary>
        internal static EGameTypeGroup GetGameTypeGroup(object a)
        {
            return ((AppCore)a).GameTypeGroup;
        }
    }
}
