#pragma warning disable 1591

namespace solreTra.ViewNarrow.C11X5.NarrowThree {
    
    public partial class ThreeConnectTwo : System.Windows.Controls.UserControl {
        
        
        
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ThreeConnectTwo() {
            InitializeRuntime();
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
        
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime() {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CollectGarbage() {
            System.GC.Collect();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResetCustomControls(object that) { 
            Helpers.ControlResetHelper.ResetControlChild(that); 
        } 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LoadView(object component, object uri) { 
            System.Windows.Application.LoadComponent(component, (System.Uri)uri);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AttachClick(object button, object handler) { 
            ((System.Windows.Controls.Primitives.ButtonBase)(button)).Click += (System.Windows.RoutedEventHandler)handler;
        }
    }
}

#pragma warning restore 1591
