#pragma warning disable 1591

namespace solreTra.ViewNarrow.C11X5.NarrowThree {
    
    public partial class ThreeConnectTwo : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {
        
        #line 41 "..\..\..\..\..\..\kwPellatra.ViewNarrow.C11X5.Narrow.Three\Classes\ThreeConnectTwo.xaml"
        internal System.Windows.Controls.Grid P_CustomCotrols;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ThreeConnectTwo() {
            InitializeRuntime();
            ajq1SgFzcQj7ZeR4Ypa(this);
            this.InitializeComponent();
        }
        
        // Action add to Button
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	    private void Execute_Move_Me_To_Grid(object sender, System.Windows.RoutedEventArgs e)
        {
            Reset_Grid();
            CollectGarbage();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void Reset_Grid()
        {
            ResetCustomControls(P_CustomCotrols);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/solreTra.ViewNarrow.C11X5.Narrow.Three;component/classes/threeconnecttwo.xaml", System.UriKind.Relative);
            LoadView(this, resourceLocater);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            AttachClick(((System.Windows.Controls.Button)(target)), new System.Windows.RoutedEventHandler(Execute_Move_Me_To_Grid));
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
