/*
 * Code-behind for the plan panel, which ties its lists and tabs to the shared App.PlanProject and
 * App.AppCoreProject objects. BindChoices subscribes every handler, so it has to run before
 * LoadPlanTabs for the fallback choice selection there to open a tab. Plan tabs live in
 * AllPlanItems, and each tab's Content is an ItemTemplate whose DataContext is its PlanItem. When
 * a formula completes, plans flagged for QQ and then for WeChat are formatted as image and/or text
 * and handed to a SendScheduler. The notice list and the left advert banner are refreshed from
 * AppCore data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using zalvaVia;
using zalvaVia.Helpwins;
using zenleNo;
using zenleNo.Classs;
using zenleNo.Enums;
using zenleNo.Structs;
using ixdaDex.TitleControl;
using ixdaDex.ViewMenu;
using elreTra;
using zendaRen;
using lanroNo;
using lanleTor;
using cyneRio;
using SendScheduling;

namespace ixdaDex.ViewPlan
{
    public partial class MainPanel
    {
        /// <summary>
        /// Holds the advert control now shown, so RefreshNoticeAdver can release it before building
        /// a replacement.
        /// </summary>
        private NoticeAdver noticeAdver;

        public MainPanel()
        {
            InitializeComponent();
        }

        private NoticeAdver CurrentNoticeAdver
        {
            get { return noticeAdver; }
            set { noticeAdver = value; }
        }

        /// <summary>
        /// Each call adds every handler again, so a second call would make each event run its
        /// handler twice.
        /// </summary>
        internal void BindChoices(List<ListViewChoiceItem> choiceItems)
        {
            CT_ListViewGroup.ItemsSource = choiceItems;
            CT_ListViewGroup.SelectionChanged += OnChoiceSelectionChanged;
            MainHelper.CacheGifImage(BT_AdvImg, "mainExtendButton.gif");
            // Bindings in the panel resolve against the plan project from here on.
            DataContext = App.PlanProject;
            TB_PlanList.ItemsSource = App.PlanProject.AllPlanItems;
            TB_PlanList.DeleteTabItems += OnDeleteTabItems;
            App.PlanProject.FormulaComplete += OnFormulaComplete;
            App.AppCoreProject.LotteryDatacChangedEvent += OnLotteryDataChanged;
            LVN_ListViewNotice.Loaded += OnNoticeListLoaded;
            App.AppCoreProject.AllAdverWinCompleteEvent += OnAllAdverWinComplete;
        }

        private void OnNoticeListLoaded(object a, RoutedEventArgs e)
        {
            // Unsubscribing here keeps a later Loaded, such as after the list re-enters the visual
            // tree, from hooking SelectionChanged a second time.
            LVN_ListViewNotice.Loaded -= OnNoticeListLoaded;
            LVN_ListViewNotice.SelectionChanged += OnNoticeSelectionChanged;
            LVN_ListViewNotice.ItemsSource = ((AppCore)App.AppCoreProject).AppEoticeTitle;
        }

        /// <summary>
        /// EoticeType 2 opens the notice's URI, 0 and 1 open a modal notice window, and any other
        /// value does nothing.
        /// </summary>
        private void OnNoticeSelectionChanged(object a, SelectionChangedEventArgs e)
        {
            if (LVN_ListViewNotice.SelectedItem == null)
                return;
            var notice = (AppEoticeTitle)LVN_ListViewNotice.SelectedItem;
            // Clearing the selection lets the same notice be clicked again; it raises
            // SelectionChanged once more with no item, which the null check above ends.
            LVN_ListViewNotice.SelectedIndex = -1;
            if (notice.EoticeType == 2)
            {
                ExtendedFun.OpenUri(notice.EoticeUri);
                return;
            }
            if (notice.EoticeType == 0 || notice.EoticeType == 1)
            {
                var noticeWin = new AppEoticeWin(notice.EoticeType);
                noticeWin.Owner = Application.Current.MainWindow;
                noticeWin.ShowDialog();
            }
        }

        /// <summary>
        /// Reruns the search in every open plan tab, saves the plan state through SetingInfo, and
        /// only then sets FormulaUpComplete.
        /// </summary>
        private void OnLotteryDataChanged(object a, EventArgs e)
        {
            MenuPlan menuPlan = (MenuPlan)App.PlanProject;
            if (menuPlan.AllPlanItems.Count < 1)
                return;
            for (int i = 0; i < menuPlan.AllPlanItems.Count; i++)
            {
                ((ItemTemplate)menuPlan.AllPlanItems[i].Content).BeginPlanSearch(false);
            }
            ((ISetingInfo)new SetingInfo()).SetPlan();
            menuPlan.FormulaUpComplete = true;
        }

        private void OnFormulaComplete(object a, EventArgs e)
        {
            try
            {
                MenuPlan menuPlan = (MenuPlan)App.PlanProject;
                // Only send targets with IsSend set count; with none for either QQ or WeChat,
                // nothing is formatted.
                int qqTargetCount = menuPlan.PlanBetQQSendsList.Where(b => b.IsSend).Count();
                int wechatTargetCount = menuPlan.PlanBetWechatSendsList.Where(b => b.IsSend).Count();
                if (qqTargetCount < 1 && wechatTargetCount < 1)
                {
                    return;
                }

                List<PlanItem> qqPlans = new List<PlanItem>();
                for (int i = 0; i < menuPlan.AllPlanItems.Count; i++)
                {
                    // Each tab's content control carries its PlanItem as DataContext.
                    PlanItem plan = (PlanItem)((UserControl)menuPlan.AllPlanItems[i].Content).DataContext;
                    if (plan.IsQQSend)
                    {
                        qqPlans.Add(plan);
                    }
                }
                // Each run builds its own scheduler and completion handler. When both SendImg and
                // SendText are set, the image is scheduled before the text. With SendSleep 3, the
                // value passed is 3 * 2000 = 6000.
                if (qqPlans.Count >= 1)
                {
                    SendScheduler sendScheduler = new SendScheduler();
                    sendScheduler.AddCompletedHandler(OnQQSendCompleted);
                    ICplan cplan = new Cplan();
                    SendPlanBetSetUp setUp = menuPlan.QQSendPlanBetSetUp;
                    if (setUp.SendImg)
                    {
                        BitmapSource bitmapSource = cplan.FormulaFormatSendImg(App.AppCoreProject.GameTypeGroup, qqPlans);
                        sendScheduler.ScheduleSend(menuPlan.PlanBetQQSendsList, bitmapSource, setUp.SendSleep * 2000, setUp.SendSpan);
                    }
                    if (setUp.SendText)
                    {
                        string text = cplan.FormulaFormatSendText(App.AppCoreProject.GameTypeGroup, qqPlans);
                        sendScheduler.ScheduleSend(menuPlan.PlanBetQQSendsList, text, setUp.SendSleep * 2000, setUp.SendSpan);
                    }
                }
                // Blocks the thread that raised FormulaComplete for five seconds before the WeChat
                // plans are gathered.
                Thread.Sleep(5000);

                List<PlanItem> wechatPlans = new List<PlanItem>();
                for (int i = 0; i < menuPlan.AllPlanItems.Count; i++)
                {
                    PlanItem plan = (PlanItem)((UserControl)menuPlan.AllPlanItems[i].Content).DataContext;
                    if (plan.IsWechatSend)
                    {
                        wechatPlans.Add(plan);
                    }
                }
                // Returning here still leaves any QQ sends scheduled above in place.
                if (wechatPlans.Count < 1)
                {
                    return;
                }
                SendScheduler sendScheduler2 = new SendScheduler();
                sendScheduler2.AddCompletedHandler(OnWechatSendCompleted);
                ICplan cplan2 = new Cplan();
                SendPlanBetSetUp setUp2 = menuPlan.QQSendPlanBetSetUp;
                if (setUp2.SendImg)
                {
                    BitmapSource bitmapSource2 = cplan2.FormulaFormatSendImg(App.AppCoreProject.GameTypeGroup, wechatPlans);
                    sendScheduler2.ScheduleSend(menuPlan.PlanBetWechatSendsList, bitmapSource2, setUp2.SendSleep * 2000, setUp2.SendSpan);
                }
                if (setUp2.SendText)
                {
                    string wechatText = cplan2.FormulaFormatSendText(App.AppCoreProject.GameTypeGroup, wechatPlans);
                    sendScheduler2.ScheduleSend(menuPlan.PlanBetWechatSendsList, wechatText, setUp2.SendSleep * 2000, setUp2.SendSpan);
                }
            }
            catch (Exception)
            {
                // Any exception in either pass ends the method with one tip on the main window.
                Messages.ShowTip("格式化发送轮胎出错。", Application.Current.MainWindow);
            }
        }

        /// <summary>
        /// Rebuilds a tab for each saved plan. With no saved plans, or on any exception, selecting
        /// the first choice runs OnChoiceSelectionChanged, which opens a new tab.
        /// </summary>
        internal void LoadPlanTabs()
        {
            try
            {
                List<PlanItem> planItem;
                int selectedPlanItemIndex;
                ((ISetingInfo)new SetingInfo()).GetPlan(out planItem, out selectedPlanItemIndex);
                if (planItem.Count < 1)
                {
                    CT_ListViewGroup.SelectedIndex = 0;
                    return;
                }
                for (int i = 0; i < planItem.Count; i++)
                {
                    ItemTemplate itemTemplate = new ItemTemplate();
                    itemTemplate.LoadPlanItem(planItem[i]);
                    new ViewMenu.Plan().SetPlanItem(planItem[i]);
                    var tabItem = new TabItem();
                    tabItem.Header = planItem[i].TitleName;
                    tabItem.Content = itemTemplate;
                    ((MenuPlan)App.PlanProject).AllPlanItems.Add(tabItem);
                }
                // Restores the tab that was selected when the plans were saved.
                TB_PlanList.SelectedIndex = selectedPlanItemIndex;
            }
            catch (Exception)
            {
                CT_ListViewGroup.SelectedIndex = 0;
            }
        }

        private void OnDeleteTabItems(object a, RoutedEventArgs e)
        {
            try
            {
                // The sender is the list of tabs to delete, not the control that raised the event.
                List<TabItem> list = (List<TabItem>)a;
                for (int i = 0; i < list.Count; i++)
                {
                    // Detaching the ItemTemplate before removing the tab leaves no reference to it
                    // from the tab, and GC.Collect then forces a collection.
                    list[i].Content = null;
                    ((MenuPlan)App.PlanProject).AllPlanItems.Remove(list[i]);
                }
                GC.Collect();
            }
            catch (Exception)
            {
                Messages.ShowTip("删除计划出错。", TB_PlanList);
            }
        }

        /// <summary>
        /// Selecting a choice either focuses the tab already open for it or opens a new one. Tabs
        /// are matched when both the choice name and IsSure are equal.
        /// </summary>
        private void OnChoiceSelectionChanged(object a, RoutedEventArgs e)
        {
            if (CT_ListViewGroup.SelectedItem == null)
            {
                CT_ListViewGroup.SelectedIndex = -1;
                return;
            }
            MenuPlan menuPlan = (MenuPlan)App.PlanProject;
            // Caps open plans at 10, so the tenth tab blocks any further ones, even a choice whose
            // tab is already open.
            if (menuPlan.AllPlanItems.Count >= 10)
            {
                string text = "最多只能打开10个计划。";
                Messages.ShowBox(null, text, "计划切换", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                CT_ListViewGroup.SelectedIndex = -1;
                return;
            }

            ListViewChoiceItem listViewChoiceItem = (ListViewChoiceItem)CT_ListViewGroup.SelectedItem;
            TabItem tabItem = null;
            for (int i = 0; i < menuPlan.AllPlanItems.Count; i++)
            {
                PlanItem planItem = (PlanItem)((ItemTemplate)menuPlan.AllPlanItems[i].Content).DataContext;
                if (listViewChoiceItem.Name.Equals(planItem.ChoiceItemName) && planItem.IsSure.Equals(listViewChoiceItem.IsSure))
                {
                    tabItem = menuPlan.AllPlanItems[i];
                    break;
                }
            }

            if (tabItem != null)
            {
                TB_PlanList.SelectedItem = tabItem;
            }
            else
            {
                // The title wraps the Name's description with 成功 when IsSure is true and 失败 when
                // it is false; the same text is used as the tab header.
                string titleName = string.Format("确认{0}{1}计划。", PublicExtendedFun.ToDescription(listViewChoiceItem.Name), listViewChoiceItem.IsSure ? "成功" : "失败");
                PlanItem newPlanItem = new PlanItem();
                newPlanItem.TitleName = titleName;
                newPlanItem.ChoiceItemName = listViewChoiceItem.Name;
                newPlanItem.ChoiceItemGroupName = listViewChoiceItem.GroupItem.GroupName;
                newPlanItem.IsSure = listViewChoiceItem.IsSure;
                ItemTemplate itemTemplate = new ItemTemplate();
                itemTemplate.ShowPlanItem(newPlanItem);
                TabItem newTabItem = new TabItem();
                newTabItem.Header = titleName;
                newTabItem.Content = itemTemplate;
                // Marking the tab selected before adding it makes the new plan the active tab.
                newTabItem.IsSelected = true;
                menuPlan.AllPlanItems.Add(newTabItem);
            }
            // Clearing the selection lets the same choice be picked again, and the resulting
            // null-selection call ends in the first branch.
            CT_ListViewGroup.SelectedIndex = -1;
        }

        /// <summary>
        /// The advert-change subscription starts only once all advert windows have completed, and
        /// the banner is refreshed once right away.
        /// </summary>
        private void OnAllAdverWinComplete(object a, EventArgs e)
        {
            ((AppCore)App.AppCoreProject).AppAdverLeftUpChangedEvent += OnAdverLeftUpChanged;
            RefreshNoticeAdver();
        }

        private void OnAdverLeftUpChanged(object a, EventArgs e)
        {
            RefreshNoticeAdver();
        }

        /// <summary>
        /// Disposes the current banner first, so a missing or disabled left advert, or an empty
        /// image list, leaves the area empty. Exceptions are swallowed, which can also leave it
        /// empty.
        /// </summary>
        private void RefreshNoticeAdver()
        {
            try
            {
                if (CurrentNoticeAdver != null)
                {
                    CurrentNoticeAdver.ReleaseResources();
                    P_NoticeAdverRoot.Child = null;
                }
                object adverLeft = ((AppCore)App.AppCoreProject).AppAdverLeft;
                if (adverLeft == null || !((AppAdver)adverLeft).UseState)
                {
                    return;
                }
                // Images are read from the left-advert file path that the helper path project
                // holds.
                AdverImgList advImgList = (AdverImgList)((IBase)new Base()).GetAdverImgList(((AppFilePath)App.HelpwinPathProject)._AdvLeftFilePath);
                if (advImgList.Count < 1)
                {
                    return;
                }
                CurrentNoticeAdver = new NoticeAdver(P_ImgPlaneRoot, advImgList);
                P_NoticeAdverRoot.Child = CurrentNoticeAdver;
                // Storyboards are set up only after the control is placed in the root.
                CurrentNoticeAdver.InitializeStoryboards();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// An empty string from the sender means the QQ send succeeded; any other text shows a
        /// generic failure tip.
        /// </summary>
        private void OnQQSendCompleted(object a, EventArgs e)
        {
            Messages.ShowTip(string.IsNullOrEmpty(a.ToString()) ? "QQ计划发送完成。" : "计划发送失败。", this);
        }

        /// <summary>
        /// Mirrors the QQ handler for WeChat: an empty sender string means success.
        /// </summary>
        private void OnWechatSendCompleted(object a, EventArgs e)
        {
            Messages.ShowTip(string.IsNullOrEmpty(a.ToString()) ? "微信计划发送完成。" : "计划发送失败。", this);
        }
    }
}
