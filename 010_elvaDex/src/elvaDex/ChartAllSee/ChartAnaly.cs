/*
 * Picks a slice of the shared draw history and hands it to one chart analyser, chosen by game
 * group, chart group and chart kind. SetChart turns the selected item's name into positions, takes
 * SumDataCount draws ending DelayDataCount before the newest from App.AppCoreProject.LotteryData,
 * and formats them for those positions. It then casts the item's name, and for most game groups
 * its group name, to that game's enums and creates a new analyser for the matching case. Any group
 * or kind without a case leaves the charts untouched, as do a null name and a slice that would
 * start before the first draw.
 */
using zenleNo.Classs;
using zenleNo.Enums;
using zenleNo.C11X5.Enums;
using zenleNo.K3.Enums;
using zenleNo.KL10.Enums;
using zenleNo.PK10.Enums;
using zenleNo.SSC.Enums;
using zenleNo.SSL.Enums;
using zenleNo.Structs;
using zalvaVia;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace elvaDex.ChartAllSee
{
	/// <summary>
	/// Holds no fields; every call reads the counts and draws from the shared App objects at that
	/// moment, so one instance can serve repeated calls.
	/// </summary>
	internal class ChartAnaly
	{
		/// <summary>
		/// Builds one chart for the given game group and list item; the item must carry a group,
		/// since most branches read chartItem.GroupItem.GroupName to pick the analyser.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetChart(EGameTypeGroup gameGroup, ListViewChoiceItem chartItem)
		{
			// A null name means no chart is selected, so nothing below is read or cast.
			if (chartItem.Name == null)
			{
				return;
			}
			// These positions go with the draw slice into FormatLottData, so the analyser receives
			// draws already formatted for the positions taken from the chart name.
			List<int> list = PublicExtendedFun.ToAnalyPosition(chartItem.Name);
			// The start index is chosen so the range ends DelayDataCount draws before the newest.
			// For example, with 1000 draws, SumDataCount 100 and DelayDataCount 5, the range
			// covers indices 895 to 994. GetRange throws if the index is negative or the range
			// runs past the end, so counts beyond the draws held leave the chart as it was.
			int index = App.AppCoreProject.LotteryData.Count - App.AllSeeProject.SumDataCount - App.AllSeeProject.DelayDataCount;
			// Zero passes: with 105 draws, SumDataCount 100 and DelayDataCount 5, the slice starts
			// at the oldest draw and stops five short of the newest.
			if (index < 0)
			{
				return;
			}
			// The slice holds exactly SumDataCount draws, so a count of zero still reaches the
			// analyser, as an empty list.
			List<CLottDataItem> lottData = ExtendedFun.FormatLottData(App.AppCoreProject.LotteryData.GetRange(index, App.AllSeeProject.SumDataCount), list);
			// Every branch below unboxes Name into that game's own chart enum, which requires the
			// item to hold a value of that exact enum type.
			if (gameGroup == EGameTypeGroup.SSC)
			{
				zenleNo.SSC.Enums.EChoiceAnalyChart choiceType = (zenleNo.SSC.Enums.EChoiceAnalyChart)chartItem.Name;
				// The group picks the analyser class; every analyser receives the same chart kind
				// and formatted draws.
				switch ((zenleNo.SSC.Enums.EChoiceAnalyChart_Group)chartItem.GroupItem.GroupName)
				{
				case zenleNo.SSC.Enums.EChoiceAnalyChart_Group.YiXin:
					new ChartAllSee.SSC.OneSeeAnaly().StartAnaly(choiceType, lottData);
					break;
				case zenleNo.SSC.Enums.EChoiceAnalyChart_Group.ErXin:
					new ChartAllSee.SSC.TwoSeeAnaly().StartAnaly(choiceType, lottData);
					break;
				case zenleNo.SSC.Enums.EChoiceAnalyChart_Group.SanXin:
					new ChartAllSee.SSC.ThreeSeeAnaly().StartAnaly(choiceType, lottData);
					break;
				case zenleNo.SSC.Enums.EChoiceAnalyChart_Group.SiXin:
					new ChartAllSee.SSC.FourSeeAnaly().StartAnaly(choiceType, lottData);
					break;
				case zenleNo.SSC.Enums.EChoiceAnalyChart_Group.WuXin:
					// WuXin spreads its three chart kinds over three analyser classes, so the kind
					// decides here; any other WuXin kind draws nothing.
					switch (choiceType)
					{
					case zenleNo.SSC.Enums.EChoiceAnalyChart.WuXin_12345:
						new ChartAllSee.SSC.FiveSeeAnaly().StartAnaly(choiceType, lottData);
						break;
					case zenleNo.SSC.Enums.EChoiceAnalyChart.WuXin_12345_2:
						new ChartAllSee.SSC.FiveIndexAnaly().StartAnaly(choiceType, lottData);
						break;
					case zenleNo.SSC.Enums.EChoiceAnalyChart.WuXin_FenWeiTu:
						new ChartAllSee.SSC.FiveChartAnaly().StartAnaly(choiceType, lottData);
						break;
					}
					break;
				case zenleNo.SSC.Enums.EChoiceAnalyChart_Group.ZongHe:
					new ChartAllSee.SSC.ThreeFormAnaly().StartAnaly(choiceType, lottData);
					break;
				}
			}
			else if (gameGroup == EGameTypeGroup.SSL)
			{
				zenleNo.SSL.Enums.EChoiceAnalyChart choiceType2 = (zenleNo.SSL.Enums.EChoiceAnalyChart)chartItem.Name;
				// Only YiXin, ErXin and SanXin are handled for this game; any other group leaves
				// the charts as they were.
				switch ((zenleNo.SSL.Enums.EChoiceAnalyChart_Group)chartItem.GroupItem.GroupName)
				{
				case zenleNo.SSL.Enums.EChoiceAnalyChart_Group.YiXin:
					new ChartAllSee.SSL.OneSeeAnaly().StartAnaly(choiceType2, lottData);
					break;
				case zenleNo.SSL.Enums.EChoiceAnalyChart_Group.ErXin:
					new ChartAllSee.SSL.TwoSeeAnaly().StartAnaly(choiceType2, lottData);
					break;
				case zenleNo.SSL.Enums.EChoiceAnalyChart_Group.SanXin:
					// SanXin_123 and SanXin_FenWeiTu use different analysers; other SanXin kinds
					// draw nothing.
					switch (choiceType2)
					{
					case zenleNo.SSL.Enums.EChoiceAnalyChart.SanXin_123:
						new ChartAllSee.SSL.ThreeSeeAnaly().StartAnaly(choiceType2, lottData);
						break;
					case zenleNo.SSL.Enums.EChoiceAnalyChart.SanXin_FenWeiTu:
						new ChartAllSee.SSL.ThreeChartAnaly().StartAnaly(choiceType2, lottData);
						break;
					}
					break;
				}
			}
			else if (gameGroup == EGameTypeGroup.PK10)
			{
				zenleNo.PK10.Enums.EChoiceAnalyChart choiceType3 = (zenleNo.PK10.Enums.EChoiceAnalyChart)chartItem.Name;
				switch ((zenleNo.PK10.Enums.EChoiceAnalyChart_Group)chartItem.GroupItem.GroupName)
				{
				case zenleNo.PK10.Enums.EChoiceAnalyChart_Group.一字走势:
					new ChartAllSee.PK10.OneSeeAnaly().StartAnaly(choiceType3, lottData);
					break;
				case zenleNo.PK10.Enums.EChoiceAnalyChart_Group.多字走势:
					// Front and back variants of the same width share one analyser class, and only
					// the chart kind passed in tells them apart.
					switch (choiceType3)
					{
					case zenleNo.PK10.Enums.EChoiceAnalyChart.多字走势_前二直选:
						new ChartAllSee.PK10.TwoSeeAnaly().StartAnaly(choiceType3, lottData);
						break;
					case zenleNo.PK10.Enums.EChoiceAnalyChart.多字走势_前三直选:
						new ChartAllSee.PK10.ThreeSeeAnaly().StartAnaly(choiceType3, lottData);
						break;
					case zenleNo.PK10.Enums.EChoiceAnalyChart.多字走势_前四直选:
						new ChartAllSee.PK10.FourSeeAnaly().StartAnaly(choiceType3, lottData);
						break;
					case zenleNo.PK10.Enums.EChoiceAnalyChart.多字走势_前五直选:
						new ChartAllSee.PK10.FiveSeeAnaly().StartAnaly(choiceType3, lottData);
						break;
					case zenleNo.PK10.Enums.EChoiceAnalyChart.多字走势_后二直选:
						new ChartAllSee.PK10.TwoSeeAnaly().StartAnaly(choiceType3, lottData);
						break;
					case zenleNo.PK10.Enums.EChoiceAnalyChart.多字走势_后三直选:
						new ChartAllSee.PK10.ThreeSeeAnaly().StartAnaly(choiceType3, lottData);
						break;
					case zenleNo.PK10.Enums.EChoiceAnalyChart.多字走势_后四直选:
						new ChartAllSee.PK10.FourSeeAnaly().StartAnaly(choiceType3, lottData);
						break;
					case zenleNo.PK10.Enums.EChoiceAnalyChart.多字走势_后五直选:
						new ChartAllSee.PK10.FiveSeeAnaly().StartAnaly(choiceType3, lottData);
						break;
					}
					break;
				// This group uses one analyser for every kind in it, with no switch on the kind.
				case zenleNo.PK10.Enums.EChoiceAnalyChart_Group.五星图表:
					new ChartAllSee.PK10.FiveChartAnaly().StartAnaly(choiceType3, lottData);
					break;
				}
			}
			else if (gameGroup == EGameTypeGroup.C11X5)
			{
				zenleNo.C11X5.Enums.EChoiceAnalyChart choiceType4 = (zenleNo.C11X5.Enums.EChoiceAnalyChart)chartItem.Name;
				switch ((zenleNo.C11X5.Enums.EChoiceAnalyChart_Group)chartItem.GroupItem.GroupName)
				{
				case zenleNo.C11X5.Enums.EChoiceAnalyChart_Group.DanWei:
					new ChartAllSee.C11X5.OneSeeAnaly().StartAnaly(choiceType4, lottData);
					break;
				case zenleNo.C11X5.Enums.EChoiceAnalyChart_Group.QianEr:
					new ChartAllSee.C11X5.TwoSeeAnaly().StartAnaly(choiceType4, lottData);
					break;
				case zenleNo.C11X5.Enums.EChoiceAnalyChart_Group.QianSan:
					new ChartAllSee.C11X5.ThreeSeeAnaly().StartAnaly(choiceType4, lottData);
					break;
				case zenleNo.C11X5.Enums.EChoiceAnalyChart_Group.QianSi:
					// QianSi goes to a builder in another namespace whose entry method is
					// BuildAnalysisCharts rather than StartAnaly, though it takes the same two
					// arguments.
					new LotteryChartAnalysis6.AnalysisChartBuilder().BuildAnalysisCharts(choiceType4, lottData);
					break;
				case zenleNo.C11X5.Enums.EChoiceAnalyChart_Group.ZongHe:
					// ZongHe maps ZongHe_ZongHe and ZongHe_12345 to two analysers; other kinds in
					// this group draw nothing.
					switch (choiceType4)
					{
					case zenleNo.C11X5.Enums.EChoiceAnalyChart.ZongHe_ZongHe:
						new ChartAllSee.C11X5.FiveSeeAnaly().StartAnaly(choiceType4, lottData);
						break;
					case zenleNo.C11X5.Enums.EChoiceAnalyChart.ZongHe_12345:
						new ChartAllSee.C11X5.FiveChartAnaly().StartAnaly(choiceType4, lottData);
						break;
					}
					break;
				}
			}
			else if (gameGroup == EGameTypeGroup.K3)
			{
				zenleNo.K3.Enums.EChoiceAnalyChart choiceType5 = (zenleNo.K3.Enums.EChoiceAnalyChart)chartItem.Name;
				// Same layout as the SSL branch: two groups with one analyser each, and SanXin
				// split again by chart kind.
				switch ((zenleNo.K3.Enums.EChoiceAnalyChart_Group)chartItem.GroupItem.GroupName)
				{
				case zenleNo.K3.Enums.EChoiceAnalyChart_Group.YiXin:
					new ChartAllSee.K3.OneSeeAnaly().StartAnaly(choiceType5, lottData);
					break;
				case zenleNo.K3.Enums.EChoiceAnalyChart_Group.ErXin:
					new ChartAllSee.K3.TwoSeeAnaly().StartAnaly(choiceType5, lottData);
					break;
				case zenleNo.K3.Enums.EChoiceAnalyChart_Group.SanXin:
					switch (choiceType5)
					{
					case zenleNo.K3.Enums.EChoiceAnalyChart.SanXin_123:
						new ChartAllSee.K3.ThreeSeeAnaly().StartAnaly(choiceType5, lottData);
						break;
					case zenleNo.K3.Enums.EChoiceAnalyChart.SanXin_FenWeiTu:
						new ChartAllSee.K3.ThreeChartAnaly().StartAnaly(choiceType5, lottData);
						break;
					}
					break;
				}
			}
			else if (gameGroup == EGameTypeGroup.KL10)
			{
				zenleNo.KL10.Enums.EChoiceAnalyChart choiceType6 = (zenleNo.KL10.Enums.EChoiceAnalyChart)chartItem.Name;
				// Each of the four handled groups maps to one analyser whatever the chart kind.
				switch ((zenleNo.KL10.Enums.EChoiceAnalyChart_Group)chartItem.GroupItem.GroupName)
				{
				case zenleNo.KL10.Enums.EChoiceAnalyChart_Group.DanWei:
					new ChartAllSee.KL10.OneSeeAnaly().StartAnaly(choiceType6, lottData);
					break;
				case zenleNo.KL10.Enums.EChoiceAnalyChart_Group.QianEr:
					new ChartAllSee.KL10.TwoSeeAnaly().StartAnaly(choiceType6, lottData);
					break;
				case zenleNo.KL10.Enums.EChoiceAnalyChart_Group.QianSan:
					new ChartAllSee.KL10.ThreeSeeAnaly().StartAnaly(choiceType6, lottData);
					break;
				case zenleNo.KL10.Enums.EChoiceAnalyChart_Group.ZongHe:
					new ChartAllSee.KL10.AllSeeAnaly().StartAnaly(choiceType6, lottData);
					break;
				}
			}
			else if (gameGroup == EGameTypeGroup.KL8)
			{
				zenleNo.KL8.Enums.EChoiceAnalyChart choiceType7 = (zenleNo.KL8.Enums.EChoiceAnalyChart)chartItem.Name;
				// From here on the chart kind alone chooses the analyser; the group name is not
				// read for KL8, XY28 or LHC.
				switch (choiceType7)
				{
				case zenleNo.KL8.Enums.EChoiceAnalyChart.综合走势_风道图表:
					new ChartAllSee.KL8.AllSeeAnaly().StartAnaly(choiceType7, lottData);
					break;
				case zenleNo.KL8.Enums.EChoiceAnalyChart.综合图表_所有形态:
					// This kind goes to ChartAnalysis12.ChartBuilder through BuildChartData rather
					// than to an analyser under ChartAllSee.KL8.
					new ChartAnalysis12.ChartBuilder().BuildChartData(choiceType7, lottData);
					break;
				}
			}
			else if (gameGroup == EGameTypeGroup.XY28)
			{
				zenleNo.XY28.Enums.EChoiceAnalyChart choiceType8 = (zenleNo.XY28.Enums.EChoiceAnalyChart)chartItem.Name;
				// Two kinds, each with its own analyser; any other XY28 kind draws nothing.
				switch (choiceType8)
				{
				case zenleNo.XY28.Enums.EChoiceAnalyChart.ZongHe_123:
					new ChartAllSee.XY28.ThreeSeeAnaly().StartAnaly(choiceType8, lottData);
					break;
				case zenleNo.XY28.Enums.EChoiceAnalyChart.ZongHe_FenWeiTu:
					new ChartAllSee.XY28.ThreeChartAnaly().StartAnaly(choiceType8, lottData);
					break;
				}
			}
			else if (gameGroup == EGameTypeGroup.LHC)
			{
				zenleNo.LHC.Enums.EChoiceAnalyChart choiceType9 = (zenleNo.LHC.Enums.EChoiceAnalyChart)chartItem.Name;
				switch (choiceType9)
				{
				case zenleNo.LHC.Enums.EChoiceAnalyChart.综合图表_所有形态:
					new ChartAllSee.LHC.AllChartAnaly().StartAnaly(choiceType9, lottData);
					break;
				case zenleNo.LHC.Enums.EChoiceAnalyChart.综合图表_特码走势:
					new ChartAllSee.LHC.TeSeeAnaly().StartAnaly(choiceType9, lottData);
					break;
				}
			}
		}
	}
}
