/*
 * Holds one period's row of a lottery betting plan: the issue, multiple, stake, running total,
 * state, draw result, winnings and profit or loss. Every setter except DisLottery stores its value
 * and then raises PropertyChanged with the property's name, so bound views can refresh. Clone
 * gives a shallow copy, and the constructor swaps the null position list for an empty one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace zalvaVia
{
    public class CBettingContent : INotifyPropertyChanged, ICloneable
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Fires only when at least one handler is attached. The string passed must match the
        /// property name exactly, because bindings match change notices by name.
        /// </summary>
        private void OnPropertyChanged(string info)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// 彩票期号。
        /// </summary>
        private string _PlanIssue = "";
        /// <summary>
        /// 彩票期号。
        /// </summary>
        public string PlanIssue
        {
            get { return _PlanIssue; }
            // The field is assigned before the event is raised, so handlers that read PlanIssue
            // see the new value.
            set { _PlanIssue = value; OnPropertyChanged("PlanIssue"); }
        }

        /// <summary>
        /// 倍数。
        /// </summary>
        private int _PlanMultiple = 0;
        /// <summary>
        /// 倍数。
        /// </summary>
        public int PlanMultiple
        {
            get { return _PlanMultiple; }
            set { _PlanMultiple = value; OnPropertyChanged("PlanMultiple"); }
        }

        /// <summary>
        /// 本期金額。
        /// </summary>
        private double _Money = 0;
        /// <summary>
        /// 本期金額。
        /// </summary>
        public double Money
        {
            get { return _Money; }
            set { _Money = value; OnPropertyChanged("Money"); }
        }

        /// <summary> 
        /// 截至当期累计总金额。
        /// </summary>
        private double _MoneySum = 0;
        /// <summary> 
        /// 截至当期累计总金额。
        /// </summary>
        public double MoneySum
        {
            get { return _MoneySum; }
            // Nothing here derives this from Money; it holds whatever the caller stores. For
            // example, stakes of 2, 4 and 8 would need totals of 2, 6 and 14 set from outside.
            set { _MoneySum = value; OnPropertyChanged("MoneySum"); }
        }

        /// <summary>
        /// 计划状态。
        /// </summary>
        private zenleNo.Enums.ELotteryPlanState _PlanState;
        /// <summary>
        /// 计划状态。
        /// </summary>
        public zenleNo.Enums.ELotteryPlanState PlanState
        {
            get { return _PlanState; }
            set { _PlanState = value; OnPropertyChanged("PlanState"); }
        }

        /// <summary>
        /// 开奖结果。
        /// </summary>
        private string _OpenLottery = "";
        /// <summary>
        /// 开奖结果。
        /// </summary>
        public string OpenLottery
        {
            get { return _OpenLottery; }
            set { _OpenLottery = value; OnPropertyChanged("OpenLottery"); }
        }
        /// <summary>
        /// 当期彩票。
        /// </summary>
        private string _DisLottery;
        /// <summary>
        /// 当期彩票。
        /// </summary>
        public string DisLottery
        {
            get { return _DisLottery; }
            // Unlike the other setters, this raises no PropertyChanged, so a bound view won't
            // update when DisLottery changes after binding.
            set { _DisLottery = value; }
        }

        /// <summary>
        /// 中奖长度。
        /// </summary>
        private int _WinLength = 0;
        /// <summary>
        /// 中奖长度。
        /// </summary>
        public int WinLength
        {
            get { return _WinLength; }
            set { _WinLength = value; OnPropertyChanged("WinLength"); }
        }

        /// <summary>
        /// 中奖内容。
        /// </summary>
        private List<Enum> _WinPositions = null;
        /// <summary>
        /// 中奖内容。
        /// </summary>
        public List<Enum> WinPositions
        {
            get { return _WinPositions; }
            set { _WinPositions = value; OnPropertyChanged("WinPositions"); }
        }

        /// <summary>
        /// 中奖金额。
        /// </summary>
        private double _WinMoney = 0;
        /// <summary>
        /// 中奖金额。
        /// </summary>
        public double WinMoney
        {
            get { return _WinMoney; }
            set { _WinMoney = value; OnPropertyChanged("WinMoney"); }
        }

        /// <summary>
        /// 盈亏金额。
        /// </summary>
        private double _WinOrLossMoney = 0;
        /// <summary>
        /// 盈亏金额。
        /// </summary>
        public double WinOrLossMoney
        {
            get { return _WinOrLossMoney; }
            // This is kept separately from WinMoney, Money and MoneySum; the class never
            // recalculates it when those change.
            set { _WinOrLossMoney = value; OnPropertyChanged("WinOrLossMoney"); }
        }

        /// <summary>
        /// 克隆当前对象。
        /// </summary>
        /// <returns>克隆后的对象。</returns>
        public object Clone()
        {
            // Copies every field one level deep. Strings, numbers and the state are copied as
            // values, but the WinPositions list and the PropertyChanged handlers are shared with
            // the original. Adding to the clone's list therefore also changes the original's list.
            return this.MemberwiseClone();
        }

        public CBettingContent()
        {
            // This goes through the setter and so raises PropertyChanged, but no handler can be
            // attached yet, so nothing is notified.
            WinPositions = new List<Enum>();
            DisLottery = "";
        }
    }
}
