/*
 * Shows a help dialog with a tip text. When a link is supplied, it also shows a clickable link
 * line and a title taken from application resources. Clicking the link passes its text to
 * ExtendedFun.OpenUri, and OK closes the window.
 */
namespace ixdaDex.TitleControl
{
    using lanroNo.HelpWindow;
    using elreTra;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    public partial class About : HelpWindow
    {
        private string _Tip;
        private string _TipUri;

        public About(string tip, string tipUri)
        {
            _Tip = tip;
            _TipUri = tipUri;
            InitializeComponent();
            // Filling waits for Loaded; a null or empty tipUri leaves the link panel as the markup
            // declares it.
            Loaded += delegate
            {
                TipTextBlock.Text = _Tip;
                if (!string.IsNullOrEmpty(_TipUri))
                {
                    TB_Title.Text = (Application.Current.TryFindResource("About") as String);
                    HttpTextBlock.Text = _TipUri;
                    HttpsPanel.Visibility = Visibility.Visible;
                }
            };
        }

        private void TB_Http_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ExtendedFun.OpenUri(((TextBlock)sender).Text);
        }

        private void BT_OK_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
