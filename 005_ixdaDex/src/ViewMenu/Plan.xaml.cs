/*
 * Code-behind for a plan menu control. Its handlers read shared state from App.PlanProject (as
 * MenuPlan) and App.AppCoreProject (as AppCore), and then open windows, export files, copy text or
 * schedule sends. SetPlanItem copies one plan into that shared MenuPlan, and Plan_Loaded binds the
 * same MenuPlan as the DataContext. The export, send and copy handlers walk AllPlanItems and take
 * each PlanItem from the DataContext of a TabItem's content, so every tab is expected to hold a
 * control bound to a PlanItem. Exceptions in those handlers are caught and shown as a tip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Imaging;
using zenleNo.Classs;
using zenleNo.Enums;
using zalvaVia;
using ixdaDex.Config;
using ixdaDex.MenuWin;
using ixdaDex.ViewPlan;
using lanroNo;
using lanleTor;
using cyneRio;
using SendScheduling;

namespace ixdaDex.ViewMenu
{
    /// <summary>
    /// Interaction logic for Plan.xaml
    /// </summary>
    public partial class Plan : UserControl
    {
        /// <summary>
        /// Holds the plan item last passed to SetPlanItem.
        /// </summary>
        PlanItem P;
        /// <summary>
        /// Created on the first click of MenuItem_Click_R and then kept, so later clicks reuse the
        /// same window.
        /// </summary>
        SendCustomInfo sci;
        /// <summary>
        /// Created on the first click of MenuItem_Click_14_2; later clicks reactivate and refresh
        /// this same instance instead of opening another window.
        /// </summary>
        AllPlanUpWin apw;
        public Plan()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(Plan_Loaded);
        }
        internal void SetPlanItem(PlanItem planItem)
        {
            // Stores the item locally, then writes its FormulaItems and the item itself into the
            // shared MenuPlan, so anything bound to App.PlanProject sees the selected plan.
            P = planItem;
            (App.PlanProject as MenuPlan).FormulaItems = planItem.FormulaItems;
            (App.PlanProject as MenuPlan).PlanItemValue = planItem;
        }
        void Plan_Loaded(object a, RoutedEventArgs e)
        {
            // Unhooks itself so this setup runs only once, because WPF raises Loaded again each
            // time the control is re-added to a visual tree.
            this.Loaded -= new RoutedEventHandler(Plan_Loaded);
            this.DataContext = App.PlanProject;
            // LBT_PlanI stays in the list box only for the K3 and XY28 game groups; for any other
            // group it is removed.
            if (!new EGameTypeGroup[] { EGameTypeGroup.K3,EGameTypeGroup.XY28}.Contains((App.AppCoreProject as AppCore).GameTypeGroup))
            {
                LB_ListBox.Items.Remove(LBT_PlanI);
            }
            // FirstOrDefault returns null when no "EnablePlanview" entry exists, and the preview
            // is then collapsed.
            string EnablePlanview = (string)(App.AppCoreProject as AppCore).AppConfig.FirstOrDefault(a0 => a0.Tag == "EnablePlanview")?.Value;
            (App.PlanProject as MenuPlan).EnablePlanview = EnablePlanview == "True" ? Visibility.Visible.ToString() : Visibility.Collapsed.ToString();
        }

        private void MenuItem_Click_11(object sender, RoutedEventArgs e)
        {
            // Modal pattern used by several handlers: the main window becomes the owner and is
            // dimmed to 0.7 opacity, then ShowDialog blocks until the dialog closes.
            DisAllPlan plan = new DisAllPlan();
            plan.Owner = Application.Current.MainWindow;
            plan.Owner.Opacity = 0.7;
            plan.ShowDialog();
        }
        /// <summary>
        /// 导出方案
        /// </summary>
        private void MenuItem_Click_11_2(object sender, RoutedEventArgs e)
        {
            try
            {
                // Collects one (title, text) pair for each plan tab, and these pairs are what gets
                // saved.
                List<KeyValuePair<string, string>> Save_Text =new List<KeyValuePair<string, string>>();
                string FileName = string.Empty;
                ICpApi CpApi = new CpApi();
                List<string> Item_Data = new List<string>();
                int Item_Pos = 0;
                foreach(TabItem Item in (App.PlanProject as MenuPlan).AllPlanItems)
                {
                    PlanItem PlanItems=(Item.Content as ItemTemplate).DataContext as PlanItem;
                    Item_Pos = PlanItems.ChoiceItemName.ToAnalyPosition().Count;
                    // Each result entry is concatenated into one line and the lines are joined
                    // with newlines; for example, an entry holding "1", "2", "3" becomes the line
                    // "123".
                    Item_Data = PlanItems.AutoGroupResult.ResultList.Select(a => { return string.Concat(a); }).ToList();
                    // The plan's title is the key of its pair, and SaveFileToFolder receives all
                    // pairs plus the game type's description.
                    FileName = PlanItems.TitleName;
                    Save_Text.Add(new KeyValuePair<string, string>(FileName, string.Join(Environment.NewLine, Item_Data)));
                }
                // With no plan tabs nothing is saved, and a tip is shown instead.
                if (Save_Text.Count >= 1)
                {
                   CpApi.SaveFileToFolder(Save_Text, App.AppCoreProject.GameType.ToDescription());
                }
                else
                {
                    Messages.ShowTip(Config.Language.AB000174, Application.Current.MainWindow);
                }
            }
            catch (Exception)
            {
                // Any failure, whether in a cast, in reading results or in the save itself, ends
                // in the same generic tip.
                Messages.ShowTip(Config.Language.AB000089, Application.Current.MainWindow);
            }
        }

        private void MenuItem_Click_12(object sender, RoutedEventArgs e)
        {
            QQSendList sendlist = new QQSendList(0);
            sendlist.Owner = Application.Current.MainWindow;
            sendlist.Owner.Opacity = 0.7;
            sendlist.ShowDialog();
        }
        private void MenuItem_Click_12_2(object sender, RoutedEventArgs e)
        {
            // Unlike the QQ list dialog, this one leaves the owner window's opacity unchanged.
            WechatSendList sendlist = new WechatSendList(0);
            sendlist.Owner = Application.Current.MainWindow;
            sendlist.ShowDialog();
        }
        private void MenuItem_Click_13(object sender, RoutedEventArgs e)
        {
            SendPlanSetUp sendwin = new SendPlanSetUp();
            sendwin.Owner = Application.Current.MainWindow;
            sendwin.Owner.Opacity = 0.7;
            sendwin.ShowDialog();
        }
        /// <summary>
        /// 一键发送QQ(方案)
        /// </summary>
        private void MenuItem_Click_13_2(object sender, RoutedEventArgs e)
        {
            try
            {
                // Sending goes ahead only if at least one target in PlanBetQQSendsList has IsSend
                // set; otherwise a tip is shown.
                if ((App.PlanProject as MenuPlan).PlanBetQQSendsList.Where(a => a.IsSend).Count() >= 1)
                {
                    List<PlanItem> UpPlanBetQQSendsList = new List<PlanItem>();
                    // Gathers, in tab order, the plans whose IsQQSend flag is set; if none are
                    // flagged, the handler shows a tip and returns before anything is scheduled.
                    for (int i = 0; i < (App.PlanProject as MenuPlan).AllPlanItems.Count; i++)
                    {
                        PlanItem sd = (((App.PlanProject as MenuPlan).AllPlanItems[i] as TabItem).Content as UserControl).DataContext as PlanItem;
                        if (!sd.IsQQSend) continue;
                        UpPlanBetQQSendsList.Add(sd);
                    }
                    if (UpPlanBetQQSendsList.Count < 1)
                    {
                        Messages.ShowTip(Config.Language.AB000175, Application.Current.MainWindow);
                        return;
                    }
                    SendScheduler Scheduler = new SendScheduler();
                    // OnTextKeYe is called when the scheduler reports that it has finished.
                    Scheduler.AddCompletedHandler(new EventHandler(OnTextKeYe));
                    ICplan CpApi = new Cplan();
                    // SendImg is checked before SendText, so when both are set only the image is
                    // sent; when neither is set nothing is scheduled and no tip appears.
                    if ((App.PlanProject as MenuPlan).QQSendPlanBetSetUp.SendImg)
                    {
                        // The selected plans are rendered into a single image for the current game
                        // type group, and the whole target list is then handed to the scheduler
                        // with the configured SendSpan.
                        BitmapSource SourceImg = CpApi.FormulaFormatSendImg((App.AppCoreProject as AppCore).GameTypeGroup, UpPlanBetQQSendsList);
                        Scheduler.ScheduleSend((App.PlanProject as MenuPlan).PlanBetQQSendsList, SourceImg, 100, (App.PlanProject as MenuPlan).QQSendPlanBetSetUp.SendSpan);
                    }
                    else if ((App.PlanProject as MenuPlan).QQSendPlanBetSetUp.SendText)
                    {
                        string Content = CpApi.FormulaFormatSendText((App.AppCoreProject as AppCore).GameTypeGroup, UpPlanBetQQSendsList);
                        Scheduler.ScheduleSend((App.PlanProject as MenuPlan).PlanBetQQSendsList, Content, 100, (App.PlanProject as MenuPlan).QQSendPlanBetSetUp.SendSpan);
                    }
                }
                else
                {
                    Messages.ShowTip(Config.Language.AB000176, Application.Current.MainWindow);
                }
            }
            catch (Exception)
            {
                Messages.ShowTip(Config.Language.AB000089, Application.Current.MainWindow);
            }
        }
        /// <summary>
        /// 一键发送微信(方案)
        /// </summary>
        private void MenuItem2_Click_14(object sender, RoutedEventArgs e)
        {
            try
            {
                // Follows the QQ handler step by step, but schedules against
                // PlanBetWechatSendsList and reports through OnWechatSendCompleted; plan selection
                // and the image/text choice still read IsQQSend and QQSendPlanBetSetUp.
                if ((App.PlanProject as MenuPlan).PlanBetWechatSendsList.Where(a => a.IsSend).Count() >= 1)
                {
                    List<PlanItem> UpPlanBetQQSendsList = new List<PlanItem>();
                    for (int i = 0; i < (App.PlanProject as MenuPlan).AllPlanItems.Count; i++)
                    {
                        PlanItem sd = (((App.PlanProject as MenuPlan).AllPlanItems[i] as TabItem).Content as UserControl).DataContext as PlanItem;
                        if (!sd.IsQQSend) continue;
                        UpPlanBetQQSendsList.Add(sd);
                    }
                    if (UpPlanBetQQSendsList.Count < 1)
                    {
                        Messages.ShowTip(Config.Language.AB000175, Application.Current.MainWindow);
                        return;
                    }
                    SendScheduler Scheduler = new SendScheduler();
                    Scheduler.AddCompletedHandler(new EventHandler(OnWechatSendCompleted));
                    ICplan CpApi = new Cplan();
                    if ((App.PlanProject as MenuPlan).QQSendPlanBetSetUp.SendImg)
                    {
                        BitmapSource SourceImg = CpApi.FormulaFormatSendImg((App.AppCoreProject as AppCore).GameTypeGroup, UpPlanBetQQSendsList);
                        Scheduler.ScheduleSend((App.PlanProject as MenuPlan).PlanBetWechatSendsList, SourceImg, 100, (App.PlanProject as MenuPlan).QQSendPlanBetSetUp.SendSpan);
                    }
                    else if ((App.PlanProject as MenuPlan).QQSendPlanBetSetUp.SendText)
                    {
                        string Content = CpApi.FormulaFormatSendText((App.AppCoreProject as AppCore).GameTypeGroup, UpPlanBetQQSendsList);
                        Scheduler.ScheduleSend((App.PlanProject as MenuPlan).PlanBetWechatSendsList, Content, 100, (App.PlanProject as MenuPlan).QQSendPlanBetSetUp.SendSpan);
                    }
                }
                else
                {
                    Messages.ShowTip(Config.Language.AB000176, Application.Current.MainWindow);
                }
            }
            catch (Exception)
            {
                Messages.ShowTip(Config.Language.AB000089, Application.Current.MainWindow);
            }
        }

        /// <summary>
        /// 复制发送内容
        /// </summary>
        private void MenuItem_Click_14(object sender, RoutedEventArgs e)
        {
            try
            {
                // Plans are selected by IsQQSend just as for sending, but there is no empty check
                // here, so text formatted from an empty list is still copied and the success tip
                // is shown.
                List<PlanItem> UpPlanBetQQSendsList = new List<PlanItem>();
                for (int i = 0; i < (App.PlanProject as MenuPlan).AllPlanItems.Count; i++)
                {
                    PlanItem sd = (((App.PlanProject as MenuPlan).AllPlanItems[i] as TabItem).Content as UserControl).DataContext as PlanItem;
                    if (!sd.IsQQSend) continue;
                    UpPlanBetQQSendsList.Add(sd);
                }
                // Formats the selected plans as text for the current game type group and places
                // the result on the clipboard.
                Clipboard.SetDataObject((new Cplan()).FormulaFormatSendText((App.AppCoreProject as AppCore).GameTypeGroup, UpPlanBetQQSendsList));
                Messages.ShowTip(Config.Language.AB000220, Application.Current.MainWindow);
            }
            catch (Exception)
            {
                Messages.ShowTip(Config.Language.AB000089, Application.Current.MainWindow);
            }
        }
        private void MenuItem_Click_14_2(object sender, RoutedEventArgs e)
        {
            // apw is assigned only in this branch and never reset here, so after the first click
            // every later click takes the else branch.
            if (apw == null)
            {
                apw = new AllPlanUpWin();
                apw.Show();
            }
            else
            {
                apw.ShowActivate();
                // Reactivates the existing window and asks it to refresh, passing 300.
                apw.ScheduleRefresh(300);
            }
        }
        private void MenuItem_Click_R(object sender, RoutedEventArgs e)
        {
            if (sci == null)
            {
                sci = new SendCustomInfo();
                // Hiding the window and cancelling the close keeps the instance alive, so
                // ShowActivate can bring it back later instead of creating a new window.
                sci.Closing += new System.ComponentModel.CancelEventHandler((sd, ea) => { (sd as Window).Hide();ea.Cancel = true; });
                sci.Show();
            }
            else
            {
                sci.ShowActivate();
            }
        }


        private void MenuItem_Click_R2(object sender, RoutedEventArgs e)
        {
            // Uses the same modal pattern as the other dialogs: the owner is dimmed to 0.7 and the
            // call blocks until the window closes.
            Promises Promises = new Promises();
            Promises.Owner = Application.Current.MainWindow;
            Promises.Owner.Opacity = 0.7;
            Promises.ShowDialog();
        }
        private void MenuItem_Click_R3(object sender, RoutedEventArgs e)
        {
            VotivePromises Promises = new VotivePromises();
            Promises.Owner = Application.Current.MainWindow;
            Promises.Owner.Opacity = 0.7;
            Promises.ShowDialog();
        }

        private void OnTextKeYe(object sender, EventArgs e)
        {
            // Picks the tip from the sender's string form: an empty string selects AB000314,
            // anything else selects AB000137; the tip is shown relative to this control.
            Messages.ShowTip(string.IsNullOrEmpty(sender.ToString()) ? Config.Language.AB000314 : Config.Language.AB000137, this);
        }

        private void OnWechatSendCompleted(object sender, EventArgs e)
        {
            // Same logic as OnTextKeYe; the WeChat send path uses this handler.
            Messages.ShowTip(string.IsNullOrEmpty(sender.ToString()) ? Config.Language.AB000314 : Config.Language.AB000137, this);
        }
    }
}
