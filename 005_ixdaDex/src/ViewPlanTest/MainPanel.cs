/*
 * Shows a list of test choices next to a tab list of test pages that lives in
 * App.PlanTestProject.AllPlanTestItems. View_Init must run after construction, because it binds
 * both lists and attaches every handler. Picking a choice either selects the tab whose
 * PlanTestItem has the same ChoiceTestName or adds a new tab holding a TestTemplate bound to a
 * fresh PlanTestItem. Two project-level events are passed on to every TestTemplate tab. Deleting
 * tabs saves each tab's bet setup before the tab is removed from the shared collection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using lanroNo;
using zalvaVia;
using System.Windows;
using solreTra;
using zenleNo.Structs;
using zenleNo.Classs;
using zendaRen;
using zenleNo;
using lanroNo.Controls;
namespace ixdaDex.ViewPlanTest
{
    /// <summary>
    /// 测试计划视图
    /// </summary>
    public partial class MainPanel : UserControl
    {
        public MainPanel()
        {
            InitializeComponent();
        }
        #region Internal Methods
        /// <summary>
        /// 测试计划视图初始化
        /// </summary>
        /// <param name="groupItems"></param>
        internal void View_Init(List<ListViewChoiceItem> groupItems)
        {
            CT_ListViewGroup.ItemsSource = groupItems;

            MainHelper.CacheGifImage(BT_AdvImg, Extensions.ADV3);///初始化广告位
           
            // Handlers are attached here rather than in the constructor, so the panel reacts to
            // nothing until View_Init runs.
            CT_ListViewGroup.SelectionChanged += CT_ListViewGroup_SelectionChanged;
            TB_PlanTestList.ItemsSource = App.PlanTestProject.AllPlanTestItems;

            TB_PlanTestList.DeleteTabItems += TB_PlanTestList_DeleteTabItems;

            // These project events are raised outside the panel; the handlers below forward them
            // to the open test pages.
            App.AppCoreProject.LotteryDatacChangedEvent += new EventHandler(AppCoreProject_LotteryDatacChangedEvent);
            App.PlanTestProject.QQSendPlanTestSetUpChanged += new EventHandler(PlanTestProject_QQSendPlanTestSetUpChanged);
        }
        #endregion

        #region 方法
        private void PlanTestProject_QQSendPlanTestSetUpChanged(object sender, EventArgs e)
        {
            // Only tabs whose content is a TestTemplate get ShowTestingText; any other tab is
            // skipped.
            for (int i = 0; i < App.PlanTestProject.AllPlanTestItems.Count; i++)
            {
                if (((TabItem)App.PlanTestProject.AllPlanTestItems[i]).Content is TestTemplate)
                {
                    ((TestTemplate)((TabItem)App.PlanTestProject.AllPlanTestItems[i]).Content).ShowTestingText();

                }
            }

        }

        private void AppCoreProject_LotteryDatacChangedEvent(object sender, EventArgs e)
        {
          
            // Same walk as above, but each TestTemplate recomputes its test through
            // RefreshPlanTest.
            for (int i = 0; i < App.PlanTestProject.AllPlanTestItems.Count; i++)
            {
                if (((TabItem)App.PlanTestProject.AllPlanTestItems[i]).Content is TestTemplate)
                {

                    ((TestTemplate)((TabItem)App.PlanTestProject.AllPlanTestItems[i]).Content).RefreshPlanTest();
                }
            }
        }
        #endregion
        #region 事件
        void TB_PlanTestList_DeleteTabItems(object sender, RoutedEventArgs e)
        {
            try
            {
                // Here the sender is the list of tabs to delete, not the tab control.
                List<TabItem> deletePlanTestItems = (List<TabItem>)sender;
                ISetingInfo setingInfo = new SetingInfo();
                for (int i = 0; i < deletePlanTestItems.Count; i++)
                {
                    if (((TabItem)deletePlanTestItems[i]).Content is TestTemplate)
                    {
                        // The template's DataContext must be a PlanTestItem; any other value makes
                        // the cast throw into the catch below.
                        PlanTestItem p = (PlanTestItem)((TestTemplate)((TabItem)deletePlanTestItems[i]).Content).DataContext;
                        ///写入要投注的计划
                        setingInfo.SetPlanTestBet(p);
                        p = null;
                    }
                    // Content is cleared for every tab, TestTemplate or not, before the tab leaves
                    // the shared collection.
                    deletePlanTestItems[i].Content = null;
                    App.PlanTestProject.AllPlanTestItems.Remove(deletePlanTestItems[i]);
                }
                GC.Collect();

            }
            catch (Exception ex)
            {
                // Any exception stops the loop, so tabs handled before the failure stay removed
                // and the rest stay open.
                Messages.ShowTip("将测试页面从视图中移除失败,此错误码在缓存中可以手动解决错误,请重新启动软件."
                    , TB_PlanTestList);
            }
        }
        void CT_ListViewGroup_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (CT_ListViewGroup.SelectedItem != null)
            {
                ListViewChoiceItem listViewChoiceItem = (ListViewChoiceItem)CT_ListViewGroup.SelectedItem;

                TabItem existingItem = null;
                for (int i = 0; i < App.PlanTestProject.AllPlanTestItems.Count; i++)
                {
                    // Unlike the other handlers, this loop does not check the content type: every
                    // tab must hold a UserControl whose DataContext is a PlanTestItem.
                    UserControl content = (UserControl)App.PlanTestProject.AllPlanTestItems[i].Content;
                    PlanTestItem p = (PlanTestItem)content.DataContext;

                    // If you pick choice "A" while a tab with ChoiceTestName "A" is open, that tab
                    // is selected and no duplicate is created.
                    if (listViewChoiceItem.Name.Equals(p.ChoiceTestName))
                    {
                        existingItem = App.PlanTestProject.AllPlanTestItems[i];
                        break;
                    }
                }
                if (existingItem != null)
                {
                    TB_PlanTestList.SelectedItem = existingItem;
                }
                else
                {
                    PlanTestItem playTemplate = new PlanTestItem();
                    playTemplate.ChoiceTestName = listViewChoiceItem.Name;
                    playTemplate.ChoiceTestGroupName = listViewChoiceItem.GroupItem.GroupName;
                    System.Windows.Controls.TabItem testTemplate = new System.Windows.Controls.TabItem();

                    testTemplate.Header = listViewChoiceItem.Name.ToDescription();

                    TestTemplate testTemplateInner = new TestTemplate();
                    testTemplateInner.BindPlanTestItem(playTemplate);
                    testTemplate.Content = testTemplateInner;
                    // The new tab is marked selected before it is added, so it opens as the active
                    // page.
                    testTemplate.IsSelected = true;

                    App.PlanTestProject.AllPlanTestItems.Add(testTemplate);
                }
            }
            // Clearing the selection lets the same choice be picked again. The reset raises
            // SelectionChanged once more with a null SelectedItem, which the check above skips.
            CT_ListViewGroup.SelectedIndex = -1;
            GC.Collect();
        }

        #endregion
    }
}
