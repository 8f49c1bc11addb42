/*
 * A WPF user control whose button click hands P_CustomCotrols to
 * ControlResetHelper.ResetControlChild, then forces a garbage collection.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace solreTra.ViewNarrow.C11X5.NarrowTwo
{
    public partial class TwoBasics : UserControl
    {
        public TwoBasics()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            LoadCustomControls();
            // Runs after the reset, so any objects the reset leaves unreachable can be collected
            // in this pass.
            GC.Collect();
        }

        internal void LoadCustomControls()
        {
            Helpers.ControlResetHelper.ResetControlChild(P_CustomCotrols);
        }
    }
}
