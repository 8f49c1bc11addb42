/*
 * Shows one analysis chart in a data grid. The constructor adds the chart's description as a
 * prefix to tagged column headers. It then fills the rows from the app-wide analysis dictionary,
 * looked up by the chart choice. On its first load, the grid scrolls to its last row.
 */
namespace solreTra.ViewChart.SSC
{
    using System;
    using System.CodeDom.Compiler;
    using System.Linq;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Ink;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    using zenleNo.Classs;


    public partial class ThreeSee : UserControl
    {

        public ThreeSee(zenleNo.SSC.Enums.EChoiceAnalyChart eChoiceAnalyChart)
        {
            InitializeComponent();
            this.DG_DisChart.Loaded += new RoutedEventHandler(this.dataGridCS_Loaded);

            // Slashes are removed only when the description is longer than one character, so "A/B"
            // becomes "AB" while a lone "/" is kept.
            string header = eChoiceAnalyChart.ToDescription();
            if (!string.IsNullOrEmpty(header))
            {
                if (header.Length > 1)
                {
                    header = header.Replace("/", "");
                }
            }

            foreach (var item in DG_DisChart.Columns)
            {
                if (item.Header is Label)
                {
                    string colName = "";
                    if ((item.Header as Label).Tag != null)
                    {
                        colName = (item.Header as Label).Tag.ToString();
                    }

                    if (string.IsNullOrEmpty(colName))
                    {
                        continue;
                    }

                    // Tags that span several lines are skipped, so only single-line tags get the
                    // prefix; for example, Tag "X" with description "AB" becomes "ABX".
                    if (colName.Contains("\r\n"))
                    {
                        continue;
                    }

                    (item.Header as Label).Tag = header + colName;
                }
            }

            // The dictionary indexer throws if no data was stored for this chart choice.
            this.DG_DisChart.ItemsSource = ((zalvaVia.MenuAllSee)zalvaVia.App.AllSeeProject).AnalyDataDic[eChoiceAnalyChart];

        }

        private void dataGridCS_Loaded(object sender, RoutedEventArgs e)
        {
            object obj = this.DG_DisChart.Template.FindName("DG_ScrollViewer", this.DG_DisChart);
            if (obj is ScrollViewer)
            {
                ((ScrollViewer)obj).ScrollToEnd();
            }
            // Removing a new delegate instance works because delegate equality compares target and
            // method; unhooking stops later Loaded events from scrolling again.
            this.DG_DisChart.Loaded -= new RoutedEventHandler(this.dataGridCS_Loaded);
        }

    }

}
