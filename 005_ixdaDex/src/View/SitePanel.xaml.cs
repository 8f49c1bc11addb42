/*
 * Hosts a FrameSite only while the panel is visible. Each time it becomes visible, it looks up the
 * AppUri named "消息查询" and opens that address. When the panel is hidden, it drops the frame.
 */
using System.Windows;
using System.Windows.Controls;
using lanroNo.WebPanel;
using System.Linq;
using zalvaVia;

namespace ixdaDex.View
{
    /// <summary>
    /// SitePanel.xaml 的交互逻辑
    /// </summary>
    public partial class SitePanel : UserControl
    {
        public SitePanel()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(SitePanel_Loaded);
        }
        /// <summary>
        /// 如果在XAML中更改Visibility=Visible时，不工作。必须底层动态更改时，才触发。
        /// </summary>
        void SitePanel_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            //已经显示，才打开
            if (IsVisible)
            {
                // If the AppUri is missing or its Uri is empty, the frame falls back to
                // about:blank.
                string UriName = "";
                //查找消息打开方式中，标题名称=查询窗口 的方式，并获取其访问地址
                zenleNo.Classs.AppUri appUri = App.AppCoreProject.AppUris.FirstOrDefault(a => a.UriName == "消息查询");
                if (appUri != null)
                    UriName = appUri.Uri;
                string _UriName = string.IsNullOrEmpty(UriName) ? "about:blank" : UriName;
                // A new frame is created on every show, so the page reloads each time the panel
                // reappears.
                this.Content = new FrameSite(_UriName);
            }
            else
            {
                // Clearing Content releases the frame while the panel is hidden.
                this.Content = null;
            }
        }

        void SitePanel_Loaded(object sender, RoutedEventArgs e)
        {
            this.Loaded -= new RoutedEventHandler(SitePanel_Loaded);
            //设置数据上下文，这样ToolTip才能同步更改
            this.DataContext = App.AppCoreProject;
            // The visibility handler is attached only after the first load, so visibility changes
            // before that are not handled.
            this.IsVisibleChanged += new DependencyPropertyChangedEventHandler(SitePanel_IsVisibleChanged);
        }
    }
}
