using System;
using System.Windows;
using System.Windows.Controls;

namespace solreTra.ViewNarrow.SSC.NarrowFour
{
    public partial class FourConnectThree : System.Windows.Controls.UserControl
    {


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FourConnectThree()
        {
            InitializeComponent();
        }



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void click_ResetSSSCFinished(object sender, RoutedEventArgs e)
        {
            CustomCotrols_SSSCFinish();
            // The clear must come first. While the panel still holds its children, this collection
            // cannot reclaim them.
            System.GC.Collect();
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        #region  CustomCotrols_SSSCFinish
        internal void CustomCotrols_SSSCFinish()
        {
            // Removing the children detaches them from the visual tree, so the area can be filled
            // again. On an empty area this does nothing.
            P_CustomCotrols.Children.Clear();
        }
        #endregion
    }
}
