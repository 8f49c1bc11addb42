/*
 * A WPF user control that shows a title, up to five number lists with their own buttons, and a
 * value list. Its property setters write straight into named elements from the markup, so they
 * only work after InitializeComponent has run. The click handlers all end in ButtonEvent or
 * ResetState, which change only list selections.
 */
using System.Windows.Controls;
using System.Windows;
using System;

namespace lanroNo.NarrowControls
{
    /// <summary>
    /// UC_CompoundMatc2.xaml の相互作用ロジック
    /// </summary>
    public partial class CompoundMatc2 : UserControl
    {
        private string _title;
        private string _itemNameLastChar;
        private int _compoundMatcType;
        private double _listBoxItemWidth;

        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
                TB_Title.Text = value;
            }
        }

        public string ItemNameLastChar
        {
            get
            {
                return _itemNameLastChar;
            }
            set
            {
                _itemNameLastChar = value;
                // The "_" placeholder in each item name is replaced in place. Once it is gone, a
                // later value (unless it contains "_") leaves the texts unchanged.
                TB_ItemName1.Text = TB_ItemName1.Text.Replace("_", value);
                TB_ItemName2.Text = TB_ItemName2.Text.Replace("_", value);
                TB_ItemName3.Text = TB_ItemName3.Text.Replace("_", value);
                TB_ItemName4.Text = TB_ItemName4.Text.Replace("_", value);
                TB_ItemName5.Text = TB_ItemName5.Text.Replace("_", value);
            }
        }

        public int CompoundMatcType
        {
            get
            {
                return _compoundMatcType;
            }
            set
            {
                _compoundMatcType = value;
                // Each case hides the panels above the count: 2 hides 3–5, 3 hides 4–5, and 4
                // hides 5. Other values hide nothing. No panel is ever made visible again, so
                // setting 2 and then 4 still leaves panels 3 and 4 hidden.
                if (value == 2)
                {
                    P_Matc3.Visibility = Visibility.Collapsed;
                    P_Matc4.Visibility = Visibility.Collapsed;
                    P_Matc5.Visibility = Visibility.Collapsed;
                }
                else if (value == 3)
                {
                    P_Matc4.Visibility = Visibility.Collapsed;
                    P_Matc5.Visibility = Visibility.Collapsed;
                }
                else if (value == 4)
                {
                    P_Matc5.Visibility = Visibility.Collapsed;
                }
            }
        }

        public double ListBoxItemWidth
        {
            get
            {
                return _listBoxItemWidth;
            }
            set
            {
                _listBoxItemWidth = value;
                try
                {
                    // The key is removed first because Add throws when the key already exists. Any
                    // exception is ignored, so the field keeps the new value even if the resource
                    // was not updated.
                    Resources.Remove("ControlSize_1");
                    Resources.Add("ControlSize_1", value);
                }
                catch (Exception)
                {
                }
            }
        }

        public CompoundMatc2()
        {
            _title = string.Empty;
            _itemNameLastChar = string.Empty;
            // The field is set directly and not through the property, so no panel is collapsed at
            // construction.
            _compoundMatcType = 3;
            InitializeComponent();
        }

        private void ResetButton_Click(object sender, RoutedEventArgs e)
        {
            ResetState();
        }

        public void ResetState()
        {
            LB_NumberList1.SelectedIndex = -1;
            LB_NumberList2.SelectedIndex = -1;
            LB_NumberList3.SelectedIndex = -1;
            LB_NumberList4.SelectedIndex = -1;
            LB_NumberList5.SelectedIndex = -1;
            // Selects every value item except the first. For example, with four items, indices 1–3
            // end up selected and index 0 ends up unselected.
            for (int i = 0; i < LB_ValueList.Items.Count; i++)
            {
                ListBoxItem item = LB_ValueList.ItemContainerGenerator.ContainerFromItem(LB_ValueList.Items[i]) as ListBoxItem;
                // ContainerFromItem returns null for items whose container has not been generated,
                // and those items keep their current selection.
                if (item != null)
                {
                    item.IsSelected = i != 0;
                }
            }
        }

        private void NumButton1_Click(object sender, RoutedEventArgs e)
        {
            ButtonEvent((Button)sender, LB_NumberList1);
        }

        private void NumButton2_Click(object sender, RoutedEventArgs e)
        {
            ButtonEvent((Button)sender, LB_NumberList2);
        }

        private void NumButton3_Click(object sender, RoutedEventArgs e)
        {
            ButtonEvent((Button)sender, LB_NumberList3);
        }

        private void NumButton4_Click(object sender, RoutedEventArgs e)
        {
            ButtonEvent((Button)sender, LB_NumberList4);
        }

        private void NumButton5_Click(object sender, RoutedEventArgs e)
        {
            ButtonEvent((Button)sender, LB_NumberList5);
        }

        private void ButtonEvent(Button button, ListBox listBox)
        {
            string tag = button.Tag.ToString();
            // A Tag of "All" selects the whole list and "#" clears it. Any other tag does nothing.
            if (tag == "All")
            {
                listBox.SelectAll();
            }
            else if (tag == "#")
            {
                listBox.SelectedIndex = -1;
            }
        }

        private void ReloadButton_Click(object sender, RoutedEventArgs e)
        {
            // Reload does the same as Reset: it clears the number lists and re-selects the value
            // list.
            ResetState();
        }
    }
}
