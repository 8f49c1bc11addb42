using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using zalvaVia;

namespace ixdaDex.MenuWin
{
    /// <summary>
    /// The WeChat send list, as QQSendList is the QQ one: type 0 the plan's list, type 1 the test
    /// plan's; the grid edits the list's send flags. (cyneRio's facade offers no WeChat window
    /// search, so the list is not refreshed from the open windows here.)
    /// </summary>
    public partial class WechatSendList : lanroNo.HelpWindow.HelpWindow
    {
        private List<CSendsList> _sendsList;

        public WechatSendList(int bindDataType)
        {
            InitializeComponent();
            _sendsList = bindDataType == 0 ? App.PlanProject.PlanBetWechatSendsList : App.PlanTestProject.PlanTestWechatSendsList;
            DG_SendList.ItemsSource = _sendsList;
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
