/*
 * Shows a window that searches for lucky-number formulas for one PlanItem and lets the user add
 * chosen results to that item's formula list. The constructor copies the plan's settings into the
 * shared App.PlanSearchProject, which is also the window's DataContext. Once content renders, a
 * background thread runs the search, then hands control back to the UI thread to bind the results
 * and suggest a name. Adding results is allowed once: it caps the list at 100 and starts a short
 * timer that closes the window. Several DispatcherTimers each stop and unhook themselves on their
 * first tick, so they act as one-shot delays.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Threading;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Threading;
using zenleNo.Classs;
using zenleNo.Structs;
using zenleNo.Enums;
using ixdaDex.EjectWin;
using ixdaDex.MenuWin;
using zalvaVia;
using elreTra;
using cyneRio;
using zalvaVia.Helpwins;
using lanroNo;
using lanroNo.Controls;
using lanroNo.HelpWindow;

namespace ixdaDex.ViewPlan
{
    /// <summary>
    /// 幸运选号窗口
    /// </summary>
    public partial class LucklyFormula : HelpWindow
    {
        // 玩法
        private PlanItem _PlanItem = null;
        // 搜索
        private Thread _SearchThread;
        // 是否可以添加
        private bool _isAll = true;
        private DisAllPlan disAllPlan;
        /// <summary>
        /// The search reads its settings from App.PlanSearchProject, so QueryInfo must fill it
        /// before ContentRendered starts the thread; the literal 5 is passed where QueryInfo
        /// expects maxCodeCount, and the constructor's own maxCodeCount is not forwarded.
        /// </summary>
        public LucklyFormula( PlanItem planItem, int maxCodeCount)
        {
            InitializeComponent();
            this.ContentRendered += new EventHandler( this.LucklyFormula_ContentRendered );
            this.DG_SearchResult.LoadingRow += new EventHandler<DataGridRowEventArgs>(DG_SearchResult_LoadingRow);
            this.Closing += new CancelEventHandler( this.LucklyFormula_Closing );
            QueryInfo( planItem, 5 );

            this.Title = this.Title + planItem.TitleName;
            this.TB_TitleText.Text = planItem.TitleName;
            LoadAdvImage();
        }

        #region 线程回调

        // 搜索结果
        private void SearchResultThread()
        {
            // 搜索方案
            ((ICplan) new Cplan()).FormulaSearch( ((AppCore) App.AppCoreProject).GameTypeGroup, (PlanSearch) App.PlanSearchProject );

            // 返回
            Application.Current.Dispatcher.Invoke( new Action( delegate() { this.SearchWaitStop(); } ) );
        }

        void DG_SearchResult_LoadingRow( object sender, DataGridRowEventArgs e )
        {
            // Row headers are 1-based, so the row at index 0 shows 1.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        #endregion

        private void LucklyFormula_Closing( object sender, CancelEventArgs e )
        {
            // The window closes 10 ms later, through DispatcherTimer_Tick.
            HidePanle();
        }

        /// <summary>
        /// After a successful add, the window waits 1.6 seconds so the completion tip stays
        /// visible, then closes and shows the VotiveAvder panel.
        /// </summary>
        private void showToopupTip() {
            DispatcherTimer t = new DispatcherTimer(); 
            t.Interval = TimeSpan.FromSeconds(1.6);
            t.Tick += new EventHandler(ToopupTip_Tick);
            t.Start(); 
        }

        private void ToopupTip_Tick(object sender, EventArgs e)
        {
            DispatcherTimer s = (DispatcherTimer)sender;
            s.Stop();
            s.Tick -= new EventHandler(ToopupTip_Tick);
            this.Close();
            var fr = new VotiveAvder();
            fr.Closed += new EventHandler( delegate( object sendder, EventArgs ev ) { } );
            fr.AddToMainWindow();
            fr.PlayExitAnimation();
        }
        
        private void HidePanle() {
           
            DispatcherTimer t = new DispatcherTimer();
            t.Interval = TimeSpan.FromMilliseconds(10);
            t.Tick += new EventHandler(DispatcherTimer_Tick);
            t.Start(); 

        }
       
        private void FadeOutWindow() {
            DispatcherTimer t = new DispatcherTimer();
            t.Interval = TimeSpan.FromSeconds(3);
            t.Tick += new EventHandler(animationTimer_Tick);
            t.Start();
        }
        
        void DispatcherTimer_Tick(object sender, EventArgs e)
        {
           
            DispatcherTimer t = (DispatcherTimer)sender;
            t.Stop();
            t.Tick -= new EventHandler(DispatcherTimer_Tick);

            // Restores the owner to full opacity before this window closes.
            this.Owner.Opacity = 1;
            this.Close();
           
        }

        private void animationTimer_Tick(object sender, EventArgs e)
        {
            DispatcherTimer t = (DispatcherTimer)sender;
            t.Stop();
            t.Tick -= new EventHandler(DispatcherTimer_Tick);

            this.disAllPlan.Close();
            this.Owner.Opacity = 0.7;
        }

        #region BT_Event
        private void BT_Event_Click( object sender, RoutedEventArgs e )
        {

            // AddFormula clears _isAll after the first add, so a second click only shows a tip.
            if ( this._isAll == false )
            {
               
                lanroNo.Messages.ShowTip( "幸运号码模式中不支持选择添加当前页面，请使用方案",this );
                return;
            }

            // false picks only the grid rows the user has selected, not every row.
            List<SSearchResultItem> searchResultItems = this.GetAddSearchResult( false );

            this.AddFormula( searchResultItems, this.TB_DispalyText.Text );
        }

        /// <summary>
        /// 取得搜索结果选择
        /// </summary>
        private List<SSearchResultItem> GetAddSearchResult( Boolean allFormula)
        {
            List<SSearchResultItem> list = new List<SSearchResultItem>();
            //全部列表添加
            if (allFormula) {
                foreach ( SSearchResultItem item in this.DG_SearchResult.Items )
                {
                    list.Add( item );
                }
            }
            else
            {     //部分添加
                foreach ( SSearchResultItem item in this.DG_SearchResult.SelectedItems )
                {
                    list.Add( item );
                }

            }
            
            return list;
        }
        #endregion

        #region 搜索初始显示

        private void LucklyFormula_ContentRendered( object sender, EventArgs e )
        {
            // 定时关闭
            this.CloseTimer();

            // 清空
            PlanSearch planSearch = (PlanSearch) App.PlanSearchProject;
            // Clears results left in the shared search object by an earlier run, so the grid
            // starts empty until the new search finishes.
            planSearch.SearchResult.Clear();
            planSearch.SearchResultCount = 0;
            this.DG_SearchResult.ItemsSource = null;

            // 线程
            if ( this._SearchThread != null )
            {
                // Only one search thread runs at a time; a background thread does not keep the
                // process alive after the window closes.
                this._SearchThread.Abort();
            }
            this._SearchThread = new Thread( new ThreadStart( SearchResultThread ) );
            this._SearchThread.IsBackground = true;
            this._SearchThread.Start();
        }

        private void SearchWaitStop()
        {
            // 结果
            PlanSearch planSearch = (PlanSearch) App.PlanSearchProject;
            this.DG_SearchResult.ItemsSource = planSearch.SearchResult;
            // Selecting row 0 gives the user a default pick, so a single click on add works.
            if ( this.DG_SearchResult.Items.Count >= 1 )
            {
                // 选中
                this.DG_SearchResult.SelectedIndex = 0;
            }

            FormulaName nameItem = new FormulaName( this._PlanItem );
            int i = this._PlanItem.FormulaItems.Count;
            // Builds "幸运号码" + a random 1000–9999 value + i, and retries while any existing
            // FormulaName contains it. i grows by k each pass: starting at 3 it takes 3, 4, 6, 9.
            // After 10000 collisions the last candidate is used anyway.
            for ( int k = 0; k < 10000; k++ )
            {
                i += k;
                nameItem.Name = "幸运号码" + new Random().Next( 1000, 9999 ) + i;

                var kvResult = (from ks in this._PlanItem.FormulaItems
                                where ks.FormulaName.Contains( nameItem.Name )
                                select ks).FirstOrDefault();  //不添加名称相同的方案
                if ( kvResult == null ) break;
            }
            this.TB_DispalyText.Text = nameItem.Name;

            GC.Collect();
        }
        #endregion

        #region 加载背景图片

        internal void LoadAdvImage()
        {
            // 显示广告
            KeyValuePair<byte[], string> kv = ((IBase) new Base()).GetImgByte(App.HelpwinPathProject._FormulaGifFilePath, null);
            // A null byte array means no image was loaded, and the button stays as it is. A
            // non-empty Value is stored in Tag and gives the button a hand cursor.
            if(kv.Key != null) {
                this.BT_AdvImg.SetSource(kv.Key);
                this.BT_AdvImg.Tag = kv.Value;
                if (!string.IsNullOrEmpty(kv.Value))
                    {
                        this.BT_AdvImg.Cursor = System.Windows.Input.Cursors.Hand;
                    
                }
            }
        }

        private void CloseTimer() {
            // Five seconds after the content renders, CloseTimer_Tick calls CloseGIF on the ad
            // image.
            var t = new DispatcherTimer();
            t.Interval = TimeSpan.FromSeconds(5);
            t.Tick += new EventHandler(CloseTimer_Tick);
            t.Start();
        }

        private void CloseTimer_Tick(object o, EventArgs e) {
            var x = (DispatcherTimer)o;
            x.Stop();
            x.Tick -= new EventHandler(CloseTimer_Tick);
            this.BT_AdvImg.CloseGIF();
        }
        #endregion

        //方案添加到购彩栏
        #region AddFormula
        private void AddFormula( List<SSearchResultItem> searchResultItems, String formulaName)
        {

          
            // An empty selection returns here before _isAll changes, so the user can still try
            // again.
            if ( searchResultItems.Count <= 0 ) return;
            //限制方案添加个数
            if ( this._PlanItem.FormulaItems.Count >= 100 )
            {
                String strTip = "加入购彩栏方案不能大于一百个";
                lanroNo.Messages.ShowBox( this, strTip, "提示", MessageBoxButton.OK, MessageBoxImage.Warning );
                return;
            }

            // An empty name skips adding entirely, yet _isAll is still cleared and the close timer
            // still starts.
            if ( !string.IsNullOrEmpty( formulaName ) )
            {
                // 幸运号码
                String nameF = searchResultItems.Count <= 1 ? formulaName : string.Format( "{0}６注", formulaName, 1 );
                for ( int i = 0; i < searchResultItems.Count; i++ )
                {

                    // 转为方案
                    this._PlanItem.FormulaItems.Add( new CFormulaItem()
                    {

                        Guid = searchResultItems[i].Guid,
                        FormulaName = nameF,
                        StartIssue = searchResultItems[i].StartIssue,
                        FormulaCode = searchResultItems[i].FormulaCode,
                        AnalyIssueCount = App.PlanSearchProject.AnalyIssueCount,
                        CodeCount = App.PlanSearchProject.CodeCount,
                        PlanCycle = App.PlanSearchProject.PlanCycle
                    } );
                    if ( this._PlanItem.FormulaItems.Count >= 100 )
                    {
                        break;
                    }
                }

                lanroNo.Messages.ShowTip( "方案添加至购彩栏完成。", this );
            }
            // The window now refuses further adds and closes after the tip delay.
            _isAll = false;
            showToopupTip();
        }
        #endregion

        #region QueryInfo
        private void QueryInfo( PlanItem planItem, int maxCodeCount )
        {
            this._PlanItem = planItem;
            PlanSearch planSearch = (PlanSearch) App.PlanSearchProject;
            // These plan settings go into the shared App.PlanSearchProject, which the search
            // thread and AddFormula both read later.
            planSearch.ChoiceItemName = planItem.ChoiceItemName;
            planSearch.ChoiceItemGroupName = planItem.ChoiceItemGroupName;
            planSearch.IsSure = planItem.IsSure;
            planSearch.CodeCount = planItem.CodeCount;
            planSearch.PlanCycle = planItem.PlanCycle;

            // Bindings in the window show the shared search object, including SearchResult once
            // SearchWaitStop assigns it.
            this.DataContext = planSearch;
        }
        #endregion
    }
}
