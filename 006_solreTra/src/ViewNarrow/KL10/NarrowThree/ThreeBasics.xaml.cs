using System;
using System.Windows;
using System.Windows.Controls;

namespace solreTra.ViewNarrow.KL10.NarrowThree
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

        private void Btn_Clear_Click(object sender, RoutedEventArgs e)
        {
            clearResult();
            GC.Collect();
        }

        internal void clearResult()
        {
            Helpers.ControlResetHelper.ResetControlChild(P_CustomCotrols);
        }
    }
}
