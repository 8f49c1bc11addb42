/*
 * Runs a narrowing pass over PK10 four-position number combinations on a background thread and
 * shows the result in pages of 1000 lines. State is shared through
 * App.NarrowFourPK10Project.NarrowResult. The worker threads write NarrowResultList, then return
 * to the UI dispatcher to reset the pager. The page-change handler renders the chosen slice into
 * the result text box. Other handlers copy or save the list, find one entered number and jump to
 * its page, or reset the filter controls, and starting a new run stops any running worker first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Threading;
using System.Windows.Threading;
using zalvaVia;
using zenleNo.Enums;
using zenleNo.Classs;
using lanroNo;
using lanroNo.Controls;
using dradaVia;
using lanleTor;

namespace solreTra.ViewNarrow.PK10.NarrowFour
{
    /// <summary>
    /// FourMain.xaml 的交互逻辑
    /// </summary>
    public partial class FourMain : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// 每页显示条数
        /// </summary>
        private const int PageLength = 1000;

        /// <summary>
        /// 线程
        /// </summary>
        private System.Threading.Thread thread;
        /// <summary>
        /// 构造
        /// </summary>
        public FourMain()
        {
            InitializeComponent();

            // XAML bindings read the same project object that the worker threads replace the
            // result list on.
            this.DataContext = App.NarrowFourPK10Project;
            // The sender of this event is passed on as the worker's argument and is only used if
            // it is an ENarrowResourHandleType value.
            this.CT_ResourceHandle.ResourceHandleClickEvent += new EventHandler(CT_ResourceHandle_ResourceHandleClickEvent);
        }

        #region 事件
        private void ReferenceSending_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The whole result list is joined into one text and placed on the clipboard; any
                // exception shows the clipboard error tip instead.
                Clipboard.SetDataObject(PublicExtendedFun.LotteryToSpiltGroup(App.NarrowFourPK10Project.NarrowResult.NarrowResultList));
                Messages.ShowTip(KWString.ClipboardPicking, this.TB_TabControl);
            }
            catch (Exception)
            {
                Messages.ShowTip(KWString.ConnectClipboardSysteamError, this.TB_TabControl);
            }
        }

        private void Menu_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Menu items are told apart by their Tag string; a sender that is not a MenuItem,
                // or has a null Tag, throws and lands in the catch.
                string menuTag = (sender as MenuItem).Tag.ToString();

                if (menuTag == KWString.StartUp)
                {
                    this.CT_ResourceHandle.LoadMatchDataA(App.NarrowFourPK10Project.NarrowResult.NarrowResultList);
                }
                else if (menuTag == KWString.MallTocls_Statistics)
                {
                    // Builds the full four-position base set for the current game type group, so
                    // that NarrowResourceHandle with ExceptB can work against the current result
                    // list; the returned list goes to the clipboard and NarrowResultList itself is
                    // not replaced.
                    List<string[]> baseNumberOj = PublicExtendedFun.GetBaseNumberString(App.AppCoreProject.GameTypeGroup, 4);
                    List<string[]> newListStr = new CpApi().GetLotteryNumberList(true, !App.NarrowFourPK10Project.NarrowResult.IsSengleNum, baseNumberOj);
                    Clipboard.SetDataObject(PublicExtendedFun.LotteryToSpiltGroup(((ICore)new CoreMeth()).NarrowResourceHandle(ENarrowResourHandleType.ExceptB, App.NarrowFourPK10Project.NarrowResult.IsSengleNum, newListStr, App.NarrowFourPK10Project.NarrowResult.NarrowResultList)));
                    Messages.ShowTip(KWString.ClipboardPicking, this.TB_TabControl);
                }
                else if (menuTag == KWString.Statistics)
                {
                    this.CT_ResourceHandle.LoadMatchDataB(App.NarrowFourPK10Project.NarrowResult.NarrowResultList);
                }
            }
            catch (Exception)
            {
                Messages.ShowTip(KWString.ConnectClipboardSysteamError, this.TB_TabControl);
            }
        }

        private void StartNarrow_Click(object sender, RoutedEventArgs e)
        {
            this.StartNarrowThread(false, null);
        }

        private void CT_ResourceHandle_ResourceHandleClickEvent(object sender, EventArgs e)
        {
            this.StartNarrowThread(true, sender);
        }

        /// <summary>
        /// 启动缩水线程
        /// </summary>
        private void StartNarrowThread(bool isResourceHandle, object handleType)
        {
            // Aborting and then joining the previous worker makes sure two workers never write the
            // shared result list at the same time.
            if (this.thread != null)
            {
                this.thread.Abort();
                this.thread.Join();
            }

            // The list, its length and the page are reset before the new worker starts, so the old
            // result is not shown while the run is going.
            App.NarrowFourPK10Project.NarrowResult.NarrowResultList.Clear();
            App.NarrowFourPK10Project.NarrowResult.NarrowResultListLength = 0;
            this.DP_DataPager.SelectPage = 0;

            if (isResourceHandle)
            {
                // The handle type travels as the thread argument and is checked inside
                // ResourceHandleThread.
                this.thread = new System.Threading.Thread(new ParameterizedThreadStart(ResourceHandleThread));
                this.thread.IsBackground = true;
                this.thread.Start(handleType);
            }
            else
            {
                // Started without an argument, so obj is null in IsNarrowType and is not read.
                this.thread = new System.Threading.Thread(new ParameterizedThreadStart(IsNarrowType));
                this.thread.IsBackground = true;
                this.thread.Start();
            }
        }

        private void ResourceHandleThread(object obj)
        {
            // Any other argument ends the worker at once, leaving the list empty as
            // StartNarrowThread left it and the pager unrefreshed.
            if (!(obj is ENarrowResourHandleType))
            {
                return;
            }

            // The two DaDiJiHe narrow values are combined by the chosen handle type, and the
            // returned list replaces the project's list reference.
            List<string[]> newList = ((ICore)new CoreMeth()).NarrowResourceHandle((ENarrowResourHandleType)obj, App.NarrowFourPK10Project.NarrowResult.IsSengleNum, App.NarrowFourPK10Project.DaDiJiHe1.NarrowValue, App.NarrowFourPK10Project.DaDiJiHe2.NarrowValue);
            App.NarrowFourPK10Project.NarrowResult.NarrowResultList = newList;
            App.NarrowFourPK10Project.NarrowResult.NarrowResultListLength = newList.Count;

            // The pager belongs to the UI thread, so the refresh is marshalled there; Invoke
            // blocks the worker until it finishes.
            Application.Current.Dispatcher.Invoke(new Action(delegate
            {
                this.SetDataPagerShow();
            }));
        }

        private void IsNarrowType(object obj)
        {
            ((ICore)new CoreMeth()).StartNarrow(ENarrowToolType.Narrow4D_PK10);

            // The pager is refreshed from whatever list the project holds after StartNarrow
            // returns.
            Application.Current.Dispatcher.Invoke(new Action(delegate
            {
                this.SetDataPagerShow();
            }));
        }


        private void SetDataPagerShow()
        {
            int count = App.NarrowFourPK10Project.NarrowResult.NarrowResultList.Count;
            // The page count is count divided by PageLength, rounded up. For example, 2500 items
            // give 2, then 3 after the remainder check; 2000 items give exactly 2; 0 items give 0
            // with the minimum page also 0.
            int maxPage = count / PageLength;

            this.DP_DataPager.MinDataPage = (count < 1) ? 0 : 1;
            if (count % PageLength > 0)
            {
                maxPage++;
            }

            this.DP_DataPager.MaxDataPage = maxPage;
            this.DP_DataPager.SelectPage = (count < 1) ? 0 : 1;
            this.TB_NarrowResult.ScrollToHome();
            GC.Collect();
        }


        /// <summary>
        /// 请求现实第N页数据
        /// </summary>
        private void DataPager_DataPageChangle(object sender, RoutedEventArgs e)
        {
            // The sender carries the 1-based page number as a boxed int.
            int pageIndex = (int)sender;
            List<string> strList = new List<string>();
            if (App.NarrowFourPK10Project.NarrowResult.NarrowResultList.Count > 0)
            {
                // The start index is (page - 1) * 1000, so page 3 starts at item 2000 and stops
                // after 1000 lines or at the end of the list.
                for (int i = ((pageIndex * PageLength) - PageLength); i < App.NarrowFourPK10Project.NarrowResult.NarrowResultList.Count; i++)
                {
                    // Each combination becomes one line, with its numbers joined by
                    // IntervalSymbolOne.
                    strList.Add(string.Join(KWString.IntervalSymbolOne, App.NarrowFourPK10Project.NarrowResult.NarrowResultList[i]));
                    if (strList.Count >= PageLength)
                    {
                        break;
                    }
                }
            }

            this.TB_NarrowResult.Text = string.Join(Environment.NewLine, strList);
            strList.Clear();
        }

        private void ClearClipboard_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Writes the same joined text as the clipboard copy to a file in the temp path
                // instead; failures show the same tip.
                string picking = PublicExtendedFun.LotteryToSpiltGroup(App.NarrowFourPK10Project.NarrowResult.NarrowResultList);
                ((ICpApi)new CpApi()).SaveTextFile(KWString.TempPath + KWString.ConstClipboard, picking);
            }
            catch (Exception)
            {
                Messages.ShowTip(KWString.ConnectClipboardSysteamError, this.TB_TabControl);
            }
        }

        private void DisplayExst_Click(object sender, RoutedEventArgs e)
        {
            // Parses the typed text against the PK10 four-position base set; only the first parsed
            // combination is used, or an empty one if nothing parsed.
            List<string[]> numStr = PublicExtendedFun.GetBaseNumberString(EGameTypeGroup.PK10, 4);

            numStr = new CpApi().LotteryFormat(this.TB_MoneyNum.Text, true, numStr);
            string[] numOut = (numStr.Count > 0) ? numStr[0] : new string[0];
            // Writes the normalized numbers back into the box without separators.
            this.TB_MoneyNum.Text = string.Concat(numOut);

            string errStr = string.Join(KWString.IntervalSymbolOne, numOut);
            // Finds the combination by comparing joined strings, so the typed text must match a
            // result line exactly after formatting.
            int numInt = App.NarrowFourPK10Project.NarrowResult.NarrowResultList.Select(item => string.Join(KWString.IntervalSymbolOne, item)).ToList().IndexOf(errStr);

            if (numInt < 0)
            {
                errStr = string.Format(KWString.ExstNotInList, errStr);
                Messages.ShowBox(null, errStr, KWString.Notice, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            else
            {
                // The list index maps to a 1-based page, e.g. index 2500 gives 2500 / 1000 + 1 =
                // page 3.
                this.DP_DataPager.SelectPage = (numInt / PageLength) + 1;
                this.TB_NarrowResult.Focus();
                // The position is looked up in the text box's current contents so the match can be
                // selected and scrolled into view.
                numInt = this.TB_NarrowResult.Text.IndexOf(errStr);
                this.TB_NarrowResult.Select(numInt, errStr.Length);
                this.TB_NarrowResult.ScrollToLine(this.TB_NarrowResult.GetLineIndexFromCharacterIndex(numInt));

                errStr = string.Format(KWString.ExstErr, errStr);
                Messages.ShowBox(null, errStr, KWString.Notice, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        private void ResourceHandle_Copy_Click(object sender, RoutedEventArgs e)
        {
            // Clears both error indexes and resets every filter control on the tab, then disables
            // the resource-number control.
            App.NarrowFourPK10Project.NarrowResult.ErrorIndexA = 0;
            App.NarrowFourPK10Project.NarrowResult.ErrorIndexB = 0;
            this.CT_FourBasics.ResetControls();
            this.CT_FourMatc.ClearCustomControls();
            this.CT_FourConnectTwo.ResetControls();
            this.CT_FourConnectThree.ResetControls();
            this.CT_ResourceNums.ControlDisabled();
            GC.Collect();
        }
        #endregion

    }

}
