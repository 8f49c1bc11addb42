/*
 * Manually downloads lottery draw data for the current game type and replaces the local data with
 * it. Clicking OK saves the app-wide auto-update flag and switches it off, then a one-shot timer
 * sends the request. The completion handler unsubscribes itself and hands the list to
 * LotteryHelper on the UI thread. The saved flag is restored after a successful download or when
 * the window closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Threading;

namespace ixdaDex.MenuWin
{
    /// <summary>
    /// LotteysTest.xaml 测试接口（手动接口对接）
    /// </summary>
    public partial class LotteysTest : lanroNo.HelpWindow.HelpWindow
    {
        /// <summary>
        /// Stays true while the window is open; closing sets it false so a pending timer callback
        /// or completion handler does nothing.
        /// </summary>
        bool _NoBreak = false;

        Timer _Timer;

        /// <summary>
        /// Null means the app's original auto-update value has not been saved yet; once set, it
        /// holds the value to restore.
        /// </summary>
        bool? AutoUpLottery { get; set; }

        public LotteysTest()
        {
            InitializeComponent();
            _NoBreak = true;
            AutoUpLottery = null;
            
            Closing += new CancelEventHandler(delegate(object a, CancelEventArgs e)
            {
                _NoBreak = false;
                // Restoring here covers a download that failed or never finished.
                if (AutoUpLottery.HasValue) zalvaVia.App.AppCoreProject.AutoUpLottery = AutoUpLottery.Value;
            });
        }

        /// <summary>
        /// 确定按钮响应
        /// </summary>
        void Btn_Click(object a, RoutedEventArgs e)
        {
            P_ProgressBarTip.Visibility = Visibility.Visible;
            BT_OK.IsEnabled = false;

            // The value is saved only on the first click, so a retry does not capture the false
            // written below.
            if (!AutoUpLottery.HasValue) AutoUpLottery = zalvaVia.App.AppCoreProject.AutoUpLottery;
            zalvaVia.App.AppCoreProject.AutoUpLottery = false;

            (_Timer = new Timer(new TimerCallback(delegate(object state)
            {
                // Runs once on a thread-pool thread, 3000 to 6999 ms after the click (Random.Next
                // excludes its upper bound, and the period is Infinite).
                if (!_NoBreak) return;

                string _Address = (string)zalvaVia.App.HelpwinPathProject._WebAppUri + @"apuh/plgasqh/";
                elreTra.WebSerApp _wsap = new elreTra.WebSerApp(); _wsap.DownCompleted += new elreTra.WebSerApp.DelegateDownData(WebSerApp_DownCompleted);

                _wsap.SerDownAsyn<List<elreTra.ProtocolArgs.LotteryItem>>(_Address, new Dictionary<string, string> { { @"GameType", zalvaVia.App.AppCoreProject.GameType.ToString() } });
            }))).Change(new Random().Next(3000, 7000), Timeout.Infinite);
        }

        /// <summary>
        /// 数据下载完成
        /// </summary>
        private void WebSerApp_DownCompleted(object a, elreTra.ServerArgs e)
        {
            ((elreTra.WebSerApp)e.Source).DownCompleted -= new elreTra.WebSerApp.DelegateDownData(WebSerApp_DownCompleted);

            // Any error, or a null result, ends in the catch, which re-enables OK so the user can
            // retry.
            try
            {
                if (_NoBreak)
                {
                    if (string.IsNullOrEmpty(e.Error) && a != null)
                    {
                        // Invoke marshals to the UI thread, because this handler may run on
                        // another thread.
                        Application.Current.Dispatcher.Invoke(new Action(delegate
                        {
                            LotteryHelper.ReplaceLotteryData((List<elreTra.ProtocolArgs.LotteryItem>)a, false);
                            Text_Tip.Text = "下载完成，正在进行期次数据处理，请稍侯！";
                            P_ProgressBarTip.Visibility = Visibility.Collapsed;
                            BT_OK.Visibility = Visibility.Collapsed;
                            BT_Close.Content = "关闭";
                            if (AutoUpLottery.HasValue) zalvaVia.App.AppCoreProject.AutoUpLottery = AutoUpLottery.Value;
                        }));
                    }
                    else throw new Exception("数据请求返回为空");
                }
            }
            catch (Exception)
            {
                // On failure the saved flag is not restored here; auto-update stays off until
                // success or close.
                Application.Current.Dispatcher.Invoke(new Action(delegate
                {
                    Text_Tip.Text = "接口通讯失败，请稍后重试！";
                    P_ProgressBarTip.Visibility = Visibility.Collapsed;
                    BT_OK.Content = "确定";
                    BT_OK.IsEnabled = true;
                }));
            }
        } 

        private void Btn_Close_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
