/*
 * Hosts the startup flow inside one child slot, GD_MainPanel. On the first Loaded it sets the game
 * model, shows a loading image, reads app settings and places a StartPanel in the slot. The
 * StartPanel's completion status is passed on through LoadingCompleted after the loading animation
 * is closed. Its edit request swaps the slot to an EditUserInfo panel, and returning from that
 * panel builds a new StartPanel.
 */
using zalvaVia;
using zenleNo.Enums;
using elreTra;
using zendaRen;
using kwConst;
using lanroNo.Controls;
using dradaVia;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace kwMain
{    
    /// <summary>
    /// MainPanel.xaml 的交互逻辑
    /// </summary>
    public partial class MainPanel : UserControl
    {
        /// <summary>
        /// 加载完成子窗口事件
        /// </summary>
        /// <param name="control"></param>
        public delegate void LoadingCompletedEvent(bool isCompleted, UIElement control);
        /// <summary>
        /// 加载完成子窗口事件
        /// </summary>
        public event LoadingCompletedEvent LoadingCompleted;
        private List<string> UrlList;
        private EGameType _gameType;
        /// <summary>
        /// 加载时出现动图
        /// </summary>
        /// <param name="list"></param>
        /// <param name="eGameType"></param>
        public MainPanel(List<string> list, EGameType eGameType)
        {
            InitializeComponent();            
            UrlList = list;
            _gameType = eGameType;
            Loaded += MainPanel_Loaded;
        }
        private void MainPanel_Loaded(object sender, RoutedEventArgs e)
        {            
            // Unsubscribing first makes this setup run only once, even if the control is later
            // loaded into the visual tree again.
            Loaded -= MainPanel_Loaded;
            if (!new CoreMeth().SetGameModel(_gameType))
            {
                // If the game model cannot be set, the whole process exits with code 0 before any
                // panel is shown.
                Environment.Exit(0);
                return;
            }
            var loadImage = ((IBase)new Base()).GetImgByte(zalvaVia.App.HelpwinPathProject._AdvMainFilePath, WordTemplates.ADV_LOAD_IMAGE_PATH);
            if (loadImage.Key != null)
            {
                // An image that cannot be applied is ignored, so startup still goes on to the
                // start panel.
                try
                {
                    IM_LoadImage.SetSource(loadImage.Key);
                }
                catch (Exception)
                {
                }
            }
            new SetingInfo().GetApp();
            ShowStartPanel();
        }
        private void ShowStartPanel()
        {
            // Each call builds a new StartPanel, which replaces whatever the slot held before.
            StartPanel _startPanel = new StartPanel(UrlList, _gameType);
            _startPanel.LoadComplete += StartPanel_LoadComplete;
            _startPanel.EditUserOrPassword += StartPanel_EditUserOrPassword;
            GD_MainPanel.Child = _startPanel;
        }
        private void StartPanel_LoadComplete(object sender, EventArgs e)
        {
            IM_LoadImage.CloseGIF();
            // The sender carries an int status code, not the panel: 0 reports true, 1 reports
            // false, and any other value raises nothing.
            int type = (int)sender;
            if (type == 0)
            {
                LoadingCompleted(true, this);                
            }
            else if (type == 1)
            {
                LoadingCompleted(false, this);
            }            
        }
        private void StartPanel_EditUserOrPassword(object a, EventArgs e)
        {
            EditUserInfo edtInfo = new EditUserInfo();
            edtInfo.PanelBack += _editUserInfo_PanelReturn;
            // The int sent with the edit request is passed on to SelectIndex.
            edtInfo.SelectIndex((int)a);
            GD_MainPanel.Child = edtInfo;
        }
        private void _editUserInfo_PanelReturn(object sender, EventArgs e)
        {
            ShowStartPanel();
        }
    }
}
