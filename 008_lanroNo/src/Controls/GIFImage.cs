/*
 * Shows an animated GIF in a WPF Image by decoding it with System.Drawing and turning the current
 * frame into a BitmapSource on each frame change. Each SetSource overload stops any running
 * animation, loads a System.Drawing.Image from an application resource or a byte array, then
 * UpdateAllBitmapSource shows the first frame and, for animated images, registers OnFrameChanged
 * with ImageAnimator. OnFrameChanged runs off the UI thread and queues ShowFrame on the
 * dispatcher, which advances the frame and rebuilds Source. All public methods and both callbacks
 * share _syncLock and the three fields, and CloseGIF releases them so a later SetSource can start
 * over.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace lanroNo.Controls
{
    /// <summary>
    /// GIFImage.xaml 的交互逻辑
    /// </summary>
    public partial class GIFImage : System.Windows.Controls.Image
    {
        /// <summary>
        /// Guards the fields below, which UI-thread calls and the ImageAnimator callback both read
        /// and replace.
        /// </summary>
        private readonly Object _syncLock = new Object();
        /// <summary>
        /// Decoded GDI+ image whose active frame ImageAnimator advances; null before a successful
        /// SetSource and after CloseGIF.
        /// </summary>
        private System.Drawing.Image _gifImage = null;
        /// <summary>
        /// Most recent frame converted for WPF, replaced on every tick.
        /// </summary>
        private BitmapSource _bitmapSource = null;
        /// <summary>
        /// Set only by the byte-array overload and kept open because a GDI+ image created by
        /// FromStream keeps reading from that stream; CloseGIF disposes it.
        /// </summary>
        private MemoryStream _memoryStream = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public GIFImage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置GIF，常规图片后，能显示gif的动画
        /// </summary>
        public void SetSource()
        {
            lock (_syncLock)
            {
                try
                {
                    // Unregisters the handler from the current image before _gifImage is replaced.
                    StopGIF();
                    // Source's string form is used as the resource URI, so this works only when
                    // Source points to an application resource; any failure is swallowed, with the
                    // old animation already stopped.
                    System.Windows.Resources.StreamResourceInfo streamResourceInf = System.Windows.Application.GetResourceStream(new Uri(this.Source.ToString(), UriKind.RelativeOrAbsolute));
                    _gifImage = System.Drawing.Image.FromStream(streamResourceInf.Stream);
                    UpdateAllBitmapSource();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// 设置GIF资源，自行设置Source，能显示gif动画
        /// </summary>
        /// <param name="img"></param>
        public void SetSource(System.Windows.Media.ImageSource img)
        {
            lock (_syncLock)
            {
                try
                {
                    StopGIF();
                    // Like the overload without parameters, this reads the resource from the given image source.
                    System.Windows.Resources.StreamResourceInfo streamResourceInf = System.Windows.Application.GetResourceStream(new Uri(img.ToString(), UriKind.RelativeOrAbsolute));
                    _gifImage = System.Drawing.Image.FromStream(streamResourceInf.Stream);
                    UpdateAllBitmapSource();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// 设置GIF资源，自行修改Source，能显示gif动画
        /// </summary>
        /// <param name="uri">资源Uri</param>
        public void SetSource(Uri uri)
        {
            lock (_syncLock)
            {
                try
                {
                    StopGIF();
                    // A URI that names no resource makes the calls below throw, and the catch
                    // leaves the control as it was apart from the stopped animation.
                    System.Windows.Resources.StreamResourceInfo streamResourceInf = System.Windows.Application.GetResourceStream(uri);
                    _gifImage = System.Drawing.Image.FromStream(streamResourceInf.Stream);
                    UpdateAllBitmapSource();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// 设置GIF资源，可显示gif动画（本地资源比较好用）
        /// </summary>
        /// <param name="sourceByte">二进制图片流</param>
        public void SetSource(byte[] sourceByte)
        {
            lock (_syncLock)
            {
                try
                {
                    StopGIF();
                    // Not wrapped in a using block, because the image built on this stream still
                    // needs it after this method returns.
                    _memoryStream = new MemoryStream(sourceByte);
                    _gifImage = System.Drawing.Image.FromStream(_memoryStream);
                    UpdateAllBitmapSource();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// 停止GIF动画播放
        /// </summary>
        public void StopGIF()
        {
            lock (_syncLock)
            {
                try
                {
                    // A fresh delegate still matches the one passed to Animate, because delegates
                    // compare equal by target and method.
                    System.Drawing.ImageAnimator.StopAnimate(_gifImage, new EventHandler(OnFrameChanged));
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// 完全关闭gif资源，关闭后还可以再从Source加入资源的
        /// </summary>
        public void CloseGIF()
        {
            lock (_syncLock)
            {
                try
                {
                    System.Drawing.ImageAnimator.StopAnimate(_gifImage, new EventHandler(OnFrameChanged));
                    if (_memoryStream != null)
                    {
                        _memoryStream.Dispose();
                        _memoryStream.Close();
                        _memoryStream = null;
                    }
                    // Disposing the image frees its GDI+ resources, while nulling the field lets
                    // the next SetSource start from an empty control.
                    if (_gifImage != null)
                    {
                        _gifImage.Dispose();
                        _gifImage = null;
                    }
                    _bitmapSource = null;
                    this.Source = null;
                }
                catch (Exception)
                {
                    //处理释放资源时可能产生的异常
                }
                finally
                {
                    // Clears the state again so the control ends up empty even when disposal
                    // throws part way through.
                    _memoryStream = null;
                    _gifImage = null;
                    _bitmapSource = null;
                    this.Source = null;
                    System.GC.ReRegisterForFinalize(this);
                }
            }
        }

        /// <summary>
        /// 设置图片帧
        /// </summary>
        private void UpdateAllBitmapSource()
        {
            try
            {
                // BitmapToBitmapSource also writes _bitmapSource itself, so this assignment stores
                // the same object.
                _bitmapSource = BitmapToBitmapSource();//Bitmap转换为BitmapSource
                this.Source = _bitmapSource;
                // CanAnimate is true only for images with more than one time-based frame; a
                // single-frame image is shown once and never registered.
                if (ImageAnimator.CanAnimate(_gifImage)) //判读是否有动画
                {
                    ImageAnimator.Animate(_gifImage, new EventHandler(OnFrameChanged));
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 设置动画的帧事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFrameChanged(object sender, EventArgs e)
        {
            lock (_syncLock)
            {
                // While the control is hidden, no UI work is queued for the tick.
                if (this.IsVisible == true)
                {
                    //更新第几帧
                    this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Send, new AnimationTickHandler(ShowFrame));
                }
            }
        }

        //动态属性绑定渲染UI
        private void ShowFrame()
        {
            lock (_syncLock)
            {
                try
                {
                    // Moves every animated image that has a pending frame change, including
                    // _gifImage, on to its current frame.
                    ImageAnimator.UpdateFrames();
                    if (_bitmapSource != null)
                    {
                        _bitmapSource.Freeze();
                    }
                    _bitmapSource = BitmapToBitmapSource();
                    this.Source = _bitmapSource;

                    this.InvalidateVisual();
                }
                catch (Exception)
                {
                    // Any failure in converting or assigning the frame stops the animation, so
                    // later ticks do not repeat the error.
                    this.StopGIF();
                }
            }
        }

        #region 辅助方法

        /// <summary>
        /// Bitmap转换为BitmapSource
        /// </summary>
        /// <returns></returns>
        private BitmapSource BitmapToBitmapSource()
        {
            // Assumes the decoded image is a Bitmap; GetHbitmap makes a GDI bitmap of the active
            // frame, and the caller owns that handle.
            IntPtr intPtr = ((Bitmap)_gifImage).GetHbitmap();
            _bitmapSource = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(intPtr,
                IntPtr.Zero,
                System.Windows.Int32Rect.Empty,
                BitmapSizeOptions.FromEmptyOptions());
            // CreateBitmapSourceFromHBitmap copies the pixels, so the GDI handle can be deleted
            // right away without affecting the returned frame.
            DeleteObject(intPtr);
            return _bitmapSource;
        }

        /// <summary>
        /// 使用windows.h指针释放
        /// </summary>
        /// <param name="value"></param>
        [System.Runtime.InteropServices.DllImport("gdi32")]
        private static extern int DeleteObject(IntPtr value);

        /// <summary>
        /// 多线程跨越必须通过委托
        /// </summary>
        private delegate void AnimationTickHandler();

        #endregion 辅助方法
    }
}
