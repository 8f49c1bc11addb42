/*
 * WPF user control that fills a text box with the session's VIP user email once loaded, and opens
 * a modal user window when its button is clicked.
 */
using System.Windows.Controls;
using kwMain.Models;
using System.Windows;
using System.Windows.Threading;
using Instances;
namespace kwMain.ViewPanel
{
    public partial class MainPanel : System.Windows.Controls.UserControl
    {

        public MainPanel()
        {
        
            this.InitializeComponent();
            this.Loaded += new RoutedEventHandler(MainPanel_Loaded);
        }

        void MainPanel_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs on Loaded rather than in the constructor, and Loaded can fire again if the
            // control re-enters the visual tree, so the email is reread each time.
            TB_UserName.Text = InstanceProvider.GetSession().GetVipInfo().UserEmail;
        }

        private void FirstRadio_Checked(object sender, RoutedEventArgs e)
        {
        }
 
        private void ShowUserButton_Click(object sender, RoutedEventArgs e)
        {
            kwMain.UserInfos.UserWindow win = new kwMain.UserInfos.UserWindow();
            // The main window as Owner keeps the dialog above it; ShowDialog then blocks until the
            // dialog closes.
            win.Owner = Application.Current.MainWindow;
            win.ShowDialog();
        }
    }
}
