/*
 * Runs the startup chain that fetches the remote configuration and publishes it into shared
 * application state. StartUpdateCheck first counts the other processes of this program whose
 * window title matches a game description, and stops if there are too many. Otherwise it asks
 * UpApp for an update address. A non-empty address plus a local script raises the page-loaded
 * callback. If either is missing, the server address is resolved and RequestUserLoad posts a
 * request whose reply OnDownCompleted copies into AppCoreProject before raising the completed
 * callback. Failed replies retry through RequestUserLoad, and _retryCount and _startTime are
 * shared across the chain.
 */
using zenleNo.Classs;
using zalvaVia;
using elreTra;
using elreTra.ProtocolArgs;
using zendaRen;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using zenleNo.Enums;

namespace AppUpdating
{
    internal class UpdateChecker
    {
        #region Delegate

        #region UpProgramEvent

        /// <summary>
        /// serError is true on the failure paths (too many open games, retries used up) and false
        /// on the progress messages.
        /// </summary>
        internal delegate void StatusReportHandler(string tip, bool serError);

        private StatusReportHandler _statusReported;
        /// <summary>
        /// Lock-free subscribe. It snapshots the current list and combines the handler into it, and
        /// CompareExchange publishes the result only if the field still holds the snapshot;
        /// otherwise another thread changed it and the loop retries. RemoveStatusReported and the
        /// other Add/Remove pairs follow the same pattern with Delegate.Combine or Delegate.Remove.
        /// </summary>
        internal void AddStatusReported(StatusReportHandler value)
        {
            StatusReportHandler originValue;
            StatusReportHandler latestValue;
            do
            {
                originValue = _statusReported;
                StatusReportHandler comparedValue = (StatusReportHandler)Delegate.Combine(originValue, value);
                latestValue = System.Threading.Interlocked.CompareExchange(ref _statusReported, comparedValue, originValue);
            } while (latestValue != originValue);
        }
        internal void RemoveStatusReported(StatusReportHandler value)
        {
            StatusReportHandler originValue;
            StatusReportHandler latestValue;
            do
            {
                originValue = _statusReported;
                StatusReportHandler comparedValue = (StatusReportHandler)Delegate.Remove(originValue, value);
                latestValue = System.Threading.Interlocked.CompareExchange(ref _statusReported, comparedValue, originValue);
            } while (latestValue != originValue);
        }

        #endregion

        #region UpAppDataCompleted

        /// <summary>
        /// Raised only from OnUpAppCompleted, with the address returned by UpApp and the full path
        /// of the local GetParaUri script.
        /// </summary>
        internal delegate void PageLoadedHandler(string upAppUri, string upFilePath);

        private PageLoadedHandler _pageLoaded;

        internal void AddPageLoaded(PageLoadedHandler value)
        {
            PageLoadedHandler originValue;
            PageLoadedHandler latestValue;
            do
            {
                originValue = _pageLoaded;
                PageLoadedHandler comparedValue = (PageLoadedHandler)Delegate.Combine(originValue, value);
                latestValue = System.Threading.Interlocked.CompareExchange(ref _pageLoaded, comparedValue, originValue);
            } while (latestValue != originValue);
        }
        internal void RemovePageLoaded(PageLoadedHandler value)
        {
            PageLoadedHandler originValue;
            PageLoadedHandler latestValue;
            do
            {
                originValue = _pageLoaded;
                PageLoadedHandler comparedValue = (PageLoadedHandler)Delegate.Remove(originValue, value);
                latestValue = System.Threading.Interlocked.CompareExchange(ref _pageLoaded, comparedValue, originValue);
            } while (latestValue != originValue);
        }
        #endregion

        #endregion

        /// <summary>
        /// Raised once the whole server reply has been copied into AppCoreProject, with a null
        /// sender.
        /// </summary>
        private EventHandler _completed;
        internal void AddCompleted(EventHandler value)
        {
            EventHandler originValue;
            EventHandler latestValue;
            do
            {
                originValue = _completed;
                EventHandler comparedValue = (EventHandler)Delegate.Combine(originValue, value);
                latestValue = System.Threading.Interlocked.CompareExchange(ref _completed, comparedValue, originValue);
            } while (latestValue != originValue);
        }
        internal void RemoveCompleted(EventHandler value)
        {
            EventHandler originValue;
            EventHandler latestValue;
            do
            {
                originValue = _completed;
                EventHandler comparedValue = (EventHandler)Delegate.Remove(originValue, value);
                latestValue = System.Threading.Interlocked.CompareExchange(ref _completed, comparedValue, originValue);
            } while (latestValue != originValue);
        }
        /// <summary>
        /// Counts calls to RequestUserLoad, both first attempts and retries. Only the constructor
        /// sets it, so one instance gets at most two requests.
        /// </summary>
        private int _retryCount;
        /// <summary>
        /// Set when StartUpdateCheck begins. Both failure paths pad their error report until a
        /// fixed time has passed since this moment.
        /// </summary>
        private DateTime _startTime;
        private bool _flag;

        /// <summary>
        /// A fresh instance starts with a zero retry count, so its two-request budget is unused.
        /// </summary>
        public UpdateChecker(bool flag)
        {
            _flag = flag;
            _retryCount = 0;
        }

        /// <summary>
        /// The state argument is not read.
        /// </summary>
        internal void StartUpdateCheck(object state)
        {
            _startTime = DateTime.Now;
            // Builds the description text of every EGameType value, to compare against window
            // titles.
            IEnumerable<string> _gameNames = Enum.GetValues(typeof(EGameType)).Cast<EGameType>()
                .Select(de => PublicExtendedFun.ToDescription(de));
            // Takes the main window titles of all processes that share this process's name,
            // including this one.
            IEnumerable<string> _windowTitles = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName)
                .Select(de => de.MainWindowTitle);
            IEnumerable<string> _openGames = _gameNames.Intersect(_windowTitles);
            // Intersect yields distinct titles, so the check stops only when six or more different
            // game titles are open; for example, seven windows that show only five distinct titles
            // still pass.
            if (_openGames != null && _openGames.Count() > 5)
            {
                // Busy-waits in 100 ms steps until three seconds have passed since _startTime
                // before reporting, and reports at once if that time has already passed.
                while (DateTime.Now.Subtract(_startTime).TotalMilliseconds < 3000)
                {
                    Thread.Sleep(100);
                }
                _statusReported(Resources2.ResourceStrings.XLjy9k0yey(5290), true);
                return;
            }
            _statusReported(Resources2.ResourceStrings.XLjy9k0yey(5334), false);
            elreTra.UpApp.UpApp _upApp = new elreTra.UpApp.UpApp();
            _upApp.UpAppCompleted += OnUpAppCompleted;
            // From here control continues in OnUpAppCompleted when UpApp raises UpAppCompleted.
            _upApp.GetUpAppUri();
        }

        /// <summary>
        /// The sender carries the update address and is turned into text with ToString.
        /// </summary>
        private void OnUpAppCompleted(object a, EventArgs e)
        {
            string _value = a.ToString();
            string _paraName = string.Concat(AppDomain.CurrentDomain.BaseDirectory, "Script/GetParaUri.script");
            // Both conditions are needed: an empty address or a missing script falls through to
            // server-address resolution.
            if (!string.IsNullOrEmpty(_value) && File.Exists(_paraName))
            {
                _pageLoaded(_value, _paraName);
                return;
            }
            //通过生成升级api地址,获取最新api的服务器地址
            elreTra.UpApp.SerUri _api = new elreTra.UpApp.SerUri();
            _api.SerUriCompleted += OnSerUriCompleted;
            _api.GetSerUri(zalvaVia.App.HelpwinPathProject._SerAddress);
        }

        /// <summary>
        /// Stores the resolved address in shared state before RequestUserLoad, because the request
        /// URL is built from _WebAppUri.
        /// </summary>
        private void OnSerUriCompleted(string value)
        {
            zalvaVia.App.HelpwinPathProject._WebAppUri = value;
            RequestUserLoad();
        }

        private void RequestUserLoad()
        {
            // First call makes the count 1 and the retry makes it 2. A third call makes it 3,
            // waits until two seconds after _startTime and reports a final error instead of
            // sending.
            _retryCount++;
            if (_retryCount > 2)
            {
                while (DateTime.Now.Subtract(_startTime).TotalMilliseconds < 2000)
                {
                    Thread.Sleep(100);
                }
                _statusReported("下载游戏赠送配置失败,请联系赠送客服", true);
                return;
            }
            // Reads the first AssemblyFileVersionAttribute of the WPF resource assembly; the [0]
            // index throws if the attribute is absent.
            string _spv = (((AssemblyFileVersionAttribute) System.Windows.Application.ResourceAssembly.GetCustomAttributes(
                typeof (AssemblyFileVersionAttribute), false)[0]).Version);
            elreTra.WebSerApp _web = new elreTra.WebSerApp();
            _web.DownCompleted += OnDownCompleted;
            Dictionary<string, string> _parameters = new Dictionary<string, string>()
            {
                {"SetingTag", (string) new SetingInfo().GetElvazaTag()},
                {"KernelVersion", (string) Environment.OSVersion.VersionString},
                {"ProgramVersion", _spv},
                {"UpdateGameType", zalvaVia.App.AppCoreProject.GameType.ToString()}
            };
            // The reply is expected as UserLoadResult and arrives in OnDownCompleted. Each attempt
            // uses a new WebSerApp with its own subscription.
            _web.SerDownAsyn<UserLoadResult>(string.Concat(zalvaVia.App.HelpwinPathProject._WebAppUri,
                Resources2.ResourceStrings.XLjy9k0yey(5406)), _parameters, 20000, 20000);
        }

        /// <summary>
        /// The handler is first detached from the WebSerApp that raised it, so a later retry's
        /// instance is the only one still wired to this method.
        /// </summary>
        private void OnDownCompleted(object sender, ServerArgs e)
        {
            ((elreTra.WebSerApp)e.Source).DownCompleted -= OnDownCompleted;
            try
            {
                // A reported error or a missing result is turned into an exception so that the
                // single catch below handles it like any other failure.
                if (!string.IsNullOrEmpty((string)e.Error) || sender == null)
                {
                    throw new Exception("获取游戏配置失败");
                }
                _statusReported(Resources2.ResourceStrings.XLjy9k0yey(5488), false);
                UserLoadResult _userLoadResult = (UserLoadResult) sender;
                // A reply with 500 or fewer lottery items is treated as bad data and retried.
                if (_userLoadResult.LotteryItems.Count <= 500)
                {
                    throw new Exception("数据错误：彩种数据为NULL");
                }

                // Copies the four user fields into the app's own UserInfo type before publishing
                // it to shared state.
                zenleNo.Classs.UserInfo _userInfo = new zenleNo.Classs.UserInfo();
                _userInfo.PcID = _userLoadResult.UserInfo.PcID;
                _userInfo.UserID = _userLoadResult.UserInfo.UserID;
                _userInfo.GameType = _userLoadResult.UserInfo.GameType;
                _userInfo.LoadTime = _userLoadResult.UserInfo.LoadTime;
                zalvaVia.App.AppCoreProject.UserInfo = _userInfo;

                // Each protocol list is mapped item by item into new app-side objects, replacing
                // the previous shared list.
                zalvaVia.App.AppCoreProject.AppConfig = _userLoadResult.AppConfig.Select(
                    de => new zenleNo.Classs.AppConfig
                    {
                        Tag = de.Tag,
                        Value = de.Value
                    }).ToList();
                zalvaVia.App.AppCoreProject.AppUris = _userLoadResult.AppUri.Select(
                    de => new zenleNo.Classs.AppUri
                    {
                        Uri = de.Uri,
                        UriName = de.UriName
                    }).ToList();
                zalvaVia.App.AppCoreProject.AppEjects = _userLoadResult.AppEject.Select(
                    de => new zenleNo.Classs.AppEject
                    {
                        WinTitle = de.WinTitle,
                        WinType = de.WinType,
                        WinHeight = de.WinHeight,
                        WinWidth = de.WinWidth,
                        ContentUri = de.ContentUri,
                        ContentText = de.ContentText
                    }).ToList();
                zalvaVia.App.AppCoreProject.AppEoticeTitle = _userLoadResult.AppEoticeTitle.Select(
                    de => new zenleNo.Classs.AppEoticeTitle
                    {
                        EoticeTitle = de.EoticeTitle,
                        EoticeTitleStart = de.EoticeTitleStart,
                        EoticeType = de.EoticeType,
                        EoticeUri = de.EoticeUri
                    }).ToList();

                //图片广告数据
                zalvaVia.App.AppCoreProject.AppAdverMain = GetAdver(_userLoadResult.AppAdver, 0);
                zalvaVia.App.AppCoreProject.AppAdverTitle = GetAdver(_userLoadResult.AppAdver, 1);
                zalvaVia.App.AppCoreProject.AppAdverTitleTip = GetAdver(_userLoadResult.AppAdver, 2);
                zalvaVia.App.AppCoreProject.AppAdverLeft = GetAdver(_userLoadResult.AppAdver, 3);
                zalvaVia.App.AppCoreProject.AppAdverVovite = GetAdver(_userLoadResult.AppAdver, 4);
                zalvaVia.App.AppCoreProject.AppAdverFormulaGif = GetAdver(_userLoadResult.AppAdver, 5);

                // Each advert slot is handed to ImgTestDown with its own target file path, in the
                // same order as the slots filled above (types 0 to 5).
                ixdaDex.MainHelper.ImgTestDown(zalvaVia.App.AppCoreProject.AppAdverMain,
                    zalvaVia.App.HelpwinPathProject._AdvMainFilePath);
                ixdaDex.MainHelper.ImgTestDown(zalvaVia.App.AppCoreProject.AppAdverTitle,
                    zalvaVia.App.HelpwinPathProject._AdvTitleFilePath);
                ixdaDex.MainHelper.ImgTestDown(zalvaVia.App.AppCoreProject.AppAdverTitleTip,
                    zalvaVia.App.HelpwinPathProject._AdvTipFilePath);
                ixdaDex.MainHelper.ImgTestDown(zalvaVia.App.AppCoreProject.AppAdverLeft,
                    zalvaVia.App.HelpwinPathProject._AdvLeftFilePath);
                ixdaDex.MainHelper.ImgTestDown(zalvaVia.App.AppCoreProject.AppAdverVovite,
                    zalvaVia.App.HelpwinPathProject._VoviteFilePath);
                ixdaDex.MainHelper.ImgTestDown(zalvaVia.App.AppCoreProject.AppAdverFormulaGif,
                    zalvaVia.App.HelpwinPathProject._FormulaGifFilePath);

                //彩种数据
                ixdaDex.LotteryHelper.ReplaceLotteryData(_userLoadResult.LotteryItems, false);
                ((ISetingInfo)new SetingInfo()).SetMyBox(_userLoadResult.HotGame);

                //通知界面
                _completed(null, new EventArgs());
            }
            catch (Exception)
            {
                // Any exception inside the try, including one from a handler of the completed
                // callback, leads to another request until the two-request budget runs out.
                RequestUserLoad();
            }
        }

        /// <summary>
        /// Picks the first protocol advert whose AdvType equals advType and converts it to the
        /// app's AdvAdver type.
        /// </summary>
        private zenleNo.Classs.AppAdver GetAdver(List<elreTra.ProtocolArgs.AppAdver> advers, int advType)
        {
            elreTra.ProtocolArgs.AppAdver AppAdver = advers.FirstOrDefault(de => de.AdvType == advType);

            if (AppAdver != null)
                return new zenleNo.Classs.AppAdver
                {
                    AdvType = AppAdver.AdvType,
                    DownUri = AppAdver.DownUri,
                    FileMD5 = AppAdver.FileMD5,
                    UseState = AppAdver.UseState
                };
            // With no match it returns a placeholder with AdvType -1, empty strings and UseState
            // false, so callers never receive null.
            return new zenleNo.Classs.AppAdver
            {
                AdvType = -1,
                FileMD5 = string.Empty,
                DownUri = string.Empty,
                UseState = false
            };
        }
    }
}
