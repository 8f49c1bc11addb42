/*
 * Shows app notices in two tabs, messages at index 0 and videos at index 1, and fetches each tab's
 * list from the web service only the first time that tab is shown without one. Each fetch creates
 * its own request object and records which tab asked for it. The completion handler uses that
 * record to pass the list through the dispatcher to the matching ListBox. A failed fetch turns the
 * wait button into a retry button, and choosing a video opens its link.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using zalvaVia;
using elreTra;
using elreTra.ProtocolArgs;

namespace ixdaDex.TitleControl
{
    /// <summary>
    /// Interaction logic for (AppEoticeWin).xaml
    /// </summary>
    public partial class AppEoticeWin
    {
        /// <summary>
        /// Tab index to open first, taken from the constructor; any value other than 0 or 1 leads
        /// to no fetch.
        /// </summary>
        private int _eoticeType;

        /// <summary>
        /// Maps each pending request to the tab index it serves. An entry is added before the
        /// download starts and removed when it completes, and every access locks the dictionary
        /// itself.
        /// </summary>
        private readonly Dictionary<WebSerApp, int> _requestTypes = new Dictionary<WebSerApp, int>();

        public AppEoticeWin(int eoticeType)
        {
            InitializeComponent();
            _eoticeType = eoticeType;

            // The starting index is set before the selection handlers are attached, so that change
            // starts no fetch; the direct call at the end then loads the starting tab.
            ContentRendered += (s, e) =>
                                   {
                                       TB_MainTabControl.SelectedIndex = _eoticeType;
                                       TB_MainTabControl.SelectionChanged += TB_MainTabControl_SelectionChanged;
                                       LB_AppEoticeVideo.SelectionChanged += LB_AppEoticeVideo_SelectionChanged;
                                       TB_MainTabControl_SelectionChanged(null, null);
                                   };
        }

        /// <summary>
        /// 获取公告，页签0为消息，1为视频
        /// </summary>
        /// <param name="a"></param>
        /// <param name="e"></param>
        private void TB_MainTabControl_SelectionChanged(object a, SelectionChangedEventArgs e)
        {
            // Once both lists are loaded nothing more is fetched. For example, starting on tab 1
            // loads videos, switching to tab 0 loads messages, and every later switch returns
            // here.
            if (LB_AppEoticeMessage.ItemsSource != null && LB_AppEoticeVideo.ItemsSource != null)
                return;
            int i = TB_MainTabControl.SelectedIndex;
            if (i == 0)
            {
                if (LB_AppEoticeMessage.ItemsSource != null) return;
            }
            else if (i == 1)
            {
                if (LB_AppEoticeVideo.ItemsSource != null) return;
            }
            else
                return;
            GetAppEoticeMessage(i);
        }

        private void GetAppEoticeMessage(int type)
        {
            // Clearing the Tag puts the button back in its waiting state, so clicks are ignored
            // until this request fails.
            BT_UpWait.Tag = null;
            string url = zalvaVia.App.HelpwinPathProject._WebAppUri + "Eotice/GetAppEoticeMessage";
            Dictionary<string, string> kp = new Dictionary<string, string>();
            // The service filters by the current game type, and by the tab index sent as the
            // notice type.
            kp.Add("eoticeGEType", zalvaVia.App.AppCoreProject.GameType.ToString());
            kp.Add("eoticeType", type.ToString());
            WebSerApp s = new WebSerApp();
            lock (_requestTypes)
                _requestTypes[s] = type;
            s.DownCompleted += WebSerApp_DownCompleted;
            s.SerDownAsyn<List<AppEoticeResult>>(url, kp);
            // The wait button stays visible until a fetch succeeds; on failure it becomes the
            // retry state, and a click on it fetches again.
            BT_UpWait.Visibility = System.Windows.Visibility.Visible;
        }

        private void WebSerApp_DownCompleted(object a, ServerArgs e)
        {
            ((WebSerApp)e.Source).DownCompleted -= WebSerApp_DownCompleted;
            // A completion with no recorded request gets -1, which matches neither tab, so its
            // list is dropped.
            int requestType;
            lock (_requestTypes)
            {
                if (!_requestTypes.TryGetValue((WebSerApp)e.Source, out requestType))
                    requestType = -1;
                _requestTypes.Remove((WebSerApp)e.Source);
            }
            if (string.IsNullOrEmpty(e.Error) && a != null)
            {
                List<AppEoticeResult> result = (List<AppEoticeResult>)a;
                Application.Current.Dispatcher.Invoke(new Action(() =>
                                                                     {
                                                                         // The result goes to the tab that requested it,
                                                                         // whichever tab is selected when it arrives.
                                                                         if (requestType == 0)
                                                                         {
                                                                             BT_UpWait.Visibility = System.Windows.Visibility.Collapsed;
                                                                             // Clearing first makes the ListBox rebind even when
                                                                             // the same list instance is assigned again.
                                                                             LB_AppEoticeMessage.ItemsSource = null;
                                                                             LB_AppEoticeMessage.ItemsSource = result;
                                                                         }
                                                                         else if (requestType == 1)
                                                                         {
                                                                             BT_UpWait.Visibility = System.Windows.Visibility.Collapsed;
                                                                             LB_AppEoticeVideo.ItemsSource = null;
                                                                             LB_AppEoticeVideo.ItemsSource = result;
                                                                         }
                                                                     }), new object[0]);
            }
            else
                Application.Current.Dispatcher.Invoke(new Action(() =>
                                                                     {
                                                                         // The Tag set here carries the retry caption; the
                                                                         // button stays visible, so the user can start
                                                                         // another fetch.
                                                                         BT_UpWait.Content = null;
                                                                         BT_UpWait.Tag = "重新获取";
                                                                     }), new object[0]);
        }

        /// <summary>
        /// 重新获取: 获取失败后再次获取所选页签的公告
        /// </summary>
        private void BT_UpWait_Click(object sender, RoutedEventArgs e)
        {
            // Only a failed fetch sets the Tag; while a fetch is pending the click does nothing.
            if (BT_UpWait.Tag == null) return;
            // Refetches for the tab selected now, which may differ from the tab whose fetch
            // failed.
            GetAppEoticeMessage(TB_MainTabControl.SelectedIndex);
        }

        /// <summary>
        /// 视频选择变更
        /// </summary>
        /// <param name="a"></param>
        /// <param name="e"></param>
        private void LB_AppEoticeVideo_SelectionChanged(object a, SelectionChangedEventArgs e)
        {
            var s = LB_AppEoticeVideo.SelectedItem;
            if (s == null) return;
            var o = (AppEoticeResult)s;
            // Resetting the selection lets the same video be chosen again later. The
            // SelectionChanged this raises finds no selected item and returns at the null check.
            LB_AppEoticeVideo.SelectedIndex = -1;
            ExtendedFun.OpenUri(o.EoticeUri);
        }
    }
}
