using System.Windows;
using System.Windows.Controls;
using zalvaVia;
using zenleNo.LHC.Enums;

namespace solreTra.ViewChart.LHC
{
    /// <summary>
    /// TeSee.xaml 的交互逻辑. No copy of this view is in the repository; it follows its sibling
    /// chart tables: the rows of AnalyDataDic for the chosen analysis, scrolled to the newest.
    /// </summary>
    public partial class TeSee : UserControl
    {
        public TeSee(EChoiceAnalyChart eChoiceAnalyChart)
        {
            InitializeComponent();
            DG_DisChart.Loaded += DG_DisChart_Loaded;
            DG_DisChart.ItemsSource = App.AllSeeProject.AnalyDataDic[eChoiceAnalyChart];
        }

        void DG_DisChart_Loaded(object sender, RoutedEventArgs e)
        {
            DG_DisChart.Loaded -= DG_DisChart_Loaded;
            ScrollViewer scrollViewer = DG_DisChart.Template.FindName("DG_ScrollViewer", DG_DisChart) as ScrollViewer;
            if (scrollViewer != null)
            {
                scrollViewer.ScrollToEnd();
            }
        }
    }
}
