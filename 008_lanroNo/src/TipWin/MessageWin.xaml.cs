/*
 * Fills a message-box style window with text, a system icon and localized button captions, and
 * records which button closed it. Call a ShowTip overload before showing the window. Each button's
 * Tag carries the name of a MessageBoxResult. The shared click handler parses that name into
 * backResult and then closes, so callers read backResult after the window closes.
 */
using lanroNo.HelpWindow;
using lanroNo.Properties;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace lanroNo.TipWin
{
    /// <summary>
    /// MessageWin.xaml 的交互逻辑
    /// </summary>
    public partial class MessageWin : HelpWindow.HelpWindow
    {
        /// <summary>
        /// Holds the result of the button that closed the window. It is None if that button's Tag
        /// did not name a MessageBoxResult.
        /// </summary>
        public MessageBoxResult backResult;

        private void MessageButtonClick(object sender, RoutedEventArgs e)
        {
            object btn = (sender as Button).Tag;
            this.backResult = MessageBoxResult.None;
            // Tag holds the enum name as text, so "Cancel" parses to MessageBoxResult.Cancel; a
            // failed parse writes the default value, None.
            MessageBoxResult.TryParse(btn.ToString(), out this.backResult);
            Close();
        }        

        /// <summary>
        /// Single-button form: only OK stays visible and it reports OK; the icon is not changed
        /// here.
        /// </summary>
        public void ShowTip(string tip)
        {
            this.Title = Langliage.Hint;
            Text_Tip.Text = tip;
            OkButton.Tag = MessageBoxResult.OK.ToString();
            BT_Close.Visibility = Visibility.Collapsed;
            OkButton.Content = Langliage.BTOK;
        }

        public void ShowTip(string tip, string title, MessageBoxButton button, MessageBoxImage image)
        {
            // Aliases share values, so Hand and Stop match Error, Warning matches Exclamation, and
            // Information matches Asterisk; None falls back to the Information icon.
            if (image == MessageBoxImage.Asterisk)
                IMG_ico.Source = ImageToSource(SystemIcons.Asterisk);
            else if (image == MessageBoxImage.Error)
                IMG_ico.Source = ImageToSource(SystemIcons.Error);
            else if (image == MessageBoxImage.Exclamation)
                IMG_ico.Source = ImageToSource(SystemIcons.Exclamation);
            else if (image == MessageBoxImage.Question)
                IMG_ico.Source = ImageToSource(SystemIcons.Question);
            else
                IMG_ico.Source = ImageToSource(SystemIcons.Information);

            switch (button)
            {
                default:
                    break;
                case MessageBoxButton.OK:
                    BT_Close.Visibility = Visibility.Collapsed;
                    OkButton.Content = Langliage.BTOK;
                    OkButton.Tag = MessageBoxResult.OK.ToString();
                    break;
                case MessageBoxButton.OKCancel:
                    OkButton.Content = Langliage.BTOK;
                    OkButton.Tag = MessageBoxResult.OK.ToString();
                    BT_Close.Content = Langliage.BTCANCEL;
                    BT_Close.Tag = MessageBoxResult.Cancel.ToString();
                    break;
                case MessageBoxButton.YesNo:
                // YesNoCancel gets the same two buttons as YesNo, so it reports only Yes or No.
                case MessageBoxButton.YesNoCancel:
                    OkButton.Content = Langliage.BTYES;
                    OkButton.Tag = MessageBoxResult.Yes.ToString();
                    BT_Close.Tag = MessageBoxResult.No.ToString();
                    BT_Close.Content = Langliage.BTNO;
                    break;
            }
            this.Title = title;
            Text_Tip.Text = tip;
        }

        private ImageSource ImageToSource(System.Drawing.Icon icon)
        {
            // The icon is drawn to a bitmap whose GDI handle is wrapped as a WPF BitmapSource at
            // full size.
            var hBitmap = icon.ToBitmap().GetHbitmap();
            return Imaging.CreateBitmapSourceFromHBitmap(hBitmap, System.IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
        }
    }
}
