/*
 * Shows a title banner inside P_ImgPlaneRoot, with App.AppCoreProject as the data context. On the
 * first Loaded event it unhooks itself, subscribes to the banner-title change event and builds the
 * banner. Every later change event rebuilds it through the same method. A rebuild stops the
 * current TitleAdver before detaching it, and creates a new one only when the banner setting is
 * enabled and the image list is not empty.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using zenleNo.Classs;
using lanroNo.WebPanel;
using elreTra;
using zalvaVia;
using zalvaVia.Helpwins;

namespace ixdaDex.View
{
    /// <summary>
    /// MenuItem.xaml 的交互逻辑
    /// </summary>
    public partial class MenuItem : UserControl
    {
        //防止添加多次
        TitleAdver AdverInstance;
        public MenuItem()
        {
            InitializeComponent();
            this.DataContext = App.AppCoreProject;
            this.Loaded += new RoutedEventHandler(MenuItem_Loaded);
        }
        void MenuItem_Loaded(object sender, RoutedEventArgs e)
        {
            // Removing the handler means a later Loaded, such as after re-adding the control to
            // the tree, does not subscribe the change event a second time.
            this.Loaded -= new RoutedEventHandler(MenuItem_Loaded);
            App.AppCoreProject.AppAdverTitleUpChangedEvent += new EventHandler(AppCoreProject_AppAdverTitleUpChangedEvent);
            ChangeAdverTitle();
        }
        //工作页排版广告 更改
        void AppCoreProject_AppAdverTitleUpChangedEvent(object sender, EventArgs e)
        {
            ChangeAdverTitle();
        }
        //切换标题到用户定义的图片或默认的图片
        void ChangeAdverTitle()
        {
            try
            {
                //清除原有的
                if (AdverInstance != null)
                {
                    //防止TitleAdver内的动画（SB... 计时器没关）导致出错，不使用Remove
                    AdverInstance.StopLoading();
                    // The old banner is detached even when no new one follows, so a disabled
                    // setting or an empty list leaves the panel blank.
                    P_ImgPlaneRoot.Child = null;
                }
                //判断是否显示广告，更新是否启用
                if (App.AppCoreProject.AppAdverTitle != null && App.AppCoreProject.AppAdverTitle.UseState)
                {
                    AdverImgList AdverImgList = new Base().GetAdverImgList(App.HelpwinPathProject._AdvTitleFilePath);
                    if (AdverImgList.Count < 1)
                        return;
                    // The banner gets the host panel as well as the images, so it can work with
                    // its container.
                    AdverInstance = new TitleAdver(P_ImgPlaneRoot, AdverImgList);
                    P_ImgPlaneRoot.Child = AdverInstance;
                    //初始化（动画），完成后执行预定动画
                    AdverInstance.StartLoading();
                }
            }
            catch (Exception)
            {
                //配置文件不存在，启动GIF动画中时跳过
            }
        }
    }
}
