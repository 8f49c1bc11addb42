/*
 * A list view that never keeps a selection and, when GroupName is set, groups the default
 * collection view of its items source by that property. Grouping is applied only when ItemsSource
 * changes, so GroupName must be set before the source is assigned.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Data;
using System.Windows.Controls;

namespace lanroNo.Controls
{
    public partial class ListViewGameBox : ListView
    {
        /// <summary>
        /// Empty by default, which leaves grouping off.
        /// </summary>
        private string groupName = string.Empty;

        #region CONSTRUCTOR & INITIALIZE

        /// <summary>
        /// Initializes a new instance of the <see cref="ListViewGameBox"/> class.
        /// </summary>
        public ListViewGameBox()
        {
            this.InitializeComponent();
        }

        public string GroupName
        {
            get
            {
                return this.groupName;
            }

            set
            {
                this.groupName = value;
            }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
        }

        protected override void OnSelectionChanged(System.Windows.Controls.SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            // Clearing the selection right after base handling lets the same item be picked again;
            // this assignment re-enters the method once, where the index is already -1.
            this.SelectedIndex = -1;
        }

        protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            base.OnItemsSourceChanged(oldValue, newValue);
            CollectionView view = (CollectionView)CollectionViewSource.GetDefaultView(this.ItemsSource);
            // No grouping without a GroupName or a view to group.
            if (string.IsNullOrEmpty(this.GroupName) || view == null)
            {
                return;
            }

            if (newValue != null)
            {
                PropertyGroupDescription groupDescription = new PropertyGroupDescription(this.GroupName);
                view.GroupDescriptions.Add(groupDescription);
            }
            else
            {
                view.GroupDescriptions.Clear();
            }
        }
        #endregion CONSTRUCTOR & INITIALIZE
    }
}
