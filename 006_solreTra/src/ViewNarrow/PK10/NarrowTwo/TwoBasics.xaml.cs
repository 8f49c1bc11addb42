using System;
using System.Windows;
using System.Windows.Controls;

namespace solreTra.ViewNarrow.PK10.NarrowTwo
{
    /// <summary>
    /// No copy of this tab is in the repository; it follows its sibling tabs (a grid of custom
    /// controls and a reset button).
    /// </summary>
    public partial class TwoBasics : UserControl
    {
        public TwoBasics()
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
