/*
 * A user control that draws a chart from the lottery analysis for the current game type group and
 * shows summary text beside it. SetChoices must run first: it fills a checkbox list and subscribes
 * to selection changes, menu setting changes and lottery data changes. Checking at least one item
 * stores the checked names in App.ColdHeatProject.AnalyPositionItems and calls Draw. Draw creates
 * the chart on its first run and later replaces only the title and series. The menu and lottery
 * handlers do nothing until that first Draw has created the chart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using lanroNo.Controls;
using System.Windows.Controls;
using Visifire.Charts;
using System.Windows;
using zalvaVia.ClassTypes;
using zenleNo.Enums;
using zalvaVia;
using zenleNo.Classs;
using elvaDex;

namespace ixdaDex.ViewCharts
{
    /// <summary>
    /// ColdHeat.xaml 的交互逻辑
    /// </summary>
    public partial class ColdHeat : UserControl
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ColdHeat()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Items behind the checkbox list. Their IsChoice flags are read again on every selection
        /// change. The field is null until SetChoices runs.
        /// </summary>
        List<ListViewChoiceMultiple> ListViewChoiceMultiples;

        /// <summary>
        /// Created by the first Draw. While it is null nothing has been drawn yet, and the menu and
        /// lottery handlers return early.
        /// </summary>
        Chart Chart;

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="playTypes"></param>
        internal void SetChoices(List<zenleNo.Structs.ListViewChoiceItem> playTypes)
        {
            // Every item starts unchecked, so no chart appears until the user checks one.
            ListViewChoiceMultiples = playTypes.Select(p => new ListViewChoiceMultiple() { IsChoice = false, Name = p.Name }).ToList();

            CT_ListViewGroup.ItemsSource = ListViewChoiceMultiples;

            //--------监听用户点击体育项目
            CT_ListViewGroup.SelectionChanged += new SelectionChangedEventHandler(CT_ListViewGroup_SelectionChanged);

            //------添加菜单改变事件------
            App.ColdHeatProject.DataChangle += new MenuColdHeat.DataChangleHandler(ColdHeatProject_DataChangle);

            //--------添加开奖完成事件，更新号码
            App.AppCoreProject.LotteryDatacChangedEvent += new EventHandler(AppCoreProject_LotteryDatacChangedEvent);

            MainHelper.CacheGifImage(BT_AdvImg, "Resources/ColdHeat/Adv/CqssqAdv.gif");
        }

        /// <summary>
        /// 事件用户点击菜单的玩法
        /// </summary>
        /// <param name="a"></param>
        /// <param name="e"></param>
        void CT_ListViewGroup_SelectionChanged(object a, RoutedEventArgs e)
        {
            // Reads the IsChoice flags from the items themselves rather than from the event
            // arguments, so it relies on the list binding having already updated them.
            var enums = ListViewChoiceMultiples.Where(p => p.IsChoice == true).Select(p => p.Name).ToList();

            // When every item is unchecked, the previous selection stays in AnalyPositionItems and
            // the chart is left unchanged.
            if (enums.Count >= 1)
            {
                App.ColdHeatProject.AnalyPositionItems = enums;

                Draw();
            }
        }

        /// <summary>
        /// 监听开奖完成事件，更新页面数据
        /// </summary>
        /// <param name="a"></param>
        /// <param name="e"></param>
        void AppCoreProject_LotteryDatacChangedEvent(object a, EventArgs e)
        {
            if (Chart == null)
            {
                return;
            }

            Draw();

            // Blocks the thread that raised the event for 100 ms after the redraw.
            Thread.Sleep(100);
        }

        /// <summary>
        /// 监听菜单属性改变事件
        /// </summary>
        /// <param name="a"></param>
        /// <param name="e"></param>
        void ColdHeatProject_DataChangle(EMenuColdHeatEvent a, MenuColdHeat e)
        {
            if (Chart == null)
            {
                return;
            }

            // Menu changes are ignored until some selection has been stored.
            if (App.ColdHeatProject.AnalyPositionItems == null)
            {
                return;
            }

            switch (a)
            {
                case EMenuColdHeatEvent.DisDataIndex:
                    Chart.Series[0].LabelEnabled = e.DisDataIndex;
                    break;

                case EMenuColdHeatEvent.ChartTheme:

                    Chart.Theme = e.ChartTheme;

                    break;

                case EMenuColdHeatEvent.ChartShape:

                    // The shape is set on the current series, but Draw still runs because labels
                    // are built differently for Bar and the series is rebuilt anyway.
                    Chart.Series[0].RenderAs = ColdHeatEnumRenderAsToVisifireRenderAs(e.ChartShape);

                    Draw();

                    break;
                    
                case EMenuColdHeatEvent.View3D:

                    Chart.View3D = e.View3D;
                    break;

                // These settings change the analysed data itself, so the whole chart is redrawn.
                case EMenuColdHeatEvent.SumDataCount:
                case EMenuColdHeatEvent.DelayDataCount:
                case EMenuColdHeatEvent.DataSort:
                    Draw();

                    break;
            }         
        }


        /// <summary>
        /// 绘制冷热数据
        /// </summary>
        private void Draw()
        {
            IObvonex obvonex = new ObvonexMeth();

            // If the result carries a non-empty Error, Draw returns and the previous chart and
            // texts stay as they were.
            var chart = obvonex.AnalyColdHeat(App.AppCoreProject.GameTypeGroup);

            if (!String.IsNullOrEmpty(chart.Error))
            {
                return;
            }

            //-------数据
            DataSeries dataSeries = new DataSeries();

            dataSeries.LabelEnabled = App.ColdHeatProject.DisDataIndex;

            dataSeries.RenderAs = ColdHeatEnumRenderAsToVisifireRenderAs(App.ColdHeatProject.ChartShape);

            foreach (var item in chart.ResultData)
            {
                DataPoint dataPoint = new DataPoint();

                dataPoint.AxisXLabel = item.XLabel;

                dataPoint.YValue = item.YValue;

                // A Bar chart gets its number in the label as well as the count; other shapes show
                // only YLabel.
                if (dataSeries.RenderAs == RenderAs.Bar)
                {
                    dataPoint.LabelText = item.XLabel + " " + item.YLabel;
                }
                else
                {
                    dataPoint.LabelText = item.YLabel;
                }

                dataSeries.DataPoints.Add(dataPoint);
            }

            //-------视图页面
            if (Chart == null)
            {
                // First-draw path: it fixes the interaction settings, builds both axes and the
                // title once, and attaches the chart to the view.
                Chart = new Chart();

                Chart.ScrollingEnabled = false;

                Chart.AnimationEnabled = true;

                Chart.AnimatedUpdate = true;

                Chart.ToolBarEnabled = false;

                Chart.IndicatorEnabled = false;

                Chart.ZoomingEnabled = false;

                Chart.Focusable = false;

                //-------其他属性
                Chart.Theme = App.ColdHeatProject.ChartTheme;

                Chart.View3D = App.ColdHeatProject.View3D;

                Chart.BorderThickness = new Thickness(0);

                Chart.Padding = new Thickness(20);

                //-------X轴
                Chart.AxesX.Add(new Axis() { Title = "号码" });

                //-------Y轴 
                Chart.AxesY.Add(new Axis() { Title = "数量" });

                //--------标题
                Chart.Titles.Add(new Title() { Text = chart.Title });

                Chart.Series.Add(dataSeries);

                //--------添加视图
                GD_ChartContent.Child = Chart;

                // The summary panel becomes visible only after the first successful draw.
                P_InfoSum.Visibility = Visibility.Visible;
            }
            else
            {
                //--------标题
                Chart.Titles[0] = new Title() { Text = chart.Title };

                Chart.Series.Clear();

                Chart.Series.Add(dataSeries);
            }

            //------预测值
            string info = string.Empty;
            //--------单倍投入
            info += string.Format("预计单倍投入：{0}", chart.AnalyDataCount / (chart.ResultData.Count + 0.0) * App.ColdHeatProject.AnalyPositionItems.Count);

            info += Environment.NewLine;

            // Joins each XLabel directly to its YLabel, with no separator between them.
            var ff = chart.ResultData.Select(d => string.Format("{0}{1}", d.XLabel, d.YLabel));
            //--------佣金
            info += string.Format("本期佣金：{0}", string.Join("，", ff));

            info += Environment.NewLine;

            // Orders by YValue from lowest to highest. OrderBy is stable, so tied entries keep
            // their original order.
            var re = chart.ResultData.OrderBy(y => y.YValue);

            info += string.Format("号码：{0}", string.Join("，", re.Select(p => p.XLabel)));

            //-------上下期
            TB_StartIssue.Text = chart.StartIssue;

            TB_LastIssue.Text = chart.LastIssue;

            TB_ForecastSum.Text = info;
        }

        /// <summary>
        /// 枚举转换
        /// </summary>
        /// <param name="enmu"></param>
        /// <returns></returns>
        private RenderAs ColdHeatEnumRenderAsToVisifireRenderAs(int enmu)
        {
            // Maps the menu's shape index to a Visifire render type. Any value outside 0–5 falls
            // back to Column, the same as 0.
            switch (enmu)
            {
                case 0:
                    return RenderAs.Column;

                case 1:
                    return RenderAs.Bar;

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
    }
}
