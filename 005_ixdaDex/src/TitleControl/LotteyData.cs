/*
 * Shows the current project's lottery data in a numbered grid and keeps the view scrolled to the
 * newest row. ScrollViewerChanged rebinds the grid once after the first render and again on each
 * LotteryDatacChangedEvent. The scroll viewer is found in the grid template only after rendering,
 * so earlier calls only rebind.
 */
namespace ixdaDex.TitleControl
{
    using System;
    using zenleNo.Classs;
    using zenleNo.Enums;
    using zalvaVia;
    using lanroNo.HelpWindow;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Resources;

    public partial class LotteyData : HelpWindow
    {
        private ScrollViewer _mScrollViewer;

        public LotteyData()
        {
            this.InitializeComponent();
            // The title joins the game type's description with the resource text, after a fixed
            // substring is removed.
            Title = App.AppCoreProject.GameType.ToDescription() + Application.Current.FindResource("LotteyData").ToString().Replace("游戏", "");
            P_DataBing.DataContext = App.AppCoreProject;
            ContentRendered += delegate
            {
                var mDataGridRoot = DG_LotteyData.Template.FindName("DG_Data_Root", DG_LotteyData);
                if (mDataGridRoot is ScrollViewer)
                {
                    _mScrollViewer = (ScrollViewer)mDataGridRoot;
                }
                ScrollViewerChanged(null, new EventArgs());
            };
            App.AppCoreProject.LotteryDatacChangedEvent += ScrollViewerChanged;
            //序号填充
            DG_LotteyData.LoadingRow += delegate (object sender, DataGridRowEventArgs e)
            {
                // GetIndex is zero-based, so the first row shows 1.
                e.Row.Header = (e.Row.GetIndex() + 1);
            };

        }
        private void ScrollViewerChanged(object _, EventArgs __)
        {
            DG_LotteyData.ItemsSource = App.AppCoreProject.LotteryData;
            if (_mScrollViewer != null && _mScrollViewer != null)
            {
                this._mScrollViewer.ScrollToEnd();
            }
        }
    }
}
