/*
 * Holds four settings for splitting numbers into text: whether groups start on new lines, whether
 * grouping is custom, and two separator strings. Each setter stores the value and then raises
 * PropertyChanged with its own property name, so a bound view refreshes on every assignment, even
 * one that repeats the current value.
 */
using System.ComponentModel;

namespace zenleNo.Classs
{
    public class NumberSpiltSetItem : INotifyPropertyChanged
    {
        #region 变量区
        bool 数值是否换行;
        bool 分组自定义;
        string 数字分割标示;
        string 数字分组分割标示;
        #endregion
        #region 方法区

        #region 实现INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
        #region 构造函数
        public NumberSpiltSetItem()
        {
            // New-line grouping starts on and the number separator starts empty; the custom flag
            // starts false and the group separator starts null, so readers of NumbGroupSpiltChar
            // must allow for null until it is set.
            this.数值是否换行 = true;
            this.数字分割标示 = string.Empty;
        }
        #endregion
        #region 属性访问
        /// <summary>
        /// 数值是否换行
        /// </summary>
        public bool NumbGroupIsNewline
        {
            get { return 数值是否换行; }
            set { 数值是否换行 = value; this.OnPropertyChanged("NumbGroupIsNewline"); }
        }
        /// <summary>
        /// 分组是否自定义
        /// </summary>
        public bool NumbGroupIsCustom
        {
            get { return 分组自定义; }
            set { 分组自定义 = value; this.OnPropertyChanged("NumbGroupIsCustom"); }
        }
        /// <summary>
        /// 数字分割标识
        /// </summary>
        public string NumbSpiltChar
        {
            get { return 数字分割标示; }
            set { 数字分割标示 = value; this.OnPropertyChanged("NumbSpiltChar"); }
        }
        /// <summary>
        /// 数字分组分割标示
        /// </summary>
        public string NumbGroupSpiltChar
        {
            get { return 数字分组分割标示; }
            set { 数字分组分割标示 = value; this.OnPropertyChanged("NumbGroupSpiltChar"); }
        }
        #endregion
        #endregion
    }
}
