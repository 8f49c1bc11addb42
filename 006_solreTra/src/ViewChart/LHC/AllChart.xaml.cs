/*
 * Shows the analysis data picked by an EChoiceAnalyChart value in the DG_DisChart grid, taking
 * rows from AnalyDataDic on App.AllSeeProject cast to MenuAllSee, and scrolls the grid's
 * ScrollViewer to the end when the grid first loads.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using zalvaVia;
using zenleNo.LHC.Enums;

namespace solreTra.ViewChart.LHC
{
    /// <summary>
    /// AllChart.xaml 的交互逻辑
    /// </summary>
    public partial class AllChart : UserControl
    {
        public AllChart(EChoiceAnalyChart eChoiceAnalyChart)
        {
            InitializeComponent();
            DG_DisChart.Loaded += DG_DisChart_Loaded;
            DG_DisChart.ItemsSource = ((MenuAllSee)App.AllSeeProject).AnalyDataDic[eChoiceAnalyChart];
        }

        void DG_DisChart_Loaded(object sender, RoutedEventArgs e)
        {
            object child;
            while (true)
            {
                child = ((this.DG_DisChart.Template.FindName("DG_DisChart", this.DG_DisChart)) as ScrollViewer);
                if (child == null)
                {
                    // Both branches detach the handler, so the scroll runs only on the first
                    // Loaded event and not on later reloads of the control.
                    this.DG_DisChart.Loaded -= DG_DisChart_Loaded;
                    break;
                }
                if (child is ScrollViewer)
                {
                    ((ScrollViewer)child).ScrollToEnd();
                    this.DG_DisChart.Loaded -= DG_DisChart_Loaded;
                    break;
                }
            }
        }
    }
}
