/*
 * A user control that shows one of two selector panels, chosen once in the constructor: a single
 * selector, or a group of five. When a selector changes, the matching handler reads the current
 * selections into a list of string arrays and raises SelectionItemChanged, passing that list as
 * the sender. The single-selector handler sends a one-entry list, and the group handler sends five
 * entries in fixed order. The clear methods reset selectors by setting their index to -1.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using lanroNo.Controls;

namespace ixdaDex.ViewPlanTest.LocationTemplate
{
    /// <summary>
    /// LocationSelector2.xaml 的交互逻辑
    /// </summary>
    public partial class LocationSelector2 : UserControl
    {
        /// <summary>
        /// 当指定控件选中项（或取消选择）发生改变
        /// </summary>
        public event RoutedEventHandler SelectionItemChanged;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="isLocation">是否为有物理意义的位组</param>
        public LocationSelector2(Boolean isLocation)
        {
            InitializeComponent();

            // Exactly one panel is made visible, and nothing in this class switches panels after
            // construction.
            if (isLocation)
            {
                this.P_NoLocation.Visibility = System.Windows.Visibility.Collapsed;
                this.P_Location.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                this.P_NoLocation.Visibility = System.Windows.Visibility.Visible;
                this.P_Location.Visibility = System.Windows.Visibility.Collapsed;
            }

        }

        /// <summary>
        /// 初始化为无物理意义（未选中）状态（清空控件）
        /// </summary>
        internal void ClearNoLocationSelection()
        {
            this.CT_NoLocation.SetSelectedIndex(-1);
        }

        /// <summary>
        /// 初始化为未选中状态（清空位组控件）
        /// </summary>
        internal void ClearLocationSelections()
        {
            this.CT_Location1.SetSelectedIndex(-1);
            this.CT_Location2.SetSelectedIndex(-1);
            this.CT_Location3.SetSelectedIndex(-1);
            this.CT_Location4.SetSelectedIndex(-1);
            this.CT_Location5.SetSelectedIndex(-1);
        }

        /// <summary>
        /// 无物理意义控件选中项改变时，通知其选中项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CT_NoLocation_SelectionItemsChanged(object sender, RoutedEventArgs e)
        {
            // The list is wrapped even for one selector, so subscribers get the same
            // List<String[]> shape from both panels.
            List<String[]> selecteditems = new List<string[]> { this.CT_NoLocation.GetSelectedItems() };
            // Subscribers must cast the sender to List<String[]>, since the sender is the list and
            // not the control.
            if (this.SelectionItemChanged != null)
                this.SelectionItemChanged(selecteditems, new RoutedEventArgs());
        }

        /// <summary>
        /// 位组控件选中项改变时，通知全部位组控件的选中项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CT_Location_SelectionItemsChanged(object sender, RoutedEventArgs e)
        {
            // The list is rebuilt from all five selectors whatever the sender was, so entry 0 is
            // always CT_Location1 and entry 4 is always CT_Location5.
            List<String[]> selecteditems = new List<String[]>();
            selecteditems.Add(this.CT_Location1.GetSelectedItems());
            selecteditems.Add(this.CT_Location2.GetSelectedItems());
            selecteditems.Add(this.CT_Location3.GetSelectedItems());
            selecteditems.Add(this.CT_Location4.GetSelectedItems());
            selecteditems.Add(this.CT_Location5.GetSelectedItems());

            if (this.SelectionItemChanged != null)
                this.SelectionItemChanged(selecteditems, new RoutedEventArgs());
        }
    }
}
