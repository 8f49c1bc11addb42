using System;
using System.Windows;
using System.Windows.Controls;

namespace solreTra.ViewNarrow.SSC.NarrowThree
{
    /// <summary>
    /// No copy of this tab is in the repository; it follows its sibling tabs (a grid of custom
    /// controls and a reset button).
    /// </summary>
    public partial class ThreeBasics : UserControl
    {
        public ThreeBasics()
        {
            InitializeComponent();
        }

        private void P_ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            CM_SelectRedio();
            GC.Collect();
        }

        internal void CM_SelectRedio()
        {
            Helpers.ControlResetHelper.ResetControlChild(P_CustomCotrols);
        }
    }
}
