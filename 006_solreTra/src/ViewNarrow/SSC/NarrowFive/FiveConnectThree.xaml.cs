/*
 * Code-behind for a WPF user control whose close handler resets the P_CustomCotrols element
 * through Helpers.ControlResetHelper and then forces collection.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace solreTra.ViewNarrow.SSC.NarrowFive
{
    public partial class FiveConnectThree : UserControl
    {
        public FiveConnectThree()
        {
            InitializeComponent();
        }

        #region CustomControls Event Handlers

        private void P_ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            ReleaseCustomControls();
            // The collection comes after the reset call, so it runs once the helper has finished
            // with the child controls.
            GC.Collect();
        }

        internal void ReleaseCustomControls()
        {
            Helpers.ControlResetHelper.ResetControlChild(P_CustomCotrols);
        }

        #endregion
    }
}
