using System;
using System.Windows;
using System.Windows.Controls;

namespace solreTra.ViewNarrow.C11X5.NarrowFive {
    /// <summary>
    /// FiveMatc.xaml 的交互逻辑
    /// </summary>
    public partial class FiveMatc : UserControl {

        public FiveMatc() {
            InitializeComponent();
        }

        /// <summary>
        /// Resets the conditions in the panel, then forces a collection.
        /// </summary>
        private void FiveMatc_Click(object sender, RoutedEventArgs e)
        {
            ClearCustomControls();
            GC.Collect();
        }

        internal void ClearCustomControls()
        {
            Helpers.ControlResetHelper.ResetControlChild(P_CustomCotrols);
        }
    }
}
