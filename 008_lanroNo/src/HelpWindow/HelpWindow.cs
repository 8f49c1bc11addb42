using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Interop;

namespace lanroNo.HelpWindow
{
    /// <summary>
    /// 弹出窗口的基础窗体: 去掉可调边框与系统菜单(SetNullWinBorder), 关闭按钮在窗体模板中
    /// </summary>
    public class HelpWindow : Window
    {
        public HelpWindow()
        {
            // The handle exists from SourceInitialized on, before the window is first shown.
            SourceInitialized += (sender, e) => SetNullWinBorder.SetNull(new WindowInteropHelper(this).Handle);
            // Without the system menu the title bar has no close, so every pop-up closes through
            // this template's button above its content.
            FrameworkElementFactory close = new FrameworkElementFactory(typeof(Button));
            close.SetValue(ContentControl.ContentProperty, "关闭");
            close.SetValue(DockPanel.DockProperty, Dock.Top);
            close.SetValue(HorizontalAlignmentProperty, HorizontalAlignment.Right);
            close.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler((sender, e) => Close()));
            FrameworkElementFactory content = new FrameworkElementFactory(typeof(AdornerDecorator));
            content.AppendChild(new FrameworkElementFactory(typeof(ContentPresenter)));
            FrameworkElementFactory frame = new FrameworkElementFactory(typeof(DockPanel));
            frame.SetValue(Panel.BackgroundProperty, new TemplateBindingExtension(BackgroundProperty));
            frame.AppendChild(close);
            frame.AppendChild(content);
            Template = new ControlTemplate(typeof(HelpWindow)) { VisualTree = frame };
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
