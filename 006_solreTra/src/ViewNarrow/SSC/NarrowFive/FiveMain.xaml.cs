/*
 * A WPF control runs the five-digit narrowing for the shared App.NarrowFiveSSCProject and shows
 * its result list in pages of 1000 lines. Narrowing work runs on a background thread kept in
 * _thread. Each new run aborts and joins the previous thread and clears the shared result. It then
 * starts either a full narrow or a resource-handle combination of two match sets. When the worker
 * finishes, it calls back through the UI dispatcher to recompute the pager range, and the
 * page-change handler fills the text box from the same shared list that the copy, save, search and
 * reset handlers use.
 */
namespace solreTra.ViewNarrow.SSC.NarrowFive
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using zalvaVia;
    using zenleNo.Classs;
    using zenleNo.Enums;
    using lanroNo;
    using lanroNo.Controls;
    using dradaVia;
    using lanleTor;

    /// <summary>
    /// FiveMain.xaml 的交互逻辑
    /// </summary>
    public partial class FiveMain : UserControl
    {
        /// <summary>
        /// Holds the current worker; FiveMainResourceHandle_ResourceHandleClickEvent stops it
        /// before replacing it, so this control runs at most one narrowing job at a time.
        /// </summary>
        Thread _thread;
        public FiveMain()
        {
            InitializeComponent();

            CT_NarrowMatc.void_PaintCombomatType(5);
            // Bindings read the shared project object that the worker threads also write into.
            this.DataContext = App.NarrowFiveSSCProject;

            CT_ResourceHandle.ResourceHandleClickEvent += CT_ResourceHandle_ResourceHandleClickEvent;
        }

        private void CT_ResourceHandle_ResourceHandleClickEvent(object sender, EventArgs e)
        {
            // The event's sender is forwarded as the thread argument; RePasteNarrowResourceHandle
            // ignores the run unless that sender is an ENarrowResourHandleType value.
            FiveMainResourceHandle_ResourceHandleClickEvent(true, sender);
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Copies the whole result list, not only the visible page; any exception from
                // formatting or the clipboard ends in the failure tip instead of propagating.
                Clipboard.SetDataObject(PublicExtendedFun.LotteryToSpiltGroup(
                    ((NarrowResult)App.NarrowFiveSSCProject.NarrowResult).NarrowResultList));
                Messages.ShowTip(((string)this.Resources["P_数据已经复制到剪贴板"]), this.TB_TabControl);
            }
            catch (System.Exception)
            {
                Messages.ShowTip(((string)this.Resources["P_数据复制失败"]), this.TB_TabControl);
            }
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Menu items are told apart by comparing their Tag with the resource strings Arg0,
                // Arg2 and Arg3, and a tag matching none of them does nothing; a null Tag throws
                // here and shows the failure tip.
                string itemTag = ((MenuItem)sender).Tag.ToString();
                bool isSengleNum = false;
                if (itemTag == ((string)this.Resources["Arg0"]))
                {
                    isSengleNum = ((NarrowResult)App.NarrowFiveSSCProject.NarrowResult).IsSengleNum;
                    // Builds the full five-digit base set and removes the current result from it
                    // through the ExceptB operation, so the clipboard gets the numbers outside the
                    // result. Singles or groups follow IsSengleNum.
                    List<string[]> narrowResultList = PublicExtendedFun.GetBaseNumberString(App.AppCoreProject.GameTypeGroup, 5);
                    List<string[]> tempnarrowResultList = new CpApi().GetLotteryNumberList(false, !isSengleNum, narrowResultList);

                    Clipboard.SetDataObject(PublicExtendedFun.LotteryToSpiltGroup(
                        ((ICore)new CoreMeth()).NarrowResourceHandle(ENarrowResourHandleType.ExceptB, isSengleNum, tempnarrowResultList, ((NarrowResult)App.NarrowFiveSSCProject.NarrowResult).NarrowResultList)));
                    Messages.ShowTip(((string)this.Resources["P_数据已经复制到剪贴板"]), this.TB_TabControl);
                }
                else if (itemTag == ((string)this.Resources["Arg2"]))
                {
                    // Loads the current result into the resource-handle control as match set A or
                    // B, so a result can feed a later combination run.
                    this.CT_ResourceHandle.LoadMatchDataA(((NarrowResult)App.NarrowFiveSSCProject.NarrowResult).NarrowResultList);
                }
                else if (itemTag == ((string)this.Resources["Arg3"]))
                {
                    this.CT_ResourceHandle.LoadMatchDataB(((NarrowResult)App.NarrowFiveSSCProject.NarrowResult).NarrowResultList);
                }
            }
            catch (System.Exception)
            {
                Messages.ShowTip(((string)this.Resources["P_数据复制失败"]), this.TB_TabControl);
            }
        }

        private void Button2_Click(object sender, RoutedEventArgs e)
        {
            FiveMainResourceHandle_ResourceHandleClickEvent(false, null);
        }

        void FiveMainResourceHandle_ResourceHandleClickEvent(bool isdel, object sender)
        {
            // Join waits until the aborted worker has stopped, so it cannot write into the result
            // list after the clear below.
            if (this._thread != null)
            {
                this._thread.Abort();
                this._thread.Join();
            }
            ((NarrowResult)App.NarrowFiveSSCProject.NarrowResult).NarrowResultList.Clear();
            ((NarrowResult)App.NarrowFiveSSCProject.NarrowResult).NarrowResultListLength = 0;
            this.DP_DataPager.SelectPage = 0;
            // true runs the two-set combination with the handle type from sender, false runs a
            // full narrow with no argument.
            if (isdel)
            {
                this._thread = new Thread(new ParameterizedThreadStart(RePasteNarrowResourceHandle));
                this._thread.IsBackground = true;
                this._thread.Start(sender);
            }
            else
            {
                this._thread = new Thread(new ParameterizedThreadStart(AsyncNarrowResourceHandle));
                this._thread.IsBackground = true;
                this._thread.Start();
            }
        }

        private void AsyncNarrowResourceHandle(object sender)
        {
            ((ICore)new CoreMeth()).StartNarrow(ENarrowToolType.Narrow5D_SSC);
            // Invoke blocks the worker until the UI has rebuilt the pager; nothing in this method
            // assigns NarrowResult, so the pager reads whatever StartNarrow left in the shared
            // result.
            Application.Current.Dispatcher.Invoke(new Action(AsyncResourceHandle_ResourceHandleInsertOverEvent), new object[] { });
        }

        private void RePasteNarrowResourceHandle(object sender)
        {
            // Any other sender, null included, ends the thread without a UI callback, leaving the
            // list empty and the pager at page 0 as set by the click handler.
            if (!(sender is ENarrowResourHandleType))
            {
                return;
            }
            List<string[]> narrowResultList = null;
            // Combines the NarrowValue lists of DaDiJiHe1 and DaDiJiHe2 by the chosen handle type
            // and IsSengleNum, then replaces the shared list and keeps NarrowResultListLength
            // equal to its count.
            narrowResultList = ((ICore)new CoreMeth()).NarrowResourceHandle((ENarrowResourHandleType)sender, ((NarrowResult)App.NarrowFiveSSCProject.NarrowResult).IsSengleNum,
                ((ConnectMatc)App.NarrowFiveSSCProject.DaDiJiHe1).NarrowValue, ((ConnectMatc)App.NarrowFiveSSCProject.DaDiJiHe2).NarrowValue);
            ((NarrowResult)App.NarrowFiveSSCProject.NarrowResult).NarrowResultList = narrowResultList;
            ((NarrowResult)App.NarrowFiveSSCProject.NarrowResult).NarrowResultListLength = narrowResultList.Count;
            Application.Current.Dispatcher.Invoke(new Action(RePasteResourceHandle_ResourceHandleInsertOverEvent), new object[] { });
        }

        private void AsyncResourceHandle_ResourceHandleInsertOverEvent()
        {
            FiveMainResourceHandle_ResourceHandleInsertOverEvent();
        }

        private void RePasteResourceHandle_ResourceHandleInsertOverEvent()
        {
            FiveMainResourceHandle_ResourceHandleInsertOverEvent();
        }

        private void FiveMainResourceHandle_ResourceHandleInsertOverEvent()
        {
            int index = 0;

            // Pages run from 1 to count/1000 rounded up, or 0 to 0 when empty; for 2500 items,
            // 2500/1000 gives 2, the remainder 500 adds one, so pages 1 to 3 with 500 lines on the
            // last.
            this.DP_DataPager.MinDataPage = ((NarrowResult)App.NarrowFiveSSCProject.NarrowResult).NarrowResultList.Count < 1 ? 0 : 1;
            index = ((NarrowResult)App.NarrowFiveSSCProject.NarrowResult).NarrowResultList.Count / 1000;
            if (((NarrowResult)App.NarrowFiveSSCProject.NarrowResult).NarrowResultList.Count % 1000 > 0)
            {
                ++index;
            }
            this.DP_DataPager.MaxDataPage = index;

            // Shows the first page of a new result, or page 0 when there is nothing to show.
            this.DP_DataPager.SelectPage = ((NarrowResult)App.NarrowFiveSSCProject.NarrowResult).NarrowResultList.Count < 1 ? 0 : 1;
            this.TB_NarrowResult.ScrollToHome();
            GC.Collect();
        }

        private void DataPager_DataPageChangle(object sender, RoutedEventArgs e)
        {
            // The pager passes the one-based page number as sender; page 3 starts at index
            // 3*1000-1000 = 2000 and the loop stops after 1000 lines or at the end of the list.
            int index = (int)sender;
            List<string> narrowResultList = new List<string>();
            if (((NarrowResult)App.NarrowFiveSSCProject.NarrowResult).NarrowResultList.Count > 0)
            {
                for (int i = index * 1000 - 1000; i < ((NarrowResult)App.NarrowFiveSSCProject.NarrowResult).NarrowResultList.Count; i++)
                {
                    // Each number is stored as an array of digit strings, so {"1","2","3","4","5"}
                    // becomes the line "12345".
                    narrowResultList.Add(string.Concat(((NarrowResult)App.NarrowFiveSSCProject.NarrowResult).NarrowResultList[i]));
                    if (narrowResultList.Count >= 1000)
                    {
                        break;
                    }
                }
            }
            this.TB_NarrowResult.Text = string.Join(Environment.NewLine,narrowResultList);
            narrowResultList.Clear();
        }

        private void Button3_Click(object sender, RoutedEventArgs e)
        {
            string datatext = PublicExtendedFun.LotteryToSpiltGroup(
                        ((NarrowResult)App.NarrowFiveSSCProject.NarrowResult).NarrowResultList);
            ((ICpApi)new CpApi()).SaveTextFile("五星结果.txt", datatext);
        }

        private void TB_MoneyNum_LostFocus(object sender, RoutedEventArgs e)
        {
            int index;
            List<string[]> narrowResultList = PublicExtendedFun.GetBaseNumberString(EGameTypeGroup.SSC, 5);
            // Normalises the typed text against the full five-digit base set; only the first
            // parsed number is kept and written back, and unparseable text becomes an empty
            // string.
            List<string[]> tempnarrowResultList = new CpApi().LotteryFormat(this.TB_MoneyNum.Text, false, narrowResultList);
            var resultarry = tempnarrowResultList.Count > 0 ? tempnarrowResultList[0] : new string[] { };
            this.TB_MoneyNum.Text = string.Concat(resultarry);
            var resultstr = string.Concat(resultarry);
            // The match is looked up in the full list by its joined text; a hit at index 2345
            // selects page 2345/1000+1 = 3.
            index = ((NarrowResult)App.NarrowFiveSSCProject.NarrowResult).NarrowResultList.Select(item => string.Concat(item)).ToList().IndexOf(resultstr);
            if (index < 0)
            {
                resultstr = string.Format(((string)this.Resources["Arg4"]), resultstr);
                Messages.ShowBox(null, resultstr, ((string)this.Resources["P_提示"]), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            this.DP_DataPager.SelectPage = index / 1000 + 1;
            TB_NarrowResult.Focus();
            // Searching the page text gives a character offset for selecting and scrolling to the
            // number inside the page now shown.
            index = this.TB_NarrowResult.Text.IndexOf(resultstr);
            this.TB_NarrowResult.Select(index, resultstr.Length);
            this.TB_NarrowResult.ScrollToLine(TB_NarrowResult.GetLineIndexFromCharacterIndex(index));
            resultstr = string.Format(((string)this.Resources["Arg5"]), resultstr);
            Messages.ShowBox(null, resultstr, ((string)this.Resources["P_提示"]), MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        private void Button4_Click(object sender, RoutedEventArgs e)
        {
            ((NarrowResult)App.NarrowFiveSSCProject.NarrowResult).ErrorIndexA = 0;
            ((NarrowResult)App.NarrowFiveSSCProject.NarrowResult).ErrorIndexB = 0;
            this.CT_FiveBasics.ReleaseCustomControls();
            this.CT_NarrowMatc.void_ClearControllers();
            this.CT_FiveConnectTwo.ReleaseCustomControls();
            this.CT_FiveConnectThree.ReleaseCustomControls();
            this.CT_FiveConnectFour.ReleaseCustomControls();
            this.CT_ResourceNums.ControlDisabled();
            GC.Collect();
        }
    }
}
