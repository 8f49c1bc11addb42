using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using zenleNo.Enums;
using zenleNo.Classs;
using kwMain.Controls;
using ixdaDex.ViewLogin;
using ixdaDex.ViewModel;

namespace kwMain
{
    /// <summary>
    /// The program's start (missing from the first commit: no Application, main window or Main
    /// existed). kwMain's MainPanel (loading image, sign-in), then ixdaDex's LoginPanel (user load:
    /// config, adverts, draws), then the main screen (MainShell, around ixdaDex's main panel), whose
    /// LoadMainWin starts the draw polling, in one main window titled with the game's name.
    /// </summary>
    public class Program : Application
    {
        /// <summary>
        /// The main window; its content is a Grid because ixdaDex's overlays add themselves to it.
        /// </summary>
        private readonly Window window = new Window();
        private readonly Grid grid = new Grid();
        private List<string> startArgs;
        private EGameType gameType;
        private VipSyncService vipSync;

        /// <summary>
        /// The game is the first argument that names one (e.g. "bjpk10"); without one it is cqssc,
        /// the first of the games dradaVia's GmaeGroupBox offers by default.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            string game = args.FirstOrDefault(a => Enum.IsDefined(typeof(EGameType), a));
            new Program().Start(args.ToList(), game != null ? (EGameType)Enum.Parse(typeof(EGameType), game) : EGameType.cqssc);
        }

        private void Start(List<string> args, EGameType eGameType)
        {
            startArgs = args;
            gameType = eGameType;
            Resources.MergedDictionaries.Add(new ResourceDictionary { Source = new Uri("pack://application:,,,/ixdaDex;component/src/Resources/AppTexts.xaml") });
            window.Title = gameType.ToDescription();
            window.Content = grid;
            MainPanel mainPanel = new MainPanel(startArgs, gameType);
            mainPanel.LoadingCompleted += OnLoadingCompleted;
            grid.Children.Add(mainPanel);
            Run(window);
        }

        /// <summary>
        /// Raised by kwMain's MainPanel after sign-in and by ixdaDex's LoginPanel after the user
        /// load; false (back, or not loaded) closes the program.
        /// </summary>
        private void OnLoadingCompleted(bool isCompleted, UIElement control)
        {
            grid.Children.Remove(control);
            if (!isCompleted)
            {
                window.Close();
                return;
            }
            if (control is MainPanel)
            {
                vipSync = new VipSyncService();
                vipSync.StartSync();
                LoginPanel loginPanel = new LoginPanel(startArgs, gameType);
                loginPanel.LoadingCompleted += OnLoadingCompleted;
                grid.Children.Add(loginPanel);
                return;
            }
            // Loading waits for the main panel's first render, so it is hooked up before the panel;
            // once the pop-ups are done it starts the advert timer and the draw polling.
            new LoadMainWin().Loading(window);
            grid.Children.Add(new MainShell());
        }
    }
}
