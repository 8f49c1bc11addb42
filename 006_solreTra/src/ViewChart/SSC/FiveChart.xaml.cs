/*
 * Binds a data grid to the application's analysis data for the chart type passed to the
 * constructor, then scrolls the grid's template scroll viewer to the end on first load.
 */
using zalvaVia;
using zenleNo.SSC.Enums;
using System.Windows.Controls;

namespace solreTra.ViewChart.SSC
{
    /// <summary>
    /// 功能：父母统计表
    /// </summary>
    public partial class FiveChart : UserControl
    {
        public FiveChart(EChoiceAnalyChart eChoiceAnalyChart)
        {
            this.InitializeComponent();
            DG_DisChart.Loaded += DG_DisChart_Loaded;
            // The cast needs App.AllSeeProject to be a MenuAllSee, and the indexer throws if the
            // dictionary has no entry for the chart type.
            DG_DisChart.ItemsSource = ((MenuAllSee)App.AllSeeProject).AnalyDataDic[eChoiceAnalyChart];
        }

        private void DG_DisChart_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            object scrollViewer = DG_DisChart.Template.FindName("DG_DisChart_ScrollViewer", DG_DisChart);
            if (scrollViewer is ScrollViewer)
            {
                (scrollViewer as ScrollViewer).ScrollToEnd();
            }
            // Unsubscribing makes the scroll to the end happen only on the first Loaded event.
            DG_DisChart.Loaded -= DG_DisChart_Loaded;
        }
    }
}
