/*
 * WPF user control code-behind whose close button passes the P_CustomCotrols element to a shared
 * reset helper and then forces a garbage collection.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace solreTra.ViewNarrow.SSC.NarrowFive
{
    public partial class FiveBasics : UserControl
    {
        public FiveBasics()
        {
            InitializeComponent();
        }       
        #region CustomControls Event Handlers

        private void P_ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            ReleaseCustomControls();
            // Runs a full blocking collection right after the reset instead of waiting for the
            // runtime's own schedule.
            GC.Collect();
        }

        internal void ReleaseCustomControls()
        {
            Helpers.ControlResetHelper.ResetControlChild(P_CustomCotrols);
        }

        #endregion
    }
}
