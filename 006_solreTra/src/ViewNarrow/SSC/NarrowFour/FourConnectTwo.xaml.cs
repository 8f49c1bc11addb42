/*
 * WPF user control that resets its P_CustomCotrols element through Helpers.ControlResetHelper. The
 * reset runs either from the routed click handler, which then forces a garbage collection, or from
 * other code in the assembly through the internal method.
 */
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
            System.GC.Collect();
        }


        /// <summary>
        /// NoInlining keeps this method a distinct call frame instead of letting the JIT fold it
        /// into its callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        #region  CustomCotrols_SSSCFinish
        internal void CustomCotrols_SSSCFinish()
        {
            Helpers.ControlResetHelper.ResetControlChild(P_CustomCotrols);
        }


        #endregion
    }
}
