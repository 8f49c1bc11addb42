/*
 * Binds a data grid to the shared analysis collection for one chart kind, and on the grid's first
 * load scrolls it to its last rows.
 */
using zalvaVia;
using zenleNo.KL8.Enums;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace solreTra.ViewChart.KL8
{//1
    public partial class AllSee : UserControl
    {//2
        public AllSee(EChoiceAnalyChart eChoiceAnalyChart)
        {//3
            this.InitializeComponent();

            DG_DisChart.ItemsSource = ((Dictionary<System.Enum, ObservableCollection<object>>)((MenuAllSee)zalvaVia.App.AllSeeProject).AnalyDataDic)[eChoiceAnalyChart];
            DG_DisChart.Loaded += new System.Windows.RoutedEventHandler(DG_DisChart_Loaded);
        }//3

        void DG_DisChart_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {//3
            // A template without a ScrollViewer part of this name yields null, so no scroll
            // happens, but the handler is still removed.
            ScrollViewer scrollViewer = DG_DisChart.Template.FindName("DG_DisChart", DG_DisChart) as ScrollViewer;
            if (scrollViewer != null)//4
            {//4
                scrollViewer.ScrollToEnd();
            }//4

            DG_DisChart.Loaded -= new System.Windows.RoutedEventHandler(DG_DisChart_Loaded);
        }//3
    }//2
}//1
