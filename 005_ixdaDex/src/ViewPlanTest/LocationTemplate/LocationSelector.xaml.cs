/*
 * A user control that shows one of two panels, chosen once at construction, and passes selection
 * changes from its child controls on through one event. The event's sender is a list of
 * selected-item arrays: one array from the no-location control, or five from the location controls
 * in fixed order. The reset methods pass -1 to SetSelectedIndex on each control of a panel.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using lanroNo.Controls;
using System.Collections.Generic;

namespace ixdaDex.ViewPlanTest.LocationTemplate
{
    /// <summary>
    /// Interaction logic for LocationSelector.xaml
    /// </summary>
    public partial class LocationSelector : UserControl
    {
        /// <summary>
        /// Raised with a List&lt;string[]&gt; as sender instead of this control, so handlers must
        /// cast sender to read the selections.
        /// </summary>
        public event RoutedEventHandler SelectionItemChanged = null;
        public LocationSelector(bool isLocation)
        {
            InitializeComponent();
            // Exactly one panel is visible, and nothing here switches it later.
            if (isLocation)
            {
                P_NoLocation.Visibility = Visibility.Collapsed;
                P_Location.Visibility = Visibility.Visible;
            }
            else
            {
                P_NoLocation.Visibility = Visibility.Visible;
                P_Location.Visibility = Visibility.Collapsed;
            }
        }
        private void CT_NoLocation_SelectionItemsChanged(object sender, RoutedEventArgs e)
        {
            List<string[]> list = null;
            // The list is only built when a handler is attached.
            if (SelectionItemChanged != null)
            {
                list = new List<string[]>();
                list.Add(CT_NoLocation.GetSelectedItems());
                SelectionItemChanged(list, new RoutedEventArgs());
            }
        }
        /// <summary>
        /// Reports all five location selections, not only CT_Location2's, in order 1 to 5, so index
        /// 0 is CT_Location1's array.
        /// </summary>
        private void CT_Location2_SelectionItemsChanged(object sender, RoutedEventArgs e)
        {
            List<string[]> list = null;
            if (SelectionItemChanged != null)
            {
                list = new List<string[]>();
                list.Add(CT_Location1.GetSelectedItems());
                list.Add(CT_Location2.GetSelectedItems());
                list.Add(CT_Location3.GetSelectedItems());
                list.Add(CT_Location4.GetSelectedItems());
                list.Add(CT_Location5.GetSelectedItems());
                SelectionItemChanged(list, new RoutedEventArgs());
            }
        }
        internal void ResetNoLocationSelection()
        {
            CT_NoLocation.SetSelectedIndex(-1);
        }
        internal void ResetLocationSelections()
        {
            CT_Location1.SetSelectedIndex(-1);
            CT_Location2.SetSelectedIndex(-1);
            CT_Location3.SetSelectedIndex(-1);
            CT_Location4.SetSelectedIndex(-1);
            CT_Location5.SetSelectedIndex(-1);
        }
    }
}
