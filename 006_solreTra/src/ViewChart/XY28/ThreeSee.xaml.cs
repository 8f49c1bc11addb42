/*
 * Binds the grid to the analysis data for the given chart kind and, when the grid first loads,
 * jumps to its last row through the templated scroll viewer.
 */
using System.Windows;
using System.Windows.Controls;

using zalvaVia;
using zenleNo.XY28.Enums;

namespace solreTra.ViewChart.XY28
{
    /// <summary>
    /// ThreeSee.xaml 的交互逻辑
    /// </summary>
    public partial class ThreeSee : UserControl
    {
        public ThreeSee(EChoiceAnalyChart eChoiceAnalyChart)
        {
            InitializeComponent();

            DG_DisChart.ItemsSource = App.AllSeeProject.AnalyDataDic[eChoiceAnalyChart];

            DG_DisChart.Loaded += new RoutedEventHandler(DG_DisChart_Loaded);
        }


        private void DG_DisChart_Loaded(object sender, RoutedEventArgs e)
        {
            ScrollViewer scrollViewer = DG_DisChart.Template.FindName("DG_DisChart_ScrollViewer", DG_DisChart) as ScrollViewer;
            if (scrollViewer != null)
            {

                scrollViewer.ScrollToEnd();
            }

            // A new delegate with the same target and method matches the one added, so later
            // reloads keep the user's scroll position.
            DG_DisChart.Loaded -= new RoutedEventHandler(DG_DisChart_Loaded);
        }
    }
}
