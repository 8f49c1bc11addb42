/*
 * Code-behind for a WPF user control; clicking reset clears P_CustomCotrols via
 * ControlResetHelper, after which a forced garbage collection runs.
 */
using System;
namespace solreTra.ViewNarrow.PK10.NarrowFour
{
    using System.Windows;
    using System.Windows.Threading;
    using System.Windows.Controls;
    using solreTra.ViewNarrow.PK10.NarrowFour;

    /// <summary>
    /// Interaction logic for FourConnectTwo.xaml
    /// </summary>
    public partial class FourConnectTwo : UserControl
    {
        public
             FourConnectTwo()
        {
            InitializeComponent();
        }
        private
             void ResetButton_Click
             (object sender, System.Windows.RoutedEventArgs e)
        {
            ResetControls();
            GC.Collect();
        }
        /// <summary>
        /// Internal, so code elsewhere in the assembly can reset this view without the forced
        /// collection that the button click adds.
        /// </summary>
        internal
             void ResetControls()
        {
            Helpers.ControlResetHelper.ResetControlChild(P_CustomCotrols);
        }
    }
}
