/*
 * Runs the three-digit SSC narrowing screen, bound to App.NarrowThreeSSCProject, whose
 * NarrowResult list holds the narrowed numbers that every handler here reads or replaces. LoadPage
 * starts narrowing on one background thread, either from the keep button or from the
 * resource-handle control's click event. That thread then hands control back to the UI thread to
 * rebuild the pager. The pager shows the list 1000 entries per page, and copy, save, random pick
 * and number search all work from that same list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Threading;
using zenleNo.Classs;
using zenleNo.Enums;
using zalvaVia;
using dradaVia;
using lanleTor;
using solreTra.ViewNarrow.SSC;
using lanroNo;

namespace solreTra.ViewNarrow.SSC.NarrowThree
{
    public partial class ThreeMain : UserControl
    {
        #region 私有变量 

        /// <summary>
        /// The one worker that LoadPage starts; LoadPage stops the old one before starting a new
        /// one, so at most one narrowing run is tracked at a time.
        /// </summary>
        private Thread NarrowToolThread;

        #endregion

        #region 控件创建

        public ThreeMain()
        {
            InitializeComponent();
            // Every handler below reads the same project object through App rather than through
            // this DataContext.
            this.DataContext = App.NarrowThreeSSCProject;
            // A click in the resource-handle control starts a narrowing pass, with the event
            // sender passed on as the handle type.
            CT_ResourceHandle.ResourceHandleClickEvent += new EventHandler(CT_ResourceHandle_ResourceHandleClickEvent);
        }

        #endregion

        #region 选号结果

        /// <summary>
        /// 复制选号到剪切板
        /// </summary>
        private void ButCopy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The result list is formatted into one string by LotteryToSpiltGroup before it
                // reaches the clipboard; any failure on the way shows the copy-error tip instead.
                Clipboard.SetDataObject(PublicExtendedFun.LotteryToSpiltGroup(((NarrowResult)App.NarrowThreeSSCProject.NarrowResult).NarrowResultList));
                Messages.ShowTip(KWSResource.SuccessfuCopy as string, TB_TabControl);
            }
            catch (Exception) { Messages.ShowTip(KWSResource.CopyErro as string, TB_TabControl); }
        }

        /// <summary>
        /// 机选
        /// </summary>
        private void MenuMachine_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The menu item's Tag picks the action; a tag matching none of the three resource
                // strings does nothing.
                string tag = ((MenuItem)sender).Tag.ToString();
                if (tag == KWSResource.ThreeADirectHundredNote as string)
                {
                    bool isSengle = (bool)((NarrowResult)App.NarrowThreeSSCProject.NarrowResult).IsSengleNum;
                    List<string[]> baseList = PublicExtendedFun.GetBaseNumberString(App.AppCoreProject.GameTypeGroup, 3);
                    // Random numbers are drawn from the base digit strings of the current game
                    // type group, three positions wide, with the second flag set to the opposite
                    // of the single-number setting.
                    List<string[]> machineList = new CpApi().GetLotteryNumberList(false, !isSengle, baseList);
                    // The random list and the current results go to NarrowResourceHandle with
                    // ExceptB, and only the formatted outcome is copied; the stored result list is
                    // left unchanged.
                    String groupstr = PublicExtendedFun.LotteryToSpiltGroup(((ICore)new CoreMeth()).NarrowResourceHandle(ENarrowResourHandleType.ExceptB, isSengle, machineList, ((NarrowResult)App.NarrowThreeSSCProject.NarrowResult).NarrowResultList));
                    Clipboard.SetDataObject(groupstr);
                    Messages.ShowTip(KWSResource.SuccessfuCopy as string, TB_TabControl);
                }
                else if (tag == KWSResource.ThreeADirectSelectNote as string)
                {
                    // This branch and the next do not narrow; they only load the current results
                    // into the resource-handle control as its A or B data.
                    CT_ResourceHandle.LoadMatchDataA(((NarrowResult)App.NarrowThreeSSCProject.NarrowResult).NarrowResultList);
                }
                else if (tag == KWSResource.ThreeBDirectSelectNote as string)
                {
                    CT_ResourceHandle.LoadMatchDataB(((NarrowResult)App.NarrowThreeSSCProject.NarrowResult).NarrowResultList);
                }
            }
            catch (Exception) { Messages.ShowTip(KWSResource.CopyErro as string, TB_TabControl); }
        }

        #endregion

        #region 分页相关

        /// <summary>
        /// 启动缩水线程
        /// </summary>
        private void LoadPage(bool isloadpage, Object o)
        {
            // The running worker is stopped and awaited before the list is cleared, so it cannot
            // keep writing into the list that is about to be reset.
            if (NarrowToolThread != null) { NarrowToolThread.Abort(); NarrowToolThread.Join(); }
            ((NarrowResult)App.NarrowThreeSSCProject.NarrowResult).NarrowResultList.Clear();
            ((NarrowResult)App.NarrowThreeSSCProject.NarrowResult).NarrowResultListLength = 0;
            // The pager is reset to page 0 while the list is empty; ReLoad sets the real page
            // range once the worker finishes.
            DP_DataPager.SelectPage = 0;
            if (isloadpage)
            {
                NarrowToolThread = new Thread(new ParameterizedThreadStart(LotteryNarrow));
                NarrowToolThread.IsBackground = true;
                // The event sender is passed on, and LotteryNarrow reads it as the handle type.
                NarrowToolThread.Start(o);
            }
            else
            {
                NarrowToolThread = new Thread(new ParameterizedThreadStart(BeginNarrow));
                NarrowToolThread.IsBackground = true;
                // Started without an argument, so BeginNarrow receives null and does not use it.
                NarrowToolThread.Start();
            }
        }

        /// <summary>
        /// 开始缩水
        /// </summary>
        private void BeginNarrow(Object o)
        {
            ((ICore)new CoreMeth()).StartNarrow(ENarrowToolType.Narrow3D_SSC);
            // Invoke blocks the worker until ReLoad has run on the UI thread, because the pager
            // controls can only be touched there.
            Application.Current.Dispatcher.Invoke(new Action(() => ReLoad()), new object[0]);
        }

        /// <summary>
        /// 工具处理
        /// </summary>
        private void LotteryNarrow(Object o)
        {
            List<string[]> temlist;
            // Any other argument type skips the whole block, and ReLoad is not called, so the
            // pager stays at the empty state LoadPage set.
            if (o is ENarrowResourHandleType)
            {
                temlist = ((ICore)new CoreMeth()).NarrowResourceHandle((ENarrowResourHandleType)o, (bool)((NarrowResult)App.NarrowThreeSSCProject.NarrowResult).IsSengleNum, ((ConnectMatc)App.NarrowThreeSSCProject.DaDiJiHe1).NarrowValue, ((ConnectMatc)App.NarrowThreeSSCProject.DaDiJiHe2).NarrowValue);
                ((NarrowResult)App.NarrowThreeSSCProject.NarrowResult).NarrowResultList = temlist;
                ((NarrowResult)App.NarrowThreeSSCProject.NarrowResult).NarrowResultListLength = temlist.Count;
                // The list and its length are stored before ReLoad, because ReLoad sizes the pager
                // from the list count.
                Application.Current.Dispatcher.Invoke(new Action(() => ReLoad()), new object[0]);
            }
        }

        /// <summary>
        /// 加载分页UI
        /// </summary>
        void ReLoad()
        {
            int num = 0;
            // An empty list gives a 0..0 page range and selects page 0; any entry makes page 1 the
            // first.
            DP_DataPager.MinDataPage = ((NarrowResult)App.NarrowThreeSSCProject.NarrowResult).NarrowResultList.Count < 1 ? 0 : 1;
            num = ((NarrowResult)App.NarrowThreeSSCProject.NarrowResult).NarrowResultList.Count / 1000;
            // The page count is rounded up: 2500 entries give 2500 / 1000 = 2, plus 1 for the
            // remaining 500, so 3 pages.
            if (((NarrowResult)App.NarrowThreeSSCProject.NarrowResult).NarrowResultList.Count % 1000 > 0) { num++; }
            DP_DataPager.MaxDataPage = num;
            DP_DataPager.SelectPage = ((NarrowResult)App.NarrowThreeSSCProject.NarrowResult).NarrowResultList.Count < 1 ? 0 : 1;
            TB_NarrowResult.ScrollToHome();
            GC.Collect();
        }

        /// <summary>
        /// 分页操作
        /// </summary>
        private void DataPager_DataPageChangle(object sender, RoutedEventArgs e)
        {
            // The pager passes the page number as the sender, counted from 1.
            int page = (int)sender;
            List<string> temp = new List<string>();
            if (((NarrowResult)App.NarrowThreeSSCProject.NarrowResult).NarrowResultList.Count >= 1)
            {
                // Page p starts at index (p - 1) * 1000; page 3 of 2500 entries covers indices
                // 2000 to 2499, which is 500 lines.
                for (int i = page * 1000 - 1000; i < ((NarrowResult)App.NarrowThreeSSCProject.NarrowResult).NarrowResultList.Count; i++)
                {
                    // Each entry's parts are joined with no separator, so {"1","2","3"} shows as
                    // "123", one entry per line.
                    if (temp.Count < 1000) { temp.Add(String.Concat(((NarrowResult)App.NarrowThreeSSCProject.NarrowResult).NarrowResultList[i])); }
                    else { break; }
                }
            }
            TB_NarrowResult.Text = String.Join("\r\n", temp);
            temp.Clear();
        }

        #endregion

        #region 私有事件 

        private void ButKeepRed_Click(object sender, RoutedEventArgs e) { this.LoadPage(false, null); }

        #endregion

        #region 手动选号结果

        /// <summary>
        /// 查看选号选择结果
        /// </summary>
        private void CT_ResourceHandle_ResourceHandleClickEvent(object sender, System.EventArgs e)
        { this.LoadPage(true, sender); }

        private void ButSave_Click(object sender, RoutedEventArgs e)
        {
            string temp = PublicExtendedFun.LotteryToSpiltGroup(((NarrowResult)App.NarrowThreeSSCProject.NarrowResult).NarrowResultList);
            ((ICpApi)new CpApi()).SaveTextFile(KWSResource.SaveFolderName as string, temp);
        }

        #region 号码轨迹

        /// <summary>
        /// 查找号码位置
        /// </summary>
        private void MouseLeft_Click(object sender, RoutedEventArgs e)
        {
            string[] temstr;
            // The typed text is parsed as three-position SSC numbers, and only the first parsed
            // number is searched; unparseable input leaves an empty string.
            List<string[]> TinLotterylist = new CpApi().LotteryFormat(TB_MoneyNum.Text, false, PublicExtendedFun.GetBaseNumberString(EGameTypeGroup.SSC, 3));
            if (TinLotterylist.Count > 0) { temstr = TinLotterylist[0]; }
            else { temstr = new string[0]; }
            // The box is rewritten with the normalized number, or cleared if nothing parsed.
            TB_MoneyNum.Text = String.Concat(temstr);
            string labstr = String.Concat(temstr);
            // The number is found by comparing joined entries, the same form the page text uses.
            int temp = Enumerable.Select(((NarrowResult)App.NarrowThreeSSCProject.NarrowResult).NarrowResultList, x => String.Concat(x)).ToList().IndexOf(labstr);
            if (temp >= 0)
            {
                // The list index is mapped to its 1-based page; for example, index 1500 gives page
                // 2.
                DP_DataPager.SelectPage = temp / 1000 + 1;
                TB_NarrowResult.Focus();
                // The index is searched again, this time in the text of the page now shown, and
                // its first match there is selected and scrolled into view.
                temp = TB_NarrowResult.Text.IndexOf(labstr);
                TB_NarrowResult.Select(temp, labstr.Length);
                TB_NarrowResult.ScrollToLine(TB_NarrowResult.GetLineIndexFromCharacterIndex(temp));
                // Both branches show the same box with the searched number, whether or not it was
                // found.
                Messages.ShowBox(null, string.Format("{0}", labstr), KWSResource.MessageBoxInformation as string, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            else { Messages.ShowBox(null, string.Format("{0}", labstr), KWSResource.MessageBoxInformation as string, MessageBoxButton.OK, MessageBoxImage.Asterisk); }
        }

        #endregion

        /// <summary>
        /// 清空多余数据操作
        /// </summary>
        private void ButClear_Click(object sender, RoutedEventArgs e)
        {
            ((NarrowResult)App.NarrowThreeSSCProject.NarrowResult).ErrorIndexA = 0;
            ((NarrowResult)App.NarrowThreeSSCProject.NarrowResult).ErrorIndexB = 0;
            // After both error indexes are reset, each child control is asked to clear or reset
            // its own inputs.
            CT_ThreeBasics.CM_SelectRedio();
            CT_MatcSetUp.void_ClearControllers();
            CT_ThreeConnectTwo.BK_ButCreat();
            CT_ResourceNums.ControlDisabled();
            GC.Collect();
        }

        #endregion

    }
}
