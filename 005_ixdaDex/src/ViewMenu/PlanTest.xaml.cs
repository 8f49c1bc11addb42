/*
 * Binds the plan test menu to the shared plan project once loaded, and shows or collapses the plan
 * view from a config entry. Its menu action collects the data context of each tab that hosts a
 * TestTemplate, formats the list with the game type group, and puts the text on the clipboard,
 * with a tip over the main window reporting success or failure. Its buttons pick a modal setup or
 * list window by the button's Tag.
 */
using zalvaVia;
using zenleNo.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using ixdaDex.ViewPlanTest;
using lanroNo;

namespace ixdaDex.ViewMenu
{
    /// <summary>
    /// 方案测试
    /// </summary>
    public partial class PlanTest : UserControl
    {
        public PlanTest()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(OnLoaded);
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Loaded fires each time the control joins the visual tree, so the handler unhooks
            // itself to run this setup once.
            Loaded -= new RoutedEventHandler(OnLoaded);
            this.DataContext = App.PlanProject;

            // FirstOrDefault returns null when no config entry has the tag "EnablePlanview", and
            // then the panel is collapsed.
            var item = App.AppCoreProject.AppConfig.FirstOrDefault(t => t.Tag == "EnablePlanview");
            // The comparison is case-sensitive, so only the exact text "True" shows the panel;
            // "true" or any other value collapses it.
            if (item != null && item.Value == "True")
                App.PlanProject.EnablePlanview = ConstVar.VisibilityVisible;
            else
                App.PlanProject.EnablePlanview = ConstVar.VisibilityCollapsed;
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<PlanTestItem> items = new List<PlanTestItem>();
                for (int index = 0; index < App.PlanTestProject.AllPlanTestItems.Count; index++)
                {
                    // An entry that is not a TabItem gives null here and the property access
                    // throws, which ends in the catch and shows the failure tip.
                    if ((App.PlanTestProject.AllPlanTestItems[index] as TabItem).Content is TestTemplate)
                    {
                        TestTemplate ctr = (App.PlanTestProject.AllPlanTestItems[index] as TabItem).Content as TestTemplate;

                        // A DataContext that is not a PlanTestItem is added as null.
                        items.Add(ctr.DataContext as PlanTestItem);
                    }
                }

                // A formatting or clipboard error also lands in the catch below.
                Clipboard.SetDataObject(new cyneRio.Cplan().TestingFormatSendText(App.AppCoreProject.GameTypeGroup, items));

                Messages.ShowTip("数据已成功保存到剪贴板", Application.Current.MainWindow);
            }
            catch (Exception)
            {
                Messages.ShowTip("数据保存剪贴板失贴", Application.Current.MainWindow);
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            string tag = (sender as Button).Tag.ToString();

            switch(tag)
            {
                case ConstNavPhone.PhonePlanTestQQ:
                    {
                        MenuWin.SendPlanTestSetUp win = new MenuWin.SendPlanTestSetUp();
                        win.Owner = Application.Current.MainWindow;
                        // The main window is dimmed before the modal window blocks it.
                        win.Owner.Opacity = 0.7;
                        win.ShowDialog();
                        // Read after ShowDialog returns, so the flag reflects how the setup window
                        // closed.
                        if (win.isClosing)
                            App.PlanTestProject.IsQQSendPlanTestSetUpChanged = true;
                        return;
                    }
                case ConstNavPhone.PhonePlanTestQQList:
                    {
                        MenuWin.QQSendList win = new MenuWin.QQSendList(1);
                        win.Owner = Application.Current.MainWindow;
                        win.Owner.Opacity = 0.7;
                        win.ShowDialog();
                        return;
                    }
                case ConstNavPhone.PhonePlanTestBonus:
                    {
                        MenuWin.BonusSetUp win = new MenuWin.BonusSetUp();
                        win.Owner = Application.Current.MainWindow;
                        win.Owner.Opacity = 0.7;
                        win.ShowDialog();
                        return;
                    }
                // Any other Tag value does nothing.
                default: return;
            }
        }
    }
}
