namespace ixdaDex.View
{
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Threading;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;
	using System.Windows.Markup;
	using elreTra;

	public class TitleAdver : UserControl, IComponentConnector
	{
		private Border hostBorder;

		private AdverImgList imgList;

		private Thread workThread;

		internal lanroNo.Controls.GIFImage BT_AdvImg;

		private bool _contentLoaded;

		private Thread WorkThread
		{
			get
			{
				return workThread;
			}
			set
			{
				workThread = value;
			}
		}

		public TitleAdver(Border border, AdverImgList imgSource)
		{
			this.InitializeComponent();
			this.hostBorder = border;
			this.imgList = imgSource;
		}

		internal void StartLoading()
		{
			this.BT_AdvImg.MouseDown += new MouseButtonEventHandler(this.OnAdvImgMouseDown);
			this.WorkThread = new Thread(new ParameterizedThreadStart(this.RunSlideshow));
			this.WorkThread.IsBackground = true;
			this.WorkThread.Start();
		}

		private void OnAdvImgMouseDown(object sender, MouseButtonEventArgs e)
		{
			if (this.BT_AdvImg.Tag != null)
			{
				global::elreTra.ExtendedFun.OpenUri(this.BT_AdvImg.Tag.ToString());
			}
		}

		private void RunSlideshow(object state)
		{
			try
			{
				ShowItem((AdverImgItem)imgList.GetNext(null));
			}
			catch (ThreadAbortException)
			{
			}
		}

		private void ShowItem(AdverImgItem item)
		{
			try
			{
				while (true)
				{
				if (item == null)
				{
					return;
				}
				this.SetImage(item.ImgSource, item.FileUri);
				if (item.CloseSpan < 0)
				{
					return;
				}
				Thread.Sleep(item.CloseSpan);
				if (item.NextSpan != 0)
				{
					this.SetImage(null, null);
					if (item.NextSpan < 0)
					{
						return;
					}
					Thread.Sleep(item.NextSpan);
				}
				item = (AdverImgItem)imgList.GetNext(item);
				}
			}
			catch (Exception)
			{
			}
		}

		private bool IsHostMouseOver()
		{
			return this.hostBorder.IsMouseOver;
		}

		private void SetImage(byte[] imgSource, string openUri)
		{
			TitleAdver.ImageLoadState state = new TitleAdver.ImageLoadState();
			state.owner = this;
			state.imgSource = imgSource;
			state.openUri = openUri;
			while ((bool)global::System.Windows.Application.Current.Dispatcher.Invoke(new Func<bool>(this.IsHostMouseOver), new object[0]))
			{
				Thread.Sleep(10000);
			}
			if (state.imgSource == null)
			{
				global::System.Windows.Application.Current.Dispatcher.Invoke(new Action(state.StopGifPlayback), new object[0]);
				return;
			}
			global::System.Windows.Application.Current.Dispatcher.Invoke(new Action(state.ApplyImageSettings), new object[0]);
		}

		internal void StopLoading()
		{
			try
			{
				if (this.WorkThread != null)
				{
					this.WorkThread.Abort();
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				this.imgList.Clear();
				this.BT_AdvImg.CloseGIF();
				GC.ReRegisterForFinalize(this);
			}
		}

		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		[DebuggerNonUserCode]
		public void InitializeComponent()
		{
			if (this._contentLoaded)
			{
				return;
			}
			this._contentLoaded = true;
			Uri uri = new Uri("/ixdaDex;component/pagebuilding/titleadver.xaml", UriKind.Relative);
			global::System.Windows.Application.LoadComponent(this, uri);
			// The XAML has no x:Class, so nothing calls Connect: the image is taken by its name.
			this.BT_AdvImg = (lanroNo.Controls.GIFImage)this.FindName("BT_AdvImg");
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		void IComponentConnector.Connect(int connectionId, object target)
		{
			if (connectionId == 1)
			{
				this.BT_AdvImg = (lanroNo.Controls.GIFImage)target;
				return;
			}
			this._contentLoaded = true;
		}

		private sealed class ImageLoadState
		{
			public TitleAdver owner;

			public byte[] imgSource;

			public string openUri;

			internal void ApplyImageSettings()
			{
				owner.BT_AdvImg.SetSource(imgSource);
				owner.BT_AdvImg.Tag = openUri;
				owner.BT_AdvImg.Cursor = !string.IsNullOrEmpty(openUri) ? Cursors.Hand : null;
			}

			internal void StopGifPlayback()
			{
				owner.BT_AdvImg.CloseGIF();
			}
		}
	}
}
