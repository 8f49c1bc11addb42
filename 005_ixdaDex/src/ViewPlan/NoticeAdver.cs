/*
 * A user control that rotates images from an AdverImgList, driven by a background thread.
 * InitializeStoryboards reads two storyboards from the control's resources and starts the worker.
 * After 20 seconds the worker walks the list's items. Each item's image and link are marshalled to
 * the UI thread and shown for CloseSpan milliseconds, then optionally hidden for NextSpan
 * milliseconds. The click handlers need InitializeStoryboards to have run first, because the
 * storyboards are null until then. ReleaseResources stops the worker and clears the list and the
 * image.
 */
namespace ixdaDex.ViewPlan
{
    using elreTra;
    using lanroNo.Controls;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Windows.Threading;

    public partial class NoticeAdver : UserControl
    {
        /// <summary>
        /// Grid whose IsMouseOver state holds back image changes. Its dispatcher is used to read
        /// that state from the worker.
        /// </summary>
        private Grid _ParentBorder;
        private AdverImgList _AdverImgList;
        private Storyboard _OutStory;
        private Storyboard _CloseStory;
        /// <summary>
        /// Stays null until InitializeStoryboards runs, which is why ReleaseResources checks it.
        /// </summary>
        private Thread _ImgThread;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NoticeAdver(Grid grid, AdverImgList adverImgList)
        {
            this.InitializeComponent();
            this._ParentBorder = grid;
            this._AdverImgList = adverImgList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReleaseResources()
        {
            // Any exception from stopping the worker is swallowed, so the finally block still
            // clears the list and closes the GIF.
            try
            {
                if (this._ImgThread != null)
                {
                    this._ImgThread.Abort();
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                this._AdverImgList.Clear();
                this.BT_AdverImg.CloseGIF();
                GC.ReRegisterForFinalize(this);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.P_ImgDisButton.Visibility = Visibility.Visible;
            this._CloseStory.Begin();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void P_ImgDisButton_Click(object sender, RoutedEventArgs e)
        {
            this._OutStory.Begin();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BT_AdverImg_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Tag holds the openUri that RefreshImage stored. It can be an empty string, since
            // only the cursor reflects emptiness.
            if (this.BT_AdverImg.Tag != null)
            {
                ExtendedFun.OpenUri(this.BT_AdverImg.Tag.ToString());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshImage(byte[] imgSource, string openUri)
        {
            // Runs on the worker thread and polls every 15 seconds, so a change waits while the
            // pointer is over the grid. For example, hovering for 40 seconds delays the change by
            // about 45 seconds.
            while ((bool)this._ParentBorder.Dispatcher.Invoke(new Func<bool>(() => this._ParentBorder.IsMouseOver), new object[0]))
            {
                Thread.Sleep(15000);
            }
            // A null image means hide, which does the same as the close button.
            if (imgSource == null)
            {
                Application.Current.Dispatcher.Invoke(new Action(delegate {
                    this.P_ImgDisButton.Visibility = Visibility.Visible;
                    this._CloseStory.Begin();
                }), new object[0]);
            }
            else
            {
                Application.Current.Dispatcher.Invoke(new Action(delegate {
                    this.BT_AdverImg.SetSource(imgSource);
                    this.BT_AdverImg.Tag = openUri;
                    this.BT_AdverImg.Cursor = !string.IsNullOrEmpty(openUri) ? Cursors.Hand : null;
                    this._OutStory.Begin();
                }), new object[0]);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshImg(AdverImgItem item)
        {
            // Any exception ends the rotation silently.
            try
            {
                // Example: with CloseSpan 5000 and NextSpan 3000, the image shows for 5 s, is
                // hidden, and after 3 s the next item is fetched. A negative CloseSpan leaves the
                // image shown and ends the thread. A NextSpan of 0 skips hiding, so the next image
                // replaces the current one directly. A negative NextSpan hides the image and then
                // stops.
                while (item != null)
                {
                    this.RefreshImage(item.ImgSource, item.FileUri);
                    if (item.CloseSpan < 0)
                    {
                        return;
                    }
                    Thread.Sleep(item.CloseSpan);
                    if (item.NextSpan != 0)
                    {
                        this.RefreshImage(null, null);
                        if (item.NextSpan < 0)
                        {
                            return;
                        }
                        Thread.Sleep(item.NextSpan);
                    }
                    // A null item ends the rotation.
                    item = this._AdverImgList.GetNext(item);
                }
            }
            catch (Exception)
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void InitializeStoryboards()
        {
            this._OutStory = (Storyboard)base.Resources["ImgOutStory"];
            this._CloseStory = (Storyboard)base.Resources["ImgCloseStory"];
            this._ImgThread = new Thread(new ParameterizedThreadStart(this.threadimg));
            // Marked as a background thread so the rotation does not keep the process alive.
            this._ImgThread.IsBackground = true;
            this._ImgThread.Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void threadimg(object o)
        {
            try
            {
                // First image appears only after a 20 second delay. The starting item is whatever
                // GetNext returns for null.
                Thread.Sleep(20000);
                this.RefreshImg(this._AdverImgList.GetNext(null));
            }
            catch (ThreadAbortException)
            {
            }
        }
    }
}
