/*
 * Holds one selectable enum value for a list and starts out selected. Only the selection flag
 * reports changes, so a bound view updates when IsSelect is toggled but not when EName is
 * reassigned.
 */
using zenleNo.C11X5.Enums;
using System.ComponentModel;

namespace zalvaVia.NarrowTools.C11X5
{
    public class NarrowNumMatcItem : INotifyPropertyChanged
    {
        bool isSelect;

        ENarrowNumMatc mname;


        #region  -- inotifypropertychanged --

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when at least one handler is attached; with none, the call
        /// does nothing.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion


        public NarrowNumMatcItem()
        {
            this.IsSelect = true;
        }


        public bool IsSelect
        {
            get { return this.isSelect; }
            set
            {
                this.isSelect = value;
                this.OnPropertyChanged("IsSelect");
            }
        }

        public ENarrowNumMatc EName
        {
            get { return this.mname; }
            set { this.mname = value; }
        }
    }
}
