/*
 * A user control whose code mirrors a title into TB_Title, stores an item width in its own
 * resources, and clears or resets two list boxes. The Title setter needs InitializeComponent to
 * have run, because TB_Title is null before it. One click handler serves several buttons, told
 * apart by the string in each button's Tag.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace lanroNo.NarrowControls
{
    /// <summary>
    /// NmuberMatc.xaml 的交互逻辑
    /// </summary>
    public partial class NmuberMatc2 : UserControl
    {
        private const string ItemWidthResourceKey = "ListBoxItemWidth";

        private string _Title = string.Empty;
        public string Title
        {
            get { return this._Title; }
            set
            {
                this._Title = value;
                this.TB_Title.Text = value;
            }
        }

        private double _ListBoxItemWidth;
        public double ListBoxItemWidth
        {
            get { return this._ListBoxItemWidth; }
            set
            {
                // Remove then Add lets repeated sets work, because ResourceDictionary.Add throws
                // when the key already exists. Any exception is swallowed, so the field still
                // holds the new value.
                this._ListBoxItemWidth = value;
                try
                {
                    this.Resources.Remove(ItemWidthResourceKey);
                    this.Resources.Add(ItemWidthResourceKey, value);
                }
                catch (Exception)
                {
                }
            }
        }

        public NmuberMatc2()
        {
            InitializeComponent();
        }

        private void bt_MouseLeftButtonDown(object sender, RoutedEventArgs e)
        {
            // The sender must be a Button with a non-null Tag, or this line throws. A Tag that
            // matches none of the three strings does nothing.
            if ((sender as Button).Tag.ToString() == "ResetBt")
            {
                this.ResetState();
            }

            else if ((sender as Button).Tag.ToString() == "SelectBt")
            {
                this.LB_NumberList.SelectAll();
            }

            else if ((sender as Button).Tag.ToString() == "DisSelectBt")
            {
                this.LB_NumberList.SelectedIndex = -1;
            }
        }
        /// <summary>
        /// Sets the first item of LB_ValueList to unselected and every other item to selected, then
        /// clears LB_NumberList; with three items the result is false, true, true.
        /// </summary>
        public void ResetState()
        {
            for (int i = 0; i < this.LB_ValueList.Items.Count; i++)
            {
                object obj = this.LB_ValueList.ItemContainerGenerator.ContainerFromItem(this.LB_ValueList.Items[i]);
                // Items that have no generated container yet are skipped, so their selection stays
                // as it was.
                if (obj == null)
                {
                    continue;
                }
                (obj as ListBoxItem).IsSelected = i == 0 ? false : true;
            }
            this.LB_NumberList.SelectedIndex = -1;
        }
    }
}
