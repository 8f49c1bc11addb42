/*
 * Shows the analysis data for one chart choice in a grid. The constructor first rewrites the Tag
 * of Label column headers using the text from ToDescription, then binds the grid to that choice's
 * entry in the shared analysis dictionary. A Loaded handler that runs once scrolls the grid to its
 * end after the template is applied.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using zalvaVia;
using zenleNo.SSL;
using zenleNo.Classs;
using System.Windows.Controls.Primitives;

namespace solreTra.ViewChart.SSL
{
    /// <summary>
    /// OneSee.xaml 的交互逻辑
    /// </summary>
    public partial class OneSee : UserControl
    {
        /// <summary>
        /// 分析-表格 创建
        /// </summary>
        public OneSee(zenleNo.SSL.Enums.EChoiceAnalyChart eChoiceAnalyChart)
        {
            this.InitializeComponent();

            this.DG_DisChart.Loaded += DG_DisChart_Loaded;

            var sr = eChoiceAnalyChart.ToDescription() ?? "";

            // Removes every "xx" from the text; text shorter than two characters cannot contain it
            // and is kept as it is.
            if (!string.IsNullOrEmpty(sr) && sr.Length >= 2)
            {
                sr = sr.Replace(@"xx", "");
            }

            foreach (var s in this.DG_DisChart.Columns)
            {
                // Only Label headers whose tag is non-empty and has no hyphen get the prefix: for
                // example, text "AB" with tag "1" becomes "AB1".
                if (!(s.Header is Label))
                {
                    continue;
                }

                var a = (s.Header as Label).Tag.ToString();

                if (string.IsNullOrEmpty(a))
                {
                    continue;
                }

                if (a.Contains(@"-"))
                {
                    continue;
                }

                (s.Header as Label).Tag = sr + a;
            }

            this.DG_DisChart.ItemsSource = App.AllSeeProject.AnalyDataDic[eChoiceAnalyChart];
        }

        /// <summary>
        /// 当第一个视图渲染后
        /// </summary>
        private void DG_DisChart_Loaded(object sender, RoutedEventArgs e)
        {
            // The scroll viewer is named inside the grid's control template, so it can only be
            // found once the grid has loaded; if it is absent, no scrolling happens.
            var v = this.DG_DisChart.Template.
                    FindName(@"DG_DisChart_ScrollViewer", this.DG_DisChart) as ScrollViewer;
            if (v != null)
            {
                v.ScrollToEnd();
            }

            // Unsubscribing limits the jump to the first load, so a later reload keeps the user's
            // scroll position.
            this.DG_DisChart.Loaded -= DG_DisChart_Loaded;
        }

    }
}
