/*
 * Hosts the screen that runs a three-number 11X5 narrowing, or a resource-handling pass over two
 * number sets, and pages the resulting rows into a text box. All result state lives in the shared
 * NarrowResult object on App.NarrowThree11X5Project, so this control, its child controls and the
 * worker threads read and write the same list. The start button and the resource-handle control
 * both go through SetUseDataToEvent. It stops any running worker, clears the results and starts a
 * background thread. When that thread finishes, it calls SetDataPager on the UI dispatcher to
 * rebuild paging for the new list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using zalvaVia;
using zenleNo.Enums;
using lanroNo;
using zenleNo.Classs;
using dradaVia;
using lanleTor;

namespace solreTra.ViewNarrow.C11X5.NarrowThree
{
    /// <summary>
    /// ThreeMain.xaml 的交互逻辑
    /// </summary>
    public partial class ThreeMain : UserControl
    {
        /// <summary>
        /// Holds the single worker thread; each new run replaces it after the previous one has been
        /// stopped.
        /// </summary>
        private Thread ThreadToEvent;
        public ThreeMain()
        {
            this.InitializeComponent();
            // Binds the view to the same shared project object that NarrowResult reads, so
            // bindings and code see one state.
            this.DataContext = App.NarrowThree11X5Project;
            // Routes clicks from the embedded resource-handle control into the same worker path as
            // the start button, passing that control's sender along.
            this.CT_ResourceHandle.ResourceHandleClickEvent += new EventHandler(ResourceHandle_Click);
        }

        /// <summary>
        /// 当前缩水结果
        /// </summary>
        private NarrowResult NarrowResult
        {
            // Reads through to the shared project on every access rather than caching, so a result
            // list replaced by a worker is picked up here.
            get { return App.NarrowThree11X5Project.NarrowResult; }
        }

        #region 按钮事件

        /// <summary>
        /// 开始缩水
        /// </summary>
        private void StartNarrow_Click(object sender, RoutedEventArgs e)
        {
            SetUseDataToEvent(false, null);
        }

        /// <summary>
        /// 资源处理的按键
        /// </summary>
        private void ResourceHandle_Click(object sender, EventArgs e)
        {
            SetUseDataToEvent(true, sender);
        }

        /// <summary>
        /// 复制所有数据到剪贴板
        /// </summary>
        private void CopyResult_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Clipboard.SetDataObject(PublicExtendedFun.LotteryToSpiltGroup(this.NarrowResult.NarrowResultList));
                Messages.ShowTip("复制成功!", TB_TabControl);
            }
            catch (Exception) { Messages.ShowTip("操作异常!", TB_TabControl); }
        }

        /// <summary>
        /// 结果菜单的按键
        /// </summary>
        private void ResultMenu_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string tag = ((MenuItem)sender).Tag.ToString();
                if (tag == "CopyOther")
                {
                    bool isSengleNum = this.NarrowResult.IsSengleNum;
                    // Builds the base number strings for the current game type group, passing 3.
                    List<string[]> baseNumbers = PublicExtendedFun.GetBaseNumberString(App.AppCoreProject.GameTypeGroup, 3);
                    // Builds the full candidate list; the second argument is the inverse of the
                    // single-number flag from the current result.
                    List<string[]> lotNumber = new CpApi { }.GetLotteryNumberList(true, !isSengleNum, baseNumbers);
                    // ExceptB handling against the full number set gives the numbers that the
                    // current result set leaves out.
                    Clipboard.SetDataObject(PublicExtendedFun.LotteryToSpiltGroup(((ICore)new CoreMeth()).NarrowResourceHandle(
                        ENarrowResourHandleType.ExceptB, isSengleNum, lotNumber, this.NarrowResult.NarrowResultList)));
                    Messages.ShowTip("复制成功!", TB_TabControl);
                }
                else if (tag == "HandleOne")
                {
                    // Hands the current result rows to the resource-handle control as its first
                    // data set.
                    CT_ResourceHandle.LoadMatchDataA(this.NarrowResult.NarrowResultList);
                }
                else if (tag == "HandleTwo")
                {
                    // Hands the current result rows to the resource-handle control as its second
                    // data set.
                    CT_ResourceHandle.LoadMatchDataB(this.NarrowResult.NarrowResultList);
                }
            }
            catch (Exception) { Messages.ShowTip("操作异常!", TB_TabControl); }
        }

        /// <summary>
        /// 多个线程操作
        /// </summary>
        /// <param name="IsClickSp"></param>
        private void SetUseDataToEvent(bool IsClickSp, object sender)
        {
            //结束正在运行的线程
            if (ThreadToEvent != null)
            {
                // Aborts the previous worker, then joins it, so the old thread has ended before
                // the shared result list is cleared below.
                ThreadToEvent.Abort();
                ThreadToEvent.Join();
            }

            //清空结果
            this.NarrowResult.NarrowResultList.Clear();
            // Resets the count alongside the list so both describe the same empty result while the
            // new worker runs.
            this.NarrowResult.NarrowResultListLength = 0;

            //将分页设置为0
            DP_DataPager.SelectPage = 0;

            // A resource-handle run needs the sender as its thread argument; a plain narrowing run
            // ignores it and gets null.
            if (IsClickSp)
            {
                //代表是资源处理事件过来的
                ThreadToEvent = new Thread((o) => { SetThreeNarrowResourceHandle(o); });
            }
            else
            {
                ThreadToEvent = new Thread((o) => { NarrowThreeToThreeResolve(); });
            }

            ThreadToEvent.IsBackground = true;
            // The sender becomes the thread argument, which SetThreeNarrowResourceHandle expects
            // to be an ENarrowResourHandleType value.
            ThreadToEvent.Start(sender);
        }

        private void NarrowThreeToThreeResolve()
        {
            ((ICore)new CoreMeth()).StartNarrow(ENarrowToolType.Narrow3D_11X5);
            // The narrowing runs on the worker thread, but the pager and text box are UI controls,
            // so paging is marshalled back to the dispatcher.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                //最后设置分页
                this.SetDataPager();
            }));
        }

        /// <summary>
        /// 设置处理支持的号码  这是一个线程
        /// </summary>
        private void SetThreeNarrowResourceHandle(object NarrowHandleType)
        {
            // Any argument that is not an ENarrowResourHandleType ends the worker without touching
            // the results or the pager.
            if (!(NarrowHandleType is ENarrowResourHandleType)) { return; }

            //获取每行号码
            List<string[]> sequenceResults = ((ICore)new CoreMeth()).NarrowResourceHandle(
                (ENarrowResourHandleType)NarrowHandleType, this.NarrowResult.IsSengleNum,
                App.NarrowThree11X5Project.DaDiJiHe1.NarrowValue, App.NarrowThree11X5Project.DaDiJiHe2.NarrowValue);

            // Replaces the shared list with the handled rows and records their count before the UI
            // is refreshed.
            this.NarrowResult.NarrowResultList = sequenceResults;
            this.NarrowResult.NarrowResultListLength = sequenceResults.Count;

            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                //最后设置分页
                this.SetDataPager();
            }));
        }
        #endregion

        #region 分页索引改变时
        /// <summary>
        /// 按结果数量设置分页
        /// </summary>
        private void SetDataPager()
        {
            int count = this.NarrowResult.NarrowResultList.Count;
            // With no rows, the minimum, maximum and selected pages are all 0; otherwise paging
            // starts at page 1.
            DP_DataPager.MinDataPage = count < 1 ? 0 : 1;

            //1页代表1000条
            int pageCount = count / 1000;
            // Rounds the page count up. For example, 2500 rows give 2 full pages plus a 500-row
            // remainder, so there are 3 pages.
            if (count % 1000 > 0) { pageCount++; }
            DP_DataPager.MaxDataPage = pageCount;

            DP_DataPager.SelectPage = count < 1 ? 0 : 1;
            // Returns the text box to the top after the pager is reset to the first page.
            this.TB_NarrowResult.ScrollToHome();

            //释放内存
            System.GC.Collect();
        }

        /// <summary>
        /// 显示当前页的号码
        /// </summary>
        void DP_DataPager_DataPageChangle(object sender, RoutedEventArgs e)
        {
            //当前页
            int PageIndex = (int)sender;

            //当前要显示的号码集合列表
            List<string> lotteryNumStr = new List<string> { };
            // Renders nothing when the list is empty, so the text box is simply cleared.
            if (this.NarrowResult.NarrowResultList.Count >= 1)
            {
                //要显示号码开始
                int NumIndex = PageIndex * 1000 - 1000;
                for (; NumIndex < this.NarrowResult.NarrowResultList.Count; NumIndex++)
                {
                    // Stops once 1000 rows are collected, so the last page holds only the
                    // remainder.
                    if (lotteryNumStr.Count >= 1000) { break; }
                    // Each row's numbers are joined with commas, one row per line of text.
                    lotteryNumStr.Add(string.Join(",", this.NarrowResult.NarrowResultList[NumIndex]));
                }
            }
            this.TB_NarrowResult.Text = string.Join(Environment.NewLine, lotteryNumStr);
            lotteryNumStr.Clear();
        }
        #endregion

        #region 导出文本
        /// <summary>
        /// Writes every result row, comma-joined, through the library's text-file save.
        /// </summary>
        private void ExportText_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //导出号码前先创建一个字符串
                List<string> strArray = this.NarrowResult.NarrowResultList.Select(i => string.Join(",", i)).ToList();
                ((ICpApi)new CpApi { }).SaveTextFile("注数结果", strArray);
            }
            catch (Exception) { Messages.ShowTip("操作异常!", TB_TabControl); }
        }
        #endregion

        #region 富文本框操作
        //在结果中查找并选中指定号码
        private void SearchNum_Click(object sender, RoutedEventArgs e)
        {
            //格式化输入的号码
            List<string[]> baseNumbers = PublicExtendedFun.GetBaseNumberString(EGameTypeGroup.C11X5, 3);
            // Normalizes the typed number; if nothing parses, the search uses an empty number.
            List<string[]> formatNums = new CpApi { }.LotteryFormat(TB_MoneyNum.Text, true, baseNumbers);
            string[] searchNum = formatNums.Count > 0 ? formatNums[0] : new string[0];
            // Writes the normalized number back into the input box.
            TB_MoneyNum.Text = string.Concat(searchNum);
            string searchStr = string.Join(",", searchNum);

            //查询号码在结果中的位置
            int Index = this.NarrowResult.NarrowResultList.Select(i => string.Join(",", i)).ToList().IndexOf(searchStr);
            // The search compares the comma-joined input against each comma-joined row for an
            // exact whole-row match.
            if (Index < 0)
            {
                Messages.ShowBox(null, string.Format("没有对应注数的号码", searchStr), "提示", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            //跳转到号码所在的页
            DP_DataPager.SelectPage = Index / 1000 + 1;
            this.TB_NarrowResult.Focus();

            //查询号码在文本中的位置
            Index = this.TB_NarrowResult.Text.IndexOf(searchStr);

            //选中指定字符串
            this.TB_NarrowResult.Select(Index, searchStr.Length);

            //滚动到当前位置
            this.TB_NarrowResult.ScrollToLine(this.TB_NarrowResult.GetLineIndexFromCharacterIndex(Index));

            Messages.ShowBox(null, string.Format("已选中号码 {0}", searchStr), "提示", MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }
        #endregion

        #region 重置按钮
        private void Reset_Click(object sender, RoutedEventArgs e)
        {
            // Both error indices of the shared result go back to 0 before the child controls reset
            // their own settings.
            this.NarrowResult.ErrorIndexA = 0;

            this.NarrowResult.ErrorIndexB = 0;

            //设置所有的配置区域值为默认值

            this.CT_ThreeBasics.Reset_Grid();

            // The four-match control is reset through its ExecFunc call rather than a Reset_Grid
            // method.
            CT_FourMatc.ExecFunc();

            CT_ThreeConnectTwo.Reset_Grid();

            // The resource-number control is disabled as part of the reset.
            this.CT_ResourceNums.ControlDisabled();

            //释放内存
            System.GC.Collect();
        }
        #endregion   
    }
}
