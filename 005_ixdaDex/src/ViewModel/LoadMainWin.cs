/*
 * Runs the main window's startup and shutdown steps. Loading hooks the window's Closing event and
 * a rendered event, reads saved settings, and, if an entry with WinType 0 exists, shows a launcher
 * on a new thread while the main window stays topmost. When the rendered event fires,
 * MainWindowRendered waits until windowIsRendered is true, shows dialogs for WinType 1 and 2
 * entries, then loads an advert border. On closing, the user confirms, then settings and plan test
 * bets are saved and the process exits.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows;
using System.ComponentModel;

using zenleNo.Classs;
using zalvaVia;

using zendaRen;
using lanroNo;
using lanroNo.WebPanel;
using ixdaDex.EjectWin;
using ixdaDex.ViewPlanTest;
using HelpWindowApp;
using AdvertUpdates;
using HelpwinLoading;

namespace ixdaDex.ViewModel
{
    public class LoadMainWin
    {
        /// <summary>
        /// Shared between Loading, TheWebPanel_LoadedAway and MainWindowRendered; false means the
        /// WinType 0 launcher has not yet closed.
        /// </summary>
        bool windowIsRendered = false;

        /// <summary>
        /// 程式載入
        /// </summary>
        public void Loading(Window appWindow)
        {
            // Every close attempt now goes through the confirmation and save in CloseWinEvent.
            appWindow.Closing += CloseWinEvent;

            //加入程序程式啟動事件
            zalvaVia.App.AppCoreProject.MainWindowIsRenderedEvent += MainWindowRendered;

            // Each Get call here has a matching Set call in CloseWinEvent that writes the value
            // back on exit.
            ISetingInfo info = new SetingInfo();
            info.GetMenu();
            info.GetPlanSearch();
            info.GetQqSendPlanBet();
            info.GetQqSendPlanTest();
            info.GetBonusPlanTest();
            info.GetLotteryCalc();

            // Only the first entry with WinType 0 is used.
            var appEject = zalvaVia.App.AppCoreProject.AppEjects.FirstOrDefault(a => a.WinType == 0);
            if (appEject != null)
            {
                // MainWindowRendered resets Topmost to false once its wait ends.
                Application.Current.MainWindow.Topmost = true;
                var win = new HelpWindowLauncher();
                win.Close += new RoutedEventHandler(TheWebPanel_LoadedAway);
                win.ShowOnNewThread(appEject);
            }
            else
            {
                // With no launcher to wait for, the flag is set at once, so the loop in
                // MainWindowRendered exits immediately.
                windowIsRendered = true;
            }
        }

        private void MainWindowRendered(object sender, EventArgs e)
        {
            //等候廣告訊息啟否關閉＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊
            while (windowIsRendered == false)
            {
                // Polls every 20 ms, blocking the thread that raised the event until the
                // launcher's Close handler sets the flag.
                Thread.Sleep(20);
            }
            Application.Current.MainWindow.Topmost = false;

            var appEject = zalvaVia.App.AppCoreProject.AppEjects.FirstOrDefault(a => a.WinType == 1);
            if (appEject != null)
            {
                // ShowDialog blocks, so the WinType 2 window appears only after this one closes.
                new EjectWin.Extension()
                {
                    Width = appEject.WinWidth,
                    Height = appEject.WinHeight,
                    Title = appEject.WinTitle,
                    Content = new FrameSite(appEject.ContentUri),
                    Owner = Application.Current.MainWindow
                }.ShowDialog();
            }

            appEject = zalvaVia.App.AppCoreProject.AppEjects.FirstOrDefault(a => a.WinType == 2);
            if (appEject != null)
            {
                new ixdaDex.EjectWin.MessageWin(appEject.ContentText, appEject.ContentUri)
                {
                    Width = appEject.WinWidth,
                    Height = appEject.WinHeight,
                    Title = appEject.WinTitle,
                    Owner = Application.Current.MainWindow
                }.ShowDialog();
            }

            var border = new EjectWin.AvderBorder();
            // The advert update timer and loader start only when the border raises CloseRequested.
            border.CloseRequested += (s, args) =>
            {
                zalvaVia.App.AppCoreProject.AllAdverWinComplete = true;
                new AdvertUpdater().StartTimer();
                new HelpwinLoader().Start();
            };
            border.LoadAdvertImage();

            //啟用廣告答訊
            zalvaVia.App.AppCoreProject.AllAdverWinComplete = true;
        }

        /// <summary>
        /// 程式關閉
        /// </summary>
        private void CloseWinEvent(object a, CancelEventArgs e)
        {
            string s = string.Format("", new object[0]);
            // Only OK goes on to save and exit; any other answer cancels the close.
            if (lanroNo.Messages.ShowBox(null, s, "簡訊註冊注意", MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK)
            {
                // The finally block makes Environment.Exit(0) run even if a Set call throws.
                try
                {
                    ISetingInfo k = new SetingInfo();
                    k.SetApp();
                    k.SetMenu();
                    k.SetPlan();
                    k.SetPlanSearch();
                    k.SetQqSendPlanBet();
                    k.SetQqSendPlanTest();
                    k.SetBonusPlanTest();
                    k.SetLotteryCalc();

                    foreach (System.Windows.Controls.TabItem b in zalvaVia.App.PlanTestProject.AllPlanTestItems)
                    {
                        // Tabs whose content is not a TestTemplate are skipped; the cast below
                        // expects a PlanTestItem DataContext.
                        if (b.Content is TestTemplate)
                        {
                            PlanTestItem j = (PlanTestItem)((TestTemplate)b.Content).DataContext;
                            k.SetPlanTestBet(j);
                        }
                    }
                }
                finally { Environment.Exit(0); }
            }
            else
            {
                // Cancelling keeps the main window open.
                e.Cancel = true;
            }
        }

        #region === 開始視窗 ===

        public LoadMainWin()
        {
        }

        /// <summary>
        /// Runs when the launcher closes and releases the wait in MainWindowRendered.
        /// </summary>
        private void TheWebPanel_LoadedAway(object sender, RoutedEventArgs e)
        {
            windowIsRendered = true;
        }
        #endregion 
    }
}
