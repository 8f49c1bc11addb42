/*
 * A WPF ListView that never keeps a selection and, when a group property name is set, groups its
 * items by that property each time a non-null items source is assigned. Because grouping is
 * applied only in the items-source handler, GroupName must be set before the source is assigned to
 * take effect.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using System.Windows.Data;

namespace lanroNo.Controls
{
    public partial class ListViewGameHot : ListView
    {
        private string groupName;
        public string GroupName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return groupName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                groupName = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ListViewGameHot()
        {
            // An empty name leaves grouping off until one is set.
            groupName = String.Empty;
            InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            // This runs after the base call, so SelectionChanged handlers still see the chosen
            // item before the selection is cleared.
            SelectedIndex = -(1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            base.OnItemsSourceChanged(oldValue, newValue);
            CollectionView view = (CollectionView)CollectionViewSource.GetDefaultView(ItemsSource);
            // With no group name, existing group descriptions are neither added nor cleared.
            if (String.IsNullOrEmpty(GroupName))
                return;
            if (view == null)
                return;
            if (newValue != null)
                view.GroupDescriptions.Add(new PropertyGroupDescription(GroupName));
            else
                view.GroupDescriptions.Clear();
        }
    }
}
