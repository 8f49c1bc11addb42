/*
 * Shows one chart kind in a grid: its description, with "尾" removed, prefixes the Label column
 * header Tags, the grid binds to that kind's shared analysis data, and the first load scrolls to
 * the last row.
 */
using zalvaVia;
using zenleNo.PK10.Enums;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using zenleNo.Classs;

namespace solreTra.ViewChart.PK10
{
    /// <summary>
    /// OneSee.xaml 的交互逻辑
    /// </summary>
    public partial class OneSee : UserControl
    {
        public OneSee(EChoiceAnalyChart eChoiceAnalyChart)
        {
            InitializeComponent();
            var title = ((EChoiceAnalyChart)eChoiceAnalyChart).ToDescription();
            if (!string.IsNullOrEmpty(title) && title.Length >= 2)
            {
                title = title.Replace("尾", "");
            }
            foreach (var item in DG_DisChart.Columns)
            {
                if (item.Header is Label)
                {
                    var currentTxt = ((Label)item.Header).Tag.ToString();
                    // Empty Tags or ones containing "↓" stay unchanged; with title "A" and Tag "B"
                    // the result is "AB".
                    if (!string.IsNullOrEmpty(currentTxt) && !currentTxt.Contains("↓"))
                    {
                        ((Label)item.Header).Tag = title + currentTxt;
                    }
                }
            }
            DG_DisChart.ItemsSource = App.AllSeeProject.AnalyDataDic[eChoiceAnalyChart];
            this.DG_DisChart.Loaded += new RoutedEventHandler(ScrollViewerEx_Loaded);
        }

        void ScrollViewerEx_Loaded(object sender, RoutedEventArgs e)
        {
            ScrollViewer scrollViewer = null;
            // The scroll viewer sits inside the grid's template, which exists only once the grid
            // has loaded.
            scrollViewer = DG_DisChart.Template.FindName("DG_DisChartScrollView", DG_DisChart) as ScrollViewer;
            if (scrollViewer != null)
            {
                scrollViewer.ScrollToEnd();
            }
            // Unsubscribing limits scrolling to the first load; a new delegate for the same method
            // still matches.
            this.DG_DisChart.Loaded -= new RoutedEventHandler(ScrollViewerEx_Loaded);
        }
    }
}
