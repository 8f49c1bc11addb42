using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using cyneRio;
using zalvaVia;

namespace ixdaDex.MenuWin
{
    /// <summary>
    /// The WeChat send list, as QQSendList is the QQ one: type 0 the plan's list, type 1 the test
    /// plan's; the grid edits the list's send flags. An empty list is filled from the open windows
    /// when shown, else its window states are tested.
    /// </summary>
    public partial class WechatSendList : lanroNo.HelpWindow.HelpWindow
    {
        private List<CSendsList> _sendsList;

        public WechatSendList(int bindDataType)
        {
            InitializeComponent();
            _sendsList = bindDataType == 0 ? App.PlanProject.PlanBetWechatSendsList : App.PlanTestProject.PlanTestWechatSendsList;
            DG_SendList.ItemsSource = _sendsList;
            ContentRendered += (sender, e) =>
            {
                if (_sendsList.Count < 1)
                    Refresh_Click(sender, null);
                else
                    new Cplan().WechatWindowStateTest(_sendsList);
            };
        }

        private void Refresh_Click(object sender, RoutedEventArgs e)
        {
            _sendsList.Clear();
            new Cplan().RefreshWechatWindow(_sendsList);
            DG_SendList.Items.Refresh();
        }

        private void Location_Checked(object sender, RoutedEventArgs e)
        {
            bool flg = ((Button)sender).Tag.ToString() == "1";
            foreach (CSendsList csl in _sendsList)
            {
                csl.IsSend = flg;
            }
        }
    }
}
