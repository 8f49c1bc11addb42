/*
 * Pairs a list of NarrowNumMatcItem entries with a value list, both created empty in the
 * constructor. It has the same shape as NumberCompoundMatcItem, but with one number list instead
 * of five.
 */
using zenleNo.C11X5.Enums;
using System.Collections.Generic;
using System.ComponentModel;

namespace zalvaVia.NarrowTools.C11X5
{
    public class NumbersMatcItem : INotifyPropertyChanged
    {
        List<NarrowNumMatcItem> numberList;

        List<NarrowNumMatcItem> valueList;

        #region  -- inotifypropertychanged --

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion


        /// <summary>
        /// Both lists start empty, so reading Count or adding items works right after construction.
        /// </summary>
        public NumbersMatcItem()
        {
            this.NumberList = new List<NarrowNumMatcItem>();
            this.ValueList = new List<NarrowNumMatcItem>();
        }


        public List<NarrowNumMatcItem> NumberList
        {
            get { return this.numberList; }
            set { this.numberList = value; }
        }

        /// <summary>
        /// Replacing either list raises no PropertyChanged; only a change to an item's IsSelect is
        /// reported, and by that item.
        /// </summary>
        public List<NarrowNumMatcItem> ValueList
        {
            get { return this.valueList; }
            set { this.valueList = value; }
        }
    }
}
