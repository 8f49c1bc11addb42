/*
 * Builds a lottery-type picker from the EGameType enum and, on request, downloads the current
 * user's alert history for the chosen type into a data grid. The button click starts an
 * asynchronous download, and HistoryRecord_DownCompleted receives its result and fills the grid on
 * the UI thread. The button stays disabled between these two steps. Row headers are numbered as
 * rows load.
 */
namespace kwMain.ViewPanel
{
    using Instances;
    using zalvaVia;
    using zenleNo.Enums;
    using zenleNo.Classs;
    using elreTra;
    using elreTra.ProtocolToken;
    using lanroNo;
    using kwMain.Models;
    using Sessions;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Threading;

    public partial class HistoryRecord : UserControl
    {
        public HistoryRecord()
        {
            this.InitializeComponent();
            this.LoadLotteryTypes();
            // Wired after LoadLotteryTypes so every row the grid creates later gets a header.
            DG_AlertContrastData.LoadingRow += new EventHandler<DataGridRowEventArgs>(OnDataGridLoadingRow);
        }

        private void OnDataGridLoadingRow(object obj, DataGridRowEventArgs e)
        {
            // GetIndex is zero-based, so the first row shows 1.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        private void BT_UpAlertInfo_Click(object sender, RoutedEventArgs e)
        {
            if (LB_TestAlertLotteryType.SelectedItem != null)
            {
                // Re-enabled only at the end of HistoryRecord_DownCompleted, which prevents
                // overlapping requests for the same control.
                BT_UpAlertInfo.IsEnabled = false;
                DG_AlertContrastData.ItemsSource = null;
                TB_UserTip.Text = "请选择预警彩种!";
                // Tag holds the EGameType value set in LoadLotteryTypes, so this sends the enum
                // name rather than its display description.
                string typeStr = ((ListBoxItem) LB_TestAlertLotteryType.SelectedItem).Tag.ToString();
                WebSerApp app = new WebSerApp();
                app.DownCompleted += new WebSerApp.DelegateDownData(HistoryRecord_DownCompleted);
                Dictionary<string, string> para = new Dictionary<string, string>();
                VipInfo vipInfo = (VipInfo) ((VipSession) InstanceProvider.GetSession()).GetVipInfo();
                para.Add(CommToken.UserName, (string) vipInfo.UserEmail);
                para.Add(CommToken.GameType, typeStr);
                string strUrl = (string) zalvaVia.App.HelpwinPathProject._WebAppUri + @"Alert/AlertInfoBack.html";
                // The generic argument is the type the completion handler later casts sender to.
                app.SerDownAsyn<List<AlertData>>(strUrl, para, 10000, 10000);
            }
        }

        /// <summary>
        /// The downloaded list arrives as sender, and a non-empty e.Error marks failure.
        /// </summary>
        private void HistoryRecord_DownCompleted(object sender, ServerArgs e)
        {
            ((WebSerApp) e.Source).DownCompleted -= new WebSerApp.DelegateDownData(HistoryRecord_DownCompleted);
            // Runs through the dispatcher because the download completes asynchronously, where
            // touching controls directly is not assured to be on the UI thread.
            Action showResult = delegate {
                if (string.IsNullOrEmpty((string) e.Error) && (sender != null))
                {
                    List<AlertData> contrast = (List<AlertData>) sender;
                    // The second orderby follows a query continuation, so the final order is by
                    // ModifyTime. Because OrderBy is stable, items with equal ModifyTime keep
                    // their NowExpect order.
                    this.DG_AlertContrastData.ItemsSource = from s in contrast
                        orderby s.NowExpect
                        select s into item
                        orderby item.ModifyTime
                        select item;
                    if (this.DG_AlertContrastData.Items.Count >= 1)
                    {
                        // Scrolls to the last item, which has the latest ModifyTime.
                        this.DG_AlertContrastData.ScrollIntoView(this.DG_AlertContrastData.Items[this.DG_AlertContrastData.Items.Count - 1]);
                    }
                }
                else
                {
                    Messages.ShowBox(this, (string) e.Error, null, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
                this.TB_UserTip.Text = "";
                this.BT_UpAlertInfo.IsEnabled = true;
            };
            // Invoke blocks the calling thread until the grid and button updates finish.
            Application.Current.Dispatcher.Invoke(showResult, new object[0]);
        }

        private void LoadLotteryTypes()
        {
            foreach (EGameType type in Enum.GetValues(typeof(EGameType)).Cast<EGameType>())
            {
                // Content shows the description to the user, and Tag keeps the enum value for the
                // request.
                ListBoxItem item = new ListBoxItem {
                    Content = type.ToDescription(),
                    Tag = type
                };
                this.LB_TestAlertLotteryType.Items.Add(item);
            }
            if (this.LB_TestAlertLotteryType.Items.Count >= 1)
            {
                // Defaults to the first type so the click handler's selection check passes without
                // user input.
                this.LB_TestAlertLotteryType.SelectedIndex = 0;
            }
            VipInfo vipInfo = (VipInfo) ((VipSession) InstanceProvider.GetSession()).GetVipInfo();
            // Non-VIP users see the TipText notice, but the download is not blocked for them.
            if (!vipInfo.IsVipUser)
            {
                this.TipText.Visibility = Visibility.Visible;
            }
        }

        private void LB_TestAlertLotteryType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.LB_TestAlertLotteryType.SelectedItem != null)
            {
                this.TB_TestAlertLotteryType.Text = ((ListBoxItem) this.LB_TestAlertLotteryType.SelectedItem).Content.ToString();
            }
        }
    }
}
