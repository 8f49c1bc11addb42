/*
 * Builds a data grid for one analysis chart kind. Before binding its rows, it prefixes the Tag of
 * each column header that is a Label with the kind's description, minus the word 分析. It then
 * scrolls the grid to the end once, on first load.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using zalvaVia;
using zenleNo.K3.Enums;
using zenleNo.Classs;

namespace solreTra.ViewChart.K3 {
    /// <summary>
    /// 角色名称：V层
    /// 角色职责：展示数据
    /// </summary>
    public partial class ThreeSee : UserControl {
        public ThreeSee(EChoiceAnalyChart eChoiceAnalyChart) {
            this.InitializeComponent();

            DG_DisChart.Loaded += DGDis_Loaded;

            var etemp = eChoiceAnalyChart.ToDescription();

            // A null or empty description skips the removal. For example, a description of 和值分析
            // yields the prefix 和值.
            if (!string.IsNullOrEmpty(etemp)) {
                if (etemp.Length >= 2) {
                    etemp = etemp.Replace("分析", "");
                }
            }

            //在显示列的Tag前加上分析名称
            using (var itor = DG_DisChart.Columns.GetEnumerator()) {
                while (itor.MoveNext()) {
                    var dgc = itor.Current;

                    if (!(dgc.Header is Label))
                        continue;

                    var tagStr = (dgc.Header as Label).Tag.ToString();

                    if (string.IsNullOrEmpty(tagStr))
                        continue;

                    // Tags containing the solreTra.WorkOrder.Entities.Analy text are left without
                    // a prefix.
                    if (tagStr.Contains("solreTra.WorkOrder.Entities.Analy"))
                        continue;

                    (dgc.Header as Label).Tag = etemp + tagStr;
                }
            }

            DG_DisChart.ItemsSource = App.AllSeeProject.AnalyDataDic[eChoiceAnalyChart];
        }

        /// <summary>
        /// This is the same one-time scroll as in ThreeChart. It finds the template's named
        /// ScrollViewer, then detaches itself so later Loaded events keep the position.
        /// </summary>
        private void DGDis_Loaded(object sender, RoutedEventArgs e) {
            var tempCT = DG_DisChart.Template;
            var resultSV = tempCT.FindName("DataGrid_ScrollViewer", DG_DisChart);
            if (resultSV != null
                && resultSV is ScrollViewer result) {
                result.ScrollToEnd();
            }

            DG_DisChart.Loaded -= DGDis_Loaded;
        }
    }
}
