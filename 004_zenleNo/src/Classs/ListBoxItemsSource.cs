/*
 * One list item: an enum value used as its name and a checked flag that raises change
 * notification, so a bound view follows changes to the flag.
 */
using System;
using System.ComponentModel;

namespace zenleNo.Classs
{
    //组合扩展列表框数据
    public class ListBoxItemsSource : INotifyPropertyChanged
    {
        /*! 事件
         * =============================*/
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        { 
            // The null test skips raising the event when nothing has subscribed.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /*! 属性
         * =============================*/
        private Enum m_Name;
        private bool m_IsCheck;

        /// <summary>
        /// Unlike IsCheck, setting Name raises no notification, so bindings are not told when it
        /// changes.
        /// </summary>
        public Enum Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsCheck
        {
            get { return m_IsCheck; }
            set { m_IsCheck = value; OnPropertyChanged("IsCheck"); }
        }

        /*! 构造函数
         * =============================*/
        public ListBoxItemsSource()
        {
        }
	}
}
