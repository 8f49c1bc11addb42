/*
 * Shows a message in a popup tip by playing a resource storyboard whose completion closes the
 * hosting popup.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using lanroNo.WinformPanel;
using lanleTor;

namespace lanroNo.TipWin
{
    /// <summary>
    /// TipMessage.xaml 的交互逻辑
    /// </summary>
    public partial class TipMessage : UserControl
    {
        Storyboard StoryB;
        public TipMessage()
        {
            InitializeComponent();
        }

        public string TipText
        {
            get { return (string)TB_Message.Text; }
            set { TB_Message.Text = value; }
        }

        public void ShowToolTip(string tip)
        {
            TipText = tip;
            // Fetched and hooked only on the first call, so Completed is handled once.
            if (StoryB == null)
            {
                StoryB = Resources["TTP1"] as Storyboard;
                StoryB.Completed += new EventHandler(hideWin);
            }
            // Stop then Begin restarts the animation when a new tip arrives mid-play.
            StoryB.Stop();
            StoryB.Begin();
        }

        /// <summary>
        /// Assumes the direct parent is a Popup.
        /// </summary>
        void hideWin(object sender, EventArgs e)
        {
            ((Popup)Parent).IsOpen = false;
        }
    }
}
