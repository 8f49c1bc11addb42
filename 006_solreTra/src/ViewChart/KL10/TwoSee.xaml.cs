/*
 * Shows one analysis chart choice's data in a grid, using the same steps as the sibling grid view.
 * The choice's description becomes a prefix: in text of at least two characters, every Gs.Y3 is
 * replaced by Gs.Yg. That prefix goes in front of each Label column header's Tag, except tags
 * containing Gs.YA. The grid is then bound to the choice's entry in AnalyDataDic. On its first
 * load the grid's ScrollViewer jumps to the end, and the handler unsubscribes itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using zalvaVia;
using zenleNo.KL10;
using zenleNo.KL10.Enums;
using zenleNo.Classs;

namespace solreTra.ViewChart.KL10
{
    /// <summary>
    /// TwoSee.xaml 的交互逻辑
    /// </summary>
    public partial class TwoSee : UserControl
    {
        public TwoSee(EChoiceAnalyChart eChoiceAnalyChart)
        {
            InitializeComponent();


            // Registered early so the first load of DG_DisChart runs the scroll exactly once.
            DG_DisChart.Loaded += TwoSee_Loaded;

            var vs = eChoiceAnalyChart.ToDescription();
            if (!string.IsNullOrEmpty(vs) && vs.Length >= 2)
            {
                // A description of length zero or one is not altered before use as the prefix.
                vs = vs.Replace(Gs.Y3, Gs.Yg);
            }

            IEnumerator<DataGridColumn> vDataGridColumnIEnumerator = DG_DisChart.Columns.GetEnumerator();


            try
            {

                while (vDataGridColumnIEnumerator.MoveNext())
                {
                    var item = vDataGridColumnIEnumerator.Current;
                    if (item.Header is Label)
                    {
                        // Headers that are not Labels, or whose tag is empty, are skipped. For
                        // example, prefix "CD" with tag "Y" becomes "CDY".
                        string vTag = ((Label)item.Header).Tag.ToString();
                        if (!string.IsNullOrEmpty(vTag))
                        {
                            // A tag holding Gs.YA is excluded from prefixing and stays as written.
                            if (vTag.Contains(Gs.YA))
                            {
                                continue;
                            }

                            ((Label)item.Header).Tag = vs + vTag;
                        }
                    }
                }
            }

            finally
            {
                if (vDataGridColumnIEnumerator != null)
                {
                    vDataGridColumnIEnumerator.Dispose();
                }
            }


            // The data is attached after the header tags have their final values.
            DG_DisChart.ItemsSource = ((MenuAllSee)App.AllSeeProject).AnalyDataDic[eChoiceAnalyChart];


        }

        private void TwoSee_Loaded(object sender, RoutedEventArgs e)
        {
            //查找内部控件  DataGrid 的        dataGrid.template.findname
            // 先设置滚动条位置为最后
            var v = DG_DisChart.Template.FindName(Gs.Dg_sv, DG_DisChart);

            // With no template part named Gs.Dg_sv, the handler just removes itself and returns.
            if (v == null)
            {

                DG_DisChart.Loaded -= TwoSee_Loaded;
                return;
            }

            if (v is ScrollViewer)
            {
                ((ScrollViewer)v).ScrollToEnd();
            }

            // Removed after the first run, so reloading the grid does not scroll it again.
            DG_DisChart.Loaded -= TwoSee_Loaded;
        }
    }
}
