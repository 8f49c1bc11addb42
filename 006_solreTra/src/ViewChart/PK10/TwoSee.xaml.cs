/*
 * Shows the analysis data for one EChoiceAnalyChart value in DG_DisChart. Before binding, it
 * prefixes each Label column header's Tag with the value's description, so the tags carry the
 * chosen chart's name. It then binds the rows from the shared AnalyDataDic and scrolls the grid to
 * its last row when it first loads.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using zalvaVia;
using zenleNo.PK10.Enums;
using zenleNo.Classs;

namespace solreTra.ViewChart.PK10
{
    /// <summary>
    /// TwoSee.xaml 的交互逻辑
    /// </summary>
    public partial class TwoSee : UserControl
    {
        public TwoSee(EChoiceAnalyChart eChoiceAnalyChart)
        {
            InitializeComponent();
            DG_DisChart.Loaded += DG_DisChart_Loaded;

            string str = eChoiceAnalyChart.ToDescription();
            if (!string.IsNullOrEmpty(str) && str.Length >= 2)
            {
                // Descriptions of two or more characters lose every "123" substring; for example
                // "X123" becomes the prefix "X". Empty or one-character descriptions are used
                // unchanged.
                str = str.Replace("123", "");
            }
            foreach (var item in DG_DisChart.Columns)
            {
                if (item.Header is Label)
                {
                    string columnTag = (((Label)item.Header).Tag).ToString();
                    if (!string.IsNullOrEmpty(columnTag))
                    {
                        // Tags containing 和值 are left as they are, as are empty tags; every other
                        // Label header gets the prefix.
                        if (columnTag.Contains("和值"))
                        {
                            continue;
                        }
                    }
                    else
                    {
                        continue;
                    }
                    ((Label)item.Header).Tag = str + columnTag;
                }
            }

            DG_DisChart.ItemsSource = ((MenuAllSee)App.AllSeeProject).AnalyDataDic[eChoiceAnalyChart];
        }

        void DG_DisChart_Loaded(object sender, RoutedEventArgs e)
        {
            object child;
            while (true)
            {
                child = ((this.DG_DisChart.Template.FindName("DG_DisChart", this.DG_DisChart)) as ScrollViewer);
                if (child == null)
                {
                    // Either branch removes the handler, so the scroll to the end happens only on
                    // the first Loaded event.
                    this.DG_DisChart.Loaded -= DG_DisChart_Loaded;
                    break;
                }
                if (child is ScrollViewer)
                {
                    ((ScrollViewer)child).ScrollToEnd();
                    this.DG_DisChart.Loaded -= DG_DisChart_Loaded;
                    break;
                }
            }
        }
    }
}
