/*
 * Exposes three text properties for display and raises PropertyChanged with the property's name
 * each time one is set, so that bound views refresh. The event fires on every assignment, even
 * when the new value equals the old one.
 */
using System.ComponentModel;

namespace zenleNo.Classs
{
    /// <summary>
    /// 预测数据提示信息
    /// </summary>
    public class PlanResultTipInfo : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private void notifyPropertyChanged(string info)
        {
            // With no subscribers the event field is null, so this check skips raising it.
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }


        private string _PlanMessage;
        /// <summary>
        /// 预测提示信息
        /// </summary>
        public string PlanMessage
        {
            get { return _PlanMessage; }
            set 
            { 
                _PlanMessage = value;
                // The string passed must match the property name exactly, or listeners will not
                // link the change to this property.
                notifyPropertyChanged("PlanMessage");
            }
        }


        private string _PlanState;
        /// <summary>
        /// 预测状态
        /// </summary>
        public string PlanState
        {
            get { return _PlanState; }
            set 
            { 
                _PlanState = value;
                notifyPropertyChanged("PlanState");
            }
        }

        private string _PlanValue;
        /// <summary>
        /// 预测数据
        /// </summary>
        public string PlanValue
        {
            get { return _PlanValue; }
            set 
            { 
                _PlanValue = value;
                notifyPropertyChanged("PlanValue");
            }
        }



    }
}
