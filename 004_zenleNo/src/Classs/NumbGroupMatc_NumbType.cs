/*
 * Describes one number group: the Numbers text, a repeat flag and a list of NarrowItemValue
 * entries. Setting Numbers or IsRepeat raises PropertyChanged each time, even when the value is
 * the same, and ValueList raises none.
 */
namespace zenleNo.Classs
{
    using System.Collections.Generic;
    using System.ComponentModel;

    public class NumbGroupMatc_NumbType : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void RaisePropertyChanged(string v)
        {
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(v));
            }
        }


        public NumbGroupMatc_NumbType()
        {
            // Numbers starts as an empty string rather than null, and ValueList as an empty list,
            // so a new instance returns no null from either.
            this.Numbers = "";
            this.ValueList = new List<NarrowItemValue>();
        }

        private bool _IsRepeat;
        public bool IsRepeat
        {
            get { return _IsRepeat; }
            set
            {
                _IsRepeat = value;
                this.RaisePropertyChanged("IsRepeat");
            }
        }

        private string _Numbers;
        public string Numbers
        {
            get { return _Numbers; }
            set {
                _Numbers = value;
                this.RaisePropertyChanged("Numbers");
            }
        }

        public List<NarrowItemValue> ValueList { get; set; }
    }
}
