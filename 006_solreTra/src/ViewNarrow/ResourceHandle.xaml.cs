/*
 * Code-behind for a user control that lets the user pick a resource handling option and raises
 * ResourceHandleClickEvent with it. It also loads two match data sets into its connect controls
 * and resets the custom controls it holds. Button_Click turns the checked radio button's Tag into
 * an ENarrowResourHandleType value. Both reset paths go through
 * ControlResetHelper.ResetControlChild on P_CustomCotrols.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Collections.Generic;
using zenleNo.Enums;
using solreTra.Helpers;

namespace solreTra.ViewNarrow
{
    /// <summary>
    /// 资源句柄
    /// </summary>
    public partial class ResourceHandle : UserControl
    {
        /// <summary>
        /// 选择资源处理方式后触发
        /// </summary>
        public event EventHandler ResourceHandleClickEvent;

        public ResourceHandle()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 获取元素
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private static string GetText(object obj)
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount((DependencyObject)obj); i++)
            {
                Visual v = (Visual)VisualTreeHelper.GetChild((DependencyObject)obj, i);
                if (v == null) continue;

                if (v is RadioButton)
                {
                    bool? r = (v as RadioButton).IsChecked;
                    if (r == true)
                        return (v as RadioButton).Tag.ToString();
                }

                return GetText(v);

            }

            return null;
        }
        /// <summary>
        /// 点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            string str = string.Empty;

            // Only direct children of P_Choices are examined; if several are checked, the last one
            // in child order wins.
            foreach (var item in P_Choices.Children)
            {
                if (item is RadioButton)
                {
                    var r = ((RadioButton)item).IsChecked;
                    if (r == true)
                        str = ((RadioButton)item).Tag.ToString();
                }
            }

            // Nothing is raised when there is no subscriber or no checked button supplied a tag.
            if (ResourceHandleClickEvent == null || string.IsNullOrEmpty(str)) return;
            // The Tag text must name an ENarrowResourHandleType member or hold a numeric value, or
            // Enum.Parse throws. The parsed value, boxed, is passed as the sender, so subscribers
            // read the choice from sender, since the EventArgs carries nothing.
            ResourceHandleClickEvent(((ENarrowResourHandleType)Enum.Parse(typeof(ENarrowResourHandleType), str)), new EventArgs());
        }
        /// <summary>
        /// 载入匹配A的数据集
        /// </summary>
        /// <param name="rs"></param>
        internal void LoadMatchDataA(List< string[]> rs)
        {
            // When the control sits directly in a TabItem, that tab is selected before the rows
            // are handed to the A control.
            var p = Parent;
            if(p is TabItem)
                (p as TabItem).IsSelected = true;
            this.TB_ConnectMatcA.SetTextValue(rs);
        }
        /// <summary>
        /// 载入匹配B的数据集
        /// </summary>
        /// <param name="rs"></param>
        internal void LoadMatchDataB(List<string[]> rs)
        {
            // Same as for A: select the hosting tab first, then pass the rows to the B control.
            var p = Parent;
            if (p is TabItem)
                (p as TabItem).IsSelected = true;
            this.TB_ConnectMatcB.SetTextValue(rs);
        }
        /// <summary>
        /// 重置控件并回收内存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_GC_COLLECT_ControlDisabled(object sender, RoutedEventArgs e)
        {
            // The reset runs first; GC.Collect then forces a blocking collection of all
            // generations.
            ControlDisabled();
            //通知GC回收内存
            GC.Collect();
        }
        /// <summary>
        /// 重置自定义控件的状态
        /// </summary>
        internal void ControlDisabled()
        {
            // Only controls found under P_CustomCotrols are reset.
            ControlResetHelper.ResetControlChild(P_CustomCotrols);
        }
    }
}
