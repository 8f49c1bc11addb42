/*
 * Defines a user control that adds itself to the main window's root Grid and removes itself once a
 * storyboard finishes, plus three HelpWindow subclasses, one showing a notice and a clickable link
 * line.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace ixdaDex.EjectWin
{
    /// <summary>
    /// VotiveAvder.xaml 的交互逻辑
    /// </summary>
    public partial class VotiveAvder : UserControl
    {
        /// <summary>
        /// Raised from the Unloaded handler, so it fires when the control leaves the visual tree,
        /// including after the exit animation removes it.
        /// </summary>
        internal EventHandler Closed;
        public VotiveAvder()
        {
            InitializeComponent();

            this.Unloaded += (s, e) =>
            {
                Closed(null, new EventArgs());
            };
        }

        internal void PlayExitAnimation()
        {
            Storyboard story = (Storyboard)this.Resources["Board-Sb_01"];
            // Removal waits for Completed so the exit animation plays fully before the control
            // leaves the Grid.
            story.Completed += new EventHandler(
                (sb, adk) =>
                {
                    (Application.Current.MainWindow.Content as Grid).Children.Remove(this);
                });
            story.Begin();
        }

        internal void AddToMainWindow()
        {
            (Application.Current.MainWindow.Content as Grid).Children.Add(this);
        }
    }

    /// <summary>
    /// Advertisement.xaml 的交互逻辑
    /// </summary>
    public partial class Advertisement : lanroNo.HelpWindow.HelpWindow
    {
        public Advertisement()
        {
            InitializeComponent();
        }
    }

    /// <summary>
    /// Extension.xaml 的交互逻辑
    /// </summary>
    public partial class Extension : lanroNo.HelpWindow.HelpWindow
    {
        public Extension()
        {
            InitializeComponent();
        }
    }

    /// <summary>
    /// MessageWin.xaml 的交互逻辑
    /// </summary>
    public partial class MessageWin : lanroNo.HelpWindow.HelpWindow
    {
        public MessageWin(string contentTxt, string contentUri)
        {
            InitializeComponent();

            TB_DispalyNotice.Text = contentTxt;
            // A null or empty contentUri falls back to a fixed default address, so the link line
            // is never blank.
            TB_CompanySite.Text = string.IsNullOrEmpty(contentUri) ? "http://www.vendor-site.example/green/" : contentUri;
            // Clicking opens whatever text the link line currently holds.
            TB_CompanySite.MouseDown += (s, e) => { elreTra.ExtendedFun.OpenUri(TB_CompanySite.Text); };
        }
    }
}
