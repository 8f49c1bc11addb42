/*
 * Pairs an enum value with a selection flag and raises PropertyChanged so a bound view can follow
 * changes to the flag.
 */
using System;
using System.ComponentModel;

namespace zenleNo.Classs
{
    public class ListViewChoiceMultiple : INotifyPropertyChanged
    {
        #region 变量区
        bool isCg;
        Enum name;
        #endregion
        #region 方法区

        #region 实现INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            // The event is raised only when at least one handler is attached.
            if (this.PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
        #region 构造函数
        public ListViewChoiceMultiple()
        {
        }
        #endregion
        #region 属性访问
        /// <summary>
        /// 是否选择状态
        /// </summary>
        public bool IsChoice
        {
            get { return isCg; }
            // Only IsChoice raises PropertyChanged; setting Name notifies no listener, so a bound
            // display of the name does not refresh.
            set { isCg = value; this.OnPropertyChanged("IsChoice"); }
        }
        /// <summary>
        /// 名字
        /// </summary>
        public Enum Name
        {
            get { return name; }
            set { name = value; }
        }
        #endregion
        #endregion
    }
}
