using zenleNo.KL10.Enums;
using zalvaVia;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using zenleNo.Classs;

namespace solreTra.ViewChart.KL10
{
    /// <summary>
    /// 显示资料操作汇总
    /// </summary>
    public partial class ThreeSee : UserControl
    {
        public ThreeSee(EChoiceAnalyChart eChoiceAnalyChart)
        {
            this.InitializeComponent();
            this.DG_DisChart.Loaded += (DG_DisChart_Loaded);
            this.ShowDataGrid(eChoiceAnalyChart);
        }

        private void DG_DisChart_Loaded(object sender, RoutedEventArgs e)
        {
            object ctr = this.DG_DisChart.Template.FindName("DG_ScrollViewer", this.DG_DisChart);
            if (ctr != null && ctr is ScrollViewer)
            {
                ((ScrollViewer)ctr).ScrollToEnd();
            }
            this.DG_DisChart.Loaded -= (DG_DisChart_Loaded);
        }

        #region 绑定数据
        private void ShowDataGrid(EChoiceAnalyChart eChoiceAnalyChart)
        {
            string description = eChoiceAnalyChart.ToDescription();
            if (!string.IsNullOrEmpty(description) && description.Length >= 2)
            {
                description = description.Replace("-", "");
            }

            foreach (DataGridColumn column in this.DG_DisChart.Columns)
            {
                Label label = column.Header as Label;
                if (label == null)
                {
                    continue;
                }
                string tag = Convert.ToString(label.Tag);
                if (string.IsNullOrEmpty(tag))
                {
                    continue;
                }
                if (tag.Contains("Load"))
                {
                    continue;
                }
                label.Tag = description + tag;
            }

            this.DG_DisChart.ItemsSource = ((Dictionary<Enum, System.Collections.ObjectModel.ObservableCollection<object>>)((MenuAllSee)zalvaVia.App.AllSeeProject).AnalyDataDic)[eChoiceAnalyChart];
        }
        #endregion

        #region 组件引用结构

        #endregion

    }
}
