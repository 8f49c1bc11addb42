/*
 * Shows and works on the result list of the four-digit SSC narrowing project, which is bound as
 * the control's data context. Button handlers copy, split, save or locate numbers in that list.
 * Searches run on a background thread: NarrowResultStart stops any earlier run, clears the shared
 * result list and starts either a full narrowing or a resource handling run. The worker then calls
 * NarrowResultStartPages on the UI dispatcher to set the page range. The pager calls
 * NarrowResultStartOnPage, which fills the text box with up to 1000 entries per page.
 */
using NarrowFourProject = zalvaVia.NarrowTools.SSC.NarrowFour;
using System;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Collections.Generic;
using lanleTor;
using dradaVia;
using lanroNo;
using zenleNo.Enums;
using zalvaVia;
using zenleNo.Classs;

namespace solreTra.ViewNarrow.SSC.NarrowFour
{
    /// <summary>
    /// FourMain.xaml 的交互逻辑
    /// </summary>
    public partial class FourMain : UserControl
    {
        // 线程
        private Thread thread = null;

        // 本期结果
        private NarrowResult NarrowResult
        {
            // The project is read and cast on each access, so the result object always reflects
            // the current project; a project of another type throws InvalidCastException.
            get { return ((NarrowFourProject)App.NarrowFourSSCProject).NarrowResult; }
        }

        // 构造函数
        public FourMain()
        {
            // This must run before any CT_, DP_ or TB_ element is used.
            InitializeComponent();

            // 初始化匹配方法
            this.CT_NarrowMatc.void_PaintCombomatType(4);

            // 绑定数据
            this.DataContext = App.NarrowFourSSCProject;

            // The sender this control raises becomes the handling type passed to ThreadStart1.
            this.CT_ResourceHandle.ResourceHandleClickEvent += new EventHandler(ResourceHandle_ResourceHandleClickEvent);
        }

        # region 控件事件

        // 复制本期结果
        private void CopyResult_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Any failure in formatting or clipboard access falls through to the failure tip
                // below.
                Clipboard.SetDataObject(PublicExtendedFun.LotteryToSpiltGroup(((NarrowFourProject)App.NarrowFourSSCProject).NarrowResult.NarrowResultList));

                Messages.ShowTip("CopyLottySucceed", this.TB_TabControl);
            }
            catch (Exception exp)
            {
                Messages.ShowTip("CopyLottyFailure", this.TB_TabControl);
            }
        }

        // 拆分本期结果
        private void DanthePublish_Click(object sender, RoutedEventArgs e)
        {
            bool IsSengleNum = false;
            List<string[]> StringNumList = null;

            try
            {
                // The menu item's Tag picks the mode: "SengleNumS" copies a computed list,
                // "SengleNumX" loads the results into LoadMatchDataA, and any other tag loads them
                // into LoadMatchDataB. A sender that is not a MenuItem throws and shows the
                // failure tip.
                String GroupType = (String)((MenuItem)sender).Tag.ToString();

                if (GroupType == "SengleNumS")
                {
                    IsSengleNum = ((NarrowFourProject)App.NarrowFourSSCProject).NarrowResult.IsSengleNum;

                    // Builds the base four-digit set for the game type group currently in use,
                    // then filters it with the negated single-number flag of the current result.
                    StringNumList = PublicExtendedFun.GetBaseNumberString(App.AppCoreProject.GameTypeGroup, 4);

                    StringNumList = new CpApi().GetLotteryNumberList(false, !IsSengleNum, StringNumList);

                    // Passes the filtered base set and the current results to NarrowResourceHandle
                    // as ExceptB and copies the returned list.
                    Clipboard.SetDataObject(PublicExtendedFun.LotteryToSpiltGroup(((ICore)new CoreMeth()).NarrowResourceHandle((ENarrowResourHandleType.ExceptB), IsSengleNum, StringNumList, ((NarrowFourProject)App.NarrowFourSSCProject).NarrowResult.NarrowResultList)));

                    Messages.ShowTip("CopyLottySucceed", this.TB_TabControl);
                }
                else if (GroupType == "SengleNumX")
                {
                    this.CT_ResourceHandle.LoadMatchDataA(((NarrowFourProject)App.NarrowFourSSCProject).NarrowResult.NarrowResultList);
                }
                else
                {
                    this.CT_ResourceHandle.LoadMatchDataB(((NarrowFourProject)App.NarrowFourSSCProject).NarrowResult.NarrowResultList);
                }
            }
            catch (Exception exp)
            {
                Messages.ShowTip("CopyLottyFailure", this.TB_TabControl);
            }
        }

        // 刷新本期结果 开启(线程)
        private void StartThread_Click(object sender, RoutedEventArgs e)
        {
            this.NarrowResultStart(false, null);
        }

        # endregion

        # region 事件

        // ResourceHandle
        private void ResourceHandle_ResourceHandleClickEvent(object sender, EventArgs e)
        {
            this.NarrowResultStart(true, sender);
        }

        // 查找 开启(线程)
        private void NarrowResultStart(bool IsResourceHandle, object ENarrowResourHandleType = null)
        {
            // A running search is aborted and joined before the shared list is cleared, so two
            // threads never write that list at once.
            if (this.thread != null)
            {
                this.thread.Abort();
                this.thread.Join();
            }

            this.NarrowResult.NarrowResultList.Clear();

            this.NarrowResult.NarrowResultListLength = 0;

            // Resetting the page to 0 shows an empty view until the new run finishes.
            this.DP_DataPager.SelectPage = 0;

            if (IsResourceHandle == false)
            {
                this.thread = new Thread(new ParameterizedThreadStart(ThreadStart));

                this.thread.IsBackground = true;

                this.thread.Start();
            }
            else
            {
                this.thread = new Thread(new ParameterizedThreadStart(ThreadStart1));

                this.thread.IsBackground = true;

                // ThreadStart1 acts only when this object is an ENarrowResourHandleType value; for
                // any other sender it does nothing, and the list stays empty.
                this.thread.Start(ENarrowResourHandleType);
            }
        }

        // 开启(线程)
        private void ThreadStart(object o)
        {
            ((ICore)new CoreMeth()).StartNarrow((ENarrowToolType.Narrow4D_SSC));

            // The pager is a UI element, so the page setup runs on the dispatcher, and Invoke
            // blocks the worker until it is done.
            Application.Current.Dispatcher.Invoke(new Action(this.NarrowResultStartPages), new object[0]);
        }

        private void ThreadStart1(object o)
        {
            List<string[]> NarrowResultList = null;

            if (o is ENarrowResourHandleType)
            {
                // Combines the narrow values of DaDiJiHe1 and DaDiJiHe2 and replaces the whole
                // result list with the returned one.
                NarrowResultList = ((ICore)new CoreMeth()).NarrowResourceHandle((ENarrowResourHandleType)o, this.NarrowResult.IsSengleNum, ((NarrowFourProject)App.NarrowFourSSCProject).DaDiJiHe1.NarrowValue, ((NarrowFourProject)App.NarrowFourSSCProject).DaDiJiHe2.NarrowValue);

                this.NarrowResult.NarrowResultList = NarrowResultList;

                this.NarrowResult.NarrowResultListLength = NarrowResultList.Count;

                Application.Current.Dispatcher.Invoke(new Action(this.NarrowResultStartPages), new object[0]);
            }
        }

        // NarrowResultStart On Page
        private void NarrowResultStartPages()
        {
            // An empty list gives a page range of 0 to 0 with page 0 selected; otherwise the range
            // starts at 1.
            this.DP_DataPager.MinDataPage = this.NarrowResult.NarrowResultList.Count < 1 ? 0 : 1;

            int a = this.NarrowResult.NarrowResultList.Count / 1000;

            // Rounds up to whole pages of 1000: 2500 results give a = 2, remainder 500, so 3
            // pages; 2000 give exactly 2.
            this.DP_DataPager.MaxDataPage = this.NarrowResult.NarrowResultList.Count % 1000 > 0 ? a + 1 : a;

            this.DP_DataPager.SelectPage = this.NarrowResult.NarrowResultList.Count < 1 ? 0 : 1;

            this.TB_NarrowResult.ScrollToHome();

            GC.Collect();
        }

        // NarrowResultStart On Page
        private void NarrowResultStartOnPage(object sender, RoutedEventArgs e)
        {
            // The pager passes the page number as the sender, not a control.
            int SelectPage = (int)sender;

            List<String> NarrowResultList = new List<String>();

            // With any results the selected page is at least 1, so the start index below is never
            // negative.
            if (this.NarrowResult.NarrowResultList.Count >= 1)
            {
                // Page n starts at index (n − 1) × 1000, so page 3 starts at 2000; the loop ends
                // at the list end or after 1000 entries.
                for (int i = SelectPage * 1000 - 1000; i < this.NarrowResult.NarrowResultList.Count; ++i)
                {
                    if (NarrowResultList.Count >= 1000)
                    {
                        break;
                    }

                    // Each entry is a digit array joined without separators, e.g.
                    // {"1","2","3","4"} gives "1234".
                    NarrowResultList.Add(String.Concat(this.NarrowResult.NarrowResultList[i]));
                }
            }

            this.TB_NarrowResult.Text = String.Join(Environment.NewLine, NarrowResultList);

            NarrowResultList.Clear();
        }

        // 清理数据
        private void PublicGC_Click(object sender, RoutedEventArgs e)
        {
            // Resets both error counters and clears each sub-control's input.
            this.NarrowResult.ErrorIndexA = 0;

            this.NarrowResult.ErrorIndexB = 0;

            this.CT_FourBasics.CustomCotrols_SSSCFinish();

            this.CT_NarrowMatc.void_ClearControllers();

            this.CT_FourConnectTwo.CustomCotrols_SSSCFinish();

            this.CT_FourConnectThree.CustomCotrols_SSSCFinish();

            this.CT_ResourceNums.ControlDisabled();

            GC.Collect();
        }

        // 保存 Number
        private void AllNumHandle_Click(object sender, RoutedEventArgs e)
        {
            // Saves the full result list, not just the shown page.
            string AllNumHandleTag = PublicExtendedFun.LotteryToSpiltGroup(this.NarrowResult.NarrowResultList);

            ((ICpApi)new CpApi()).SaveTextFile(ApiConTxt.URL_AllNumHandle_File, AllNumHandleTag);
        }

        # endregion

        #region 工具方法

        // 定位 Number
        private void AllNumHandle_Pages_Click(object sender, RoutedEventArgs e)
        {
            int NarrowResultIndex;

            List<string[]> MatchingNumList = null;

            string[] MatchingNumString = null;

            string NarrowResultStringJoin = null;

            // Locating always builds candidates from the SSC four-digit set, whatever game type
            // group the application currently uses.
            List<string[]> NarrowResultList = PublicExtendedFun.GetBaseNumberString(EGameTypeGroup.SSC, 4);

            // Parses the typed text against the candidate set; only the first parsed number is
            // used, and no match gives an empty string.
            MatchingNumList = new CpApi().LotteryFormat(this.TB_MoneyNum.Text, false, NarrowResultList);

            if (MatchingNumList.Count > 0)
            {
                MatchingNumString = MatchingNumList[0];
            }
            else
            {
                MatchingNumString = new string[0];
            }

            // Writes the normalized number back into the input box.
            this.TB_MoneyNum.Text = String.Concat(MatchingNumString);

            NarrowResultStringJoin = String.Concat(MatchingNumString);

            // Searches the whole result list, not only the shown page, by comparing joined
            // strings.
            NarrowResultIndex = this.NarrowResult.NarrowResultList.Select(NarrowResultSelect => { return String.Concat(NarrowResultSelect); }).ToList().IndexOf(NarrowResultStringJoin);

            if (NarrowResultIndex >= 0)
            {
                // The page holding the match is selected, e.g. index 2345 gives 2345 / 1000 + 1 =
                // page 3.
                this.DP_DataPager.SelectPage = NarrowResultIndex / 1000 + 1;

                this.TB_NarrowResult.Focus();

                // The match is then located in the text box's current text, selected, and its line
                // scrolled into view.
                NarrowResultIndex = this.TB_NarrowResult.Text.IndexOf(NarrowResultStringJoin);

                this.TB_NarrowResult.Select(NarrowResultIndex, NarrowResultStringJoin.Length);

                this.TB_NarrowResult.ScrollToLine(this.TB_NarrowResult.GetLineIndexFromCharacterIndex(NarrowResultIndex));

                // A found message or a not-found message is shown, each in an OK information box.
                NarrowResultStringJoin = (string)String.Format("NarrowResult_AllNumHandle_Pages_Found", NarrowResultStringJoin);

                Messages.ShowBox(null, NarrowResultStringJoin, "AllNumHandle_Pages", MessageBoxButton.OK, MessageBoxImage.Information);
            }
            else
            {
                NarrowResultStringJoin = (string)String.Format("NarrowResult_AllNumHandle_Pages", NarrowResultStringJoin);

                Messages.ShowBox(null, NarrowResultStringJoin, "AllNumHandle_Pages", MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }

        #endregion
    }
}
