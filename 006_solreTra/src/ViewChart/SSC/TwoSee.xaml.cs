/*
 * Displays the chosen analysis chart in a data grid and prefixes each single-line column Tag with
 * the chart description. It fills the rows from the shared analysis dictionary and scrolls to the
 * last row once loaded.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using zenleNo.Classs;
namespace solreTra.ViewChart.SSC
{
    /// <summary>
    /// TwoSee.xaml 的交互逻辑
    /// </summary>
    public partial class TwoSee : UserControl
    {
        public TwoSee(zenleNo.SSC.Enums.EChoiceAnalyChart eChoiceAnalyChart)

        {
            this.InitializeComponent();

            // Loaded fires once the control is in the visual tree and its template's ScrollViewer
            // can be found; the handler unhooks itself, so only the first load scrolls.
            this.DG_DisChart.Loaded += new RoutedEventHandler(this.dataGridCS_Loaded);

            string header = eChoiceAnalyChart.ToDescription();
            if (!string.IsNullOrEmpty(header))
            {
                if (header.Length > 1)
                {
                    header = header.Replace("/", "");
                }
            }
            foreach (var item in this.DG_DisChart.Columns)
            {
                if(item.Header is Label)
                {
                    string colName = "";
                    if ((item.Header as Label).Tag != null)
                    {
                        colName = (item.Header as Label).Tag.ToString();
                    }
                    // Empty or missing Tags are skipped; for the rest, a null description leaves
                    // the Tag unchanged, since concatenating null adds nothing.
                    if (string.IsNullOrEmpty(colName))
                    {
                        continue;
                    }
                    if (colName.Contains("\r\n"))
                    {
                        continue;
                    }

                    (item.Header as Label).Tag = header + colName;

                }
            }

            this.DG_DisChart.ItemsSource = ((zalvaVia.MenuAllSee)zalvaVia.App.AllSeeProject).AnalyDataDic[eChoiceAnalyChart];
        }

        private void dataGridCS_Loaded(object sender, RoutedEventArgs e)
        {
            // FindName returns null when the template has no part with that name, and the type
            // check then skips the scroll.
            var InnerScrollViewer = DG_DisChart.Template.FindName("DG_ScrollViewer", DG_DisChart);
            if (InnerScrollViewer is ScrollViewer)
            {
                ((ScrollViewer)(InnerScrollViewer)).ScrollToEnd();
            }
            this.DG_DisChart.Loaded -= new RoutedEventHandler(this.dataGridCS_Loaded);
        }
    }
}
