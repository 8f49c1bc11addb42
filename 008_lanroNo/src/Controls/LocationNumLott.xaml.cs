/*
 * Lets the user pick a set of numbers in LB_From, one by one or through the LB_GroupChoices
 * shortcuts, and returns the picked numbers as sorted strings. A shortcut sets the IsSelected
 * state of the number items and then clears its own selection. Every change in LB_From raises
 * SelectionItemsChanged with a null sender and null arguments. The IsPK10 and IsLoation setters
 * act only when given true, and they remove list items permanently.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace lanroNo.Controls
{
    /// <summary>
    /// 彩票禁投项目 
    /// </summary>
    public partial class LocationNumLott : UserControl
    {
        /// <summary>
        /// 项目选定项目改变事件
        /// </summary>
        public event RoutedEventHandler SelectionItemsChanged;

        /// <summary>
        /// 为龙虎赛车类型禁用
        /// </summary>
        public bool IsPK10
        {
            set
            {
                if (value == true)
                {
                    // Removed rather than hidden: SelectAll and the group choices also pick hidden items.
                    LB_From.Items.Remove(LB_LottEx);
                }
            }
        }

        /// <summary>
        /// 头文字
        /// </summary>
        public string Text
        {
            set
            {
                TB_Text.Text = value;
            }
        }

        public LocationNumLott()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 定位方式：调整边距并移除前五个选项
        /// </summary>
        public bool IsLoation
        {
            set
            {
                if (value == true)
                {
                    LB_GroupChoices.Margin = new Thickness(20, 0, 0, 0);
                    // Each RemoveAt(0) shifts the remaining items up, so five calls drop the first
                    // five choices. If there are fewer than five items, RemoveAt throws. Setting
                    // the property true a second time removes five more.
                    for (int i = 0; i < 5; i++)
                    {
                        LB_GroupChoices.Items.RemoveAt(0);
                    }
                }
            }
        }

        /// <summary>
        /// 禁止方式选择（全，大，小，单，双，清）
        /// </summary>
        private void LB_GroupChoices_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListBox lstLott = (ListBox)sender;
            // Clearing SelectedIndex at the end of this handler runs the handler again with no
            // selection, and this check ends that second call.
            if (lstLott.SelectedItem == null)
                return;

            // Tag holds a choice code from 0 to 5. A tag outside that range matches no case, so
            // only the reset below runs.
            switch (int.Parse((lstLott.SelectedItem as ListBoxItem).Tag.ToString()))
            {
                case 0:
                    LB_From.SelectAll();
                    break;
                case 1:
                    foreach (ListBoxItem item in LB_From.Items)
                    {
                        // Each item's Content must parse as a 16-bit integer. Numbers from 6 up
                        // count as big: with items 1–10, items 6–10 are selected and items 1–5 are
                        // cleared.
                        if (Convert.ToInt16(item.Content.ToString()) < 6)
                            item.IsSelected = false;
                        else
                            item.IsSelected = true;
                    }
                    break;
                case 2:
                    foreach (ListBoxItem item in LB_From.Items)
                    {
                        if (Convert.ToInt16(item.Content.ToString()) > 5)
                            item.IsSelected = false;
                        else
                            item.IsSelected = true;
                    }
                    break;
                case 3:
                    foreach (ListBoxItem item in LB_From.Items)
                    {
                        // Odd numbers are selected: 3 % 2 is 1, so 3 is kept, while 4 is cleared.
                        if (Convert.ToInt16(item.Content.ToString()) % 2 == 0)
                            item.IsSelected = false;
                        else
                            item.IsSelected = true;
                    }
                    break;
                case 4:
                    foreach (ListBoxItem item in LB_From.Items)
                    {
                        if (Convert.ToInt16(item.Content.ToString()) % 2 != 0)
                            item.IsSelected = false;
                        else
                            item.IsSelected = true;
                    }
                    break;
                case 5:
                    LB_From.SelectedIndex = -1;
                    break;
            }

            // Clicking an item that is already selected raises no SelectionChanged, so resetting
            // the choice lets the same shortcut be picked again.
            lstLott.SelectedIndex = -1;
        }


        /// <summary>
        /// 程序内部方法，勿调
        /// </summary>
        public void SetSelectedIndex(int index)
        {
            // An index of -1 clears the selection, and any change here reaches
            // SelectionItemsChanged through the handler below.
            LB_From.SelectedIndex = index;
        }

        /// <summary>
        /// 获取禁止号码列表方法
        /// </summary>
        /// <returns></returns>
        public string[] GetSelectedItems()
        {
            List<string> _lstString = new List<string>();
            foreach (System.Windows.Controls.ListBoxItem item in LB_From.SelectedItems)
            {
                _lstString.Add(item.Content.ToString());
            }
            // The sort compares strings, not numbers, so picks 2 and 10 come back as "10", "2".
            _lstString.Sort();
            return _lstString.ToArray();
        }

        private void LB_From_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            // The event carries no data, so subscribers read the current picks through
            // GetSelectedItems.
            if (SelectionItemsChanged != null)
                SelectionItemsChanged(null, null);
        }
    }
}
