/*
 * Runs the narrowing step or a resource-handling step on a background thread and shows the results
 * held in App.NarrowThreeKL10Project.NarrowResult.NarrowResultList 1000 entries per page in a text
 * box. RunDataThread stops any running worker, empties the shared list and resets the pager before
 * it starts a new worker. Each worker ends by dispatching showData, which sets the pager bounds on
 * the UI thread. DP_DataPager_DataPageChangle then turns the chosen page into tab-separated lines.
 * The button handlers copy, search, clear or save that same shared list.
 */
using zalvaVia;
using dradaVia;
using lanleTor;
using System;
using System.Windows;
using System.Windows.Controls;
using zenleNo.Enums;
using System.Linq;
using System.Collections.Generic;
using zalvaVia.NarrowTools.KL10;
using zenleNo.Classs;
using Task = System.Threading.Tasks.Task;
using Thread = System.Threading.Thread;
using lanroNo.Controls;
using lanroNo;
using zenleNo;
using solreTra.ViewNarrow.KL10.NarrowThree;

namespace solreTra.ViewNarrow.KL10.NarrowThree
{
    /// <summary>
    /// ThreeMain.xaml 的交互逻辑
    /// </summary>
    public partial class ThreeMain : UserControl
    {
        #region 初始化页面具体组件
        public ThreeMain()
        {
            this.InitializeComponent();
            // Bindings in the XAML therefore read and write the same project object that the
            // worker threads fill.
            this.DataContext = App.NarrowThreeKL10Project;
            // A click on the resource control starts resource handling with the sender passed
            // through, and ChangeData only acts when that sender is an ENarrowResourHandleType.
            this.CT_ResourceHandle.ResourceHandleClickEvent += CT_ResourceHandle_ResourceHandleClickEvent;
        }
        #endregion
        #region 按钮事件
        /// <summary>
        /// 查看统计按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_StaButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Copies the whole result list, grouped by LotteryToSpiltGroup. Any exception ends
                // in the failure tip instead.
                Clipboard.SetDataObject(PublicExtendedFun.LotteryToSpiltGroup(App.NarrowThreeKL10Project.NarrowResult.NarrowResultList));
                Messages.ShowTip("已将信息拷贝至剪切板上", this.TB_TabControl);
            }
            catch (Exception)
            {
                Messages.ShowTip("操作失败请检查参数", this.TB_TabControl);
            }
        }
        /// <summary>
        /// 拷贝号码资源
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Copy(object sender, RoutedEventArgs e)
        {
            try
            {
                // The menu Tag picks the action; the strings match the Tag values in the XAML.
                string copyType = (sender as MenuItem).Tag.ToString();

                if (copyType == "CopyLatelyResult")
                {
                    // The single-number flag is used in two places: it is negated for the draw
                    // request and passed as-is to the ExceptB handling of the fetched numbers
                    // against the current results.
                    var isOneTimes = App.NarrowThreeKL10Project.NarrowResult.IsSengleNum;
                    var LotteryNum = PublicExtendedFun.GetBaseNumberString(App.AppCoreProject.GameTypeGroup, 3);
                    var getRes = new CpApi().GetLotteryNumberList(true, !isOneTimes, LotteryNum);
                    Clipboard.SetDataObject(PublicExtendedFun.LotteryToSpiltGroup(((ICore)new CoreMeth()).NarrowResourceHandle(ENarrowResourHandleType.ExceptB, isOneTimes, getRes, App.NarrowThreeKL10Project.NarrowResult.NarrowResultList)));
                    Messages.ShowTip("已将信息拷贝至剪切板上", this.TB_TabControl);
                }
                else if (copyType == "One")
                {
                    // ToList hands the control a separate list, so a later Clear of
                    // NarrowResultList in RunDataThread does not empty what the control received.
                    this.CT_ResourceHandle.LoadMatchDataA(App.NarrowThreeKL10Project.NarrowResult.NarrowResultList.ToList());
                }
                else if (copyType == "CopyLatelyTrueResult")
                {
                    this.CT_ResourceHandle.LoadMatchDataB(App.NarrowThreeKL10Project.NarrowResult.NarrowResultList.ToList());
                }
            }
            catch (Exception)
            {
                Messages.ShowTip("操作失败请检查参数", this.TB_TabControl);
            }
        }
        /// <summary>
        /// 开始缩水
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_StartButton_Click(object sender, RoutedEventArgs e)
        {
            RunDataThread(false, null);
        }
        /// <summary>
        /// 查找数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_SelNum(object sender, RoutedEventArgs e)
        {
            // Only the first group parsed from the input is used. If nothing parses, an empty
            // array is searched and written back.
            List<string[]> LotteryNum = new CpApi().LotteryFormat(this.TB_MoneyNum.Text, true, PublicExtendedFun.GetBaseNumberString(EGameTypeGroup.KL10, 3));
            string[] funNum = LotteryNum.Count > 0 ? LotteryNum[0] : new string[0];
            // Writes the normalized number back into the input box.
            this.TB_MoneyNum.Text = string.Concat(funNum);
            string findNum = string.Join("\t", funNum);
            // Entries are joined with tabs, the same form each page line uses, so the joined
            // string can also be found in the page text. The search is a linear scan, and -1 means
            // not found.
            int numIndex = App.NarrowThreeKL10Project.NarrowResult.NarrowResultList.Select(x => string.Join("\t", x)).ToList().IndexOf(findNum);
            if (numIndex >= 0)
            {
                // Pages hold 1000 entries and start at 1, so index 2500 gives 2500 / 1000 + 1 = 3.
                this.DP_DataPager.SelectPage = numIndex / 1000 + 1;
                this.TB_NarrowResult.Focus();
                // Finds the first occurrence of the joined number in the text box and selects it.
                int selStart = this.TB_NarrowResult.Text.IndexOf(findNum);
                this.TB_NarrowResult.Select(selStart, findNum.Length);
                // The character offset is turned into a line index so the selected number can be
                // scrolled into view.
                int lineIndex = this.TB_NarrowResult.GetLineIndexFromCharacterIndex(selStart);
                this.TB_NarrowResult.ScrollToLine(lineIndex);
                Messages.ShowBox(null, string.Format("已在资源中找到\"{0}\"的号码!", findNum), "提示", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            else
            {
                Messages.ShowBox(null, string.Format("资源中未查到\"{0}\"的号码!", findNum), "提示", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }
        /// <summary>
        /// 清空
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_ClearButton_Click(object sender, RoutedEventArgs e)
        {
            // Resets both error indexes to 0, then clears the basics control and disables the
            // resource-number control.
            App.NarrowThreeKL10Project.NarrowResult.ErrorIndexA = 0;
            App.NarrowThreeKL10Project.NarrowResult.ErrorIndexB = 0;
            this.CT_ThreeBasics.clearResult();
            this.CT_ResourceNums.ControlDisabled();
            System.GC.Collect();
        }
        #endregion
        #region 资源器件事件
        /// <summary>
        /// 资源器件消息事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CT_ResourceHandle_ResourceHandleClickEvent(object sender, EventArgs e)
        {
            RunDataThread(true, sender);
        }
        #endregion
        #region 页面数据切换
        /// <summary>
        /// 后台执行线程
        /// </summary>
        Thread DataRefreshThread;
        /// <summary>
        /// 缩水或资源处理
        /// </summary>
        /// <param name="refrash">是否资源处理(True:资源处理 False:开始缩水)</param>
        /// <param name="o">资源处理传参</param>
        private void RunDataThread(bool refrash, object o)
        {
            // Only one worker runs at a time. The old thread is aborted and joined before the
            // shared list is cleared, so it cannot keep writing into the list while it is being
            // reset.
            if (DataRefreshThread != null)
            {
                DataRefreshThread.Abort();
                DataRefreshThread.Join();
            }
            // The list is emptied and the pager set to page 0 before the new work starts, so the
            // old results are not left on show.
            App.NarrowThreeKL10Project.NarrowResult.NarrowResultList.Clear();
            App.NarrowThreeKL10Project.NarrowResult.NarrowResultListLength = 0;
            this.DP_DataPager.SelectPage = 0;
            if (refrash)
            {
                // Background threads do not keep the process alive when the application exits.
                DataRefreshThread = new Thread(ChangeData)
                {
                    IsBackground = true
                };
                DataRefreshThread.Start(o);
            }
            else
            {
                DataRefreshThread = new Thread(StartNarrowData)
                {
                    IsBackground = true
                };
                DataRefreshThread.Start();
            }
        }
        /// <summary>
        /// 执行缩水并刷新结果
        /// </summary>
        /// <param name="o"></param>
        private void StartNarrowData(object o)
        {
            ((ICore)new CoreMeth()).StartNarrow(ENarrowToolType.Narrow3D_KL10);
            // Pager and text box must be changed on the dispatcher thread. Invoke blocks this
            // worker until showData returns.
            Application.Current.Dispatcher.Invoke(new Action(showData));
        }
        /// <summary>
        /// 切换数据
        /// </summary>
        /// <param name="o"></param>
        private void ChangeData(object o)
        {
            if (!(o is ENarrowResourHandleType))
            {
                return;
            }
            // Handles the two DaDiJiHe value sets with the chosen type, then replaces the shared
            // list and its length with the result.
            var backData = ((ICore)new CoreMeth()).NarrowResourceHandle((ENarrowResourHandleType)o, App.NarrowThreeKL10Project.NarrowResult.IsSengleNum, App.NarrowThreeKL10Project.DaDiJiHe1.NarrowValue, App.NarrowThreeKL10Project.DaDiJiHe2.NarrowValue);
            App.NarrowThreeKL10Project.NarrowResult.NarrowResultList = backData;
            App.NarrowThreeKL10Project.NarrowResult.NarrowResultListLength = backData.Count;
            Application.Current.Dispatcher.Invoke(new Action(showData));
        }
        /// <summary>
        /// 最终数据展示
        /// </summary>
        private void showData()
        {
            this.DP_DataPager.MinDataPage = App.NarrowThreeKL10Project.NarrowResult.NarrowResultList.Count < 1 ? 0 : 1;
            // The page count rounds up: 2500 entries give 2 full pages plus one for the remainder,
            // so 3. An empty list gives min, max and selected page all 0.
            var Max = App.NarrowThreeKL10Project.NarrowResult.NarrowResultList.Count / 1000;
            if (App.NarrowThreeKL10Project.NarrowResult.NarrowResultList.Count % 1000 > 0)
            {
                Max++;
            }
            this.DP_DataPager.MaxDataPage = Max;
            this.DP_DataPager.SelectPage = App.NarrowThreeKL10Project.NarrowResult.NarrowResultList.Count < 1 ? 0 : 1;
            this.TB_NarrowResult.ScrollToHome();
            System.GC.Collect();
        }
        /// <summary>
        /// 切换页码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DP_DataPager_DataPageChangle(object sender, RoutedEventArgs e)
        {
            // The pager passes the page number itself as the sender.
            var cd = (int)sender;
            List<string> nrls = new List<string>();
            // Page numbers are 1-based: page 3 starts at index 2000 and takes at most 1000
            // entries, so indexes 2000 to 2999. Page 0, used when the list is empty, gives a start
            // of -1000, so the loop also stops on a negative index.
            for (int a = cd * 1000 - 1000; a >= 0 && a < App.NarrowThreeKL10Project.NarrowResult.NarrowResultList.Count; a++)
            {
                // Each entry becomes one tab-separated line, the form Btn_SelNum searches for.
                nrls.Add(string.Join("\t", App.NarrowThreeKL10Project.NarrowResult.NarrowResultList[a]));
                if (nrls.Count >= 1000)
                {
                    break;
                }
            }
            if (nrls.Count < 1)
            {
                // An empty page, such as page 0 or a page beyond the list, clears the text box.
                this.TB_NarrowResult.Text = "";
                return;
            }
            this.TB_NarrowResult.Text = string.Join(Environment.NewLine, nrls);
            nrls.Clear();
            nrls = null;

        }
        #endregion
        private void Btn_CopyNarrowResult(object sender, RoutedEventArgs e)
        {
            try
            {
                // Saves the grouped results to the file given by EFilePath.SaveLotteryDataResult.
                // Any exception shows the failure tip.
                var backData = PublicExtendedFun.LotteryToSpiltGroup(App.NarrowThreeKL10Project.NarrowResult.NarrowResultList);
                ((ICpApi)new CpApi()).SaveTextFile(lanleTor.EFilePath.SaveLotteryDataResult, backData);
            }catch(Exception ex)
            {
                Messages.ShowTip("操作失败请检查参数", this.TB_TabControl);
            }
        }
    }
}
