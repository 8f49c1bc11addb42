using System;
using System.Windows;
using System.Windows.Controls;

namespace solreTra.ViewNarrow.C11X5.NarrowFour
{
    /// <summary>
    /// No copy of this tab is in the repository; it follows its sibling tabs (a grid of custom
    /// controls and a reset button).
    /// </summary>
    public partial class FourMatc : UserControl
    {
        public FourMatc()
        {
            InitializeComponent();
        }

        private void btnCollected_Click(object sender, RoutedEventArgs e)
        {
            DrawNumberEmpty();
            GC.Collect();
        }

        internal void DrawNumberEmpty()
        {
            Helpers.ControlResetHelper.ResetControlChild(P_CustomCotrols);
        }
    }
}
