using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using zalvaVia;
using zenleNo.Enums;
using ixdaDex.MenuWin;
using ixdaDex.TitleControl;

namespace kwMain
{
    /// <summary>
    /// The main screen (missing from the first commit), put in the main window's Grid after the
    /// user load: the newest draw and the title windows on top; the home tab (ixdaDex's option
    /// menu over its main panel, both following AppCore.MainCheckItem), the tools and the narrow
    /// tools, each opened through the choice its panel listens to, and the alert history.
    /// </summary>
    public partial class MainShell : UserControl
    {
        public MainShell()
        {
            InitializeComponent();
            // The narrow tools of the game's group: each ENarrowToolType name ends with its group
            // ("_11X5" for C11X5).
            foreach (ENarrowToolType type in Enum.GetValues(typeof(ENarrowToolType)))
                if (type != ENarrowToolType.Null && App.AppCoreProject.GameTypeGroup.ToString().EndsWith(type.ToString().Split('_')[1]))
                    SP_NarrowTools.Children.Add(new Button { Content = type.ToString().Substring(6, 2), Tag = type });
        }

        private void Tool_Click(object sender, RoutedEventArgs e)
        {
            App.AppCoreProject.UseToolChoiceItem = (EToolType)((FrameworkElement)e.OriginalSource).Tag;
        }

        private void Narrow_Click(object sender, RoutedEventArgs e)
        {
            App.NarrowToolProject.NarrowToolChoiceItem = (ENarrowToolType)((FrameworkElement)e.OriginalSource).Tag;
        }

        private void SystemSet_Click(object sender, RoutedEventArgs e)
        {
            ShowOwned(new SystemSet());
        }

        private void LotteyData_Click(object sender, RoutedEventArgs e)
        {
            ShowOwned(new LotteyData());
        }

        private void LotteysTest_Click(object sender, RoutedEventArgs e)
        {
            ShowOwned(new LotteysTest());
        }

        private void AppEotice_Click(object sender, RoutedEventArgs e)
        {
            ShowOwned(new AppEoticeWin(0));
        }

        /// <summary>
        /// The game's name and the program's file version (the version the user load sends);
        /// no address is named anywhere, so the link line stays hidden.
        /// </summary>
        private void About_Click(object sender, RoutedEventArgs e)
        {
            ShowOwned(new About(Application.Current.MainWindow.Title + " " + Application.ResourceAssembly.GetCustomAttribute<AssemblyFileVersionAttribute>().Version, null));
        }

        private static void ShowOwned(Window window)
        {
            window.Owner = Application.Current.MainWindow;
            window.ShowDialog();
        }
    }
}
