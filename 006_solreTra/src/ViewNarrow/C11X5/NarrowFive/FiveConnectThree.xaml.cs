using System;
using System.Windows;
using System.Windows.Controls;

namespace solreTra.ViewNarrow.C11X5.NarrowFive
{
    /// <summary>
    /// No copy of this tab is in the repository; it follows its sibling tabs (a grid of custom
    /// controls and a reset button).
    /// </summary>
    public partial class FiveConnectThree : UserControl
    {
        public FiveConnectThree()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            HandleAutoFeedMemory();
            GC.Collect();
        }

        internal void HandleAutoFeedMemory()
        {
            Helpers.ControlResetHelper.ResetControlChild(P_CustomCotrols);
        }
    }
}
