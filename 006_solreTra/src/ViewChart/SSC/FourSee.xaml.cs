/*
 * Same chart view as FiveSee, except that header label tags are prefixed with the chosen option's
 * description instead of a fixed string.
 */
using zenleNo.SSC.Enums;
using zalvaVia;
using System;
using System.Windows;
using System.Windows.Controls;
using zenleNo.Classs;

// 分析图表
namespace solreTra.ViewChart.SSC {
    /// <summary>
    /// 分析图表
    /// </summary>
    public partial class FourSee : UserControl {
        /// <summary>
        /// 分析图表
        /// </summary>
        public FourSee(EChoiceAnalyChart eChoiceAnalyChart) {
            InitializeComponent();
            DG_DisChart.Loaded += Grid_Loaded; // 加载后滚动到底部
            // 选项说明作为列头 Tag 的前缀
            var predictionDesc = eChoiceAnalyChart.ToDescription();
            // Descriptions of two or more characters lose every "、" separator, so "A、B" becomes
            // the prefix "AB"; shorter ones are used unchanged.
            if (!string.IsNullOrEmpty(predictionDesc) && predictionDesc.Length >= 2) {
                predictionDesc = predictionDesc.Replace("、", "");
            }
            foreach (DataGridColumn item in DG_DisChart.Columns) {
                if (item.Header is Label) {
                    string tag = ((Label)item.Header).Tag.ToString();
                    if (string.IsNullOrEmpty(tag)) {
                        continue;
                    }
                    if (tag.Contains("\r\n")) {
                        continue;
                    }
                    ((Label)item.Header).Tag = predictionDesc + tag;
                }
            }
            // 报表绑定数据
            DG_DisChart.ItemsSource = App.AllSeeProject.AnalyDataDic[eChoiceAnalyChart];
        }

        // 滚动条拖到最底部
        private void Grid_Loaded(object sender, RoutedEventArgs e) {
            DG_DisChart.Loaded -= Grid_Loaded; // 取消订阅事件
            // If the template has no part named DG_ScrollViewer, nothing scrolls.
            if (DG_DisChart.Template.FindName("DG_ScrollViewer", DG_DisChart) is ScrollViewer scrollViewer) {
                scrollViewer.ScrollToEnd();
            }
        }
    } // class FourSee
} // namespace
