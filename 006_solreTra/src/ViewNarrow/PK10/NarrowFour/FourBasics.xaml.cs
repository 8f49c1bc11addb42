/*
 * Code-behind for a WPF user control: its reset button hands P_CustomCotrols to
 * ControlResetHelper, then forces a garbage collection.
 */
using System;
namespace solreTra.ViewNarrow.PK10.NarrowFour
{
    using System.Windows;
    using System.Windows.Threading;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for FourBasics.xaml
    /// </summary>
    public partial class FourBasics : UserControl
    {
        public
             FourBasics()
        {
            // Must run before ResetControls, since it loads the markup that supplies
            // P_CustomCotrols.
            InitializeComponent();
        }
        private
             void ResetButton_Click
             (object sender, System.Windows.RoutedEventArgs e)
        {
            ResetControls();
            GC.Collect();
        }
        internal
             void ResetControls()
        {
            Helpers.ControlResetHelper.ResetControlChild(P_CustomCotrols);
        }
    }
}
