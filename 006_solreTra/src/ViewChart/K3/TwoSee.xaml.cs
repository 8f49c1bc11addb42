/*
 * Shows one analysis indicator's data in a grid. The constructor prefixes each labelled column
 * header's tag with the indicator's description and binds the grid to that indicator's shared
 * data. The first Loaded event scrolls the header to its end and then unhooks the handler.
 */
using zalvaVia;
using zenleNo.K3.Enums;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using zenleNo.Classs;
namespace solreTra.ViewChart.K3
{
    /// <summary>
    /// TwoSee.xaml 的交互逻辑
    /// </summary>
    public partial class TwoSee : UserControl
    {
        /// <summary>
        /// 初始化分析三级图表
        /// </summary>
        /// <param name="eChoiceAnalyChart">指标类型</param>
        public TwoSee(EChoiceAnalyChart eChoiceAnalyChart)
        {
            InitializeComponent();
            DG_DisChart.Loaded += DG_Loaded;
            string columnStr = eChoiceAnalyChart.ToDescription();
            #region 删除“()”
            // Replace strips every "()" in the description, so "Rate()" becomes "Rate".
            if (!string.IsNullOrEmpty(columnStr) && columnStr.Length >= 2)
                columnStr = columnStr.Replace("()", "");
            #endregion

            foreach (var dataGridColumn in this.DG_DisChart.Columns)
            {
                if (!(dataGridColumn.Header is Label))
                    continue;
                Label content = ((Label)dataGridColumn.Header);
                // Tag must be set on every Label header, or ToString throws.
                string day = content.Tag.ToString();
                //列名为空不添加Tag值
                if (string.IsNullOrEmpty(day))
                    continue;
                // Headers whose tag contains resource text 8326 keep their tag unprefixed.
                if (day.Contains(StrResourceApi.StrGet(8326).ToString()))
                    continue;
                //添加Tag值区分表格类别
                content.Tag = (columnStr) + day;
            }
            DG_DisChart.ItemsSource = App.AllSeeProject.AnalyDataDic[eChoiceAnalyChart];
        }

        /// <summary>
        /// 动态表格Loaded
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void DG_Loaded(object sender, RoutedEventArgs e)
        {
            // The template is applied by Loaded time. If it has no part with this name, obj is
            // null and the scroll is skipped.
            object obj = this.DG_DisChart.Template.FindName("PPDataHeaderScrollViewer", this.DG_DisChart);
            if (obj is ScrollViewer)
                ((ScrollViewer)obj).ScrollToEnd();
            this.DG_DisChart.Loaded -= DG_Loaded;
        }
    }
}
