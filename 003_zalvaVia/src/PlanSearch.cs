/*
 * Holds the settings and state of a plan search as one bindable object. Four counters have setters
 * that call Notify, and seven threshold items pair an Option with a Values number. The results sit
 * in a list, with a separate count. Notify raises both PropertyChanged and DataChangle, so
 * listeners on either event see every change to the notifying counters.
 */
using System;
using zenleNo.Structs;
using zenleNo.Enums;
using System.ComponentModel;
using System.Collections.Generic;

namespace zalvaVia
{
    public class PlanSearch : INotifyPropertyChanged
    {
        public event EventHandler DataChangle;
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// PropertyChanged is raised first and DataChangle second, and each is checked for null
        /// first, so a change with no subscribers does nothing.
        /// </summary>
        private void Notify(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
            if (DataChangle != null)
            {
                DataChangle(this, new EventArgs());
            }
        }

        public Enum ChoiceItemName { get; set; }

        public Enum ChoiceItemGroupName { get; set; }

        public Boolean IsSure { get; set; }

        /// <summary>
        /// Starts at 30. Like the other notifying setters, it raises both events even when the new
        /// value equals the old one.
        /// </summary>
        private int _SearchFormulaCount = 30;
        public int SearchFormulaCount
        {
            get { return _SearchFormulaCount; }
            set { _SearchFormulaCount = value;Notify("SearchFormulaCount"); }
        }

        private int _AnalyIssueCount = 30;
        public int AnalyIssueCount
        {
            get { return _AnalyIssueCount; }
            set { _AnalyIssueCount = value; Notify("AnalyIssueCount"); }
        }

        private int _CodeCount = 1;
        public int CodeCount
        {
            get { return _CodeCount; }
            set { _CodeCount = value; Notify("CodeCount");}
        }

        /// <summary>
        /// Starts at 3, next to AnalyIssueCount and SearchFormulaCount at 30 and CodeCount at 1.
        /// </summary>
        private int _PlanCycle = 3;
        public int PlanCycle {
            get { return _PlanCycle; }
            set { _PlanCycle = value; Notify("PlanCycle"); }
        }

        /// <summary>
        /// The seven threshold items are plain auto-properties: swapping or editing one raises no
        /// event. The constructor gives each one a value, so none is null on a new instance.
        /// </summary>
        public PlanSearchItem CompleteCycle { get; set; }

        public PlanSearchItem YesRate { get; set; }

        public PlanSearchItem ExcessIssue { get; set; }

        public PlanSearchItem MaxRightCycle { get; set; }

        public PlanSearchItem NowRightCycle { get; set; }

        public PlanSearchItem MaxErrorCycle { get; set; }

        public PlanSearchItem NowErrorCycle { get; set; }

        /// <summary>
        /// This setter skips Notify, so changing SearchState reaches no listener.
        /// </summary>
        private Boolean _SearchState;
        public Boolean SearchState
        {
            get { return _SearchState; }
            set { _SearchState = value; }
        }

        /// <summary>
        /// This count is stored apart from SearchResult, and setting it leaves the list unchanged.
        /// </summary>
        private int _SearchResultCount;
        public int SearchResultCount
        {
            get { return _SearchResultCount; }
            set { _SearchResultCount = value; Notify("SearchResultCount"); }
        }

        public List<SSearchResultItem> SearchResult { get; set; } 

        /// <summary>
        /// Each threshold starts with its own item, for example YesRate as BigAndEqual with Values
        /// 100 and MaxErrorCycle as SmallAndEqual with Values 5.
        /// </summary>
        public PlanSearch()
        {
            CompleteCycle = new PlanSearchItem() {Option = EPlanSearchOption.BigAndEqual, Values = 5};
            ExcessIssue = new PlanSearchItem() { Option = EPlanSearchOption.BigAndEqual, Values = 1 };
            YesRate = new PlanSearchItem() { Option = EPlanSearchOption.BigAndEqual, Values = 100 };
            MaxErrorCycle = new PlanSearchItem() { Option = EPlanSearchOption.SmallAndEqual, Values = 5 };
            // The Now items start at Values 0, while MaxErrorCycle and MaxRightCycle start at 5.
            NowErrorCycle = new PlanSearchItem() { Option = EPlanSearchOption.SmallAndEqual, Values = 0 };
            MaxRightCycle = new PlanSearchItem() { Option = EPlanSearchOption.BigAndEqual, Values = 5 };
            NowRightCycle = new PlanSearchItem() { Option = EPlanSearchOption.BigAndEqual, Values = 0 };

            SearchResult = new List<SSearchResultItem>();
        }

        /// <summary>
        /// Starts null and raises no event when set.
        /// </summary>
        private String _ForecastSum;
        public String ForecastSum
        {
            get { return _ForecastSum; }
            set { _ForecastSum = value; }
        }
    }
}
