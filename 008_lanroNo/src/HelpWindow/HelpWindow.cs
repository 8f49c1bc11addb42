using System;
using System.Windows;
using System.Windows.Interop;

namespace lanroNo.HelpWindow
{
    /// <summary>
    /// 弹出窗口的基础窗体: 去掉可调边框与系统菜单(SetNullWinBorder)
    /// </summary>
    public class HelpWindow : Window
    {
        public HelpWindow()
        {
            // The handle exists from SourceInitialized on, before the window is first shown.
            SourceInitialized += (sender, e) => SetNullWinBorder.SetNull(new WindowInteropHelper(this).Handle);
        }

        /// <summary>
        /// 显示并激活窗体, 最小化时还原
        /// </summary>
        public void ShowActivate()
        {
            Show();
            if (WindowState == WindowState.Minimized)
                WindowState = WindowState.Normal;
            Activate();
        }
    }
}
