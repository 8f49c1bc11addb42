/*
 * Runs a narrowing pass over 11X5 two-number combinations on a background thread and shows the
 * results in a text box, 1000 lines per page, driven by a data pager. All results live in the
 * shared App.NarrowTwo11X5Project.NarrowResult object, which the handlers read and the worker
 * threads replace. A run starts from the start button or from the resource-handle control's click
 * event: it stops any previous worker, clears the list and launches a new thread. The worker then
 * calls GoPageHandle on the UI thread through Dispatcher.Invoke, which rebuilds the page range and
 * selects the first page. Copy, export, find and clear handlers work on whatever list is current.
 */
namespace solreTra.ViewNarrow.C11X5.NarrowTwo
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Collections.Generic;
    using System.Threading;
    using lanroNo;
    using lanroNo.Controls;
    using zalvaVia;
    using zalvaVia.NarrowTools.C11X5;
    using zenleNo.Classs;
    using zenleNo.Enums;
    using lanleTor;
    using dradaVia;

    public partial class TwoMain : UserControl
    {
        /// <summary>
        /// The single worker thread. Each new run aborts and joins the previous one, so no more
        /// than one worker is alive at a time.
        /// </summary>
        Thread narrowThread;

        public TwoMain()
        {
            InitializeComponent();
            DataContext = App.NarrowTwo11X5Project;
            // Clicks on the resource-handle control start a threaded run, and the event's sender
            // is passed on as the thread argument.
            this.CT_ResourceHandle.ResourceHandleClickEvent += new EventHandler(this.SetResourceHandleClick);
        }

        /// <summary>
        /// 复制号码
        /// </summary>
        private void NarrowCopySingle(object sender, RoutedEventArgs e)
        {
            try
            {
                // Converts the current result list to text with LotteryToSpiltGroup and puts it on
                // the clipboard. Any exception, including a failed cast or clipboard call, shows
                // the WA2 tip instead.
                Clipboard.SetDataObject(PublicExtendedFun.LotteryToSpiltGroup(((NarrowResult)App.NarrowTwo11X5Project.NarrowResult).NarrowResultList));

                Messages.ShowTip(ShowMsg.ST4, TB_TabControl);
            }
            catch (Exception)
            {
                Messages.ShowTip(ShowMsg.WA2, TB_TabControl);
            }
        }

        private void NarrowHandleClick(object sender, RoutedEventArgs e)
        {
            bool isSingle = false; List<string[]> myList;

            try
            {
                // The menu item's Tag selects the action. A tag that matches no case does nothing.
                string strTag = ((MenuItem)sender).Tag.ToString();
                switch (strTag)
                {
                    case "AllNum":
                        isSingle = ((NarrowResult)App.NarrowTwo11X5Project.NarrowResult).IsSengleNum;

                        // AllNum builds the full two-number base list for the current game type
                        // group. It sends that list and the current results to
                        // NarrowResourceHandle with ExceptB, then copies what comes back. The
                        // single-number flag is passed inverted to GetLotteryNumberList.
                        List<string[]> strBaseNum = PublicExtendedFun.GetBaseNumberString(App.AppCoreProject.GameTypeGroup, 2);
                        myList = (new CpApi()).GetLotteryNumberList(true, !isSingle, strBaseNum);

                        Clipboard.SetDataObject(PublicExtendedFun.LotteryToSpiltGroup(((ICore)new CoreMeth()).NarrowResourceHandle(ENarrowResourHandleType.ExceptB, isSingle, myList, ((NarrowResult)App.NarrowTwo11X5Project.NarrowResult).NarrowResultList)));

                        Messages.ShowTip(ShowMsg.ST4, TB_TabControl);

                        break;
                    case "Recover":
                        // Recover and Clear both hand the current result list to the resource
                        // control, through LoadMatchDataA and LoadMatchDataB respectively.
                        CT_ResourceHandle.LoadMatchDataA(((NarrowResult)App.NarrowTwo11X5Project.NarrowResult).NarrowResultList);
                        break;
                    case "Clear":
                        CT_ResourceHandle.LoadMatchDataB(((NarrowResult)App.NarrowTwo11X5Project.NarrowResult).NarrowResultList);
                        break;
                }
            }
            catch (Exception)
            {
                Messages.ShowTip(ShowMsg.WA2, TB_TabControl);
            }
        }

        private void NarrowStartClick(object sender, RoutedEventArgs e)
        {
            // The start button runs a plain narrowing pass with no argument.
            SetResourceHandleClick(IsThread: false, sender: null);
        }

        private void SetResourceHandleClick(object sender, EventArgs e)
        {
            SetResourceHandleClick(true, sender);
        }

        private void SetResourceHandleClick(bool IsThread, object sender)
        {
            // Join blocks until the aborted worker has ended, so it cannot write into the list
            // after the list is cleared below.
            if (narrowThread != null) { narrowThread.Abort(); narrowThread.Join(); }

            ((NarrowResult)App.NarrowTwo11X5Project.NarrowResult).NarrowResultList.Clear();
            ((NarrowResult)App.NarrowTwo11X5Project.NarrowResult).NarrowResultListLength = 0;

            // Resets the pager to page 0 while the new results are being computed.
            DP_DataPager.SelectPage = 0;

            if (IsThread)
            {
                narrowThread = new Thread(new ParameterizedThreadStart(ThreadNarrowResourHandle));
            }
            else
            {
                narrowThread = new Thread(new ParameterizedThreadStart(ThreadNarrowStart));
            }

            narrowThread.IsBackground = true;

            // Only the threaded path passes an argument; ThreadNarrowStart ignores its parameter.
            if (IsThread) narrowThread.Start(sender); else narrowThread.Start();
        }

        private void ThreadNarrowStart(object sender)
        {
            ((ICore)new CoreMeth()).StartNarrow(ENarrowToolType.Narrow2D_11X5);
            // The pager and the text box belong to the UI thread, so paging is marshalled there.
            // Invoke waits until GoPageHandle returns.
            Application.Current.Dispatcher.Invoke(new Action(GoPageHandle));
        }

        private void ThreadNarrowResourHandle(object sender)
        {
            // The sender must be a boxed ENarrowResourHandleType. Otherwise the worker ends
            // without touching the results, which leaves the cleared list and the pager at 0.
            if (sender is ENarrowResourHandleType)
            {
                // Applies the chosen operation to the NarrowValue sets of DaDiJiHe1 and DaDiJiHe2.
                // The returned list replaces the result list, and its count becomes the stored
                // length.
                List<string[]> mylist = ((ICore)new CoreMeth()).NarrowResourceHandle((ENarrowResourHandleType)sender, ((NarrowResult)App.NarrowTwo11X5Project.NarrowResult).IsSengleNum, ((ConnectMatc)App.NarrowTwo11X5Project.DaDiJiHe1).NarrowValue, ((ConnectMatc)App.NarrowTwo11X5Project.DaDiJiHe2).NarrowValue);

                ((NarrowResult)App.NarrowTwo11X5Project.NarrowResult).NarrowResultList = mylist;

                ((NarrowResult)App.NarrowTwo11X5Project.NarrowResult).NarrowResultListLength = mylist.Count;

                Application.Current.Dispatcher.Invoke(new Action(this.GoPageHandle));
            }
        }

        private void GoPageHandle()
        {
            if (((NarrowResult)App.NarrowTwo11X5Project.NarrowResult).NarrowResultList.Count < 1)
            {
                this.DP_DataPager.MinDataPage = 0;
            }
            else
            {
                this.DP_DataPager.MinDataPage = 1;
            }

            // The page count is the ceiling of count / 1000. For example, 2500 results give 2 full
            // pages plus a remainder of 500, so 3 pages. An empty list gives 0 pages, with the
            // minimum and selected page both 0.
            int pageCount = ((NarrowResult)App.NarrowTwo11X5Project.NarrowResult).NarrowResultList.Count / 1000;

            if (((NarrowResult)App.NarrowTwo11X5Project.NarrowResult).NarrowResultList.Count % 1000 > 0)
            {
                pageCount++;
            }

            this.DP_DataPager.MaxDataPage = pageCount;

            if (((NarrowResult)App.NarrowTwo11X5Project.NarrowResult).NarrowResultList.Count < 1)
            {
                this.DP_DataPager.SelectPage = 0;
            }
            else
            {
                this.DP_DataPager.SelectPage = 1;
            }

            TB_NarrowResult.ScrollToHome();

            // Forces a full garbage collection after the result list has been replaced.
            GC.Collect();
        }

        private void DataPager_DataPageChangle(object sender, RoutedEventArgs e)
        {
            List<string> myList = new List<string>();

            // The sender carries the page number as a boxed int, not the control. Page p shows
            // indexes (p-1)*1000 up to p*1000-1, so page 3 of 2500 results shows indexes 2000 to
            // 2499.
            int intPage = (int)sender;

            if (((NarrowResult)App.NarrowTwo11X5Project.NarrowResult).NarrowResultList.Count >= 1)
            {
                for (int i = (intPage - 1) * 1000; i < ((NarrowResult)App.NarrowTwo11X5Project.NarrowResult).NarrowResultList.Count; i++)
                {
                    if (myList.Count < 1000)
                    {
                        // Each combination is shown as its numbers joined by spaces, one per line.
                        // FindButton searches for the same format.
                        myList.Add((string)string.Join(" ", ((NarrowResult)App.NarrowTwo11X5Project.NarrowResult).NarrowResultList[i]));
                    }
                    else
                    {
                        break;
                    }
                }
            }
            else
            {
                // With no results the text box is set to an empty string.
                myList.Add("");
            }

            TB_NarrowResult.Text = string.Join(Environment.NewLine, myList);

            myList.Clear();
        }

        //导出号码
        private void NarrowOutPutClick(object sender, RoutedEventArgs e)
        {
            try
            {
                string strValue = PublicExtendedFun.LotteryToSpiltGroup(((NarrowResult)App.NarrowTwo11X5Project.NarrowResult).NarrowResultList);

                ICpApi myCPApi = new CpApi();
                // Hands the same text that the copy handler produces to SaveTextFile, with OP1 as
                // the first argument.
                myCPApi.SaveTextFile(ShowMsg.OP1, strValue);
            }
            catch (Exception)
            {
                Messages.ShowTip(ShowMsg.WA2, TB_TabControl);
            }
        }

        //查找按钮
        private void FindButton(object sender, RoutedEventArgs e)
        {
            List<string[]> myFormatList = new List<string[]>();

            // Formats the typed input against the C11X5 two-number base and keeps only the first
            // formatted combination. If nothing formats, the search value is empty.
            List<string[]> strBaseNum = PublicExtendedFun.GetBaseNumberString(EGameTypeGroup.C11X5, 2);

            myFormatList = (new CpApi()).LotteryFormat(TB_MoneyNum.Text, true, strBaseNum);

            string[] strFormatNum = (myFormatList.Count > 0) ? myFormatList[0] : new string[0];

            // The input box is rewritten with the numbers concatenated without separators, while
            // the search uses the space-joined form.
            TB_MoneyNum.Text = String.Concat(strFormatNum);

            string strValue = string.Join(" ", strFormatNum);

            // A linear search over all results for an exact match of the space-joined text.
            int GetIndex = ((NarrowResult)App.NarrowTwo11X5Project.NarrowResult).NarrowResultList.Select(x => string.Join(" ", x)).ToList().IndexOf(strValue);

            if (GetIndex >= 0)
            {
                // Switches to the page that holds the match: index 1234 gives page 1234 / 1000 + 1
                // = 2. The position is then found again inside that page's text to select the
                // match and scroll to it.
                DP_DataPager.SelectPage = GetIndex / 1000 + 1;

                TB_NarrowResult.Focus();

                GetIndex = TB_NarrowResult.Text.IndexOf(strValue);

                TB_NarrowResult.Select(GetIndex, strValue.Length);

                TB_NarrowResult.ScrollToLine(TB_NarrowResult.GetLineIndexFromCharacterIndex(GetIndex));

                strValue = String.Format("已找到号码：{0}", strValue);

                Messages.ShowBox(null, strValue, ShowMsg.CO2, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            else
            {
                // When there is no match, the value is put into the WA8 message and shown.
                strValue = String.Format(ShowMsg.WA8, strValue);

                Messages.ShowBox(null, strValue, ShowMsg.CO2, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        //清空内容
        private void ClearButton(object sender, RoutedEventArgs e)
        {
            ((NarrowResult)App.NarrowTwo11X5Project.NarrowResult).ErrorIndexA = 0;
            ((NarrowResult)App.NarrowTwo11X5Project.NarrowResult).ErrorIndexB = 0;

            // After both error indexes are zeroed, the basics control reloads its custom controls
            // and the resource-number control is disabled.
            CT_TwoBasics.LoadCustomControls();
            CT_ResourceNums.ControlDisabled();

            System.GC.Collect();
        }
    }
}
