/*
 * Shows the rows of one chosen analysis chart in a data grid, prefixing column header tags with
 * "段位" in the constructor before the rows are bound, and scrolls to the last row on the first
 * load.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using zalvaVia;
using zenleNo.C11X5.Enums;


namespace solreTra.ViewChart.C11X5
{
    public partial class FiveSee
    {
        public FiveSee(EChoiceAnalyChart eChoiceAnalyChart)
        {
            InitializeComponent();
            DG_DisChart.Loaded += DG_DisChart_Loaded;

            foreach (var column in DG_DisChart.Columns)
            {
                string strColumNo;
                if (column.Header is Label)
                {
                    strColumNo = ((Label)column.Header).Tag.ToString();
                }
                else
                {
                    continue;
                }

                // A header tagged "2" becomes "段位2"; empty tags and tags already holding the
                // prefix are skipped, so it is never added twice.
                if (string.IsNullOrEmpty(strColumNo))
                {
                    continue;
                }

                if (strColumNo.Contains("段位"))
                {
                    continue;
                }

                ((Label)column.Header).Tag = "段位" + strColumNo;
            }

            DG_DisChart.ItemsSource = App.AllSeeProject.AnalyDataDic[eChoiceAnalyChart];
        }

        private void DG_DisChart_Loaded(object sender, RoutedEventArgs e)
        {
            var scrollViewer = DG_DisChart.Template.FindName("DataGrid_ScrollViewer", DG_DisChart) as ScrollViewer;
            // Both paths detach the handler, so it runs once even when no scroll viewer is found
            // in the template.
            if(scrollViewer == null)
            {

                DG_DisChart.Loaded -= DG_DisChart_Loaded;
                return;
            }
            scrollViewer.ScrollToEnd();
            DG_DisChart.Loaded -= DG_DisChart_Loaded;
        }
    }
}
