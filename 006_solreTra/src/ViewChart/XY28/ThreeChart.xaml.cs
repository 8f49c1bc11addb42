/*
 * Lists the analysis data stored under the chosen chart kind in a grid, and on the grid's first
 * load scrolls it to the last row, after which the handler removes itself.
 */
using System.Windows;
using System.Windows.Controls;

using zalvaVia;
using zenleNo.XY28.Enums;

namespace solreTra.ViewChart.XY28
{
    /// <summary>
    /// ThreeChart.xaml 的交互逻辑
    /// </summary>
    public partial class ThreeChart : UserControl
    {

        public ThreeChart(EChoiceAnalyChart eChoiceAnalyChart)
        {
            InitializeComponent();

            DG_DisChart.ItemsSource = App.AllSeeProject.AnalyDataDic[eChoiceAnalyChart];
            DG_DisChart.Loaded += new RoutedEventHandler(DG_DisChart_Loaded);
        }

        private void DG_DisChart_Loaded(object sender, RoutedEventArgs e)
        {
            // The template's parts are ready once the grid has loaded; if this named viewer is
            // absent, the grid stays unscrolled.
            ScrollViewer scrollViewer = DG_DisChart.Template.FindName("DG_DisChart_ScrollViewer", DG_DisChart) as ScrollViewer;
            if (scrollViewer != null)
            {

                scrollViewer.ScrollToEnd();
            }

            DG_DisChart.Loaded -= new RoutedEventHandler(DG_DisChart_Loaded);
        }
    }
}
