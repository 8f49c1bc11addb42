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
            System.GC.Collect();
        }

        /// <summary>
        /// 切换视图
        /// </summary>
        internal void ViewExchange() {
            Helpers.ControlResetHelper.ResetControlChild(P_CustomCotrols);
        }
    }
}
