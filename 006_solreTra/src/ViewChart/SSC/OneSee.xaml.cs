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
    using lanroNo.ControlSet;
    using System.Linq;
    using zenleNo;
    
    
    public class OneSee : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {
        
        internal System.Windows.Controls.DataGrid DG_DisChart;
        
        private bool _contentLoaded;
        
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
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [DebuggerNonUserCode()]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/solreTra;component/viewchart/ssc/onesee.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\ViewChart\SSC\OneSee.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [DebuggerNonUserCode()]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            if ((connectionId == 1))
            {
                this.DG_DisChart = ((System.Windows.Controls.DataGrid)(target));
                return;
            }
            this._contentLoaded = true;
        }
    }

    /// <summary>
    /// UserControl_ThreeForm
    /// </summary>
    public class ThreeForm : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {
        
        internal System.Windows.Controls.DataGrid DG_DisChart;
        
        private bool _contentLoaded;
        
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
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [DebuggerNonUserCode()]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/solreTra;component/viewchart/ssc/threeform.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\ViewChart\SSC\ThreeForm.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [DebuggerNonUserCode()]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            if ((connectionId == 1))
            {
                this.DG_DisChart = ((System.Windows.Controls.DataGrid)(target));
                return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
