/*
 * Holds the settings and results of one betting test as a bindable object. Only the test-info list
 * and the two money totals raise PropertyChanged when set. The remaining properties and the public
 * PlanCycleState field change without notice, so a bound view will not refresh when they are
 * assigned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using zenleNo.Enums;

namespace zalvaVia
{
    public class CBettingItem : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing delegate for the explicit PropertyChanged accessors; it stays null until a
        /// handler subscribes, which SendEvent checks before invoking.
        /// </summary>
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;

        private string _Id;
        private string _WriteDateTime;
        private Enum _PlanTestType;
        private List<Enum> _BettingPositions;
        private string _BettingDataFilePath;
        private int _BettingDataCount;
        private EBonusType _BonusType;
        private List<CBettingContent> _BettingTestInfo;
        private bool _IsTestComplete;
        private double _WinOrLossMoney;
        private double _WinOrLossMoneySum;
        /// <summary>
        /// A public field rather than a property, so assigning it never raises PropertyChanged.
        /// </summary>
        public ELotteryPlanState PlanCycleState;

        /// <summary>
        /// Both lists start empty so callers can add to them without a null check; setting
        /// BettingTestInfo here raises the event before any handler can be attached.
        /// </summary>
        public CBettingItem()
        {
            BettingTestInfo = new List<CBettingContent>();
            BettingPositions = new List<Enum>();
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add { PropertyChangedEvent += value; }
            remove { PropertyChangedEvent -= value; }
        }
        /// <summary>
        /// Raises PropertyChanged with the given property name; with no subscribers it does
        /// nothing.
        /// </summary>
        private void SendEvent(string strName)
        {
            if (PropertyChangedEvent != null)
                PropertyChangedEvent(this, new PropertyChangedEventArgs(strName));
        }

        public string Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        public string WriteDateTime
        {
            get { return _WriteDateTime; }
            set { _WriteDateTime = value; }
        }
        public Enum PlanTestType
        {
            get { return _PlanTestType; }
            set { _PlanTestType = value; }
        }
        public List<Enum> BettingPositions
        {
            get { return _BettingPositions; }
            set { _BettingPositions = value; }
        }
        public string BettingDataFilePath
        {
            get { return _BettingDataFilePath; }
            set { _BettingDataFilePath = value; }
        }
        public int BettingDataCount
        {
            get { return _BettingDataCount; }
            set { _BettingDataCount = value; }
        }
        public EBonusType BonusType
        {
            get { return _BonusType; }
            set { _BonusType = value; }
        }
        /// <summary>
        /// Only replacing the whole list raises a notification; adding to or removing from the
        /// existing List is invisible to listeners.
        /// </summary>
        public List<CBettingContent> BettingTestInfo
        {
            get { return _BettingTestInfo; }
            set { _BettingTestInfo = value; SendEvent("BettingTestInfo"); }
        }
        public bool IsTestComplete
        {
            get { return _IsTestComplete; }
            set { _IsTestComplete = value; }
        }
        public double WinOrLossMoney
        {
            get { return _WinOrLossMoney; }
            set { _WinOrLossMoney = value; SendEvent("WinOrLossMoney"); }
        }
        public double WinOrLossMoneySum
        {
            get { return _WinOrLossMoneySum; }
            set { _WinOrLossMoneySum = value; SendEvent("WinOrLossMoneySum"); }
        }
    }
}
