/*
 * Shows one analysis chart in a data grid: the constructor prefixes header label tags, binds the
 * rows for the chosen option, and the first Loaded event scrolls to the last row.
 */
using zenleNo.SSC.Enums;
using zalvaVia;
using System;
using System.Windows;
using System.Windows.Controls;

// 分析图表
namespace solreTra.ViewChart.SSC {
    /// <summary>
    /// 分析图表
    /// </summary>
    public partial class FiveSee : UserControl {
        /// <summary>
        /// 分析图表
        /// </summary>
        public FiveSee(EChoiceAnalyChart eChoiceAnalyChart) {
            InitializeComponent();
            DG_DisChart.Loaded += Grid_Loaded; // 加载后滚动到底部
            // 列头标签的 Tag 加上前缀
            string tagPrefix = "TagPrefix";
            foreach (DataGridColumn item in DG_DisChart.Columns) {
                if (item.Header is Label) {
                    string tag = ((Label)item.Header).Tag.ToString();
                    if (string.IsNullOrEmpty(tag)) { continue; }
                    // Tags with a line break are left as they are; others gain the fixed prefix,
                    // so a tag "A" becomes "TagPrefixA".
                    if (tag.Contains("\r\n")) { continue; }
                    ((Label)item.Header).Tag = tagPrefix + tag;
                }
            }
            // 报表绑定数据
            DG_DisChart.ItemsSource = App.AllSeeProject.AnalyDataDic[eChoiceAnalyChart];
        }

        // 滚动条拖到最底部
        private void Grid_Loaded(object sender, RoutedEventArgs e) {
            // Unsubscribing first means only the first load scrolls, even if the grid is loaded
            // again.
            DG_DisChart.Loaded -= Grid_Loaded; // 取消订阅事件
            if (DG_DisChart.Template.FindName("DG_ScrollViewer", DG_DisChart) is ScrollViewer scrollViewer) {
                scrollViewer.ScrollToEnd();
            }
        }
    } // class FiveSee
} // namespace
