/*
 * Drives a loading panel: once the control is loaded it sets the game mode, shows a splash image
 * and runs an update check on a background thread. The check's status, update-found and completion
 * callbacks are each marshalled back to the UI thread. From there the panel either raises
 * LoadingCompleted with true, offers an update button that launches a helper process, or lets the
 * user retry or continue with LoadingCompleted false. The two path fields are set only by the
 * update-found callback and read only by the download branch, so that branch depends on the
 * callback having run first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using AppUpdating;
using zalvaVia;
using zenleNo.Enums;
using elreTra;
using zendaRen;
using lanroNo.Controls;
using dradaVia;

namespace ixdaDex.ViewLogin
{
    /// <summary>
    ///     节点打开类
    /// </summary>
    public partial class LoginPanel :UserControl
    {
        public delegate void LoadingCompletedEvent(bool isCompleted,UIElement control);//加载完成事件


        /// <summary>
        /// Raised with true when the update check completes and with false when the user continues
        /// from the tip panel; the second argument is always this panel.
        /// </summary>
        public event LoadingCompletedEvent LoadingCompleted;
        public List<string> _AppStartArgs;
        private EGameType _StartGame;

        /// <summary>
        /// 更新助手的地址
        /// </summary>
        private string _HelpwinPath;
        /// <summary>
        /// 疑似更新程序的地址
        /// </summary>
        private string _DoubtUpWinPath;


        public LoginPanel(List<string> appStartArgs,EGameType eGameType)
        {
            
            InitializeComponent();
 
            _AppStartArgs = appStartArgs;

            _StartGame = eGameType;

            this.Loaded += LoginPanel_Loaded;
        }



        /// <summary>
        ///     加载图片设置信息
        /// </summary>
        void LoginPanel_Loaded(object a, RoutedEventArgs e)
        {
            // If the game mode cannot be set, the whole process exits before any image loading or
            // update check runs.
            if(! new CoreMeth().SetGameModel(_StartGame))
            {
                Environment.Exit(0);
                return;
            }

            byte[] bitImage;
            var result = ((IBase)new Base()).GetImgByte(zalvaVia.App.HelpwinPathProject._AdvMainFilePath, LoginPanelManth.LoadingPanel_Load);
            // Only a non-null byte array is applied, and a failure while setting it is swallowed,
            // so the panel still goes on to the update check.
            if(result.Key!=null )
            {
                bitImage = result.Key;
                try
                {
                    IM_LoadImage.SetSource(bitImage);
                }catch(Exception){}
            }

            ((ISetingInfo)new SetingInfo()).GetApp();//样式大小



           AboutLoadInit();
        }


        /// <summary>
        ///  设置加载信息
        /// </summary>
        void AboutLoadInit()
        {
            BT_LoadWait.Tag = LoginPanelManth.LoadingPanel_UpdateCS;
            BT_TipPanel.Visibility = Visibility.Collapsed;
            BT_LoadWait.Visibility = Visibility.Visible;

            // The check runs with false when the start arguments contain the loader flag; every
            // call, including the retry button's, creates a new checker and thread.
            LoadState(! _AppStartArgs.Contains(LoginPanelManth.Load_StartLoader));

        }

        void LoadState(bool checkUpdate)
        {
            UpdateChecker checker = new UpdateChecker(checkUpdate);
            checker.AddStatusReported(new UpdateChecker.StatusReportHandler(TipLog));
            checker.AddCompleted(new EventHandler(QUITSet));
            checker.AddPageLoaded(new UpdateChecker.PageLoadedHandler(_MagicP_DataStr));

            // Background thread so it does not keep the process alive; every callback below uses
            // Dispatcher.Invoke, which blocks this thread until the UI work finishes.
            Thread th = new Thread(new ParameterizedThreadStart(checker.StartUpdateCheck)) { IsBackground = true };
            th.Start();// 开启新线程
        }

        /// <summary>
        /// When the flag is true the message is final, so the wait button is swapped for the tip
        /// panel, whose load button then reloads; otherwise the text goes to the wait button's tag,
        /// which the button shows.
        /// </summary>
        void TipLog(string tip, bool serError)//显示加载信息
        {
            Action tipMsg = () =>
            {
                if(serError)
                {
                    BT_LoadWait.Visibility = Visibility.Collapsed;
                    BT_TipPanel.Visibility = Visibility.Visible;
                    TB_DefaultTip.Text = tip;
                    BT_Load.Tag = LoginPanelManth.Load_OpenAgain;
                }
                else
                {
                    BT_LoadWait.Tag = tip;
                }
            };

            Application.Current.Dispatcher.Invoke(tipMsg, new object[0]);
        }


        void GameOpen()//游戏开始
        {
            Action val = (() =>

            {
                // Runs on the UI thread through QUITSet; the splash animation is stopped before
                // control passes to the LoadingCompleted subscriber.
                IM_LoadImage.CloseGIF();

                LoadingCompleted(true, this);//首先加载此面板


            });
            if(val != null)
                val.Invoke();
        }

        void QUITSet(object a, EventArgs e)//检测完成
        {
            Application.Current.Dispatcher.Invoke(new Action(GameOpen), new object[0]);
        }

        void _MagicP_DataStr(string upAppUri, string upFilePath)//数据检测返回
        {
            // The second value is the program GameClose starts and the first is formatted into its
            // arguments; they stay unset until this callback runs.
            _DoubtUpWinPath = upAppUri; _HelpwinPath = upFilePath; 
            Application.Current.Dispatcher.Invoke(new Action(DataProcessing), new object[0]);
       

        }


        void DataProcessing()
        {
            BT_LoadWait.Visibility = Visibility.Collapsed;

            // This tag sends the next click on this button to the download branch of GameClose,
            // while the back button goes through GameOpenAgain instead.
            BT_Load.Tag = LoginPanelManth.LoadingPanel_DownLoad;
            BT_Load.Content = LoginPanelManth.LoadingPanel_Update;
            BT_Back.Content = LoginPanelManth.LoadingPanel_Ingglodd;

            BT_TipPanel.Visibility = Visibility.Visible;
            TB_DefaultTip.Text = LoginPanelManth.LoadingPanel_OpenNrver;
   
        }


        void GameClose(object a, RoutedEventArgs e)//更新或重新加载
        {
            // The clicked button's tag chooses the action; a tag matching neither constant does
            // nothing.
            string tag = ((Button)a).Tag.ToString();

            if(tag == LoginPanelManth.Load_OpenAgain)
            {

                AboutLoadInit();//重启打开
            }
            else if(tag == LoginPanelManth.LoadingPanel_DownLoad)
            {
               
                Process p = Process.GetCurrentProcess();
            // The format string is given the stored value first and the running executable's full
            // path second.
            string thisPaht = String.Format(LoginPanelManth.LoadingPanel_OpenGame,_DoubtUpWinPath, p.MainModule.FileName);//元素传递

                // The panel neither waits for the started process nor closes afterwards.
                Process.Start(_HelpwinPath, thisPaht);//开启传  


            }

        }

        void GameOpenAgain(object a, RoutedEventArgs e)//不处理  直接打开
        {

            GameOpenAgainClose();//关闭加载并引导操作

        }

        /// <summary>
        ///     加载面板的关闭操作
        /// </summary>
        void GameOpenAgainClose()
        {
            // Same teardown as GameOpen, but the subscriber receives false.
            IM_LoadImage.CloseGIF();

            LoadingCompleted(false, this);

        }
    }}
