/*
 * A dialog for editing a plan test's betting cycle: it lets the user pick a cycle length from 1 to
 * 50, recomputes each period's stake and the running total, and saves the result as a new betting
 * record. When the content first renders, it clones the item's PlanCycleCache as a snapshot, and
 * the grid edits the live cache directly. Saving fills BettingRecord and closes the window.
 * Closing without a record restores the cache from the snapshot, so unsaved edits are discarded.
 */
using zalvaVia;
using zenleNo;
using zenleNo.Enums;
using zendaRen;
using lanroNo;
using lanroNo.HelpWindow;
using cyneRio;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using lanleTor;

namespace ixdaDex.ViewPlanTest
{
    public partial class PlanCycleOk : HelpWindow
    {
        /// <summary>
        /// 临时投注结构对象
        /// </summary>
        internal CBettingItem BettingRecord;
        /// <summary>
        /// 周期投注内容备用，确保不被修改
        /// </summary>
        private List<CBettingContent> m_CycleBettingContent;
        /// <summary>
        /// 方案测试项
        /// </summary>
        private PlanTestItem m_PlanTestItem;
        /// <summary>
        /// 方案插件对象
        /// </summary>
        private ICplan m_CurCplanInstance;

        public PlanCycleOk(PlanTestItem planTestItem)
        {
            Closing += Window_Closing;
            ContentRendered += Window_ContentRendered;
            InitializeComponent();
            m_PlanTestItem = planTestItem;
        }

        /// <summary>
        /// BettingRecord is set only by a successful save, so a non-null value means the live cache
        /// is kept and the snapshot restore is skipped.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (BettingRecord != null) { return; }
            m_PlanTestItem.PlanCycleCache.Clear();
            for (int i = 0; i < m_CycleBettingContent.Count; i++) { m_PlanTestItem.PlanCycleCache.Add(m_CycleBettingContent[i]); }
            m_CycleBettingContent.Clear();
        }

        private void Window_ContentRendered(object sender, EventArgs e)
        {
            m_CurCplanInstance = new Cplan();
            // Each entry is cloned, so edits made through the grid to the live cache do not reach
            // this snapshot.
            m_CycleBettingContent = m_PlanTestItem.PlanCycleCache.Select(a => (CBettingContent)a.Clone()).ToList();
            DG_CycleItemList.ItemsSource = m_PlanTestItem.PlanCycleCache;
            DG_CycleItemList.LoadingRow += (sd, ea) => { ea.Row.Header = ea.Row.GetIndex() + 1; };
            CB_PlanCycleList.ItemsSource = Enumerable.Range(0, 50).Select(a => $"{a + 1}");
            CB_PlanCycleList.SelectionChanged += CB_PlanCycleList_SelectionChanged;
            // The selected index becomes the current cache length minus one, clamped at zero; for
            // example, 10 cached periods selects "10" and an empty cache selects "1". The handler
            // is attached first, so this assignment regenerates the cycle on load.
            int m_SelectedIndex = m_PlanTestItem.PlanCycleCache.Count;
            if (m_SelectedIndex >= 1) { m_SelectedIndex -= 1; }
            CB_PlanCycleList.SelectedIndex = m_SelectedIndex;
        }

        private void CB_PlanCycleList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The list shows "1" through "50", so index 0 means a cycle of 1 period; with no
            // selection the index is -1 and the handler returns.
            int m_SelectedIndex = CB_PlanCycleList.SelectedIndex + 1;
            if (m_SelectedIndex < 1) { return; }

            m_CurCplanInstance.BirthBettingCycle(zalvaVia.App.AppCoreProject.GameType, m_PlanTestItem, m_SelectedIndex);
        }

        private void TbxBettingMoney_TextChanged(object sender, TextChangedEventArgs e)
        {
            double m_AmountScope = 0, m_TotalBonus = 0;
            // Any other bonus type leaves the unit at 0, which makes every stake 0.
            switch (m_PlanTestItem.BonusType)
            {
                case EBonusType.Dollar: { m_AmountScope = 1; break; }
                case EBonusType.TenCents: { m_AmountScope = 0.1; break; }
                case EBonusType.Cents: { m_AmountScope = 0.01; break; }
            }
            foreach (CBettingContent m_Cur in m_PlanTestItem.PlanCycleCache)
            {
                // For example, 10 data items in Cents with 2 positions and a multiple of 3 gives
                // 10 × 0.01 × 2 × 2 × 3 = 1.2. MoneySum accumulates these stakes in grid order.
                m_Cur.Money = m_PlanTestItem.ResourceDataCount * m_AmountScope * 2 * m_PlanTestItem.TestPositionList.Count * m_Cur.PlanMultiple;
                m_TotalBonus += m_Cur.Money;
                m_Cur.MoneySum = m_TotalBonus;
            }
        }

        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //首期已开奖时，确认后重新生成投注周期
                if (zalvaVia.App.AppCoreProject.LotteryData.LastOrDefault(a => a.LottIssue.Equals(m_PlanTestItem.PlanCycleCache.First().PlanIssue)) != null)
                {
                    // This branch regenerates the cycle and returns without creating a record or
                    // closing the window. An empty cache makes First() throw, which the catch
                    // reports as a save failure.
                    if (Messages.ShowBox(null, "提示", "是否确认保存方案投注周期数据！", MessageBoxButton.OKCancel, MessageBoxImage.Question) != MessageBoxResult.OK) { return; }
                    int m_SelectedIndex = CB_PlanCycleList.SelectedIndex + 1;
                    if (m_SelectedIndex < 1) { return; }
                    m_CurCplanInstance.BirthBettingCycle(zalvaVia.App.AppCoreProject.GameType, m_PlanTestItem, m_SelectedIndex);
                    return;
                }
                Guid m_BettingDataGuid = Guid.NewGuid();
                // The "N" format gives 32 hex digits with no hyphens. The same id names the cache
                // file and the record.
                string m_BettingDataId = m_BettingDataGuid.ToString($"N");
                string m_XmlFilePath = ((ICacheInfo)new CacheInfo()).SavePlanTestCacheFile(m_PlanTestItem.ChoiceTestName, m_PlanTestItem.ResourceData, m_BettingDataId);
                BettingRecord = new CBettingItem();
                BettingRecord.Id = m_BettingDataId;
                BettingRecord.WriteDateTime = DateTime.Now.ToString($"yyyy/MM/dd HH:mm;ss");
                BettingRecord.PlanTestType = m_PlanTestItem.ChoiceTestName;
                BettingRecord.BettingPositions = m_PlanTestItem.TestPositionList.ToArray().ToList();
                BettingRecord.BettingDataFilePath = m_XmlFilePath;
                BettingRecord.BettingDataCount = m_PlanTestItem.ResourceDataCount;
                BettingRecord.IsTestComplete = false;
                BettingRecord.BonusType = m_PlanTestItem.BonusType;
                BettingRecord.WinOrLossMoney = 0;
                // The stored periods are clones, so later changes to the cache do not alter the
                // saved record.
                BettingRecord.BettingTestInfo = m_PlanTestItem.PlanCycleCache.Select(a => (CBettingContent)a.Clone()).ToList();
                this.Close();
            }
            catch (Exception) { Messages.ShowTip("保存方案投注周期数据失败！", this); }
        }
    }
}
