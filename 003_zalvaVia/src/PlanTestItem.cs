/*
 * Groups the test choices, source data and betting results of one plan test into a bindable
 * object. BonusType and ResourceDataCount raise PropertyChanged when set. BettingTestList and
 * PlanCycleCache are observable collections that report their own adds and removals. The remaining
 * members change without notice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using zenleNo.Enums;

namespace zalvaVia
{
    public class PlanTestItem : INotifyPropertyChanged
    {
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;

        private Enum _ChoiceTestGroupName;
        private Enum _ChoiceTestName;

        private List<Enum> _TestPositionList;

        private EBonusType _BonusType;

        private List<string[]> _ResourceData;
        /// <summary>
        /// Stored separately from ResourceData and never derived from it here, so whoever changes
        /// the data must also set this count.
        /// </summary>
        private int _ResourceDataCount;

        /// <summary>
        /// Replacing this collection through its setter raises no notification; only changes made
        /// inside the collection are observed.
        /// </summary>
        private ObservableCollection<CBettingItem> _BettingTestList;

        private ObservableCollection<CBettingContent> _PlanCycleCache;

        /// <summary>
        /// All four collections start empty so callers can fill them directly without a null check.
        /// </summary>
        public PlanTestItem()
        {
            ResourceData = new List<string[]>();
            TestPositionList = new List<Enum>();
            PlanCycleCache = new ObservableCollection<CBettingContent>();
            BettingTestList = new ObservableCollection<CBettingItem>();
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add { PropertyChangedEvent += value; }
            remove { PropertyChangedEvent -= value; }
        }
        private void SendEvent(string strName)
        {
            if (PropertyChangedEvent != null)
                PropertyChangedEvent(this, new PropertyChangedEventArgs(strName));
        }

        public Enum ChoiceTestGroupName
        {
            get { return _ChoiceTestGroupName; }
            set { _ChoiceTestGroupName = value; }
        }
        public Enum ChoiceTestName
        {
            get { return _ChoiceTestName; }
            set { _ChoiceTestName = value; }
        }
        public List<Enum> TestPositionList
        {
            get { return _TestPositionList; }
            set { _TestPositionList = value; }
        }
        public EBonusType BonusType
        {
            get { return _BonusType; }
            set { _BonusType = value; SendEvent("BonusType"); }
        }
        public List<string[]> ResourceData
        {
            get { return _ResourceData; }
            set { _ResourceData = value; }
        }       
        public int ResourceDataCount
        {
            get { return _ResourceDataCount; }
            set { _ResourceDataCount = value; SendEvent("ResourceDataCount"); }
        }
        public ObservableCollection<CBettingItem> BettingTestList
        {
            get { return _BettingTestList; }
            set { _BettingTestList = value; }
        }
        public ObservableCollection<CBettingContent> PlanCycleCache
        {
            get { return _PlanCycleCache; }
            set { _PlanCycleCache = value; }
        }
    }
}
