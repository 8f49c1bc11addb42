/*
 * A TabControl that sizes its tabs to share the width of a template part, and raises
 * DeleteTabItems with the tabs to remove, leaving the removal itself to the event's handlers.
 * OnApplyTemplate finds the "btnDelTabItem" Grid and hooks its SizeChanged, so tab widths are
 * recomputed when that grid resizes or the items change. The click handlers use the lazily created
 * ICpApi to find the TabItem that owns a clicked button or a context menu's target.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows;
using System.Windows.Controls;

using lanleTor;

namespace lanroNo.Controls
{
    public partial class TabControlDel : TabControl
    {
        private ICpApi _cpApi_;
        private Grid AddTabButton;

        public event RoutedEventHandler DeleteTabItems;
        /// <summary>
        /// Created on first read and kept in _cpApi_ from then on.
        /// </summary>
        public ICpApi _cpApi
        {
            get
            {
                if (this._cpApi_ == null)
                {
                    this._cpApi_ = new CpApi();
                }

                return this._cpApi_;
            }
        }
        public TabControlDel()
        {
            InitializeComponent();
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // If the template has no Grid by this name, AddTabButton stays null and SetTabWidth
            // returns without changing any widths.
            var btn = this.Template.FindName("btnDelTabItem", this);
            if (btn is Grid)
            {
                AddTabButton = btn as Grid;
                AddTabButton.SizeChanged += new SizeChangedEventHandler(DelButton_SizeChanged);
            }
        }
        void DelButton_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            this.SetTabWidth();
        }
        protected override void OnItemsChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            this.SetTabWidth();
            if (this.IsLoaded)
            {
                // Only once loaded: the control collapses when its last item goes and shows again
                // when an item is added.
                this.Visibility = this.Items.Count >= 1 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            }
        }
        void SetTabWidth()
        {
            if (this.AddTabButton == null)
                return;

            // 36 pixels of the grid's width are held back, and the rest is split evenly among the
            // tabs.
            var totalWidth = (this.AddTabButton.ActualWidth - 36);


            double width = 0;
            // Example: a 536-wide grid leaves 500, so 4 items get 125 each, while 2 items would
            // get 250, which is capped at 150 below.
            width = totalWidth / this.Items.Count;

            if (width > 150)
                width = 150;

            if (this.Items.Count * width > totalWidth)
            {
                int count = (int)(totalWidth / width);
                if (count >= 1)
                    width = totalWidth / count;
            }

            // Tabs never go below 28 pixels, so their total can exceed the space. For example, 500
            // split over 20 tabs gives 25, which is raised to 28.
            if (width < 28)
                width = 28;

            for (int i = 0; i < this.Items.Count; i++)
            {
               (this.Items[i] as TabItem).Width = width;
            }
        }

        void btnDel_Click(object sender, RoutedEventArgs e)
        {
            // Walks up from the clicked button to its TabItem and reports just that tab.
            var item = _cpApi.FindVisualParent<TabItem>((sender as Button));
            if (DeleteTabItems != null)
            {
                DeleteTabItems(new List<TabItem>() { item }, new RoutedEventArgs());
            }
        }
      
        void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // The Tag chooses the tabs: "allTabItem" gives every tab, "rightTabItem" gives all
            // tabs but the one the menu opened on, and any other tag gives that tab alone.
            var str = (sender as MenuItem).Tag.ToString();


            if (string.Equals(str, "allTabItem"))
            {
                List<TabItem> all = this.Items.Cast<object>().Select(item => item as TabItem).ToList();
                if (this.DeleteTabItems != null)
                {
                    this.DeleteTabItems(all, new RoutedEventArgs());
                }
                return;
            }
            var contextMenu = (sender as MenuItem).Parent as ContextMenu;

            if (string.Equals(str, "rightTabItem"))
            {
                // Tabs on both sides of the current tab are collected, and only the current one is
                // skipped.
                var current = _cpApi.FindVisualParent<TabItem>(contextMenu.PlacementTarget);

                List<TabItem> list = new List<TabItem>();
                for (int i = 0; i < this.Items.Count; i++)
                {
                    if (this.Items[i].Equals(current))
                        continue;
                    list.Add(this.Items[i] as TabItem);
                }

                if (this.DeleteTabItems != null)
                {
                    this.DeleteTabItems(list, new RoutedEventArgs());
                }
            }
            else if (this.DeleteTabItems != null)
            {
                var contextMenu1 = (sender as MenuItem).Parent as ContextMenu;
                var current = _cpApi.FindVisualParent<TabItem>(contextMenu1.PlacementTarget);

                this.DeleteTabItems(new List<TabItem>() { current }, new RoutedEventArgs());
            }


        }
    }
}
