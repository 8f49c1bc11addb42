/*
 * WPF user control whose close button resets the P_CustomCotrols element with the shared helper
 * and then forces a garbage collection.
 */
using System;
using System.Windows.Controls;

namespace solreTra.ViewNarrow.SSC.NarrowFive
{
    public partial class FiveConnectTwo : UserControl
    {
        public FiveConnectTwo()
        {
            // Loads the XAML and binds named elements such as P_CustomCotrols, which the handlers
            // below rely on.
            InitializeComponent();
        }

        #region CustomControls Event Handlers

        private void P_ButtonClose_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ReleaseCustomControls();
            System.GC.Collect();
        }

        internal void ReleaseCustomControls()
        {
            Helpers.ControlResetHelper.ResetControlChild(P_CustomCotrols);
        }

        #endregion
    }
}
