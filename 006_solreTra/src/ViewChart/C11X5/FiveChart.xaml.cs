/*
 * Shows the rows of one chosen analysis chart in a data grid. The constructor binds the rows
 * stored for that chart choice in the application's shared project data. On the first Loaded event
 * the grid scrolls to its last row and relabels headers whose Label tag is 1 to 5 with the
 * matching position description.
 */
using System.Windows;
using System.Windows.Controls;
using zenleNo.C11X5.Enums;
using zalvaVia;
using zenleNo.Classs;


namespace solreTra.ViewChart.C11X5
{
    public partial class FiveChart
    {
        public FiveChart(EChoiceAnalyChart eChoiceAnalyChart)
        {
            InitializeComponent();
            DG_DisChart.Loaded += DG_DisChart_Loaded;
            DG_DisChart.ItemsSource = App.AllSeeProject.AnalyDataDic[eChoiceAnalyChart];
        }

        private void DG_DisChart_Loaded(object sender, RoutedEventArgs e)
        {
            // Detached at once so the scroll and relabel run only on the first load.
            DG_DisChart.Loaded -= DG_DisChart_Loaded;
            // The scroll viewer is found by name in the grid's template; without it, scrolling is
            // skipped but headers are still relabelled.
            var scrollViewer = DG_DisChart.Template.FindName("DataGrid_ScrollViewer", DG_DisChart) as ScrollViewer;
            if(scrollViewer != null)
            {
                scrollViewer.ScrollToEnd();
            }

            foreach (var column in DG_DisChart.Columns)
            {
                string strColumNo;
                // Columns whose header is not a Label are left as they are.
                if (column.Header is Label)
                {
                    strColumNo = ((Label)column.Header).Tag.ToString();
                }
                else
                {
                    continue;
                }

            

                string temp;
                // For example a tag of "3" becomes the description of Position_3; any other tag
                // falls to default and keeps its value.
                switch (strColumNo)
                {
                    case "1":
                        temp = PublicExtendedFun.ToDescription(EChoiceItemPositionAnaly.Position_1);
                        break;
                    case "2":
                        temp = PublicExtendedFun.ToDescription(EChoiceItemPositionAnaly.Position_2);
                        break;
                    case "3":
                        temp = PublicExtendedFun.ToDescription(EChoiceItemPositionAnaly.Position_3);
                        break;
                    case "4":
                        temp = PublicExtendedFun.ToDescription(EChoiceItemPositionAnaly.Position_4);
                        break;
                    case "5":
                        temp = PublicExtendedFun.ToDescription(EChoiceItemPositionAnaly.Position_5);
                        break;
                    default:
                        temp = string.Empty;
                        break;
                }
                if (string.IsNullOrEmpty(temp))
                {
                    continue;
                }
                ((Label)column.Header).Tag = temp;
            }
        }

    }
}
