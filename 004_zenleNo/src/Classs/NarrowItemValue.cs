/*
 * Holds one enum value, EName, with a selected flag that starts as true. Only IsSelect raises
 * PropertyChanged when it is set.
 */
namespace zenleNo.Classs
{
    using System;
    using System.ComponentModel;

    public class NarrowItemValue : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void RaisePropertyChanged(string v)
        {
            // The event is null until a handler subscribes, so raising it without this check would
            // throw.
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(v));
            }
        }

        public NarrowItemValue()
        {
            // This goes through the setter, but no handler can be attached yet, so only the flag
            // changes.
            this.IsSelect = true;
        }


        private bool _IsSelect;
        public bool IsSelect
        {
            get { return _IsSelect; }
            set
            {

                _IsSelect = value;

                this.RaisePropertyChanged("IsSelect");
            }
        }

        private Enum _EName;
        public Enum EName
        {
            get { return _EName; }
            set { _EName = value; }
        }
    }
}
