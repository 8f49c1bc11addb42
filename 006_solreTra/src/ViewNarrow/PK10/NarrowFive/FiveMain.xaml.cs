/*
 * Hosts a narrowing tool's result view, and every handler reads and writes one shared NarrowResult
 * on the app-wide project object. A resource-handle event or the refresh button goes through
 * PR_HandeType. That method stops any running worker, clears the results and starts a background
 * thread, which either filters two value sets or runs the five-position narrowing. The thread then
 * marshals PR_RefreshPager onto the UI thread to rebuild the page bounds. Results show 1000 per
 * page in a text box, and the copy, download, locate and reset handlers all act on the same shared
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Threading;
using zenleNo.Classs;
namespace solreTra.ViewNarrow.PK10.NarrowFive
{
    public partial class FiveMain : UserControl
    {
        /// <summary>
        /// Holds the worker started by PR_HandeType, the only place it is assigned; the old one is
        /// aborted and joined before a new one replaces it.
        /// </summary>
        private Thread IT_NarrowThread;

        #region
        public FiveMain()
        {
            this.InitializeComponent();
            // The data context is the app-wide project instance, so bindings and the handlers
            // below share one NarrowResult state.
            this.DataContext = zalvaVia.App.NarrowFivePK10Project;
            // Each click raised by the handle control restarts the result computation through
            // PH_ResourceHandleClickEvent.
            CT_ResourceHandle.ResourceHandleClickEvent += new EventHandler(PH_ResourceHandleClickEvent);
        }
        #endregion
        #region 选号时间到
        private void PH_ResourceHandleClickEvent(object sender, EventArgs e)
        {
            // Passing true selects the filtering worker, and the event sender becomes that
            // worker's handle-type argument.
            PR_HandeType(true,sender);
        }
        #endregion
        #region 复制
        private void PR_CopyClick(object PT_Sender, RoutedEventArgs PT_e)
        {
            try
            {
                // LotteryToSpiltGroup turns the whole result list, not only the shown page, into
                // one string; any exception, such as a clipboard failure, ends in the failure tip.
                Clipboard.SetDataObject(PublicExtendedFun.LotteryToSpiltGroup(
                                ((zenleNo.Classs.NarrowResult)(((zalvaVia.NarrowTools.PK10.NarrowFive)zalvaVia.App.NarrowFivePK10Project).NarrowResult)).NarrowResultList));
                lanroNo.Messages.ShowTip("复制成功", this.TB_TabControl);
            }
            catch (Exception)
            {
                lanroNo.Messages.ShowTip("复制失败", this.TB_TabControl);
            }

        }
        #endregion
        #region 号码倒置
        private void PR_MenuItemClick(object PT_Sender, RoutedEventArgs PT_e)
        {
            bool PT_IsSengleNum;
            try
            {
                // The menu item's Tag picks the action; a null Tag throws here and ends in the
                // failure tip.
                string PT_MenuIndex = ((MenuItem)PT_Sender).Tag.ToString();
                if (PT_MenuIndex == "加注")
                {
                    // Hands the full result list to the handle control; nothing is copied or shown
                    // by this branch.
                    this.CT_ResourceHandle.LoadMatchDataA(((zenleNo.Classs.NarrowResult)(((zalvaVia.NarrowTools.PK10.NarrowFive)zalvaVia.App.NarrowFivePK10Project).NarrowResult)).NarrowResultList);
                }
                else if (PT_MenuIndex == "独胆")
                {
                    PT_IsSengleNum = ((zenleNo.Classs.NarrowResult)(((zalvaVia.NarrowTools.PK10.NarrowFive)zalvaVia.App.NarrowFivePK10Project).NarrowResult)).IsSengleNum;
                    // This builds the full number set for the game group at 5 positions. ExceptB
                    // against the current results then yields the numbers not in them. Only that
                    // complement goes to the clipboard; the results stay unchanged.
                    List<string[]> PT_NumList = new lanleTor.CpApi().GetLotteryNumberList(true, !PT_IsSengleNum,
                                                PublicExtendedFun.GetBaseNumberString(zalvaVia.App.AppCoreProject.GameTypeGroup, 5));
                    Clipboard.SetDataObject(PublicExtendedFun.LotteryToSpiltGroup(
                                ((dradaVia.ICore)new dradaVia.CoreMeth()).NarrowResourceHandle(zenleNo.Enums.ENarrowResourHandleType.ExceptB,
                                PT_IsSengleNum, PT_NumList, ((zenleNo.Classs.NarrowResult)(((zalvaVia.NarrowTools.PK10.NarrowFive)zalvaVia.App.NarrowFivePK10Project).NarrowResult)).NarrowResultList)));
                    lanroNo.Messages.ShowTip("复制成功", this.TB_TabControl);

                }
                else if (PT_MenuIndex == "交换") 
                {
                    // Same as the first branch but through LoadMatchDataB.
                    this.CT_ResourceHandle.LoadMatchDataB(((zenleNo.Classs.NarrowResult)(((zalvaVia.NarrowTools.PK10.NarrowFive)zalvaVia.App.NarrowFivePK10Project).NarrowResult)).NarrowResultList);
                }
            }
            catch (Exception)
            {
                lanroNo.Messages.ShowTip("复制失败", this.TB_TabControl);
            }
        }

        
        #endregion
        #region 刷新
        private void PR_RefreshClick(object PT_Sender, RoutedEventArgs PT_e)
        {
            PR_HandeType(false, null);
        }
        #endregion
        #region 刷新开奖事件
        private void PR_HandeType(bool PT_Type, object PT_Refresh)
        {
            // Abort then Join makes sure the old worker has stopped before the shared list is
            // cleared; without Join it could still assign the list after the reset.
            if (this.IT_NarrowThread != null)
            {
                this.IT_NarrowThread.Abort();
                this.IT_NarrowThread.Join();
            }
            ((zenleNo.Classs.NarrowResult)(((zalvaVia.NarrowTools.PK10.NarrowFive)zalvaVia.App.NarrowFivePK10Project).NarrowResult)).NarrowResultListLength = 0;
            ((zenleNo.Classs.NarrowResult)(((zalvaVia.NarrowTools.PK10.NarrowFive)zalvaVia.App.NarrowFivePK10Project).NarrowResult)).NarrowResultList.Clear();
            // Page 0 is the empty state, which PR_RefreshPager replaces with page 1 when results
            // exist.
            this.DP_DataPager.SelectPage = 0;
            if (PT_Type)
            {
                // The worker gets PT_Refresh as its state, so the click sender decides which
                // handle type is applied.
                this.IT_NarrowThread = new Thread(this.PP_SelectButClick);
                // Background threads do not keep the process alive when the application exits.
                this.IT_NarrowThread.IsBackground = true;
                this.IT_NarrowThread.Start(PT_Refresh);
            }
            else
            {
                // The refresh path passes no state, and PR_BeginInvoke does not read its
                // parameter.
                this.IT_NarrowThread = new Thread(this.PR_BeginInvoke);
                this.IT_NarrowThread.IsBackground = true;
                this.IT_NarrowThread.Start();
            }
        }

        private void PR_BeginInvoke(object PT_State)
        {

            ThreadStart PT_RefreshPager = new ThreadStart(() => { this.PR_RefreshPager(); });
            dradaVia.ICore IT_Core = new dradaVia.CoreMeth();
            // StartNarrow runs on this worker so the UI stays responsive; PR_RefreshPager then
            // reads the shared result list.
            IT_Core.StartNarrow(zenleNo.Enums.ENarrowToolType.Narrow5D_PK10);
            // Invoke blocks this worker until the pager is rebuilt on the UI thread, where its
            // controls must be touched.
            Application.Current.Dispatcher.Invoke(PT_RefreshPager);
        }
        private void PP_SelectButClick(object PT_Sender)
        {
            // Any other sender, including null, ends the worker without refreshing the pager, so
            // the list cleared by PR_HandeType stays empty and the pager stays on page 0.
            if (!(PT_Sender is zenleNo.Enums.ENarrowResourHandleType))
            {
                return;
            }

            // The handle type, the single-number flag and both NarrowValue sets go to
            // NarrowResourceHandle, whose result replaces the list; the stored length is then
            // copied from the new count.
            ThreadStart PT_RefreshPager = new ThreadStart(() => { this.PR_RefreshPager(); });
            ((zenleNo.Classs.NarrowResult)(((zalvaVia.NarrowTools.PK10.NarrowFive)zalvaVia.App.NarrowFivePK10Project).NarrowResult)).NarrowResultList =
            ((dradaVia.ICore)new dradaVia.CoreMeth()).NarrowResourceHandle((zenleNo.Enums.ENarrowResourHandleType)PT_Sender,
            ((zenleNo.Classs.NarrowResult)(((zalvaVia.NarrowTools.PK10.NarrowFive)zalvaVia.App.NarrowFivePK10Project).NarrowResult)).IsSengleNum,
            ((zenleNo.Classs.ConnectMatc)(((zalvaVia.NarrowTools.PK10.NarrowFive)zalvaVia.App.NarrowFivePK10Project).DaDiJiHe1)).NarrowValue,
            ((zenleNo.Classs.ConnectMatc)(((zalvaVia.NarrowTools.PK10.NarrowFive)zalvaVia.App.NarrowFivePK10Project).DaDiJiHe2)).NarrowValue);
            ((zenleNo.Classs.NarrowResult)(((zalvaVia.NarrowTools.PK10.NarrowFive)zalvaVia.App.NarrowFivePK10Project).NarrowResult)).NarrowResultListLength
                = ((zenleNo.Classs.NarrowResult)(((zalvaVia.NarrowTools.PK10.NarrowFive)zalvaVia.App.NarrowFivePK10Project).NarrowResult)).NarrowResultList.Count;
            Application.Current.Dispatcher.Invoke(PT_RefreshPager);
        }

        private void PR_RefreshPager()
        {
            #region 判断页码是否是整百
            // An empty list gets MinDataPage 0 so the pager can stay on page 0.
            if (((zenleNo.Classs.NarrowResult)(((zalvaVia.NarrowTools.PK10.NarrowFive)zalvaVia.App.NarrowFivePK10Project).NarrowResult)).NarrowResultList.Count() < 1)
            {
                this.DP_DataPager.MinDataPage = 0;
            }
            else { this.DP_DataPager.MinDataPage = 1; }
            // MaxDataPage is the count divided by 1000 and rounded up. 2500 results give 2 full
            // pages plus 1 for the remaining 500, so 3; exactly 2000 gives 2.
            int len = ((zenleNo.Classs.NarrowResult)(((zalvaVia.NarrowTools.PK10.NarrowFive)zalvaVia.App.NarrowFivePK10Project).NarrowResult)).NarrowResultList.Count() / 1000;
            if (((zenleNo.Classs.NarrowResult)(((zalvaVia.NarrowTools.PK10.NarrowFive)zalvaVia.App.NarrowFivePK10Project).NarrowResult)).NarrowResultList.Count() % 1000 > 0)
            {
                len = len + 1;
            }
            this.DP_DataPager.MaxDataPage = len;
            // Page 1 shows the first block of results, and page 0 is kept for an empty list.
            if (((zenleNo.Classs.NarrowResult)(((zalvaVia.NarrowTools.PK10.NarrowFive)zalvaVia.App.NarrowFivePK10Project).NarrowResult)).NarrowResultList.Count() < 1)
            {
                this.DP_DataPager.SelectPage = 0;
            }
            else { this.DP_DataPager.SelectPage = 1; }
            this.TB_NarrowResult.ScrollToHome();
            // Forces a full collection on the UI thread after each refresh.
            GC.Collect();
            #endregion
        }
        #endregion
        #region 分页
        private void PR_DataPageChanged(object PT_a, RoutedEventArgs PT_o)
        {
            int PT_SelectPage;
            int PT_Size;
            // The pager passes the page number as the sender, so the cast needs a boxed int there.
            PT_SelectPage = (int)PT_a;
            // Page p starts at index (p-1)*1000, so page 3 starts at 2000. Page 0 gives -1000,
            // which fails the loop test and leaves the text empty.
            PT_SelectPage = (PT_SelectPage * 1000) - 1000;
            List<string> PT_numbStr = new List<string>();

            // The break makes this loop run at most once, so it acts as a range check on the start
            // index.
            while (PT_SelectPage >= 0 && PT_SelectPage < ((zenleNo.Classs.NarrowResult)(((zalvaVia.NarrowTools.PK10.NarrowFive)zalvaVia.App.NarrowFivePK10Project).NarrowResult)).NarrowResultList.Count())
            {
                // Stops after 1000 entries or at the end of the list; with 2500 results, page 3
                // shows indices 2000 to 2499.
                for (PT_Size = 0; PT_Size < 1000 && PT_Size + PT_SelectPage < ((zenleNo.Classs.NarrowResult)(((zalvaVia.NarrowTools.PK10.NarrowFive)zalvaVia.App.NarrowFivePK10Project).NarrowResult)).NarrowResultList.Count(); PT_Size++)
                {
                    // Each entry's numbers are joined by commas, one entry per line, which is the
                    // form PR_LocateClick searches for.
                    PT_numbStr.Add(string.Join(",", ((zenleNo.Classs.NarrowResult)(((zalvaVia.NarrowTools.PK10.NarrowFive)zalvaVia.App.NarrowFivePK10Project).NarrowResult)).NarrowResultList[PT_Size + PT_SelectPage]));
                }
                break;
            }
            this.TB_NarrowResult.Text = string.Join(Environment.NewLine, PT_numbStr);
            PT_numbStr.Clear();
        }
        #endregion
        #region 定位
        private void PR_LocateClick(object PT_Sender, RoutedEventArgs PT_e)
        {
            List<string[]> PT_NumList;
            string[] PT_Arr;
            string PT_AccStr;
            int PT_BaseLocationIndex;
            // Parses the typed numbers against the PK10 five-position base, whatever the app's
            // current game group is.
            PT_NumList = new lanleTor.CpApi().LotteryFormat(this.TB_MoneyNum.Text, true, PublicExtendedFun.GetBaseNumberString(zenleNo.Enums.EGameTypeGroup.PK10, 5));
            // Only the first parsed group is kept; when nothing parses, an empty array is used
            // instead.
            if (PT_NumList.Count > 0) { PT_Arr = PT_NumList[0]; } else { PT_Arr = new string[0]; }
            // The box is rewritten with the group's numbers and no separators.
            this.TB_MoneyNum.Text = string.Concat(PT_Arr);
            PT_AccStr = string.Join(",", PT_Arr);
            // The comma-joined form matches how each result line is joined, so an exact entry
            // match gives its position in the full list.
            PT_BaseLocationIndex = ((zenleNo.Classs.NarrowResult)(((zalvaVia.NarrowTools.PK10.NarrowFive)zalvaVia.App.NarrowFivePK10Project).NarrowResult)).NarrowResultList.Select(i => string.Join(",", i)).ToList().IndexOf(PT_AccStr);
            if (PT_BaseLocationIndex < 0)
            {
                lanroNo.Messages.ShowBox(null, string.Format("号码{0}不在结果中.", PT_AccStr), "矩阵转换", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            // Index 2345 gives page 2345/1000+1 = 3, whose block holds indices 2000 to 2999.
            DP_DataPager.SelectPage = PT_BaseLocationIndex / 1000 + 1;
            this.TB_NarrowResult.Focus();
            // The text search assumes the selected page's text is already shown; IndexOf takes the
            // first substring match in it.
            PT_BaseLocationIndex = this.TB_NarrowResult.Text.IndexOf(PT_AccStr);
            this.TB_NarrowResult.Select(PT_BaseLocationIndex, PT_AccStr.Length);
            this.TB_NarrowResult.ScrollToLine(this.TB_NarrowResult.GetLineIndexFromCharacterIndex(PT_BaseLocationIndex));
            lanroNo.Messages.ShowBox(null, string.Format("本次矩阵转换结果入选{0}次.", PT_AccStr), "矩阵转换", MessageBoxButton.OK, MessageBoxImage.Asterisk);

        }
        #endregion

        #region 复式下载
        private void PR_DownloadClick(object PT_Sender, RoutedEventArgs PT_e)
        {
            try
            {
                // The whole result list, not the current page, is written to the text file.
                string PT_Value = PublicExtendedFun.LotteryToSpiltGroup(
                            ((zenleNo.Classs.NarrowResult)(((zalvaVia.NarrowTools.PK10.NarrowFive)zalvaVia.App.NarrowFivePK10Project).NarrowResult)).NarrowResultList);
                ((lanleTor.ICpApi)new lanleTor.CpApi()).SaveTextFile("复选50取5玩法开奖号码.txt", PT_Value);
            }
            catch (Exception)
            {
                lanroNo.Messages.ShowTip("复制失败", this);
            }
        }
        #endregion
        #region 设置默认
        private void PR_SetDefaultClick(object PT_Sender, RoutedEventArgs PT_e)
        {
            ((zenleNo.Classs.NarrowResult)(((zalvaVia.NarrowTools.PK10.NarrowFive)zalvaVia.App.NarrowFivePK10Project).NarrowResult)).ErrorIndexA = 0;
            ((zenleNo.Classs.NarrowResult)(((zalvaVia.NarrowTools.PK10.NarrowFive)zalvaVia.App.NarrowFivePK10Project).NarrowResult)).ErrorIndexB = 0;
            // After the error indices are zeroed, the child controls are cleared or reset; the
            // result list itself is not cleared here.
            this.CT_FiveBasics.ClearCustomControls();
            this.CT_FiveMatc.ClearControls();
            this.CT_FiveConnectTwo.ViewExchange();
            this.CT_FiveConnectThree.ClearCustomControls();
            this.CT_FiveConnectFour.ClearCustomControls();
            this.CT_ResourceNums.ControlDisabled();
            GC.Collect();
        }
        #endregion
    }
}
