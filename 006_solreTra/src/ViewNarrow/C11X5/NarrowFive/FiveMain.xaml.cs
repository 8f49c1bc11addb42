/*
 * Shows the result list of the shared five-number 11X5 narrowing tool in a text box, 1000 rows per
 * page. The resource handle control's click event and the restore button clear that list and start
 * a background thread. The thread rebuilds the list, either through a resource handle operation on
 * two sets or by running the narrow again. It then invokes HandleExtendFun on the UI dispatcher to
 * reset the pager bounds. Search, copy, save and the menu items read the same list held by
 * zalvaVia.App.NarrowFive11X5Project, and only one worker thread is kept in _threadHandle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using zenleNo.Classs;
using zenleNo.Enums;
using zalvaVia;
using zalvaVia.NarrowTools.C11X5;
using lanroNo;
using lanleTor;
using dradaVia;

namespace solreTra.ViewNarrow.C11X5.NarrowFive
{
    /// <summary>
    /// Interaction logic for FiveMain.xaml
    /// </summary>
    public partial class FiveMain : UserControl
    {
        /// <summary>
        /// Reads the app-wide project on every access, so it is the same object the constructor
        /// sets as DataContext. Changes made here are seen by the bindings.
        /// </summary>
        private zalvaVia.NarrowTools.C11X5.NarrowFive NarrowTool
        {
            get { return zalvaVia.App.NarrowFive11X5Project; }
        }

        public FiveMain()
        {
            InitializeComponent();

            DataContext = zalvaVia.App.NarrowFive11X5Project;

            // Routes each click of the resource handle control into ResourceHandleLoad with the
            // sender as argument. ThreadingPowerHandle later tests that argument for being an
            // ENarrowResourHandleType.
            CT_ResourceHandle.ResourceHandleClickEvent +=CT_ResourceHandle_ResourceHandleClickEvent;
        }
      
        /// <summary>
        /// 复制明细
        /// </summary>
        /// <param name="a"></param>
        /// <param name="o"></param>
        private void btn_CopyResult_Click(object a, RoutedEventArgs o)
        {
            // A failure while converting the list or writing the clipboard shows the "mode not
            // supported" tip instead of propagating.
            try
            {
                //拷贝
                Clipboard.SetDataObject(PublicExtendedFun.LotteryToSpiltGroup(NarrowTool.NarrowResult.NarrowResultList));

                Messages.ShowTip("已复制预览内容！", TB_TabControl);
            }
            catch (Exception)
            {
                Messages.ShowTip("显示模式不支持此操作！", TB_TabControl);
            }
        }

        private void MenuItem_Click(object a, RoutedEventArgs o)
        {
            try
            {
                // The menu item's Tag picks the action, and an unmatched tag does nothing. A null
                // Tag or a sender that is not a MenuItem throws and ends in the catch.
                switch (((MenuItem) a).Tag.ToString())
                {
                    case "ResourceHandle":

                        CT_ResourceHandle.LoadMatchDataA(NarrowTool.NarrowResult.NarrowResultList);

                        break;
                    case "Template":

                        // Builds the base 5-number set for the current game type group and gets
                        // its number list, passing the negation of IsSengleNum. It then runs
                        // ExceptB of that list against the current results and copies the outcome
                        // as text.
                        bool _chk = NarrowTool.NarrowResult.IsSengleNum;

                        List<string[]> _template =
                            PublicExtendedFun.GetBaseNumberString(zalvaVia.App.AppCoreProject.GameTypeGroup, 5);

                        List<string[]> _lotteryNumberList =
                            new CpApi().GetLotteryNumberList(true, !_chk, _template);

                        Clipboard.SetDataObject(PublicExtendedFun.LotteryToSpiltGroup(
                            ((ICore)new CoreMeth()).NarrowResourceHandle(ENarrowResourHandleType.ExceptB, _chk, _lotteryNumberList, NarrowTool.NarrowResult.NarrowResultList)));

                        Messages.ShowTip("已复制预览内容！", TB_TabControl);

                        break;
                    case "ResourceLoad":

                        CT_ResourceHandle.LoadMatchDataB(NarrowTool.NarrowResult.NarrowResultList);

                        break;

                }
            }
            catch (Exception)
            {
                Messages.ShowTip("显示模式不支持此操作！", TB_TabControl);
            }
        }

        /// <summary>
        /// 恢复默认
        /// </summary>
        /// <param name="a"></param>
        /// <param name="o"></param>
        private void btn_Resume_Click(object a, RoutedEventArgs o)
        {
            // False selects the path that runs the narrow again; that thread method takes no
            // argument, so null is passed.
            ResourceHandleLoad(false, null);
        }

        private void CT_ResourceHandle_ResourceHandleClickEvent(object a, EventArgs o)
        {
            ResourceHandleLoad(true, a);
        }

        /// <summary>
        /// 资源处理线程操作
        /// </summary>
        /// <param name="a"></param>
        /// <param name="o"></param>
        private void ResourceHandleLoad(bool a, object o)
        {
            // Aborting and then joining waits for the old worker to end before the shared list is
            // cleared. Without this, two threads could write NarrowResultList at once.
            if (_threadHandle != null)
            {
                _threadHandle.Abort();
                _threadHandle.Join();
            }

            NarrowTool.NarrowResult.NarrowResultList.Clear();
            NarrowTool.NarrowResult.NarrowResultListLength = 0;

            // The pager stays at page 0 while the worker runs; HandleExtendFun sets it to 1 once
            // rows exist.
            DP_DataPager.SelectPage = 0;

            if (a)
            {
                // The event sender becomes the thread argument. ThreadingResumeHanling is started
                // without one, so its parameter is null.
                _threadHandle = new Thread(ThreadingPowerHandle) {IsBackground = true};
                _threadHandle.Start(o);
            }
            else
            {
                _threadHandle = new Thread(ThreadingResumeHanling) {IsBackground = true};
                _threadHandle.Start();
            }
        }

        /// <summary>
        /// 线程恢复处理
        /// </summary>
        /// <param name="a"></param>
        private void ThreadingResumeHanling(object a)
        {
            ((ICore)new CoreMeth()).StartNarrow(ENarrowToolType.Narrow5D_11X5);

            // Invoke blocks this worker until HandleExtendFun has run on the UI thread, where the
            // pager and text box must be touched.
            Application.Current.Dispatcher.Invoke(
                new Action(HandleExtendFun));
        }

        /// <summary>
        /// Holds the single current worker; each call to ResourceHandleLoad replaces it after
        /// stopping the old one.
        /// </summary>
        private Thread _threadHandle;

        /// <summary>
        /// 线程处理方法
        /// </summary>
        private void ThreadingPowerHandle(object a)
        {
            // When the argument is not an ENarrowResourHandleType, nothing is computed and the UI
            // is not refreshed, so the list stays empty as ResourceHandleLoad left it.
            List<string[]> _list = null;

            //当传入的值为资源处理方式的时候，做出相应的操作
            if (a is ENarrowResourHandleType)
            {
                // Applies the chosen operation to the two sets DaDiJiHe1 and DaDiJiHe2 with the
                // single-number flag. The result replaces the list and its stored length.
                _list = ((ICore)new CoreMeth()).NarrowResourceHandle(((ENarrowResourHandleType)a), NarrowTool.NarrowResult.IsSengleNum, NarrowTool.DaDiJiHe1.NarrowValue, NarrowTool.DaDiJiHe2.NarrowValue);

                this.NarrowTool.NarrowResult.NarrowResultList = _list;
                this.NarrowTool.NarrowResult.NarrowResultListLength = _list.Count;

                Application.Current.Dispatcher.Invoke(
                    new Action(HandleExtendFun));
            }
        }

        /// <summary>
        /// 现实数据
        /// </summary>
        private void HandleExtendFun()
        {
            int _count;

            // MinDataPage is 0 for an empty list and 1 otherwise.
            if (NarrowTool.NarrowResult.NarrowResultList.Count < 1)
            {
                _count = 0;
            }
            else
            {
                _count = 1;
            }

            DP_DataPager.MinDataPage = _count;

            // The page count is a ceiling division by 1000. For example, 2500 rows gives 2 plus 1
            // for the remainder of 500, so 3 pages, while 2000 rows gives exactly 2.
            _count = NarrowTool.NarrowResult.NarrowResultList.Count / 1000;

            if (NarrowTool.NarrowResult.NarrowResultList.Count % 1000 > 0)
            {
                _count++;
            }

            this.DP_DataPager.MaxDataPage = _count;

            DP_DataPager.SelectPage = NarrowTool.NarrowResult.NarrowResultList.Count < 1 ? 0 : 1;

            TB_NarrowResult.ScrollToHome();

            GC.Collect();
        }

        /// <summary>
        /// 数据查询分类显示
        /// </summary>
        /// <param name="a"></param>
        /// <param name="o"></param>
        private void PagerChange_Handle(object a, RoutedEventArgs o)
        {
            // The sender carries the 1-based page number. Page 3 starts at 3*1000-1000 = 2000, and
            // the loop stops after 1000 rows or at the list end, so 2500 rows show rows 2000 to
            // 2499.
            int _iIndex = (int)a;

            List<string> _messageList = new List<string>();

            if (NarrowTool.NarrowResult.NarrowResultList.Count >= 1)
            {
                _iIndex = _iIndex * 1000 - 1000;

                while (_iIndex < NarrowTool.NarrowResult.NarrowResultList.Count)
                {
                    if (_messageList.Count >= 1000)
                    {
                        break;
                    }

                    _messageList.Add(string.Join(" ", NarrowTool.NarrowResult.NarrowResultList[_iIndex]));

                    _iIndex++;
                }
            }

            // Each row's numbers are joined by spaces and rows by new lines. An empty list clears
            // the text box.
            this.TB_NarrowResult.Text = string.Join(Environment.NewLine, _messageList);

            _messageList.Clear();
        }

        /// <summary>
        /// 保存结果
        /// </summary>
        /// <param name="a"></param>
        /// <param name="o"></param>
        private void btn_SaveResult_Click(object a, RoutedEventArgs o)
        {
            try
            {
                // The same space-joined text used for copying is written out under the name
                // "NarrowResult". A conversion failure shows the tip.
                string _result = PublicExtendedFun.LotteryToSpiltGroup(NarrowTool.NarrowResult.NarrowResultList);

                ((ICpApi)new CpApi()).SaveTextFile("NarrowResult", _result);
            }
            catch (Exception)
            {
                Messages.ShowTip("显示模式不支持此操作！", TB_TabControl);
            }
        }

        /// <summary>
        /// 查询功能
        /// </summary>
        /// <param name="a"></param>
        /// <param name="o"></param>
        private void NarrowBtn_SearchClick_Handle(object a, RoutedEventArgs o)
        {
            int _count = 0;

            List<string[]> _template = PublicExtendedFun.GetBaseNumberString(EGameTypeGroup.C11X5, 5);

            // Parses the typed text against the 5-number template and uses only the first group.
            // If nothing parses, the search string is empty, and the box is rewritten as the
            // concatenated numbers.
            List<string[]> _formatList = new CpApi().LotteryFormat(TB_MoneyNum.Text, true, _template);

            string[] _nums = _formatList.Count > 0 ? _formatList[0] : new string[0];

            TB_MoneyNum.Text = string.Concat(_nums);

            string _strNum = string.Join(" ", _nums);

            // Finds the first row whose space-joined form equals the search string exactly. The
            // page is index/1000+1, so index 1500 gives page 2.
            _count =
                NarrowTool.NarrowResult.NarrowResultList.Select(q => string.Join(" ", q)).ToList().IndexOf(_strNum);

            if (_count >= 0)
            {
                DP_DataPager.SelectPage = _count / 1000 + 1;

                TB_NarrowResult.Focus();

                // Looks for the string in the text box's current text to select it and scroll to
                // its line.
                _count = TB_NarrowResult.Text.IndexOf(_strNum);

                TB_NarrowResult.Select(_count, _strNum.Length);

                TB_NarrowResult.ScrollToLine(TB_NarrowResult.GetLineIndexFromCharacterIndex(_count));

                Messages.ShowBox(null, string.Format("已找到“{0}”", _strNum), "资源处理", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            else
            {
                Messages.ShowBox(null, string.Format("“{0}”未找到", _strNum), "资源处理", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        /// <summary>
        /// 处理内存回收
        /// </summary>
        /// <param name="a"></param>
        /// <param name="o"></param>
        private void HandlealGCAfter(object a, RoutedEventArgs o)
        {
            // Resets both error indexes and asks each child control to reset or reload its own
            // state, then forces a garbage collection.
            NarrowTool.NarrowResult.ErrorIndexA = 0;
            NarrowTool.NarrowResult.ErrorIndexB = 0;

            CT_FiveBasics.HandleAutoFeedMemory();
            CT_FiveMatc.ClearCustomControls();
            CT_FiveConnectTwo.LoadCustomControls();
            CT_FiveConnectThree.HandleAutoFeedMemory();
            CT_FiveConnectFour.HandleAutoFeedMemory();
            CT_ResourceNums.ControlDisabled();

            GC.Collect();
        }

    }
}
