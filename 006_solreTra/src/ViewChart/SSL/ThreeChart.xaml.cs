/*
 * Shows one chart choice's analysis data in a grid bound from the shared analysis dictionary,
 * leaving the column headers untouched. A Loaded handler that runs once scrolls the templated
 * scroll viewer to the end, so the last rows are visible first.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using zalvaVia;
using zenleNo.SSL;

namespace solreTra.ViewChart.SSL
{
    /// <summary>
    /// ThreeChart.xaml 的交互逻辑
    /// </summary>
    public partial class ThreeChart : UserControl
    {
        /// <summary>
        /// 分析-图表 创建
        /// </summary>
        public ThreeChart(zenleNo.SSL.Enums.EChoiceAnalyChart eChoiceAnalyChart)
        {
            this.InitializeComponent();

            this.DG_DisChart.Loaded += DG_DisChart_Loaded;

            this.DG_DisChart.ItemsSource = App.AllSeeProject.AnalyDataDic[eChoiceAnalyChart];
        }

        /// <summary>
        /// 当第一个视图渲染后
        /// </summary>
        private void DG_DisChart_Loaded(object sender, RoutedEventArgs e)
        {
            var v = this.DG_DisChart.Template.
                    FindName(@"DG_DisChart_ScrollViewer", this.DG_DisChart) as ScrollViewer;
            if (v != null)
            {
                v.ScrollToEnd();
            }

            // Detaching after the first run stops later Loaded events from scrolling again.
            this.DG_DisChart.Loaded -= DG_DisChart_Loaded;
        }

    }
}
