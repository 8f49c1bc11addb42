/*
 * Fills a data grid with the analysis rows stored under the chosen chart kind in
 * App.AllSeeProject.AnalyDataDic, then scrolls it to its last row on the grid's first Loaded
 * event.
 */
using System.Windows;
using System.Windows.Controls;
using zalvaVia;
using zenleNo.K3.Enums;

namespace solreTra.ViewChart.K3 {
    /// <summary>
    /// 角色名称：U_View
    /// 角色职责：V层，展现数据
    /// </summary>
    public partial class ThreeChart : UserControl {
        public ThreeChart(EChoiceAnalyChart eChoiceAnalyChart) {
            this.InitializeComponent();

            DG_DisChart.ItemsSource = App.AllSeeProject.AnalyDataDic[eChoiceAnalyChart];

            DG_DisChart.Loaded += DGDis_Loaded;
        }

        private void DGDis_Loaded(object sender, RoutedEventArgs e) {
            var tempCT = DG_DisChart.Template;
            var resultSV = tempCT.FindName("DataGrid_ScrollViewer", DG_DisChart);
            if (resultSV != null
                && resultSV is ScrollViewer result) {
                result.ScrollToEnd();
            }

            // Unsubscribing keeps any later Loaded event from jumping the grid back to the end.
            DG_DisChart.Loaded -= DGDis_Loaded;
        }
    }
}
