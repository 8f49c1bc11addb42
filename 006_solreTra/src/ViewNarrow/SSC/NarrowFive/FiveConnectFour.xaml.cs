/*
 * User control code-behind in which clicking the close button resets the XAML-named
 * P_CustomCotrols container through the shared helper and then triggers a garbage collection.
 */
using System;
using System.Windows.Controls;

namespace solreTra.ViewNarrow.SSC.NarrowFive
{
    public partial class FiveConnectFour : UserControl
    {
        public FiveConnectFour()
        {
            InitializeComponent();
        }

        #region CustomControls Event Handlers

        private void P_ButtonClose_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ReleaseCustomControls();
            System.GC.Collect();
        }

        /// <summary>
        /// Being internal, this lets other code in the assembly run the same reset without the
        /// button click.
        /// </summary>
        internal void ReleaseCustomControls()
        {
            Helpers.ControlResetHelper.ResetControlChild(P_CustomCotrols);
        }

        #endregion
    }
}
