/*
 * Holds two lists of NarrowItemValue entries, NumberList and ValueList, which a caller fills and
 * reads.
 */
namespace zenleNo.Classs
{
    using System.Collections.Generic;
    using System.ComponentModel;

    public class NumbGroupMatc_LottType : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void RaisePropertyChanged(string v)
        {
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(v));
            }
        }

        public NumbGroupMatc_LottType()
        {
            // Both lists start empty and not null, so a caller can add to them at once. Replacing
            // a list through its setter raises no PropertyChanged.
            this.NumberList = new List<NarrowItemValue>();
            this.ValueList = new List<NarrowItemValue>();
        }

        public List<NarrowItemValue> NumberList { get; set; }

        public List<NarrowItemValue> ValueList { get; set; }

    }
}
