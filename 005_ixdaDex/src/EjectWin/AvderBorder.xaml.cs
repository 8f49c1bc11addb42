/*
 * Shows an advertisement image as an overlay on the main window and reports to its owner, through
 * CloseRequested, when that overlay is gone. LoadAdvertImage reads the ad settings, loads the
 * image and its link, and adds the control to the main window's Grid; if any step fails, it raises
 * CloseRequested at once. The close button plays the CloseSB storyboard and then removes the
 * control from the Grid. That removal fires Unloaded, which raises CloseRequested as well.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;


using zalvaVia;
using elreTra;
using lanroNo.Controls;
using zenleNo.Classs;

namespace ixdaDex.EjectWin
{
    public partial class AvderBorder : UserControl
    {
        //************************************************************
        // 声明事件
        //************************************************************

        internal EventHandler CloseRequested;


        //************************************************************
        // 构造函数
        //************************************************************

        public AvderBorder()
        {
            this.InitializeComponent();

            // Unloaded fires when the control leaves the visual tree, so both removal paths report
            // closing through this one handler.
            this.Unloaded += new System.Windows.RoutedEventHandler(OnUnloaded);
        }
        
        /// <summary>
        /// 事件：窗口附加数据清空处理
        /// </summary>
        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            // The null check covers the case with no subscriber; LoadAdvertImage also calls this
            // directly with null arguments when loading fails.
            if (CloseRequested != null)
                CloseRequested(null, new EventArgs());
        }

        //************************************************************
        // 按键处理
        //************************************************************

        /// <summary>
        /// 事件：关闭窗口按钮的按键处理
        /// </summary>
        private void btnClose_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ((System.Windows.Controls.Button)sender).IsEnabled = false;
            // The button is disabled first, so this handler, and with it the Completed
            // subscription, runs only once per control.
            Storyboard closeSb = (Storyboard)this.Resources["CloseSB"];
            closeSb.Completed += new EventHandler(closeSb_Completed);
            closeSb.Begin();//先播放关闭窗口的动画 
        }

        /// <summary>
        /// 事件：关闭窗口动画播放完成事件处理
        /// </summary>
        private void closeSb_Completed(object sender, EventArgs e)
        {
            (Application.Current.MainWindow.Content as Grid).Children.Remove(this);
            // The Grid removal above triggers Unloaded and so CloseRequested; the GIF is stopped
            // after that.
            BT_AdvImg.CloseGIF();
        }

        /// <summary>
        /// 从主窗口中移除本控件
        /// </summary>
        private void RemoveFromMainWindow(object sender, EventArgs e)
        {
            // If Content is not a Grid, the cast yields null and Remove throws; the empty catch
            // swallows that.
            try
            {
                (Application.Current.MainWindow.Content as Grid).Children.Remove(this);
            }
            catch (Exception)
            {
            }
        }

        //***************************************
        // 功能函数
        //***************************************

        /// <summary>
        /// 广告信息加载
        /// </summary>
        internal void LoadAdvertImage()
        {
            try
            {
                // Each failed check throws into the catch below, so every failure path ends the
                // same way.
                if (((AppCore)zalvaVia.App.AppCoreProject).AppAdverMain != null)
                {
                    if (((AppAdver)((AppCore)zalvaVia.App.AppCoreProject).AppAdverMain).UseState)
                    {
                        // The returned pair holds the image bytes as Key and the link text as
                        // Value; a null Key means there is no image.
                        KeyValuePair<byte[], string> _image = ((IBase)new Base()).GetImgByte((string)((zalvaVia.Helpwins.AppFilePath)zalvaVia.App.HelpwinPathProject)._AdvMainFilePath, "退出窗口");
                        if (_image.Key != null)
                        {
                            BT_AdvImg.SetSource( _image.Key );
                            BT_AdvImg.Tag = _image.Value;
                            // The Hand cursor appears only when a link exists, and
                            // BT_AdvImg_MouseDown uses it as its test before opening the link.
                            BT_AdvImg.Cursor = !string.IsNullOrEmpty(_image.Value) ? Cursors.Hand : null;
                            (Application.Current.MainWindow.Content as Grid).Children.Add(this);
                        }
                        else
                            throw new Exception("获取的广告主信息，没有图址与链接地址信息！");
                    }
                    else
                        throw new Exception("结束广告功能不可用！");
                }
                else
                    throw new Exception("尚未请求广告信息");
            }
            catch (Exception )
            {
                // The control was never added to the Grid, so Unloaded will not fire;
                // CloseRequested is raised here instead.
                OnUnloaded(null, null);  //当图像没有数据的时候，调用退出处理
            }
        }

        /// <summary>
        /// 事件：鼠标点击广告图像
        /// </summary>
        private void BT_AdvImg_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Image _senders = (Image)sender;
            if (_senders.Cursor == Cursors.Hand)
            {
                string _uriStr = string.Empty;
                // With a null Tag, the empty string is passed to OpenUri.
                if (_senders.Tag != null)
                    _uriStr = _senders.Tag.ToString();
                ExtendedFun.OpenUri(_uriStr);
            }
        }
    }
}
