/*
 * A WPF user control that charts missing-period analysis results with Visifire and shows a text
 * summary beside the chart. LoadChoices fills the checkbox list and subscribes to list selection,
 * menu setting changes and lottery data changes. List selection, data changes and some menu
 * changes rebuild through GetAnalyChart, which takes fresh results from
 * ObvonexMeth().AnalyMissing. The chart is created on the first successful analysis and kept in
 * _Chart, and both external event handlers do nothing while it is still null. The checked names
 * reach the rest of the program through App.MissingProject.AnalyPositionItems.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using zenleNo;
using zenleNo.Classs;
using zenleNo.Enums;

using elvaDex;
using zalvaVia;
using zalvaVia.ClassTypes;


namespace ixdaDex.ViewCharts
{
    /// <summary>
    /// Missing.xaml 的交互逻辑
    /// </summary>
    public partial class Missing : UserControl
    {
        /// <summary>
        /// Rows bound as the ItemsSource of CT_ListViewGroup; the selection handler reads IsChoice
        /// from these same objects, so replacing the list elsewhere would disconnect it from what
        /// the user checks.
        /// </summary>
        private List<ListViewChoiceMultiple> _ListViewChoiceItemsNowView;


        /// <summary>
        /// Stays null until GetAnalyChart first succeeds, and the handlers test it to tell whether
        /// a chart exists yet.
        /// </summary>
        private Visifire.Charts.Chart _Chart;

        public Missing()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each input item becomes an unchecked row that keeps only its Name. Every event
        /// subscription happens here, so the control reacts to nothing until this has run.
        /// </summary>
        internal void LoadChoices(List<zenleNo.Structs.ListViewChoiceItem> chartAnalyItems)
        {
            _ListViewChoiceItemsNowView = chartAnalyItems.Select(a => new ListViewChoiceMultiple()
            {
                IsChoice = false,
                Name = a.Name
            })
                .ToList();
            this.CT_ListViewGroup.ItemsSource = _ListViewChoiceItemsNowView;

            this.CT_ListViewGroup.SelectionChanged += CT_ListViewGroup_SelectionChanged;

            App.MissingProject.DataChangle += new MenuMissing.DataChangleHandler(Item_DataChangle);
            
            App.AppCoreProject.LotteryDatacChangedEvent += new EventHandler(AppCoreProject_LotteryDatacChangedEvent);
            MainHelper.CacheGifImage(this.BT_AdvImg, "AdvMissing.gif");
        }

        void AppCoreProject_LotteryDatacChangedEvent(object sender, EventArgs e)
        {

            // Before the user has produced a first chart, a lottery data change is ignored;
            // afterwards it rebuilds with the new data.
            if (_Chart != null)
            {
                GetAnalyChart();
                Thread.Sleep(100);
            }
        }



        /// <summary>
        /// Display-only settings patch the live chart in place, while count and sort settings
        /// change the analysis itself and need a full rebuild.
        /// </summary>
        void Item_DataChangle(EMenuColdHeatEvent EventType, MenuMissing sender)
        {
            if (_Chart == null)
                return;

            // Menu changes are ignored while no positions have been chosen.
            if (App.MissingProject.AnalyPositionItems == null)
                return;

            switch (EventType)
            {
                case EMenuColdHeatEvent.ChartTheme:
                    _Chart.Theme = (string)sender.ChartTheme;
                    break;
                case EMenuColdHeatEvent.ChartShape:
                    // Index 0 is valid because GetAnalyChart always leaves exactly one series in
                    // the chart.
                    _Chart.Series[0].RenderAs = GetChartShape(sender.ChartShape);
                    break;
                case EMenuColdHeatEvent.View3D:
                    _Chart.View3D = sender.View3D;
                    break;
                case EMenuColdHeatEvent.DisDataIndex:
                    _Chart.Series[0].LabelEnabled = sender.DisDataIndex;
                    break;
                case EMenuColdHeatEvent.SumDataCount:
                case EMenuColdHeatEvent.DelayDataCount:
                case EMenuColdHeatEvent.DataSort:
                    GetAnalyChart();
                    break;
            }
        }

        /// <summary>
        /// Maps the menu's shape index to a render type; for example, 3 gives Point, and any value
        /// outside 0 to 5 falls back to Column.
        /// </summary>
        private Visifire.Charts.RenderAs GetChartShape(int val)
        {
            switch (val)
            {
                case 0:
                    return Visifire.Charts.RenderAs.Column;
                case 1:
                    return Visifire.Charts.RenderAs.Bar;
                case 2:
                    return Visifire.Charts.RenderAs.Radar;
                case 3:
                    return Visifire.Charts.RenderAs.Point;
                case 4:
                    return Visifire.Charts.RenderAs.Spline;
                case 5:
                    return Visifire.Charts.RenderAs.StepLine;
                default:
                    return Visifire.Charts.RenderAs.Column;
            }
        }

        void CT_ListViewGroup_SelectionChanged(object sender, RoutedEventArgs e)
        {

            var ItemsSelected = _ListViewChoiceItemsNowView.Where(a => a.IsChoice == true).Select(a => a.Name).ToList();
            // If every row is unchecked, the previous positions and chart are left unchanged.
            if (ItemsSelected.Count < 1)
                return;
            App.MissingProject.AnalyPositionItems=ItemsSelected;
             GetAnalyChart();
        }



        /// <summary>
        /// Runs the analysis for the current game type group, and on any non-empty Error returns
        /// before touching the chart or the summary.
        /// </summary>
        private void GetAnalyChart()
        {
            var cSChartAnalyResult = new ObvonexMeth().AnalyMissing(App.AppCoreProject.GameTypeGroup);
            if (!string.IsNullOrEmpty(cSChartAnalyResult.Error))
                return;

            Visifire.Charts.DataSeries dataSeries = new Visifire.Charts.DataSeries();
            dataSeries.LabelEnabled = App.MissingProject.DisDataIndex;
            dataSeries.RenderAs = GetChartShape(App.MissingProject.ChartShape);

            // One point per result entry; Bar charts label it as XLabel:YLabel, for example
            // "3:12", and other shapes show only YLabel.
            for (int j = 0; j < cSChartAnalyResult.ResultData.Count; j++)
            {
                Visifire.Charts.DataPoint dataPoint = new Visifire.Charts.DataPoint();

                dataPoint.AxisXLabel = cSChartAnalyResult.ResultData[j].XLabel;

                dataPoint.YValue = cSChartAnalyResult.ResultData[j].YValue;

                //Set LabelText
                if (dataSeries.RenderAs == Visifire.Charts.RenderAs.Bar)
                    dataPoint.LabelText = cSChartAnalyResult.ResultData[j].XLabel + ":" + cSChartAnalyResult.ResultData[j].YLabel;
                else
                    dataPoint.LabelText = cSChartAnalyResult.ResultData[j].YLabel;

                //Add DataPoint to Series
                dataSeries.DataPoints.Add(dataPoint);
            }

            if (_Chart != null)
            {
                // On a rebuild, only the title and the single series are swapped, so theme, 3D and
                // other settings applied by the menu handler survive.
                _Chart.Titles[0]  = new Visifire.Charts.Title(){ Text=cSChartAnalyResult .Title};
                _Chart.Series.Clear();
                _Chart.Series.Add(dataSeries);
            }
            else
            {
                // First build: configure the chart once, place it in GD_ChartContent and reveal
                // the summary panel.
                _Chart = new Visifire.Charts.Chart();
                _Chart.Focusable = false;
                _Chart.AnimationEnabled = true;
                _Chart.AnimatedUpdate = true;
                _Chart.IndicatorEnabled =false;
                _Chart.ToolBarEnabled =false;
                _Chart.ZoomingEnabled = false;
                _Chart.ScrollingEnabled = false;
                _Chart.Padding = new Thickness(20);
                _Chart.BorderThickness = new Thickness(0);
                _Chart.Theme = (string)App.MissingProject.ChartTheme;
                _Chart.View3D = App.MissingProject.View3D;

                _Chart.AxesX.Add(new Visifire.Charts.Axis() { Title="" });
                _Chart.AxesY.Add (new Visifire.Charts.Axis() { Title = ""});

                var title = new Visifire.Charts.Title();
                title.Text = cSChartAnalyResult.Title;
                _Chart.Titles.Add(title);

                // Add Series to Chart
                _Chart.Series.Add(dataSeries);

                this.GD_ChartContent.Child = _Chart;

                this.P_InfoSum.Visibility = System.Windows.Visibility.Visible;
            }

            string Text=string.Empty;

            // Adding 0.0 forces floating-point division; YValues 4, 6 and 11 give 7. An empty
            // result gives 0 / 0.0, which is NaN.
            double average = cSChartAnalyResult.ResultData.Sum(c => c.YValue) / (cSChartAnalyResult.ResultData.Count + 0.0);
            Text += string.Format("平均遗漏{0}期", string.Format("{0}", average));
            Text += Environment.NewLine;

            // The second summary line lists every X:Y label pair in result order.
            var spgLabel = cSChartAnalyResult.ResultData.Select(c => string.Format("{0}:{1}", c.XLabel, c.YLabel));
            Text += string.Format("最大遗漏:{0}", string.Join(",", spgLabel));
            Text += Environment.NewLine;

            // The third line lists the X labels by ascending YValue; OrderBy is stable, so tied
            // entries keep their result order.
            var a = cSChartAnalyResult.ResultData.OrderBy(c => c.YValue);
            Text += string.Format("{0}", string.Join(",", a.Select(c => c.XLabel)));

            // Shows the first and last issue the analysis covered.
            TB_StartIssue.Text = cSChartAnalyResult.StartIssue;
            TB_LastIssue.Text = cSChartAnalyResult.LastIssue;

            this.TB_ForecastSum.Text = Text;
        }

 
    }
}
