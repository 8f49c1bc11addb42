/*
 * Shows one chart's analysis data in a DataGrid: the constructor prefixes each column's header Tag
 * with the chart's description, binds rows from the shared dictionary keyed by the chosen chart,
 * and a one-shot Loaded handler scrolls to the end.
 */
using System.Windows.Controls;
using zalvaVia;
using zenleNo.KL10.Enums;
using zenleNo.Classs;

namespace solreTra.ViewChart.KL10
{
    public partial class OneSee
    {
        public OneSee(EChoiceAnalyChart eChoiceAnalyChart)
        {
            InitializeComponent();
            DG_DisChart.Loaded += DG_DisChart_Loaded;

            var header = eChoiceAnalyChart.ToDescription();

            //重写表头数据
            if (!string.IsNullOrEmpty(header) && header.Length >= 2)
                header = header.Replace("数据", "");

            foreach (DataGridColumn dataGridColumn in DG_DisChart.Columns)
            {
                if (!(dataGridColumn.Header is Label label))
                    continue;

                var headerAttchContent = label.Tag?.ToString();

                if (string.IsNullOrEmpty(headerAttchContent))
                    continue;

                // Tags containing "$" stay as they are; any other tag gets the header prepended,
                // so header "A" with tag "B" becomes "AB".
                if (!headerAttchContent.Contains("$"))
                {
                    label.Tag = header + headerAttchContent;
                }
            }

            //添加用户选择查看的数据
            DG_DisChart.ItemsSource = ((MenuAllSee)zalvaVia.App.AllSeeProject).AnalyDataDic[eChoiceAnalyChart];
        }

        private void DG_DisChart_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Unsubscribing first makes the scroll happen only on the first load, not when the
            // grid is loaded again.
            DG_DisChart.Loaded -= DG_DisChart_Loaded;

            // A template without a ScrollViewer named PART_DataGridVS leaves the grid where it is.
            if (!(DG_DisChart.Template.FindName("PART_DataGridVS", DG_DisChart) is ScrollViewer scrollViewer))
                return;

            scrollViewer.ScrollToEnd();
        }
    }
}
