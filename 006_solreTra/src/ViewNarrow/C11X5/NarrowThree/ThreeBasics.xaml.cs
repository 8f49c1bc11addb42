#pragma warning disable 1591

namespace solreTra.ViewNarrow.C11X5.NarrowThree {
    
    
    /// <summary>
    /// ThreeBasics
    /// </summary>
    public partial class ThreeBasics : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {
        
        
        #line 36 "..\..\..\..\..\..\kwPellatra.ViewNarrow.C11X5.C11X5Narrow.Three\Classes\ThreeBasics.xaml"
        internal System.Windows.Controls.Grid P_CustomCotrols;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ThreeBasics() {
            InitializeRuntime();
            giNqeBFt57e6xSZtxke(this);
            InitializeComponent();
        }
        
        // Action add to Button
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	    private void RP_Reset_Grid(object sender, System.Windows.RoutedEventArgs e)
        {
            Reset_Grid();//User-Action
            CollectGarbage();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void Reset_Grid()
        {
            ResetCustomControls(P_CustomCotrols);
        }

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/solreTra.ViewNarrow.C11X5.Narrow.Three;component/classes/threebasics.xaml", System.UriKind.Relative);
            LoadView(this, resourceLocater);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            AttachClick(((System.Windows.Controls.Button)(target)), new System.Windows.RoutedEventHandler(RP_Reset_Grid));
            return;
            case 2:
            this.P_CustomCotrols = ((System.Windows.Controls.Grid)(target));
            return;
            }
            this._contentLoaded = true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime() {
            iZUVLAgMadBuU4qMXM.q80o9JUMeLgQKHoxh5.UAnxRk4zvMkPD(); 
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CollectGarbage() {
            System.GC.Collect();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ResetCustomControls(object that) { 
            ugQ00nq08CfUi7I4SP.oEo9FGJTL0vooguNpG.jve3mKD5G(that); 
        } 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LoadView(object that, object that1) { 
            System.Windows.Application.LoadComponent(that, (System.Uri)that1);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AttachClick(object that, object that1) { 
            ((System.Windows.Controls.Primitives.ButtonBase)(that)).Click += (System.Windows.RoutedEventHandler)that1;
        }
    }
}

#pragma warning restore 1591
