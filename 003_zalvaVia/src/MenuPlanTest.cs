/*
 * Groups the plan-test data a menu works with: tab items, bonus setups, QQ and Wechat send lists,
 * and one QQ send setup. The constructor gives every member an empty instance, so callers can add
 * to them at once. Only replacing QQSendPlanTestSetUp raises PropertyChanged; a separate event
 * lets callers signal that the setup's contents changed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows;


namespace zalvaVia
{
    public class MenuPlanTest : INotifyPropertyChanged
    {
        private ObservableCollection<TabItem> m_AllPlanTestItems;
        private List<CBonusSetUp> m_BonusSetUps;
        private List<CSendsList> m_PlanTestQQSendsList;
        private List<CSendsList> m_PlanTestWechatSendsList;
        private SendPlanTestSetUp m_QQSendPlanTestSetUp;

        #region event

        /// <summary>
        /// Raised only through IsQQSendPlanTestSetUpChanged, with a null sender.
        /// </summary>
        public event EventHandler QQSendPlanTestSetUpChanged;

        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        public SendPlanTestSetUp QQSendPlanTestSetUp
        {
            get { return m_QQSendPlanTestSetUp; }
            set
            {
                m_QQSendPlanTestSetUp = value;
                NotifyPropertyChanged("QQSendPlanTestSetUp");
            }
        }

        public bool IsQQSendPlanTestSetUpChanged
        {
            // Write-only trigger: assigning true raises QQSendPlanTestSetUpChanged if anything is
            // subscribed, and false does nothing. No value is stored.
            set { if (QQSendPlanTestSetUpChanged != null && value) QQSendPlanTestSetUpChanged(null, new EventArgs()); }
        }
        private void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        
        /// <summary>
        /// This setter and the collection setters below raise no notification, so bindings do not
        /// see a replaced collection.
        /// </summary>
        public ObservableCollection<TabItem> AllPlanTestItems
        {
            get { return m_AllPlanTestItems; }
            set { m_AllPlanTestItems = value; }
        }
        public List<CBonusSetUp> BonusSetUps
        {
            get { return m_BonusSetUps; }
            set { m_BonusSetUps = value; }
        }
        public List<CSendsList> PlanTestQQSendsList
        {
            get { return m_PlanTestQQSendsList; }
            set { m_PlanTestQQSendsList = value; }
        }
        public List<CSendsList> PlanTestWechatSendsList
        {
            get { return m_PlanTestWechatSendsList; }
            set { m_PlanTestWechatSendsList = value; }
        }
        public MenuPlanTest()
        {
            // Uses the notifying setter, but no handler can be attached yet during construction.
            QQSendPlanTestSetUp = new SendPlanTestSetUp();
            PlanTestQQSendsList = new List<CSendsList>();
            PlanTestWechatSendsList = new List<CSendsList>();
            BonusSetUps = new List<CBonusSetUp>();
            AllPlanTestItems = new ObservableCollection<TabItem>();
        }

    }  // end class MenuPlanTest

}
