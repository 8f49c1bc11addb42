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
        /// Empties the hosted-controls panel, then forces a collection so the memory held by the
        /// removed controls can be reclaimed.
        /// </summary>
        private void FiveMatc_Click(object sender, RoutedEventArgs e)
        {
            // Clear before collecting; while the panel still holds the children they stay
            // reachable and nothing is freed.
            ClearCustomControls();
            GC.Collect();
        }

        internal void ClearCustomControls()
        {
            P_CustomCotrols.Children.Clear();
        }
    }
}
