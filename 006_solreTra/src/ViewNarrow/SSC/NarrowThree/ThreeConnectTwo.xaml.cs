using System;
using System.Windows;
using System.Windows.Controls;

namespace solreTra.ViewNarrow.SSC.NarrowThree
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

        private void P_ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            BK_ButCreat();
            GC.Collect();
        }

        internal void BK_ButCreat()
        {
            Helpers.ControlResetHelper.ResetControlChild(P_CustomCotrols);
        }
    }
}
