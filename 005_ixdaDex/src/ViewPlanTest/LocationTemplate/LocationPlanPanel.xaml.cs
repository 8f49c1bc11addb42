/*
 * A user control that shows either one no-location selector or a group of ten location selectors,
 * chosen once at construction. When a visible selector's selection changes, it collects each
 * selector's selected items as string arrays in a list and raises SelectionItemChanged with that
 * list as the sender. The clear methods reset each selector in a group by passing index -1.
 */
#pragma warning disable 1591

namespace ixdaDex.ViewPlanTest.LocationTemplate {
    
    
    /// <summary>
    /// LocationPlanPanel
    /// </summary>
    public partial class LocationPlanPanel : System.Windows.Controls.UserControl {
        /// <summary>
        /// Handlers receive a List&lt;string[]&gt; as the sender, not this control, so they must
        /// cast it: one array in no-location mode, ten in location mode.
        /// </summary>
        public event System.Windows.RoutedEventHandler SelectionItemChanged;
        
        /// <summary>
        /// Exactly one of the two panels is made visible, and nothing here switches panels later.
        /// </summary>
        public LocationPlanPanel(bool isLocation) {
            this.InitializeComponent();
            if (isLocation) {
                this.P_NoLocation.Visibility = System.Windows.Visibility.Collapsed;
                this.P_Location.Visibility = System.Windows.Visibility.Visible;
            } else {
                this.P_NoLocation.Visibility = System.Windows.Visibility.Visible;
                this.P_Location.Visibility = System.Windows.Visibility.Collapsed;
            }
        }
        
        private void OnNoLocationSelectionChanged(object sender, System.Windows.RoutedEventArgs e) {
            System.Windows.RoutedEventHandler handler = this.SelectionItemChanged;
            // Returning early skips querying the selectors when no one subscribes.
            if (handler == null)
                return;
            System.Collections.Generic.List<string[]> selections = new System.Collections.Generic.List<string[]>();
            // The cast throws InvalidCastException if GetSelectedItems returns a non-null value
            // that is not a string array.
            selections.Add((string[])this.CT_NoLocation.GetSelectedItems());
            handler(selections, new System.Windows.RoutedEventArgs());
        }
        
        private void OnLocationSelectionChanged(object sender, System.Windows.RoutedEventArgs e) {
            System.Windows.RoutedEventHandler handler = this.SelectionItemChanged;
            if (handler == null)
                return;
            // List order follows CT_Location1 to CT_Location10, so index 0 holds the first
            // selector's items and index 9 the tenth's.
            System.Collections.Generic.List<string[]> selections = new System.Collections.Generic.List<string[]>();
            selections.Add((string[])this.CT_Location1.GetSelectedItems());
            selections.Add((string[])this.CT_Location2.GetSelectedItems());
            selections.Add((string[])this.CT_Location3.GetSelectedItems());
            selections.Add((string[])this.CT_Location4.GetSelectedItems());
            selections.Add((string[])this.CT_Location5.GetSelectedItems());
            selections.Add((string[])this.CT_Location6.GetSelectedItems());
            selections.Add((string[])this.CT_Location7.GetSelectedItems());
            selections.Add((string[])this.CT_Location8.GetSelectedItems());
            selections.Add((string[])this.CT_Location9.GetSelectedItems());
            selections.Add((string[])this.CT_Location10.GetSelectedItems());
            // A new empty RoutedEventArgs is passed, so handlers get nothing from the original
            // event.
            handler(selections, new System.Windows.RoutedEventArgs());
        }
        
        internal void ClearNoLocationSelection() {
            this.CT_NoLocation.SetSelectedIndex(-1);
        }
        
        internal void ClearLocationSelections() {
            this.CT_Location1.SetSelectedIndex(-1);
            this.CT_Location2.SetSelectedIndex(-1);
            this.CT_Location3.SetSelectedIndex(-1);
            this.CT_Location4.SetSelectedIndex(-1);
            this.CT_Location5.SetSelectedIndex(-1);
            this.CT_Location6.SetSelectedIndex(-1);
            this.CT_Location7.SetSelectedIndex(-1);
            this.CT_Location8.SetSelectedIndex(-1);
            this.CT_Location9.SetSelectedIndex(-1);
            this.CT_Location10.SetSelectedIndex(-1);
        }
    }
}

#pragma warning restore 1591
