/*
 * Shows the latest draw result and hosts a rotating text notice panel, both driven by events of
 * the shared AppCore object. On first load it subscribes to three AppCore events. It then runs the
 * draw-result handler at once, so current data appears without waiting for a change. The
 * notice-changed and all-notices-complete events both rebuild the notice panel through
 * showLottNum, which tears down the previous TextAdver before building a new one from the notice
 * file.
 */
using zalvaVia;
using zenleNo.Classs;
using elreTra;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ixdaDex.View
{
    /// <summary>
    /// 开奖号码
    /// </summary>
    public partial class LottNumb : UserControl
    {
        /// <summary>
        /// Holds the TextAdver currently placed in P_TipTextRoot, or null before one is first
        /// built; showLottNum shuts it down before replacing it.
        /// </summary>
        private TextAdver myTextAdver;

        /// <summary>
        /// Initializes a new instance of the LottNumb class.
        /// </summary>
        public LottNumb()
        {
            InitializeComponent();
            Loaded += LottNumb_Loaded;
        }

        void LottNumb_Loaded(object sender, RoutedEventArgs e)
        {
            // Detaches itself first so the three subscriptions below are made only once, even if
            // the control is loaded again.
            Loaded -= LottNumb_Loaded;
            ((AppCore)App.AppCoreProject).AppAdverTitleTipUpChangedEvent += new EventHandler(OnLottNumb_AppAdverTitleTipUpChanged);        //通知公告变化
            ((AppCore)App.AppCoreProject).AllAdverWinCompleteEvent += new EventHandler(OnLottNumb_AllAdverWinComplete);                    //通知公告播放完成后 第4个位置的广告进行显示
            ((AppCore)App.AppCoreProject).LotteryDatacChangedEvent += new EventHandler(LottNumb_LotteryDatacChanged);                      //最新开奖结果    
            // Called directly so the latest draw shows at load time; the null sender and empty
            // args are harmless because the handler ignores both.
            LottNumb_LotteryDatacChanged(null, new EventArgs());
        }


        //最新开奖结果
        private void LottNumb_LotteryDatacChanged(object sender, EventArgs e)
        {
            // With an empty list the DataContext is left unchanged, so the text block keeps
            // whatever result it had before.
            if (((AppCore)App.AppCoreProject).LotteryData.Count >= 1)
            {
                TB_NewstLottery.DataContext = ((AppCore)App.AppCoreProject).LotteryData.Last();       
            }
        }

        /// <summary>
        /// 通知公告变化
        /// </summary>
        private void OnLottNumb_AppAdverTitleTipUpChanged(object sender, EventArgs e)
        {
            showLottNum();
        }


        /// <summary>
        /// 通知公告播放完成后 第4个位置的广告进行显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLottNumb_AllAdverWinComplete(object sender, EventArgs e)
        {
            showLottNum();
        }


        /// <summary>
        /// 显示开奖号码或第四个通知套公告
        /// </summary>
        private void showLottNum()
        {
            try
            {
                if (this.myTextAdver != null)
                {
                    this.myTextAdver.Shutdown();
                    P_TipTextRoot.Child = null;
                }

                if (((AppCore)App.AppCoreProject).AppAdverTitleTip != null)
                {
                    if (((AppCore)App.AppCoreProject).AppAdverTitleTip.UseState)
                    {
                        AdverImgList adverImgList = new Base().GetAdverTextList(App.HelpwinPathProject._AdvTipFilePath);

                        if (adverImgList.Count >= 1)
                        {
                            this.myTextAdver = new TextAdver(P_TipTextRoot, adverImgList);
                            P_TipTextRoot.Child = this.myTextAdver;
                            this.myTextAdver.Init();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

    }
}
