/*
 * Code-behind for a WPF user control whose reset button resets P_CustomCotrols through
 * ControlResetHelper and then forces a garbage collection.
 */
using System;
namespace solreTra.ViewNarrow.PK10.NarrowThree
{
    using System.Windows;
    using solreTra.ViewNarrow.PK10.NarrowThree;
    using System.Windows.Threading;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for ThreeMatc.xaml
    /// </summary>
    public partial class ThreeMatc : UserControl
    {
        public
             ThreeMatc()
        {
            InitializeComponent();
        }
        private
             void ResetButton_Click
             (object sender, System.Windows.RoutedEventArgs e)
        {
            ResetControls();
            // Runs after ResetControls and blocks the UI thread until a full collection of all
            // generations finishes.
            GC.Collect();
        }
        internal
             void ResetControls()
        {
            Helpers.ControlResetHelper.ResetControlChild(P_CustomCotrols);
        }
    }
}
