using System;
using System.Windows;
using System.Windows.Controls;
using solreTra.Helpers;

namespace solreTra.ViewNarrow
{
    /// <summary>
    /// 资源号码: the numbers tab of every narrow Main view. No copy of it is in the repository; it
    /// follows its sibling ResourceHandle (a grid of custom controls and a reset button).
    /// </summary>
    public partial class ResourceNums : UserControl
    {
        public ResourceNums()
        {
            InitializeComponent();
        }

        private void Button_Click_GC_COLLECT_ControlDisabled(object sender, RoutedEventArgs e)
        {
            ControlDisabled();
            GC.Collect();
        }

        /// <summary>
        /// 重置自定义控件的状态
        /// </summary>
        internal void ControlDisabled()
        {
            ControlResetHelper.ResetControlChild(P_CustomCotrols);
        }
    }
}
