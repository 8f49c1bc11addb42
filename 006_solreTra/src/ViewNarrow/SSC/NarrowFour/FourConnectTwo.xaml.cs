using System;
using System.Windows;
using System.Windows.Controls;

namespace solreTra.ViewNarrow.SSC.NarrowFour
{
    public partial class FourConnectTwo : System.Windows.Controls.UserControl
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FourConnectTwo()
        {
            InitializeComponent();
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void click_ResetSSSCFinished(object sender, RoutedEventArgs e)
        {
            CustomCotrols_SSSCFinish();
            // This runs after the clear so that controls freed by it, and not held elsewhere, are
            // collected at once.
            System.GC.Collect();
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        #region  CustomCotrols_SSSCFinish
        internal void CustomCotrols_SSSCFinish()
        {
            // Clearing an empty area does nothing, so pressing the button again is harmless.
            P_CustomCotrols.Children.Clear();
        }


        #endregion
    }
}
