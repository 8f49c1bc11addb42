/*
 * Builds a grid view for one analysis chart choice. The constructor takes the choice's description
 * text. In text of two or more characters it replaces every Gs.Y3 with Gs.Yg. It prefixes the
 * result onto each Label column header's Tag and then binds the grid to the choice's entry in the
 * shared AnalyDataDic. A Loaded handler then scrolls the grid's inner ScrollViewer to the end once
 * and detaches itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using zalvaVia;
using zenleNo.K3;
using zenleNo.K3.Enums;
using zenleNo.Classs;

namespace solreTra.ViewChart.K3
{
    /// <summary>
    /// OneSee.xaml 的交互逻辑
    /// </summary>
    public partial class OneSee : UserControl
    {
        public OneSee(EChoiceAnalyChart eChoiceAnalyChart)
        {
            InitializeComponent();
            // Hooked before the columns and data are set up, so the first Loaded of the grid
            // triggers the scroll.
            DG_DisChart.Loaded += TwoSee_Loaded;

            var vs = eChoiceAnalyChart.ToDescription();
            if (!string.IsNullOrEmpty(vs) && vs.Length >= 2)
            {
                // Descriptions shorter than two characters skip the replacement and are used as
                // the prefix unchanged.
                vs = vs.Replace(Gs.Y3, Gs.Yg);
            }


            IEnumerator<DataGridColumn> vDataGridColumnIEnumerator= DG_DisChart.Columns.GetEnumerator();

            try
            {
                while (vDataGridColumnIEnumerator.MoveNext())
                {
                    var item = vDataGridColumnIEnumerator.Current;
                    if (item.Header is Label)
                    {
                        // Only Label headers take part. An empty tag is left as is; otherwise the
                        // prefix is prepended, e.g. prefix "AB" and tag "X" give "ABX".
                        string vTag = ((Label) item.Header).Tag.ToString();
                        if (!string.IsNullOrEmpty(vTag))
                        {
                            // Tags containing Gs.YA keep their original value with no prefix.
                            if (vTag.Contains(Gs.YA))
                            {
                                continue;
                            }

                            ((Label) item.Header).Tag = vs + vTag;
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


            // Bound only after every header tag has been rewritten.
            DG_DisChart.ItemsSource = ((MenuAllSee) App.AllSeeProject).AnalyDataDic[eChoiceAnalyChart];

        }

        private void TwoSee_Loaded(object sender, RoutedEventArgs e)
        {
            //查找内部控件  DataGrid 的        dataGrid.template.findname
            // 先设置滚动条位置为最后
            var v= DG_DisChart.Template.FindName(Gs.Dg_sv, DG_DisChart);

            // If the template has no part named Gs.Dg_sv, nothing is scrolled, but the handler is
            // still detached.
            if (v == null)
            {

                DG_DisChart.Loaded -= TwoSee_Loaded;
                return;
            }

            if (v is ScrollViewer)
            {
                ((ScrollViewer)v).ScrollToEnd();
            }

            // Detaching means later reloads of the grid keep the user's scroll position.
            DG_DisChart.Loaded -= TwoSee_Loaded;
        }
    }
}
