using System.Windows;

namespace kwMain.UserInfos
{
    /// <summary>
    /// 用户信息窗口 (missing from the first commit): the account window that ViewPanel/MainPanel
    /// opens, holding this folder's change-password panel.
    /// </summary>
    public class UserWindow : Window
    {
        public UserWindow()
        {
            SizeToContent = SizeToContent.WidthAndHeight;
            Content = new EidtPassPanel();
        }
    }
}
