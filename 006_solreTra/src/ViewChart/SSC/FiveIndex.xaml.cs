/*
 * Binds a data grid to the analysis data for the chart type passed to the constructor, after
 * prefixing the Tag of its Label column headers, and scrolls to the end once on first load.
 */
using zalvaVia;
using zenleNo.SSC.Enums;
using System;
using System.Linq;
using System.Windows.Controls;

namespace solreTra.ViewChart.SSC
{
    /// <summary>
    /// 父母五项分析统计图表
    /// </summary>
    public partial class FiveIndex : UserControl
    {
        public FiveIndex(EChoiceAnalyChart eChoiceAnalyChart)
        {
            this.InitializeComponent();
            DG_DisChart.Loaded += DG_DisChart_Loaded;
            // A Tag "AB" becomes "KWXMMAB"; tags that are empty or contain the CX项目数 constant are
            // left unchanged.
            foreach (DataGridColumn dataGridColumn in this.DG_DisChart.Columns)
            {
                if (!(dataGridColumn.Header is Label)) continue;
                // Each Label header needs a non-null Tag, because ToString is called on it
                // directly.
                string abbreviation = (dataGridColumn.Header as Label).Tag.ToString();
                if (String.IsNullOrEmpty(abbreviation)) continue;
                if (abbreviation.Contains(pellatra_cls.pellatra_const.CX项目数)) continue;
                (dataGridColumn.Header as Label).Tag = "KWXMM" + abbreviation;
            }
            // The tags are rewritten before the data is bound.
            DG_DisChart.ItemsSource = ((MenuAllSee)App.AllSeeProject).AnalyDataDic[eChoiceAnalyChart];
        }

        private void DG_DisChart_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            object scrollViewer = DG_DisChart.Template.FindName("DG_DisChart_ScrollViewer", DG_DisChart);
            if (scrollViewer is ScrollViewer)
            {
                (scrollViewer as ScrollViewer).ScrollToEnd();
            }
            // Detaching the handler limits the scroll to the first load.
            DG_DisChart.Loaded -= DG_DisChart_Loaded;
        }
    }
}
