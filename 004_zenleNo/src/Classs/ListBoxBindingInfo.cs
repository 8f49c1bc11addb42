/*
 * Pairs a list of selectable items with a selection mode. A new instance starts with mode 1 and an
 * empty, non-null item list.
 */
using System.Collections.Generic;

namespace zenleNo.Classs
{
    //组合扩展列表框
    public class ListBoxBindingInfo
    {
        /*! 属性
         *  -----------------------------*/
        private int m_SelectionMode;
        private List<ListBoxItemsSource> m_ItemsSource;

        public int SelectionMode
        {
            get { return m_SelectionMode; }
            set { m_SelectionMode = value; }
        }

        public List<ListBoxItemsSource> ItemsSource
        {
            get { return m_ItemsSource; }
            set { m_ItemsSource = value; }
        }

        /*! 构造函数
         *  -----------------------------*/
        public ListBoxBindingInfo()
        {
            // The setter has no range check, so any integer can be assigned as the mode.
            SelectionMode = 1;
            ItemsSource = new List<ListBoxItemsSource>();
        }
    }
}
