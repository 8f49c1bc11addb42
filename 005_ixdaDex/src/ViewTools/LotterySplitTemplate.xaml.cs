/*
 * A WPF user control that takes pasted number text and shows how many entries it formats into. It
 * splits or averages that list into groups chosen by a checked radio button, lists the groups in a
 * grid, and plots a line chart for the selected group over the checked positions. BindData must be
 * called first: it creates the API object and the chart collection and hooks the text,
 * position-list and grid events. SplitList, filled by the split handler, is what the per-group
 * copy buttons search by Id. The grid's selected item feeds ComputeStatistic, which builds the
 * chart once and afterwards only refills chartSource.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Collections.Generic;
using zalvaVia;
using zenleNo.Classs;
using zenleNo.Enums;
using zalvaVia.ClassTypes;
using lanroNo;
using dradaVia;
using lanleTor;
using Visifire.Charts;
using System.Windows.Controls.Primitives;
using System.Linq;
using System.Text.RegularExpressions;
using System.Collections.ObjectModel;

namespace ixdaDex.ViewTools
{
    /// <summary>
    /// Interaction logic for LotterySplitTemplate.xaml
    /// </summary>
    public partial class LotterySplitTemplate : UserControl
    {
        /// <summary>
        /// Created in BindData, so it is null until BindData has run.
        /// </summary>
        private ICpApi cpapi;
        /// <summary>
        /// Holds the groups from the last split; it stays null until a split has run.
        /// </summary>
        private List<CLotterySplitItem> SplitList;
        /// <summary>
        /// Created on the first ComputeStatistic that reaches the drawing step and reused after
        /// that; RefreshChart does nothing while it is null.
        /// </summary>
        private Chart chart;
        /// <summary>
        /// Serves as the series' DataSource, so refilling it updates the plot without rebuilding
        /// the chart.
        /// </summary>
        private ObservableCollection<SChartResultData> chartSource;
        private int splitType;

        public int SplitType
        {
            get { return splitType; }
            set { splitType = value; }
        }

        public LotterySplitTemplate()
        {
            InitializeComponent();
            // The copy button is recognised by this resource string: BT_Action_Click compares the
            // clicked button's Tag against the same call.
            BT_Copy.Tag = Resources2.ResourceStrings.XLjy9k0yey(1384);
        }

        /// <summary>
        /// Each call subscribes the three handlers again and replaces cpapi and chartSource.
        /// </summary>
        internal void BindData(ListBoxBindingInfo bindingInfo)
        {
            LB_PositionList.ItemsSource = bindingInfo.ItemsSource;
            cpapi = new CpApi();
            chartSource = new ObservableCollection<SChartResultData>();
            LB_PositionList.SelectionChanged += LB_PositionList_SelectionChanged;
            DG_SplitResult.LoadingRow += DemoDataGrid_LoadingRow;
            TB_ResourceData.TextChanged += TB_ResourceData_TextChanged;
        }

        /// <summary>
        /// 内容发生变化清理数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TB_ResourceData_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The position count comes from the first item in the position list, whether or not it
            // is checked. It selects the base number strings used for formatting.
            var NumberCount = PublicExtendedFun.ToAnalyPosition((LB_PositionList.Items[0] as ListBoxItemsSource).Name).Count;
            var StartLotteryList = PublicExtendedFun.GetBaseNumberString(zalvaVia.App.AppCoreProject.GameTypeGroup, NumberCount);
            ///彩种类型
            var gameType = zalvaVia.App.AppCoreProject.GameTypeGroup;
            // The flag passed to LotteryFormat is false for Other, XY28 and SSL and true for every
            // other game group.
            var canExec = !(gameType == EGameTypeGroup.Other || gameType == EGameTypeGroup.XY28 || gameType == EGameTypeGroup.SSL);
            var lotteryList = cpapi.LotteryFormat(TB_ResourceData.Text, canExec, StartLotteryList);
            // SSL entries are regrouped after formatting, so the count shown is that of the
            // grouped list.
            if (gameType == EGameTypeGroup.SSL)
            {
                ///格式化号码
                lotteryList = cpapi.SingleToGroup(lotteryList);
            }
            // Only the count is kept from this list.
            TB_NumberCount.Text = lotteryList.Count.ToString();
            lotteryList.Clear();
        }

        private void DemoDataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // GetIndex is zero-based, so the first row is headed 1.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        private void BT_Action_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Several buttons share this handler and are told apart by Tag: Clear and Paste
                // are literal tags, and the copy button's tag is set in the constructor.
                var Tag = ((Button)sender).Tag.ToString();
                switch (Tag)
                {
                    case "Clear":
                        // Changing Text raises TextChanged, which recomputes the displayed count.
                        TB_ResourceData.Text = null;
                        break;
                    case "Paste":
                        TB_ResourceData.Text = Clipboard.GetText();
                        break;
                    default:
                        if (Tag == Resources2.ResourceStrings.XLjy9k0yey(1384))
                        {
                            Clipboard.SetDataObject(TB_ResourceData.Text);
                            Messages.ShowTip(Resources2.ResourceStrings.XLjy9k0yey(1390), this);
                        }
                        break;
                }
            }
            catch (Exception) { Messages.ShowTip(AppMishs.AppWordsWidgetLotterySplitTemplateKeyPastingProcessingFail101, this); }
        }

        private void BT_SplitAction_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Each group's copy button carries the group Id in its Tag. If no group matches,
                // FirstOrDefault gives null and nothing is copied. If no split has run yet,
                // SplitList is null, the lookup throws, and the catch shows the failure tip.
                var lotterySplitItemItem = SplitList.FirstOrDefault(p => p.Id.Equals(((Button)sender).Tag.ToString()));
                if (lotterySplitItemItem != null)
                {
                    var numbers = PublicExtendedFun.LotteryToSpiltGroup(lotterySplitItemItem.NumberList);
                    // Join over a one-element array returns that element alone, so the clipboard
                    // receives exactly the numbers string.
                    Clipboard.SetDataObject(string.Join(AppMishs.AppWordsWidgetLotterySplitTemplateKeyNumberCount103, new string[] { numbers }));
                    Messages.ShowTip(Resources2.ResourceStrings.XLjy9k0yey(1390), this);
                }
            }
            catch (Exception) { Messages.ShowTip(AppMishs.AppWordsWidgetLotterySplitTemplateKeyCopyingProcessingFail102, this); }
        }

        /// <summary>
        /// Walks the visual tree depth-first. A child of type T is collected and not searched
        /// further; any other child is searched recursively, and its matches are appended in tree
        /// order.
        /// </summary>
        private static List<ToggleButton> FindToggleButtons<T>(DependencyObject parent)
        {
            var result = new List<ToggleButton>();
            for (int index = 0; index < VisualTreeHelper.GetChildrenCount(parent); index++)
            {
                var child = (Visual)VisualTreeHelper.GetChild(parent, index);
                if (child == null) continue;
                if (child is T)
                    result.Add(child as ToggleButton);
                else
                    result = result.Concat(FindToggleButtons<T>(child)).ToList();
            }
            return result;
        }

        /// <summary>
        /// 分割操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BT_Split_Click(object sender, RoutedEventArgs e)
        {
            var list = new List<string[]>();
            // The same first-item position count and base strings as in the text-changed handler.
            var PositionSelect = PublicExtendedFun.ToAnalyPosition((LB_PositionList.Items[0] as ListBoxItemsSource).Name).Count;
            var StartLotteryList = PublicExtendedFun.GetBaseNumberString(zalvaVia.App.AppCoreProject.GameTypeGroup, PositionSelect);
            var GameTypeGroup = zalvaVia.App.AppCoreProject.GameTypeGroup;
            var isSplit = !(GameTypeGroup == EGameTypeGroup.Other || GameTypeGroup == EGameTypeGroup.XY28 || GameTypeGroup == EGameTypeGroup.SSL);
            // If the text is empty once the separator string is removed, the list is fetched from
            // cpapi instead of parsed from the text box.
            if (TB_ResourceData.Text.Replace(AppMishs.AppWordsWidgetLotterySplitTemplateKeyNumberCount103, "").Length < 1)
                list = cpapi.GetLotteryNumberList(isSplit, false, StartLotteryList);
            else
                list = cpapi.LotteryFormat(TB_ResourceData.Text, isSplit, StartLotteryList);
            if (zalvaVia.App.AppCoreProject.GameTypeGroup == EGameTypeGroup.SSL)
            {
                ///格式化号码
                list = cpapi.SingleToGroup(list);
            }
            ///不满足最小导出条件
            if (list.Count < 1)
            {
                Messages.ShowTip(AppMishs.AppWordsWidgetLotterySplitTemplateKeyResourceDataIsNull203, TB_ResourceData);
                return;
            }
            // The checked radio button inside P_Split picks the split; its Tag carries both the
            // mode and the numeric parameter.
            var radio = FindToggleButtons<RadioButton>(P_Split).FirstOrDefault(p => p.IsChecked == true);
            if (radio == null) return;
            // A Tag containing the resource marker chooses LotterySplit, otherwise LotteryAverage.
            var isRadio = radio.Tag.ToString().Contains(Resources2.ResourceStrings.XLjy9k0yey(1358));
            // The parameter is the Tag with every N removed; for example, a Tag of N5 gives 5.
            var param = int.Parse(Regex.Replace(radio.Tag.ToString(), "N", ""));
            // The parameter must be at least 2 and no larger than the entry count; with 10
            // entries, a parameter of 11 is refused.
            if (param < 2 || list.Count < param)
            {
                Messages.ShowTip(AppMishs.AppWordsWidgetLotterySplitTemplateKeyResourceDataIsNull203, TB_ResourceData);
                return;
            }
            ICore coreMeth = new CoreMeth();
            SplitList = isRadio ? coreMeth.LotterySplit(list, param) : coreMeth.LotteryAverage(list, param);
            DG_SplitResult.ItemsSource = null;
            // The grid shows the groups sorted by ascending NumberCount, while SplitList keeps the
            // order the split returned, which is why the copy handler looks groups up by Id.
            DG_SplitResult.ItemsSource = SplitList.OrderBy(p => p.NumberCount);  ///结果集数据转化
            ///曲线图统计绑定数据
            if (DG_SplitResult.Items.Count > 0)
            {
                // Selecting the first row picks the group that ComputeStatistic charts.
                DG_SplitResult.SelectedIndex = 0;
                DG_SplitResult.Focus();
            }
            ///刷新
            GC.Collect();
        }

        /// <summary>
        /// Meant for outside callers; it recomputes only once a chart exists.
        /// </summary>
        internal void RefreshChart()
        {
            if (chart != null)
                ComputeStatistic();
        }

        /// <summary>
        /// 选项点击
        /// 号码趋势图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBoxSplits_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComputeStatistic();
        }

        private void LB_PositionList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComputeStatistic();
        }

        /// <summary>
        /// 统计计算
        /// 趋势图统计
        /// 折线统计
        /// </summary>
        private void ComputeStatistic()
        {
            // Nothing is drawn until a grid row is selected.
            var lStatistics = (DG_SplitResult.SelectedItem as CLotterySplitItem)?.NumberList;
            if (lStatistics == null) return;
            // Reads each item's IsCheck flag, not the ListBox selection; only checked items are
            // parsed into positions, and the resulting list may be empty.
            var lsPositions = (from ListBoxItemsSource listBoxItemsSource in LB_PositionList.ItemsSource
                               where listBoxItemsSource.IsCheck
                               select PublicExtendedFun.ToAnalyPosition(listBoxItemsSource.Name)).ToList();

            ICore core = new CoreMeth();
            var SChartResultData = core.LotterySplitChart(lStatistics, lsPositions, 50);

            ///曲线图处理
            if (chart == null)
            {
                // The chart and its single line series are built once; later calls skip this block
                // and only refill chartSource.
                chart = new Chart();
                chart.Focusable = false;
                chart.AnimationEnabled = true;
                chart.AnimatedUpdate = true;
                chart.IndicatorEnabled = false;
                chart.ToolBarEnabled = false;
                chart.ZoomingEnabled = false;
                chart.Padding = new Thickness(20);
                chart.BorderThickness = new Thickness(0);
                chart.ScrollingEnabled = false;

                ///配置x
                var axisX = new Axis();
                ///坐标偏移
                axisX.ScrollBarOffset = 1;
                axisX.AxisLabels = new AxisLabels { Angle = -45 };
                chart.AxesX.Add(axisX);
                chart.Theme = "DarkTheme";
                chart.View3D = false;

                var _StartSeries = new DataSeries();
                _StartSeries.MarkerSize = 12;
                _StartSeries.LineThickness = 2;
                // Each point takes its fields from SChartResultData through these mappings,
                // matched by property path.
                _StartSeries.DataMappings.Add(new DataMapping
                {
                    MemberName = "XValue",
                    Path = "XValue"
                });
                _StartSeries.DataMappings.Add(new DataMapping
                {
                    MemberName = "YValue",
                    Path = Resources2.ResourceStrings.XLjy9k0yey(1480)
                });
                _StartSeries.DataMappings.Add(new DataMapping
                {
                    MemberName = Resources2.ResourceStrings.XLjy9k0yey(1496),
                    Path = Resources2.ResourceStrings.XLjy9k0yey(1518)
                });
                _StartSeries.DataSource = chartSource;
                _StartSeries.LabelEnabled = true;
                _StartSeries.RenderAs = RenderAs.Line;
                chart.Series.Add(_StartSeries);
                this.P_ChartRoot.Children.Add(chart);
            }
            // Clearing and then adding items one by one raises collection-change notifications,
            // which the bound series picks up.
            chartSource.Clear();
            for (int index = 0; index < SChartResultData.Count; index++)
            {
                chartSource.Add(SChartResultData[index]);
            }
        }

        /// <summary>
        /// 全选状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToggleAllSelection_Click(object sender, RoutedEventArgs e)
        {
            // Tag All selects every position and Cancel clears the selection. A change raises the
            // list's SelectionChanged and so runs ComputeStatistic, which still charts by IsCheck.
            var Tag = ((Button)sender).Tag.ToString();
            if (Tag == "All")
            {
                LB_PositionList.SelectAll();
            }
            else if (Tag == "Cancel")
            {
                LB_PositionList.SelectedIndex = -1;
            }
        }
    }
}
