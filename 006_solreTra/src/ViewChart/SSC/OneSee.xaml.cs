#pragma warning disable 1591

namespace solreTra.ViewChart.SSC {
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Ink;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Linq;
    using zenleNo;
    using zenleNo.Classs;
    
    
    public partial class OneSee : System.Windows.Controls.UserControl {
        
        
        
        /// <summary>
        /// 一个及两个的Chart
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OneSee(zenleNo.SSC.Enums.EChoiceAnalyChart eChoiceAnalyChart)
        {
            InitializeComponent();
            DG_DisChart.Loaded += DG_DisChart_Loaded;
            var choiceAnalyChart = eChoiceAnalyChart.ToDescription();

            if (!string.IsNullOrEmpty(choiceAnalyChart) && choiceAnalyChart.Length >= 2) {
                choiceAnalyChart = choiceAnalyChart.Replace("0", "");
            }

            using (var dg_Columns = DG_DisChart.Columns.GetEnumerator()) {
                while (dg_Columns.MoveNext()) {
                    var column = dg_Columns.Current;
                    if (!(column.Header is Label)) {
                        continue;
                    }
                    string headerName = ((Label)column.Header).Tag.ToString();
                    if (string.IsNullOrEmpty(headerName)) {
                        continue;
                    }
                    if (headerName.Contains("SKIP_MARKER")) {
                        continue;
                    }
                    ((Label)column.Header).Tag = choiceAnalyChart + headerName;
                }
            }
            DG_DisChart.ItemsSource = zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceAnalyChart];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DG_DisChart_Loaded(object sender, RoutedEventArgs e)
        {
            DG_DisChart.Loaded -= DG_DisChart_Loaded;
            var template = DG_DisChart.Template;
            var _mainScrollViewer = template.FindName("DataGrid_ScrollViewer", DG_DisChart) as ScrollViewer;
            if (_mainScrollViewer != null)
                _mainScrollViewer.ScrollToEnd();
        }
        

    }

    /// <summary>
    /// UserControl_ThreeForm
    /// </summary>
    public partial class ThreeForm : System.Windows.Controls.UserControl {
        
        
        
        /// <summary>
        /// ThreeForm
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ThreeForm(zenleNo.SSC.Enums.EChoiceAnalyChart eChoiceAnalyChart)
        {
            this.InitializeComponent();
            this.DG_DisChart.Loaded += DG_DisChart_Loaded;
            
            this.DG_DisChart.ItemsSource = zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceAnalyChart];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DG_DisChart_Loaded(object sender, RoutedEventArgs e)
        {
            this.DG_DisChart.Loaded -= DG_DisChart_Loaded;
            var template = this.DG_DisChart.Template;
            var _mainScrollViewer = template.FindName("DataGrid_ScrollViewer", this.DG_DisChart) as ScrollViewer;
            if (_mainScrollViewer != null)
                _mainScrollViewer.ScrollToEnd();
        }
        

    }
}

#pragma warning restore 1591
