namespace zenleNo.Classs
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    /// 跨度/和尾: 选定的位置上的参考值
    /// </summary>
    public class SpanTailMatc : INotifyPropertyChanged
    {
        public SpanTailMatc()
        {
            PositionList = new List<NarrowItemValue>();
            ValueList = new List<NarrowItemValue>();
        }

        bool isSure = true;
        public bool IsSure
        {
            get { return isSure; }
            set
            {
                isSure = value;
                this.OnPropertyChanged("IsSure");
            }
        }

        /// <summary>
        /// 位置
        /// </summary>
        public List<NarrowItemValue> PositionList { get; set; }

        /// <summary>
        /// 参考值
        /// </summary>
        public List<NarrowItemValue> ValueList { get; set; }

        #region Notify
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion
    }
}
