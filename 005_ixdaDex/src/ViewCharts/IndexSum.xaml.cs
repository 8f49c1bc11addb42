/*
 * Shows an index-sum analysis as a Visifire chart, and redraws it when the user picks a list item,
 * when lottery data changes, or when chart settings on App.IndexSumProject change. SetChoiceItems
 * binds the list and subscribes to all three sources. chartMain stays null until RefreshChart
 * first succeeds, so data-change handlers do nothing before then and the first chart comes from a
 * selection. RefreshChart builds a new series on each call. Theme, label and 3D settings are
 * applied straight to the existing chart without rebuilding it.
 */
namespace ixdaDex.ViewCharts {
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using Visifire.Charts;
    using zalvaVia;
    using zenleNo.Enums;
    using zenleNo.Structs;
    using lanroNo.Controls;
    using elvaDex;
    using zalvaVia.ClassTypes;
    
    
    public partial class IndexSum : UserControl {
        /// <summary>
        /// Created on the first successful RefreshChart; null tells the handlers that no chart is
        /// shown yet.
        /// </summary>
        private Chart chartMain;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IndexSum() {
            this.InitializeComponent();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetChoiceItems(List<ListViewChoiceItem> list) {
            this.CT_ListViewGroup.ItemsSource = list;
            // Handlers are added and never removed, so each further call adds another subscription
            // and another refresh per event.
            this.CT_ListViewGroup.SelectionChanged += CT_ListViewGroup_SelectionChanged;
            
            App.IndexSumProject.DataChangle += IndexSumProject_DataChangle;

            App.AppCoreProject.LotteryDatacChangedEvent += new EventHandler(AppCoreProject_LotteryDatacChangedEvent);

            MainHelper.CacheGifImage(this.BT_AdvImg, "AdvTiLian.png");
        }

        /// <summary>
        /// 中奖号码发生更新时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void AppCoreProject_LotteryDatacChangedEvent(object sender, EventArgs e) {
            // Nothing to update before the first chart exists.
            if (chartMain == null) return;

            this.RefreshChart();
            // Blocks the calling thread for 100 ms after the redraw.
            Thread.Sleep(100);
        }

        private void IndexSumProject_DataChangle(EMenuColdHeatEvent e, MenuIndexSum args) {
            if (chartMain == null) return;

            // Count and sort changes alter the analysed data, and a shape change alters pie
            // labelling, so these rebuild the series; theme, label and 3D changes only adjust the
            // current chart.
            switch (e) {
                case EMenuColdHeatEvent.SumDataCount:
                    this.RefreshChart();
                    break;
                case EMenuColdHeatEvent.DelayDataCount:
                    this.RefreshChart();
                    break;
                case EMenuColdHeatEvent.DataSort:
                    this.RefreshChart();
                    break;
                case EMenuColdHeatEvent.ChartShape:
                    // RefreshChart then replaces this series with a new one whose shape is read
                    // from App.IndexSumProject.ChartShape.
                    chartMain.Series[0].RenderAs = ToRenderAs(args.ChartShape);
                    this.RefreshChart();

                    break;
                case EMenuColdHeatEvent.ChartTheme:
                    chartMain.Theme = args.ChartTheme;

                    break;
                case EMenuColdHeatEvent.DisDataIndex:
                    // Affects only the current series; the next RefreshChart reads DisDataIndex
                    // again.
                    chartMain.Series[0].LabelEnabled = args.DisDataIndex;

                    break;
                case EMenuColdHeatEvent.View3D:
                    chartMain.View3D = args.View3D;
                    break;
                default:
                    break;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private RenderAs ToRenderAs(int shape) {
            // For example, 2 gives Radar, and any value outside 0 to 5, such as -1 or 6, falls
            // back to Column.
            switch (shape) {
                case 0:
                    return RenderAs.Column;
                case 1:
                    return RenderAs.Pie;
                case 2:
                    return RenderAs.Radar;
                case 3:
                    return RenderAs.StackedArea;
                case 4:
                    return RenderAs.Spline;
                case 5:
                    return RenderAs.StepLine;
                default:
                    return RenderAs.Column;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void CT_ListViewGroup_SelectionChanged(object sender, RoutedEventArgs e) {
            // Null when the selection is cleared, in which case nothing is stored or redrawn.
            if (this.CT_ListViewGroup.SelectedItem == null) {
                return;
            }
            // The choice is stored on the shared project object before the chart is redrawn.
            App.IndexSumProject.AnalyPositionItem = (ListViewChoiceItem)this.CT_ListViewGroup.SelectedItem;
            this.RefreshChart();
        }

        /// <summary>
        /// 图表刷新
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RefreshChart() {
            // A non-empty Error stops the refresh and leaves any existing chart unchanged.
            SChartAnalyResult A_0 = ((IObvonex)new ObvonexMeth()).AnalyIndexSum(App.AppCoreProject.GameTypeGroup);

            if (!string.IsNullOrEmpty(A_0.Error)) return;

            DataSeries dataSeries = new DataSeries();
            var A_1 = App.IndexSumProject;
            dataSeries.LabelEnabled = A_1.DisDataIndex;

            dataSeries.RenderAs = this.ToRenderAs(A_1.ChartShape);

            for (int i = 0; i < A_0.ResultData.Count; i++) {
                    
                DataPoint dataPoint = new DataPoint();

                dataPoint.AxisXLabel = A_0.ResultData[i].XLabel;
                dataPoint.YValue = A_0.ResultData[i].YValue;
                // Pie slices have no X axis, so the X label is joined to the Y label with no
                // separator, e.g. "3" and "12" give "312".
                if (dataSeries.RenderAs == RenderAs.Pie) {
                    dataPoint.LabelText = A_0.ResultData[i].XLabel + A_0.ResultData[i].YLabel;
                } else {
                    dataPoint.LabelText = A_0.ResultData[i].YLabel;
                }
                dataSeries.DataPoints.Add(dataPoint);
            }

            // On the first successful refresh, the chart is configured, given axes, a title and
            // the series, placed in GD_ChartRoot, and the method returns.
            if (this.chartMain == null) {
                this.chartMain = new Chart();
                this.chartMain.Focusable = false;
                this.chartMain.AnimationEnabled = true;
                this.chartMain.AnimatedUpdate = true;
                this.chartMain.IndicatorEnabled = false;
                this.chartMain.ToolBarEnabled = false;
                this.chartMain.ZoomingEnabled = false;
                this.chartMain.ScrollingEnabled = false;

                this.chartMain.Padding = new Thickness(20);
                this.chartMain.BorderThickness = new Thickness(0);

                // 设置样样式
                this.chartMain.Theme = A_1.ChartTheme;

                //// 是否加载3Dview
                this.chartMain.View3D = A_1.View3D;

                this.chartMain.AxesX.Add(new Axis() { Title = "位置" });
                this.chartMain.AxesY.Add(new Axis() { Title = "号码" });

                this.chartMain.Titles.Add(new Title() { Text = A_0.Title });
                this.chartMain.Series.Add(dataSeries);

                this.GD_ChartRoot.Child = chartMain;
                return;
            }

            // Later refreshes replace only the title at index 0 and the series, keeping the axes,
            // theme and 3D setting.
            this.chartMain.Titles[0] = new Title() { Text = A_0.Title };
            this.chartMain.Series.Clear();
            this.chartMain.Series.Add(dataSeries);
        }
    }
}
