/*
 * WPF user control with no code-behind logic; its constructor only builds the layout defined in
 * XAML.
 */
using kwMain.Models;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace kwMain.ViewPanel
{
    public partial class WelcomePanel : System.Windows.Controls.UserControl
    {

        public WelcomePanel()
        {
            this.InitializeComponent();
        }
    }
}
