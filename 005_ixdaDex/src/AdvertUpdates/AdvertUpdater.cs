/*
 * Periodically asks a web service for the current advert list and refreshes the locally held
 * advert slots. A thread-pool timer drives RefreshAdverts, which sends the PC id, game type and
 * client version and waits for an asynchronous reply. OnAdvertsDownloaded then compares each slot
 * stored on AppCoreProject with the downloaded entry of the same AdvType, using GetChangedAdvert.
 * Each changed slot is replaced, its image file is fetched, and, for every slot but the main one,
 * NotifyImageChanged posts a numeric code to the UI thread.
 */
namespace AdvertUpdates {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using elreTra;
    using elreTra.ProtocolArgs;
    using ixdaDex;

    internal class AdvertUpdater {
        /// <summary>
        /// Kept in a field so the timer stays referenced and is not garbage collected while it
        /// runs.
        /// </summary>
        private System.Threading.Timer refreshTimer;

        //广告刷新
        internal void StartTimer() {
            this.refreshTimer = new System.Threading.Timer(this.OnRefreshTimer);
            // First tick after 60000 ms, then every 180000 ms (three minutes); the returned flag
            // is not used.
            bool ea = this.refreshTimer.Change(1000 * 60 * 1, 1000 * 180);
        }

        private void OnRefreshTimer(object state) {
            // Forces a full collection on the timer's thread-pool thread before each refresh.
            GC.Collect();
            RefreshAdverts();
        }

        //刷新广告
        private void RefreshAdverts() {
            // Reads the file version of the WPF resource assembly; indexing [0] requires that the
            // attribute is present.
            System.Reflection.AssemblyFileVersionAttribute[] versionAttributes = (System.Reflection.AssemblyFileVersionAttribute[]) System.Windows.Application.ResourceAssembly.GetCustomAttributes(typeof(System.Reflection.AssemblyFileVersionAttribute), false);
            string ClientVersion = versionAttributes[0].Version;

            string url = zalvaVia.App.HelpwinPathProject._WebAppUri + Resources2.ResourceStrings.XLjy9k0yey(4370);
            Dictionary<string, string> parameters;

            // A new parameter set is built on each refresh, so values such as the game type are
            // read at request time.
            parameters = new Dictionary<string, string>();
            parameters.Add(Resources2.ResourceStrings.XLjy9k0yey(4406), zalvaVia.App.AppCoreProject.UserInfo.PcID);
            parameters.Add(Resources2.ResourceStrings.XLjy9k0yey(4288), zalvaVia.App.AppCoreProject.GameType.ToString());
            parameters.Add(Resources2.ResourceStrings.XLjy9k0yey(4418), ClientVersion);
            // A fresh WebSerApp is used per refresh, and the handler is attached before the
            // asynchronous call so the completion is not missed; the handler detaches itself when
            // it runs.
            elreTra.WebSerApp webSerApp = new elreTra.WebSerApp();
            webSerApp.DownCompleted += this.OnAdvertsDownloaded;
            webSerApp.SerDownAsyn<List<AppAdver>>(url, parameters);

            return;
        }

        //成功返回列表广告
        private void OnAdvertsDownloaded(object sender, ServerArgs e) {
            ((elreTra.WebSerApp) e.Source).DownCompleted -= this.OnAdvertsDownloaded;

            // Any exception is caught and dropped, so later slots in this pass are skipped, but
            // the timer keeps firing.
            try {
                if (string.IsNullOrEmpty(e.Error)) {
                    // On success the downloaded list arrives as the sender, not in the event args.
                    if (sender == null) {
                        return;
                    }

                    List<AppAdver> adverts = (List<AppAdver>) sender;

                    // The main slot gets its image refreshed but raises no change code; the slots
                    // below raise codes 1 to 5 in order.
                    zenleNo.Classs.AppAdver changed = this.GetChangedAdvert(zalvaVia.App.AppCoreProject.AppAdverMain, adverts);

                    if (changed != null) {
                        zalvaVia.App.AppCoreProject.AppAdverMain = changed;
                        MainHelper.ImgTestDown(zalvaVia.App.AppCoreProject.AppAdverMain, zalvaVia.App.HelpwinPathProject._AdvMainFilePath);
                    }

                    changed = this.GetChangedAdvert(zalvaVia.App.AppCoreProject.AppAdverTitle, adverts);

                    if (changed != null) {
                        zalvaVia.App.AppCoreProject.AppAdverTitle = changed;
                        MainHelper.ImgTestDown(zalvaVia.App.AppCoreProject.AppAdverTitle, zalvaVia.App.HelpwinPathProject._AdvTitleFilePath);
                        this.NotifyImageChanged(1);
                    }

                    changed = this.GetChangedAdvert(zalvaVia.App.AppCoreProject.AppAdverTitleTip, adverts);

                    if (changed != null) {
                        zalvaVia.App.AppCoreProject.AppAdverTitleTip = changed;
                        MainHelper.ImgTestDown(zalvaVia.App.AppCoreProject.AppAdverTitleTip, zalvaVia.App.HelpwinPathProject._AdvTipFilePath);
                        this.NotifyImageChanged(2);
                    }

                    changed = this.GetChangedAdvert(zalvaVia.App.AppCoreProject.AppAdverLeft, adverts);

                    if (changed != null) {
                        zalvaVia.App.AppCoreProject.AppAdverLeft = changed;
                        MainHelper.ImgTestDown(zalvaVia.App.AppCoreProject.AppAdverLeft, zalvaVia.App.HelpwinPathProject._AdvLeftFilePath);
                        this.NotifyImageChanged(3);
                    }

                    changed = this.GetChangedAdvert(zalvaVia.App.AppCoreProject.AppAdverVovite, adverts);

                    if (changed != null) {
                        zalvaVia.App.AppCoreProject.AppAdverVovite = changed;
                        MainHelper.ImgTestDown(zalvaVia.App.AppCoreProject.AppAdverVovite, zalvaVia.App.HelpwinPathProject._VoviteFilePath);
                        this.NotifyImageChanged(4);
                    }

                    changed = this.GetChangedAdvert(zalvaVia.App.AppCoreProject.AppAdverFormulaGif, adverts);

                    if (changed != null) {
                        zalvaVia.App.AppCoreProject.AppAdverFormulaGif = changed;
                        MainHelper.ImgTestDown(zalvaVia.App.AppCoreProject.AppAdverFormulaGif, zalvaVia.App.HelpwinPathProject._FormulaGifFilePath);
                        this.NotifyImageChanged(5);
                    }
                }
            } catch (System.Exception) {
            }
        }

        /// <summary>
        /// Returns a new copy of the server entry only when the slot is set, an entry with the same
        /// AdvType exists, and the joined DownUri, FileMD5 and UseState differ. For example, an
        /// entry that differs only in FileMD5 yields a copy, while a missing type or an identical
        /// entry yields null.
        /// </summary>
        private zenleNo.Classs.AppAdver GetChangedAdvert(zenleNo.Classs.AppAdver current, List<AppAdver> adverts) {
            AppAdver match = current != null ? adverts.FirstOrDefault(u => u.AdvType == current.AdvType) : null;

            if (match != null && current != null) {
                if (!string.Concat(current.DownUri, current.FileMD5, current.UseState).Equals(
                    string.Concat(match.DownUri, match.FileMD5, match.UseState))) {

                    return new zenleNo.Classs.AppAdver {
                        AdvType = match.AdvType,
                        DownUri = match.DownUri,
                        FileMD5 = match.FileMD5,
                        UseState = match.UseState,
                    };
                }
            }

            return null;
        }

        /// <summary>
        /// Dispatcher.Invoke runs the assignment on the UI thread and blocks the caller until it
        /// has run.
        /// </summary>
        private void NotifyImageChanged(int upType) {
            System.Windows.Application.Current.Dispatcher.Invoke(new Action(
                        delegate {
                            zalvaVia.App.AppCoreProject.AppAdverImgUpChanged = upType;
                        }), new object[0]);
        }
    }
}
