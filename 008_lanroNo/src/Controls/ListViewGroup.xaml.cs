/*
 * A ListView that shows a header text from its template and, when GroupName is set, groups its
 * items by the property of that name on the default collection view of its ItemsSource. When the
 * template is applied, the header text is filled in. If there is no group name, the header button
 * is also collapsed. Toggle buttons that raise Checked are remembered in a list, and the click
 * handler unchecks every remembered one. That list is rebuilt empty each time the template is
 * applied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media.Animation;

namespace lanroNo.Controls
{
    /// <summary>
    /// ListViewGroup.xaml 的交互逻辑
    /// </summary>
    public partial class ListViewGroup : ListView
    {
        /// <summary>
        /// Property path handed to PropertyGroupDescription; an empty value turns grouping off and
        /// hides the header button.
        /// </summary>
        private string MyGroupName = string.Empty;

        private string MyHeaderName = string.Empty;

        /// <summary>
        /// Toggle buttons seen checked since the last template application; filled by
        /// _checkBtn_Checked and read by _allbtn_Click.
        /// </summary>
        private List<ToggleButton> PrimitiveSelector;
        public string GroupName
        {
            get { return MyGroupName; }
            set { MyGroupName = value; }
        }

        public string HeaderName
        {
            get { return MyHeaderName; }
            set { MyHeaderName = value; }
        }

        public ListViewGroup()
        {
            InitializeComponent();
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // A new template starts with an empty list, so buttons remembered from an earlier
            // template are dropped.
            PrimitiveSelector = new List<ToggleButton>();
            // FindName looks up the named part in this control's template; the type checks skip
            // parts that are missing or of another type.
            object headerNameObject = this.Template.FindName("HeaderName", this);
            if (headerNameObject != null && headerNameObject is TextBlock)
            {
                (headerNameObject as TextBlock).Text = HeaderName;
            }
            if (string.IsNullOrEmpty(GroupName))
            {
                object headerGroupBtnPanel = this.Template.FindName("HeaderGroupBtnPanel", this);
                if (headerGroupBtnPanel!= null && headerGroupBtnPanel is Button)
                {
                    (headerGroupBtnPanel as Button).Visibility = Visibility.Collapsed;
                }
            }
        }

        
        protected override void OnItemsSourceChanged(System.Collections.IEnumerable oldValue, System.Collections.IEnumerable newValue)
        {
            base.OnItemsSourceChanged(oldValue, newValue);

            // The default view is shared by every control bound to the same collection, so a group
            // description added here affects those controls as well.
            CollectionView itemCollectionView = (CollectionView)CollectionViewSource.GetDefaultView(this.ItemsSource);

            if (!string.IsNullOrEmpty(GroupName))
            {
                if (itemCollectionView != null)
                {
                    if (newValue != null)
                    {
                        // For example, a GroupName of "Category" groups the items by the value of
                        // their Category property.
                        PropertyGroupDescription propertyGroupDescription = new PropertyGroupDescription(GroupName);
                        itemCollectionView.GroupDescriptions.Add(propertyGroupDescription);
                    }
                    else
                    {
                        itemCollectionView.GroupDescriptions.Clear();
                    }
                }
            }
        }

        private void _checkBtn_Checked(object sender, RoutedEventArgs e)
        {
            ToggleButton temp = (ToggleButton)sender;
            // The Contains check keeps each button in the list only once, however often it is
            // checked.
            if (!PrimitiveSelector.Contains(temp))
            {
                PrimitiveSelector.Add(temp);
            }
        }

        private void _allbtn_Click(object sender, RoutedEventArgs e)
        {
            // Unchecked buttons stay in the list, and checking one again does not add a second
            // entry.
            for (int i = 0; i < PrimitiveSelector.Count; i++)
            {
                PrimitiveSelector[i].IsChecked = false;
            }
        }
    }
}
