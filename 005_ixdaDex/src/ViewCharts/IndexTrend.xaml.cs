/*
 * Shows index-trend analysis results as a paged line chart with 50 points per page. BindChoices
 * wires the choice list, the pager and the app-level events. A choice selection, a count change in
 * the menu, or new lottery data runs RefreshData, which recomputes the analysis, sets the pager
 * range and selects the last page. The pager then raises OnDataPageChanged, which builds the chart
 * on the first valid page and copies that page's slice into pageData. BindChoices must run before
 * any of this, because it creates pageData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using zenleNo.Enums;
using zenleNo.Structs;
using zalvaVia;
using zalvaVia.ClassTypes;
using Resources2;
using lanroNo.Controls;
using elvaDex;
using Visifire.Charts;
using System.Collections.ObjectModel;
using System.Threading;

namespace ixdaDex.ViewCharts
{
	public partial class IndexTrend : UserControl
	{
		private Chart chart;
		/// <summary>
		/// Latest analysis output; RefreshData replaces it and OnDataPageChanged reads its title
		/// and rows.
		/// </summary>
		private SChartAnalyResult analyResult;
		/// <summary>
		/// Bound as the chart series' data source, so refilling it redraws the chart without
		/// rebinding.
		/// </summary>
		private ObservableCollection<SChartResultData> pageData;

		public IndexTrend()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Must be called once before use, because it creates pageData and subscribes every
		/// handler.
		/// </summary>
		internal void BindChoices(List<ListViewChoiceItem> choiceItems)
		{
			pageData = new ObservableCollection<SChartResultData>();
			CT_ListViewGroup.ItemsSource = choiceItems;
			CT_ListViewGroup.SelectionChanged += OnChoiceSelectionChanged;
			DP_DataPager.DataPageChangle += OnDataPageChanged;
			zalvaVia.App.IndexTrendProject.DataChangle += OnIndexTrendChanged;
			zalvaVia.App.AppCoreProject.LotteryDatacChangedEvent += OnLotteryDataChanged;
			MainHelper.CacheGifImage(BT_AdvImg, ResourceStrings.XLjy9k0yey(6206));
		}

		private void OnLotteryDataChanged(object sender, EventArgs e)
		{
			if (chart != null)
			{
				RefreshData();
				Thread.Sleep(100);
			}
		}

		private void OnIndexTrendChanged(EMenuIndexTrendEvent eventType, MenuIndexTrend menu)
		{
			// Menu changes are ignored until a page has been shown and the chart exists.
			if (chart == null)
			{
				return;
			}
			switch (eventType)
			{
			case EMenuIndexTrendEvent.SumDataCount:
			case EMenuIndexTrendEvent.DelayDataCount:
				RefreshData();
				break;
			case EMenuIndexTrendEvent.DisDataIndex:
				// The chart has a single series, added when the chart is created.
				chart.Series[0].LabelEnabled = menu.DisDataIndex;
				break;
			case EMenuIndexTrendEvent.View3D:
				chart.View3D = menu.View3D;
				break;
			case EMenuIndexTrendEvent.ChartTheme:
				chart.Theme = menu.ChartTheme;
				break;
			}
		}

		private void OnChoiceSelectionChanged(object sender, RoutedEventArgs e)
		{
			if (CT_ListViewGroup.SelectedItem != null)
			{
				// The chosen item is stored on the shared project before RefreshData runs the
				// analysis.
				zalvaVia.App.IndexTrendProject.AnalyPositionItem = (ListViewChoiceItem)CT_ListViewGroup.SelectedItem;
				RefreshData();
			}
		}

		private void RefreshData()
		{
			int pageCount = 0;
			IObvonex obvonex = new ObvonexMeth();
			analyResult = obvonex.AnalyIndexTrend(zalvaVia.App.AppCoreProject.GameTypeGroup);
			// On error the pager keeps its previous range and the chart keeps its old page.
			if (!string.IsNullOrEmpty(analyResult.Error))
			{
				return;
			}
			if (analyResult.ResultData == null || analyResult.ResultData.Count == 0)
			{
				DP_DataPager.MinDataPage = 0;
				DP_DataPager.MaxDataPage = 0;
				DP_DataPager.SelectPage = 0;
				return;
			}
			DP_DataPager.MinDataPage = 1;
			// Ceiling division, for example 120 rows gives 2 full pages plus 1 partial page, so 3
			// pages.
			pageCount = analyResult.ResultData.Count / 50;
			if (analyResult.ResultData.Count % 50 > 0)
			{
				pageCount++;
			}
			DP_DataPager.MaxDataPage = pageCount;
			// Pads the front with default rows until the count is a multiple of 50, so the last
			// page holds the newest 50 rows; for 120 rows, 30 defaults are inserted and page 1
			// holds them plus the first 20 real rows.
			for (int count = analyResult.ResultData.Count; count < pageCount * 50; count++)
			{
				analyResult.ResultData.Insert(0, default(SChartResultData));
			}
			// Setting the page is expected to raise DataPageChangle, which fills the chart.
			DP_DataPager.SelectPage = pageCount;
		}

		private void OnDataPageChanged(object sender, RoutedEventArgs e)
		{
			// The pager passes the page number as the sender.
			int page = (int)sender;
			// The chart is built only once, the first time a page of 1 or more arrives.
			if (chart == null && page >= 1)
			{
				chart = new Chart();
				chart.Focusable = false;
				chart.AnimationEnabled = true;
				chart.AnimatedUpdate = true;
				chart.IndicatorEnabled = false;
				chart.ToolBarEnabled = false;
				chart.ZoomingEnabled = false;
				chart.Padding = new Thickness(20.0);
				chart.BorderThickness = new Thickness(0.0);
				chart.ScrollingEnabled = false;
				Axis axis = new Axis();
				axis.ScrollBarOffset = 1.0;
				axis.AxisLabels = new AxisLabels
				{
					Angle = -45.0
				};
				chart.AxesX.Add(axis);
				chart.Theme = zalvaVia.App.IndexTrendProject.ChartTheme;
				chart.View3D = zalvaVia.App.IndexTrendProject.View3D;
				chart.Titles.Add(new Title());
				DataSeries dataSeries = new DataSeries();
				dataSeries.MarkerSize = 12.0;
				dataSeries.LineThickness = 2.0;
				DataMapping dataMapping = new DataMapping();
				dataMapping.MemberName = ResourceStrings.XLjy9k0yey(1440);
				dataMapping.Path = ResourceStrings.XLjy9k0yey(1440);
				dataSeries.DataMappings.Add(dataMapping);
				DataMapping dataMapping2 = new DataMapping();
				dataMapping2.MemberName = ResourceStrings.XLjy9k0yey(1456);
				dataMapping2.Path = ResourceStrings.XLjy9k0yey(1480);
				dataSeries.DataMappings.Add(dataMapping2);
				DataMapping dataMapping3 = new DataMapping();
				dataMapping3.MemberName = ResourceStrings.XLjy9k0yey(1496);
				dataMapping3.Path = ResourceStrings.XLjy9k0yey(1518);
				dataSeries.DataMappings.Add(dataMapping3);
				dataSeries.DataSource = pageData;
				dataSeries.LabelEnabled = zalvaVia.App.IndexTrendProject.DisDataIndex;
				dataSeries.RenderAs = RenderAs.Line;
				chart.Series.Add(dataSeries);
				GD_ChartRoot.Child = chart;
				DP_DataPager.Visibility = Visibility.Visible;
			}
			if (chart != null)
			{
				chart.Titles[0].Text = analyResult.Title;
			}
			pageData.Clear();
			if (analyResult.ResultData.Count < 1)
			{
				return;
			}
			// Page p starts at index p*50-50, so page 2 covers indices 50 to 99.
			for (int index = page * 50 - 50; index < analyResult.ResultData.Count; index++)
			{
				if (pageData.Count >= 50)
				{
					break;
				}
				pageData.Add(analyResult.ResultData[index]);
			}
		}
	}
}
