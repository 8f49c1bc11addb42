/*
 * Holds one number entry for a list view: a number string, a repeat flag and a list of
 * NarrowNumMatcItem values. Setting Numbers or IsRepeat raises PropertyChanged so bound views
 * update. Swapping ValueList raises nothing, and List<T> gives no change notice for added or
 * removed items.
 */
using zenleNo.Models;
using System.Collections.Generic;

namespace zalvaVia.NarrowTools.C11X5
{
    public class NumberMatcItem : System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The method is private, so a subclass cannot raise PropertyChanged for properties it
        /// adds.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this,
                                     new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// 是否重复。
        /// </summary>
        public bool IsRepeat
        {
            get
            {
                return _IsRepeat;
            }
            set
            {
                // There is no equality check, so assigning the same value still raises a
                // notification.
                _IsRepeat = value;

                // The name passed equals the member name that a binding to IsRepeat listens for.
                OnPropertyChanged("IsRepeat");
            }
        }
        private bool _IsRepeat;

        /// <summary>
        /// 号码。
        /// </summary>
        public string Numbers
        {
            get
            {
                return _Numbers;
            }
            set
            {
                _Numbers = value;

                OnPropertyChanged("Numbers");
            }
        }
        private string _Numbers;

        /// <summary>
        /// 数值列表。
        /// </summary>
        public List<NarrowNumMatcItem> ValueList
        {
            get { return _ValueList; }
            // The setter accepts null and does not raise a notification.
            set { _ValueList = value; }
        }
        private List<NarrowNumMatcItem> _ValueList;


        public NumberMatcItem()
        {
            ValueList = new List<NarrowNumMatcItem>();

            // On a new object _Numbers is still null, so this branch runs and Numbers starts as an
            // empty string instead of null.
            if (string.IsNullOrEmpty(Numbers))
            {
                Numbers = "";
            }
        }
    }
}
