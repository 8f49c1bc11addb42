/*
 * Shows one analysis chart in a data grid. The constructor prefixes the column header tags with
 * the chart's description and binds the grid to that chart's rows from a shared dictionary. A
 * one-shot Loaded handler then scrolls to the last row.
 */
using zalvaVia;
using solreTra;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using lanleTor;
using zenleNo.Classs;

namespace solreTra.ViewChart.PK10
{
    public partial class FourSee : UserControl
    {
        public FourSee(zenleNo.PK10.Enums.EChoiceAnalyChart eChoiceAnalyChart)
        {
            InitializeComponent();
            DG_DisChart.Loaded += new RoutedEventHandler(FourSee_Loaded);

            string s = eChoiceAnalyChart.ToDescription();
            if (!string.IsNullOrEmpty(s) && s.Length >= 2)
            {
                // Removes every "-分析" occurrence, so the tags get the bare chart name as their
                // prefix.
                s = s.Replace("-分析", "");
            }

            foreach (var item in DG_DisChart.Columns)
            {
                if (item.Header is Label)
                {
                    string tag = ((Label)item.Header).Tag.ToString();
                    // Empty tags, or tags containing TAG_MARKER, stay as they are. Others are
                    // prefixed, so description X and tag Y become XY.
                    if (string.IsNullOrEmpty(tag) || tag.Contains("TAG_MARKER"))
                    {
                        continue;
                    }

                    ((Label)item.Header).Tag = s + tag;
                }
            }

            DG_DisChart.ItemsSource = zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceAnalyChart];
        }

        void FourSee_Loaded(object sender, RoutedEventArgs e)
        {
            var frameworkTemplate = this.DG_DisChart.Template;
            if (frameworkTemplate != null)
            {
                // The scroll viewer is found by name inside the grid's template. If it is absent,
                // nothing scrolls.
                var scrollViewer = frameworkTemplate.FindName("DG_DisChart_ScrollViewer", DG_DisChart) as ScrollViewer;

                if (scrollViewer != null)
                {
                    scrollViewer.ScrollToEnd();
                }
            }
            // Detaching here means the scroll to the end happens only on the first load.
            DG_DisChart.Loaded -= new RoutedEventHandler(FourSee_Loaded);
        }
    }
}
