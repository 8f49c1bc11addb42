/*
 * Hosts a browser control that opens the given address on creation and, once unloaded, navigates
 * away and disposes it.
 */
namespace lanroNo.WebPanel
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// FrameSite.xaml 的交互逻辑
    /// </summary>
    public partial class FrameSite : UserControl
    {
        public FrameSite(string uri)
        {
            this.InitializeComponent();
            Browser.Navigate(uri);
            this.Unloaded += new RoutedEventHandler(this.UserControl_Unloaded);
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // The blank page replaces the current page before the control is released.
            Browser.Navigate("about:blank");
            this.Browser.Dispose();
        }
    }
}
