/*
 * Holds application-wide state that the windows share: user info, site, config, notice and ad
 * lists, the lottery data set, and user preferences such as sound, auto-refresh and plan count. It
 * also acts as an event hub. Write-only properties like MainWindowIsRendered, AllAdverWinComplete
 * and AppAdverImgUpChanged do not store their value; assigning them simply raises the matching
 * plain event. The preference properties raise PropertyChanged so bound controls refresh.
 * LotteryData is guarded by a lock, and replacing it raises both PropertyChanged and
 * LotteryDatacChangedEvent.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media.Animation;
using System.ComponentModel;
using zenleNo.Classs;
using zenleNo.Enums;
using System.Windows.Controls;
using System.Security.Permissions;
using System.Security;

namespace zalvaVia
{
    /// <summary>
    /// 应用程序类
    /// </summary>
    public class AppCore : INotifyPropertyChanged
    {
        #region 用户事件....

        #region 开奖数据
        /// <summary>
        /// 开奖数据
        /// </summary>
        public event EventHandler LotteryDatacChangedEvent;
        #endregion

        #region 窗口渲染完毕
        /// <summary>
        /// 窗口渲染完毕
        /// </summary>
        public event EventHandler MainWindowIsRenderedEvent;
        #endregion

        #region 全部广告图片加载完成
        /// <summary>
        /// 全部广告图片加载完成
        /// </summary>
        public event EventHandler AllAdverWinCompleteEvent;
        #endregion

        #region 道具选择条目改变
        /// <summary>
        /// 道具选择条目改变
        /// </summary>
        public event EventHandler UseToolChoiceItemChangedEvent;
        #endregion

        #region 广告二 标题更新了
        /// <summary>
        /// 广告二 标题更新了
        /// </summary>
        public event EventHandler AppAdverTitleUpChangedEvent;
        #endregion

        #region 广告三 标题更新了
        /// <summary>
        /// 广告三 标题更新了
        /// </summary>
        public event EventHandler AppAdverTitleTipUpChangedEvent;
        #endregion

        #region 广告五 左图更新了
        /// <summary>
        /// 广告五 左图更新了
        /// </summary>
        public event EventHandler AppAdverLeftUpChangedEvent;
        #endregion

        #region 广告七 上图更新了
        /// <summary>
        /// 广告七 上图更新了
        /// </summary>
        public event EventHandler AppVoviteUpChangedEvent;
        #endregion

        #region 广告八 上图更新了
        /// <summary>
        /// 广告八 上图更新了
        /// </summary>
        public event EventHandler AppFormulaGifUpChangedEvent;
        #endregion

        #endregion

        #region 接口实现....

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when a handler is attached; the string passed must match the
        /// property name exactly, or bindings on that property will not refresh.
        /// </summary>
        private void OnPorpertyChanged(string propertyname)
        {
            if (PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyname));
        }

        #endregion

        #region 触发事件，窗口渲染完毕
        /// <summary>
        /// Write-only trigger: the assigned value is ignored and there is no getter, so assigning
        /// true or false both raise MainWindowIsRenderedEvent, with a null sender and empty
        /// arguments.
        /// </summary>
        public bool MainWindowIsRendered
        {
            set
            {
                if (MainWindowIsRenderedEvent != null)
                    this.MainWindowIsRenderedEvent(null, new EventArgs());
            }
        }
        #endregion

        #region 触发事件，全部广告图片加载完成
        /// <summary>
        /// Same trigger pattern as MainWindowIsRendered: any assignment raises
        /// AllAdverWinCompleteEvent and nothing is stored.
        /// </summary>
        public bool AllAdverWinComplete
        {
            set
            {
                if (AllAdverWinCompleteEvent != null)
                    this.AllAdverWinCompleteEvent(null, new EventArgs());
            }
        }
        #endregion

        #region 游戏分组
        private EGameTypeGroup _gameTypeGroup;

        /// <summary>
        /// 游戏分组
        /// </summary>
        public EGameTypeGroup GameTypeGroup
        {
            get { return _gameTypeGroup; }
            // Plain storage with no PropertyChanged call, so bound UI is not told when the group
            // changes.
            set
            {
                _gameTypeGroup = value;
            }
        }
        #endregion

        #region 游戏类型
        private EGameType _gameType;
        /// <summary>
        /// 游戏类型
        /// </summary>
        public EGameType GameType
        {
            get { return _gameType; }
            // Also raises no notification; code that depends on the game type must read it again
            // itself.
            set
            {
                _gameType = value;

            }
        }
        #endregion

        #region 用户信息
        private UserInfo _userInfo;

        public UserInfo UserInfo
        {
            get { return _userInfo; }
            set { _userInfo = value;}
        }
        #endregion

        #region 用户站点设置
        private List<AppUri> _appUris;

        /// <summary>
        /// Stores the list reference as given, so the getter returns the same instance the caller
        /// assigned and edits to it are shared.
        /// </summary>
        public List<AppUri> AppUris
        {
            get { return _appUris; }
            set { _appUris = value; }
        }
        #endregion

        #region 系统配置集合
        /// <summary>
        /// 系统配置集合
        /// </summary>
        private List<AppConfig> _appConfig;

        /// <summary>
        /// Same reference-sharing rule as AppUris; null is accepted and returned unchanged.
        /// </summary>
        public List<AppConfig> AppConfig
        {
            get { return _appConfig; }
            set { _appConfig = value; }
        }
        #endregion

        #region 弹出广告集合
        /// <summary>
        /// 弹出广告集合
        /// </summary>
        private List<AppEject> _appEjects;

        public List<AppEject> AppEjects
        {
            get { return _appEjects; }
            set { _appEjects = value; }
        } 
        #endregion

        #region 广告主界面动态背景
        /// <summary>
        /// 广告主界面动态背景
        /// </summary>
        private AppAdver _appAdverMain;

        /// <summary>
        /// The ad properties from here on only hold references; refreshing the UI after changing
        /// one is signalled separately through AppAdverImgUpChanged.
        /// </summary>
        public AppAdver AppAdverMain
        {
            get { return _appAdverMain; }
            set { _appAdverMain = value; }
        } 
        #endregion

        #region 滚动公告 标题面板下文字和图片
        /// <summary>
        /// 滚动公告 标题面板下文字和图片
        /// </summary>
        private AppAdver _appAdverTitle;
        public AppAdver AppAdverTitle
        {
            get { return _appAdverTitle; }
            set { _appAdverTitle = value; }
        }
        #endregion

        #region 轮播广告 标题面板顶端GIG图片
        /// <summary>
        /// 轮播广告 标题面板顶端GIG图片
        /// </summary>
        private AppAdver _appAdverTitleTip;

        public AppAdver AppAdverTitleTip
        {
            get { return _appAdverTitleTip; }
            set { _appAdverTitleTip = value; }
        }
        #endregion

        #region 广告五 左侧图片面板
        /// <summary>
        /// 广告五 左侧图片面板
        /// </summary>
        private AppAdver _appAdverLeft;

        public AppAdver AppAdverLeft
        {
            get { return _appAdverLeft; }
            set { _appAdverLeft = value; }
        } 
        #endregion

        #region 广告七 窗口定屏推荐
        /// <summary>
        /// 广告七 窗口定屏推荐
        /// </summary>
        private AppAdver _appAdverVovite;

        public AppAdver AppAdverVovite
        {
            get { return _appAdverVovite; }
            set { _appAdverVovite = value; }
        } 
        #endregion

        #region 广告八 公式上面的GIF
        /// <summary>
        /// 公式上面的GIF
        /// </summary>
        private AppAdver _appAdverFormulaGif;

        public AppAdver AppAdverFormulaGif
        {
            get { return _appAdverFormulaGif; }
            set { _appAdverFormulaGif = value; }
        } 
        #endregion

        #region 通知广告更新类
        /// <summary>
        /// Write-only dispatcher that maps an integer code to one ad-update event: 1 title, 2 title
        /// tip, 3 left panel, 4 vovite, 5 formula GIF. For example, assigning 3 raises only
        /// AppAdverLeftUpChangedEvent. Any other value, such as 0 or 6, raises nothing, and the
        /// code is never stored.
        /// </summary>
        public int AppAdverImgUpChanged
        {
            set
            {
                switch (value)
                {
                    case 1:
                        if (AppAdverTitleUpChangedEvent != null)
                            AppAdverTitleUpChangedEvent(null, new EventArgs());
                        return;
                    case 2:
                        if (AppAdverTitleTipUpChangedEvent != null)
                            AppAdverTitleTipUpChangedEvent(null, new EventArgs());

                        return;
                    case 3:
                        if (AppAdverLeftUpChangedEvent != null)
                            AppAdverLeftUpChangedEvent(null, new EventArgs());

                        return;
                    case 4:
                        if (AppVoviteUpChangedEvent != null)
                            AppVoviteUpChangedEvent(null, new EventArgs());
                        return;
                    case 5:
                        if (AppFormulaGifUpChangedEvent != null)
                            AppFormulaGifUpChangedEvent(null, new EventArgs());
                        return;
                }
            }
        } 
        #endregion

        #region 公告地址
        /// <summary>
        /// 公告地址
        /// </summary>
        private List<AppEoticeTitle> _appEoticeTitle;

        public List<AppEoticeTitle> AppEoticeTitle
        {
            get { return _appEoticeTitle; }
            set { _appEoticeTitle = value; }
        } 
        #endregion

        #region 彩票数据集属性定义
        /// <summary>
        /// Single lock object shared by the LotteryData getter and setter, so a read never overlaps
        /// a replacement of the list reference.
        /// </summary>
        private object _lockGetLotteryData = new object();

        /// <summary>
        /// 彩票数据集
        /// </summary>
        List<CLottDataItem> _lotteryData = new List<CLottDataItem>();

        /// <summary>
        /// 彩票数据集
        /// </summary>
        public List<CLottDataItem> LotteryData
        {
            
            get
            {
                lock (_lockGetLotteryData)
                {
                    // The lock covers only fetching the reference. The caller receives the live
                    // list and enumerates or edits it outside the lock.
                    return _lotteryData;
                }
            }

            set
            {
                lock (_lockGetLotteryData)
                {

                    // The whole list is swapped rather than edited in place, and both
                    // notifications run while the lock is still held. A handler on the same thread
                    // can read LotteryData again, because the lock is re-entrant. Another thread
                    // calling the getter blocks until every handler has returned.
                    _lotteryData = value;
                    this.OnPorpertyChanged("LotteryData");

                    // Raised after PropertyChanged, with a null sender; listeners must read
                    // LotteryData to get the new items.
                    if (LotteryDatacChangedEvent != null)
                    {
                        LotteryDatacChangedEvent(null, new EventArgs());
                    }
                }
            }
        }
        #endregion

        #region 检测最快站点
        private bool _isCheckSite;

        /// <summary>
        /// 检测最快站点
        /// </summary>
        public bool IsCheckSite
        {
            get { return _isCheckSite; }
            // Raises PropertyChanged on every assignment, even when the value does not change.
            set
            {
                _isCheckSite = value;
                this.OnPorpertyChanged("IsCheckSite");
            }
        }

        #endregion

        #region 主页默认显示的窗口
        private int _mainCheckItem;

        /// <summary>
        /// No range check is applied; callers must keep the index within the available main views.
        /// </summary>
        public int MainCheckItem
        {
            get { return _mainCheckItem; }
            set {

                _mainCheckItem = value;
                this.OnPorpertyChanged("MainCheckItem");
            }
        }
        #endregion

        #region 声音控制
        /// <summary>
        /// Defaults to true, so sound is on until a setting turns it off.
        /// </summary>
        private bool _isSound = true;

        /// <summary>
        /// 声音控制
        /// </summary>
        public bool IsSound
        {
            get { return _isSound; }
            set {
                _isSound = value;
                this.OnPorpertyChanged("IsSound");
               
            }
        }
        #endregion

        #region 开奖后自动取得数据开关
        /// <summary>
        /// 开奖后自动取得数据开关
        /// </summary>
        private bool _autoUpLottery = true;

        public bool AutoUpLottery
        {
            get { return _autoUpLottery; }
            set {
                _autoUpLottery = value;
                this.OnPorpertyChanged("AutoUpLottery");
            }
        }
        #endregion

        #region 显示计划的总数量
        /// <summary>
        /// 显示计划的总数量
        /// </summary>
        private int _disPlanConut = 5;

        public int DisPlanConut
        {
            get { return _disPlanConut; }
            set {
                _disPlanConut = value;
                this.OnPorpertyChanged("DisPlanConut");
            }
        }
        #endregion

        #region 投注数字分割设置
        /// <summary>
        /// 投注数字分割设置
        /// </summary>
        private NumberSpiltSetItem _numbSpiltSet = PublicExtendedFun.NumbSpiltSet;

        /// <summary>
        /// The field is seeded from the static PublicExtendedFun.NumbSpiltSet when AppCore is
        /// constructed. Later changes made directly to that static are not reflected here.
        /// </summary>
        public NumberSpiltSetItem NumbSpiltSet
        {
            get { return _numbSpiltSet; }
            set {
                // Chained assignment: the static is set first, then the field receives the same
                // value. Code that reads PublicExtendedFun.NumbSpiltSet therefore sees the new
                // setting.
                _numbSpiltSet = PublicExtendedFun.NumbSpiltSet = value;
                this.OnPorpertyChanged("NumbSpiltSet");
            }
        }
        #endregion

        #region 使用道具选择条目
        private EToolType _useToolChoiceItem;

        /// <summary>
        /// 使用道具选择条目
        /// </summary>
        public EToolType UseToolChoiceItem
        {
            get { return _useToolChoiceItem; }
            // Raises UseToolChoiceItemChangedEvent on every assignment, even when the value
            // repeats, and raises no PropertyChanged.
            set {

                _useToolChoiceItem = value;
                if (UseToolChoiceItemChangedEvent != null)
                {
                    // The new enum value is passed boxed as the sender, so handlers cast sender
                    // back to EToolType instead of reading the property.
                    UseToolChoiceItemChangedEvent(value, new EventArgs());
                }
            }
        } 
        #endregion

        #endregion

    }
}
