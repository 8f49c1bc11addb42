/*
 * Code-behind for a WPF user control whose reset button resets the P_CustomCotrols element through
 * ControlResetHelper and then forces a garbage collection.
 */
using System;
namespace solreTra.ViewNarrow.PK10.NarrowFour
{
    using System.Windows;
    using solreTra.ViewNarrow.PK10.NarrowFour;
    using System.Windows.Threading;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for FourConnectThree.xaml
    /// </summary>
    public partial class FourConnectThree : UserControl
    {
        public
             FourConnectThree()
        {
            InitializeComponent();
        }

        private
             void ResetButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ResetControls();
            // Blocking full collection on the UI thread; the click handler returns only after it
            // finishes.
            GC.Collect();
        }
        internal
             void ResetControls()
        {
            Helpers.ControlResetHelper.ResetControlChild(P_CustomCotrols);
        }
    }
}
