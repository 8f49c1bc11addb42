using System;
using System.Windows;
using System.Windows.Controls;

namespace solreTra.ViewNarrow.PK10.NarrowFive {
    /// <summary>
    /// FiveConnectTwo.xaml 的交互逻辑
    /// </summary>
    public partial class FiveConnectTwo : UserControl {

        /// <summary>
        /// 初始化
        /// </summary>
        public FiveConnectTwo() {
            InitializeComponent();
        }

        /// <summary>
        /// 切换视图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CustomControl_Click(object sender, RoutedEventArgs e) {
            ViewExchange();
            // Runs after the clear so the removed children are no longer referenced by the panel
            // and can be collected in this pass.
            System.GC.Collect();
        }

        /// <summary>
        /// 切换视图
        /// </summary>
        internal void ViewExchange() {
            // Removing the children detaches them from the visual tree.
            P_CustomCotrols.Children.Clear();
        }
    }
}
