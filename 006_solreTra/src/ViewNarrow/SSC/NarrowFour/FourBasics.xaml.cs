using System;
using System.Windows;
using System.Windows.Controls;

namespace solreTra.ViewNarrow.SSC.NarrowFour
{
    public partial class FourBasics : System.Windows.Controls.UserControl
    {



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FourBasics()
        {
            InitializeComponent();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void click_ResetSSSCFinished(object sender, RoutedEventArgs e)
        {
            CustomCotrols_SSSCFinish();
            // Collection runs only after the clear, so detached controls not referenced elsewhere
            // can be reclaimed now. Collecting first would find them still held by the panel.
            System.GC.Collect();
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        #region  CustomCotrols_SSSCFinish
        internal void CustomCotrols_SSSCFinish()
        {
            // Clearing an already empty area does nothing, so repeated presses are harmless.
            P_CustomCotrols.Children.Clear();
        }
        #endregion
    }
}
