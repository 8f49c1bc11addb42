/*
 * Groups NarrowNumMatcItem entries into five numbered lists and a separate value list, each
 * created empty by the constructor so callers can add items without null checks. Change
 * notification lives on the individual items: toggling an item's IsSelect is reported by that
 * item, while replacing a whole list through these setters raises no event here.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace zalvaVia.NarrowTools.C11X5
{
    public class NumberCompoundMatcItem : INotifyPropertyChanged
    {
        List<NarrowNumMatcItem> numberList1;

        List<NarrowNumMatcItem> numberList2;

        List<NarrowNumMatcItem> numberList3;

        List<NarrowNumMatcItem> numberList4;

        List<NarrowNumMatcItem> numberList5;

        List<NarrowNumMatcItem> valueList;

        #region  -- inotifypropertychanged --

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Invokes the handlers with this object as the sender, and is skipped when nothing has
        /// subscribed.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        /// <summary>
        /// All six lists start empty rather than null. A setter can later replace any of them, even
        /// with null, since no setter checks its value.
        /// </summary>
        public NumberCompoundMatcItem()
        {
            this.NumberList1 = new List<NarrowNumMatcItem>();
            this.NumberList2 = new List<NarrowNumMatcItem>();
            this.NumberList3 = new List<NarrowNumMatcItem>();
            this.NumberList4 = new List<NarrowNumMatcItem>();
            this.NumberList5 = new List<NarrowNumMatcItem>();


            this.ValueList = new List<NarrowNumMatcItem>();
        }


        public List<NarrowNumMatcItem> NumberList1
        {
            get { return this.numberList1; }
            set { this.numberList1 = value; }
        }

        public List<NarrowNumMatcItem> NumberList2
        {
            get { return this.numberList2; }
            set { this.numberList2 = value; }
        }

        public List<NarrowNumMatcItem> NumberList3
        {
            get { return this.numberList3; }
            set { this.numberList3 = value; }
        }

        public List<NarrowNumMatcItem> NumberList4
        {
            get { return this.numberList4; }
            set { this.numberList4 = value; }
        }

        public List<NarrowNumMatcItem> NumberList5
        {
            get { return this.numberList5; }
            set { this.numberList5 = value; }
        }

        /// <summary>
        /// Kept apart from NumberList1 to NumberList5, and nothing in this class links its contents
        /// to theirs.
        /// </summary>
        public List<NarrowNumMatcItem> ValueList
        {
            get { return this.valueList; }
            set { this.valueList = value; }
        }
    }
}
