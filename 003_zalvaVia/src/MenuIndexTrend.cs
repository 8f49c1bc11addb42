/*
 * Holds the settings of an index trend menu and tells listeners when most of them change. Each
 * setter except AnalyPositionItem stores the new value, raises PropertyChanged with the property's
 * name, and then raises DataChangle with the matching EMenuIndexTrendEvent and the instance
 * itself. Listeners can therefore use standard data binding, or one handler that switches on the
 * enum value.
 */
using zenleNo.Enums;
using zenleNo.Structs;
using System.ComponentModel;

namespace zalvaVia
{
    public class MenuIndexTrend : INotifyPropertyChanged
    {
        /// <summary>
        /// The second argument is the changed instance, so one handler attached to several menus
        /// can tell which menu raised the event.
        /// </summary>
        public delegate void DataChangleHandler(EMenuIndexTrendEvent changleItem, MenuIndexTrend _this);
        public event DataChangleHandler DataChangle;
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The name passed in must match the property's name exactly, or bound views will not
        /// refresh that property.
        /// </summary>
        private void NotifyPropertyChanged(string info)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        private int _mSumDataCount;
        private int _mDelayDataCount;
        private string _mChartTheme;
        private bool _mView3D;
        private bool _mDisDataIndex;
        private ListViewChoiceItem _mAnalyPositionItem;

        public int SumDataCount
        {
            set
            {
                // The field is stored before either event is raised, so handlers that read
                // SumDataCount see the new value. There is no equality check, so assigning the
                // current value again still raises both events.
                this._mSumDataCount = value;
                this.NotifyPropertyChanged("SumDataCount");
                if (this.DataChangle != null)
                {
                    this.DataChangle(EMenuIndexTrendEvent.SumDataCount, this);
                }
            }
            get
            {
                return this._mSumDataCount;
            }
        }

        public int DelayDataCount
        {
            set
            {
                this._mDelayDataCount = value;
                this.NotifyPropertyChanged("DelayDataCount");
                if (this.DataChangle != null)
                {
                    this.DataChangle(EMenuIndexTrendEvent.DelayDataCount, this);
                }
            }
            get
            {
                return this._mDelayDataCount;
            }
        }

        public string ChartTheme
        {
            set
            {
                this._mChartTheme = value;
                this.NotifyPropertyChanged("ChartTheme");
                if (this.DataChangle != null)
                {
                    this.DataChangle(EMenuIndexTrendEvent.ChartTheme, this);
                }
            }
            get
            {
                return this._mChartTheme;
            }
        }

        public bool View3D
        {
            set
            {
                this._mView3D = value;
                this.NotifyPropertyChanged("View3D");
                if (this.DataChangle != null)
                {
                    this.DataChangle(EMenuIndexTrendEvent.View3D, this);
                }
            }
            get
            {
                return this._mView3D;
            }
        }

        public bool DisDataIndex
        {
            set
            {
                this._mDisDataIndex = value;
                this.NotifyPropertyChanged("DisDataIndex");
                if (this.DataChangle != null)
                {
                    this.DataChangle(EMenuIndexTrendEvent.DisDataIndex, this);
                }
            }
            get
            {
                return this._mDisDataIndex;
            }
        }

        public ListViewChoiceItem AnalyPositionItem
        {
            set
            {
                // Unlike the other properties, this setter raises neither PropertyChanged nor
                // DataChangle, so listeners are not told when the item is replaced.
                this._mAnalyPositionItem = value;
            }
            get
            {
                return this._mAnalyPositionItem;
            }
        }

        public MenuIndexTrend()
        {
            // The constructor writes the fields directly, so no events fire during construction.
            // DelayDataCount keeps its default of 0, and AnalyPositionItem stays null.
            this._mSumDataCount = 100;
            this._mChartTheme = "Light";
            this._mView3D = true;
            this._mDisDataIndex = true;
        }
    }
}
