using System;
using System.Windows;
using System.Windows.Controls;

namespace solreTra.ViewNarrow.PK10.NarrowThree
{
    /// <summary>
    /// No copy of this tab is in the repository; it follows its sibling tabs (a grid of custom
    /// controls and a reset button).
    /// </summary>
    public partial class ThreeConnectTwo : UserControl
    {
        public ThreeConnectTwo()
        {
            InitializeComponent();
        }

        private void ResetButton_Click(object sender, RoutedEventArgs e)
        {
            ResetControls();
            GC.Collect();
        }

        internal void ResetControls()
        {
            Helpers.ControlResetHelper.ResetControlChild(P_CustomCotrols);
        }
    }
}
