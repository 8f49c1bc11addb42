/*
 * Shows and works on the shared three-digit K3 narrow result held in App.NarrowThreeK3Project. A
 * narrow run or a resource-handle run is computed on a background worker thread. The code clears
 * the stored list before starting a worker, lets the worker fill or replace it, and then marshals
 * a refresh back to the UI thread. The refresh sets the pager's page range. The page handler
 * writes at most 1000 joined rows of the selected page into the result text box. Copy, export and
 * number lookup all read the same stored list, so each sees whatever the last run left there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using zalvaVia;
using zenleNo.Classs;

namespace solreTra.ViewNarrow.K3.NarrowThree
{
    /// <summary>
    /// ThreeMain.xaml 的交互逻辑
    /// </summary>
    public partial class ThreeMain : UserControl
    {
        /// <summary>
        /// Holds the single worker. StartNarrowThread stops and joins it before starting another,
        /// so only one computation writes the shared result at a time.
        /// </summary>
        private Thread narrowThread;

        public ThreeMain()
        {
            /*
             * 初始化界面
             */
            this.InitializeComponent();
            /*
             * 绑定全局配置类
             */
            this.DataContext = App.NarrowThreeK3Project;
            // Clicks on the resource-handle control go through the same threaded path as the
            // narrow button, and the event sender carries the handle type.
            this.CT_ResourceHandle.ResourceHandleClickEvent += this.CT_ResourceHandle_ResourceHandleClickEvent;
        }

        /// <summary>
        /// 复制之前保证作用域未被修改 或刷新
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Copies the whole result list, not just the visible page. Any exception, such as
                // a result object that is not a NarrowResult, ends in the error tip.
                string CopyText = PublicExtendedFun.LotteryToSpiltGroup(((zenleNo.Classs.NarrowResult)App.NarrowThreeK3Project.NarrowResult).NarrowResultList);
                Clipboard.SetDataObject(CopyText);
                lanroNo.Messages.ShowTip("复制成功!", TB_TabControl);
            }
            catch (Exception)
            {
                lanroNo.Messages.ShowTip("数据操作异常!", TB_TabControl);
            }
        }
        /// <summary>
        /// 选择快捷添加过滤数据
        /// </summary>
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The menu item's Tag picks the action. A Tag other than M1, M2 or M3 does
                // nothing, while a null Tag or a sender that is not a MenuItem throws and shows
                // the error tip.
                string clickInfo = (sender as MenuItem).Tag.ToString();
                switch (clickInfo)
                {
                    case "M1":
                        {
                            //生成全部号码 与当前结果运算后复制
                            bool DESC = false;
                            // The full number space is built for the app's current game type group
                            // rather than for K3 as in the lookup below.
                            List<string[]> baseNumber = PublicExtendedFun.GetBaseNumberString(App.AppCoreProject.GameTypeGroup, 3);
                            // DESC stays false, so this call receives true and the handle call
                            // below receives false.
                            List<string[]> newNarrowResult = new lanleTor.CpApi().GetLotteryNumberList(false, !DESC, baseNumber);
                            // The whole number space is combined with the current results through
                            // the ExceptB handle type, and the output is copied. The stored
                            // results are not changed.
                            string CopyText = PublicExtendedFun.LotteryToSpiltGroup(((dradaVia.ICore)new dradaVia.CoreMeth()).NarrowResourceHandle(zenleNo.Enums.ENarrowResourHandleType.ExceptB, DESC, newNarrowResult, ((zenleNo.Classs.NarrowResult)App.NarrowThreeK3Project.NarrowResult).NarrowResultList));
                            Clipboard.SetDataObject(CopyText);
                            lanroNo.Messages.ShowTip("复制成功!", TB_TabControl);
                        }
                        break;
                    case "M2":
                        {
                            // M2 and M3 pass the current results to the resource control as its A
                            // or B data without recomputing anything.
                            CT_ResourceHandle.LoadMatchDataA(((zenleNo.Classs.NarrowResult)App.NarrowThreeK3Project.NarrowResult).NarrowResultList);
                        }
                        break;
                    case "M3":
                        {
                            CT_ResourceHandle.LoadMatchDataB(((zenleNo.Classs.NarrowResult)App.NarrowThreeK3Project.NarrowResult).NarrowResultList);
                        }
                        break;
                }
            }
            catch (Exception)
            {
                lanroNo.Messages.ShowTip("数据操作异常!", TB_TabControl);
            }

        }
        /// <summary>
        /// 开始缩水
        /// </summary>
        private void Narrow_Click(object sender, RoutedEventArgs e)
        {
            StartNarrowThread(false, null);
        }
        /// <summary>
        /// 资源处理 sender为处理类型
        /// </summary>
        private void CT_ResourceHandle_ResourceHandleClickEvent(object sender, EventArgs e)
        {
            StartNarrowThread(true, sender);
        }
        /// <summary>
        /// 停止上一个线程 清空结果后在后台线程中计算
        /// </summary>
        private void StartNarrowThread(bool isResourceHandle, object handleType)
        {
            // The old worker is joined before the list it may still be writing is cleared.
            if (narrowThread != null)
            {
                narrowThread.Abort();
                narrowThread.Join();
            }
            ((zenleNo.Classs.NarrowResult)App.NarrowThreeK3Project.NarrowResult).NarrowResultList.Clear();
            ((zenleNo.Classs.NarrowResult)App.NarrowThreeK3Project.NarrowResult).NarrowResultListLength = 0;
            // Page 0 is the no-data state, matching the rule the refresh applies when the list is
            // empty.
            DP_DataPager.SelectPage = 0;
            if (isResourceHandle)
            {
                narrowThread = new Thread(new ParameterizedThreadStart(ResourceHandleThreadMethod));
                // Background threads do not keep the process alive when the window closes.
                narrowThread.IsBackground = true;
                narrowThread.Start(handleType);
            }
            else
            {
                narrowThread = new Thread(new ParameterizedThreadStart(NarrowThreadMethod));
                narrowThread.IsBackground = true;
                narrowThread.Start();
            }
        }
        /// <summary>
        /// 缩水线程
        /// </summary>
        private void NarrowThreadMethod(object obj)
        {
            ((dradaVia.ICore)new dradaVia.CoreMeth()).StartNarrow(zenleNo.Enums.ENarrowToolType.Narrow3D_K3);
            // Invoke is synchronous, so the worker ends only after the pager and text box have
            // been updated on the UI thread.
            Application.Current.Dispatcher.Invoke(new Action(() => { Task_NarrowResultDataRefresh(); }), new object[0]);
        }
        /// <summary>
        /// 资源处理线程
        /// </summary>
        private void ResourceHandleThreadMethod(object obj)
        {
            // A sender that is not a handle-type enum value leaves the cleared list in place and
            // skips the refresh.
            if (!(obj is zenleNo.Enums.ENarrowResourHandleType))
            {
                return;
            }
            // Combines the NarrowValue of the two ConnectMatc sets using the chosen handle type.
            // The result then replaces the stored list and its length.
            List<string[]> result = ((dradaVia.ICore)new dradaVia.CoreMeth()).NarrowResourceHandle((zenleNo.Enums.ENarrowResourHandleType)obj, false, ((zenleNo.Classs.ConnectMatc)App.NarrowThreeK3Project.DaDiJiHe1).NarrowValue, ((zenleNo.Classs.ConnectMatc)App.NarrowThreeK3Project.DaDiJiHe2).NarrowValue);
            ((zenleNo.Classs.NarrowResult)App.NarrowThreeK3Project.NarrowResult).NarrowResultList = result;
            ((zenleNo.Classs.NarrowResult)App.NarrowThreeK3Project.NarrowResult).NarrowResultListLength = result.Count;
            Application.Current.Dispatcher.Invoke(new Action(() => { Task_NarrowResultDataRefresh(); }), new object[0]);
        }
        /// <summary>
        /// 根据数据多少调整页码 并显示第一页
        /// </summary>
        private void Task_NarrowResultDataRefresh()
        {
            ////如果没有数据
            DP_DataPager.MinDataPage = ((zenleNo.Classs.NarrowResult)App.NarrowThreeK3Project.NarrowResult).NarrowResultList.Count < 1 ? 0 : 1;
            //根据数据多少调解页码显示
            int page = ((zenleNo.Classs.NarrowResult)App.NarrowThreeK3Project.NarrowResult).NarrowResultList.Count / 1000;
            // The page count is the ceiling of Count/1000. For example, 2500 rows give 2 plus 1
            // for the remainder, so 3 pages, and exactly 2000 rows give 2. An empty list gives 0
            // pages with a minimum page of 0.
            if ((((zenleNo.Classs.NarrowResult)App.NarrowThreeK3Project.NarrowResult).NarrowResultList.Count % 1000) > 0)
            {
                page = page + 1;
            }
            DP_DataPager.MaxDataPage = page;
            DP_DataPager.SelectPage = ((zenleNo.Classs.NarrowResult)App.NarrowThreeK3Project.NarrowResult).NarrowResultList.Count < 1 ? 0 : 1;
            // Returns the text box to its top so a new result is not shown at the old scroll
            // position.
            TB_NarrowResult.ScrollToHome();
            GC.Collect();
        }
        /// <summary>
        /// 翻页时只显示当前页的数据 每页1000条 防止卡顿
        /// </summary>
        private void DP_DataPager_DataPageChangle(object sender, RoutedEventArgs e)
        {
            // The sender is the 1-based page number as a boxed int. Any other type throws here.
            int page = (int)sender;
            List<string> saveLog = new List<string>();
            if (((zenleNo.Classs.NarrowResult)App.NarrowThreeK3Project.NarrowResult).NarrowResultList.Count >= 1)
            {
                // Page n starts at index (n-1)*1000. Page 3 starts at 2000 and stops after 1000
                // rows or at the end of the list. An empty list skips the loop and blanks the box.
                for (int i = page * 1000 - 1000; i < ((zenleNo.Classs.NarrowResult)App.NarrowThreeK3Project.NarrowResult).NarrowResultList.Count; i++)
                {
                    if (saveLog.Count >= 1000)
                    {
                        break;
                    }
                    // Each row's parts are joined with no separator, so a row of "1","2","3" shows
                    // as 123.
                    saveLog.Add(string.Concat(((zenleNo.Classs.NarrowResult)App.NarrowThreeK3Project.NarrowResult).NarrowResultList[i]));
                }
            }
            //文本值搬何
            TB_NarrowResult.Text = string.Join("\r\n", saveLog);
            saveLog.Clear();
        }

        /// <summary>
        /// 导出按钮
        /// </summary>
        private void out_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Export writes the same grouped text as the copy button to a fixed file name.
                string CopyText = PublicExtendedFun.LotteryToSpiltGroup(((zenleNo.Classs.NarrowResult)App.NarrowThreeK3Project.NarrowResult).NarrowResultList);
                ((lanleTor.ICpApi)new lanleTor.CpApi()).SaveTextFile("筛选结果.txt", CopyText);
            }
            catch (Exception)
            {
                lanroNo.Messages.ShowTip("数据操作异常!", TB_TabControl);
            }
        }

        /// <summary>
        /// 清除筛选条件
        /// </summary>
        private void cl_Click(object sender, RoutedEventArgs e)
        {
            ((zenleNo.Classs.NarrowResult)App.NarrowThreeK3Project.NarrowResult).ErrorIndexA = 0;
            ((zenleNo.Classs.NarrowResult)App.NarrowThreeK3Project.NarrowResult).ErrorIndexB = 0;
            // Only the two error indexes and the child controls are reset. The stored result list
            // is kept.
            CT_ThreeBasics.RebindCustomControls();
            CT_ResourceNums.ControlDisabled();
            GC.Collect();
        }
        /// <summary>
        /// 查询号码
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            string[] sss;
            string currenTnums = "";
            // The typed number is always parsed against the K3 number space of length 3, whatever
            // the app's current group is.
            List<string[]> baseNumber = PublicExtendedFun.GetBaseNumberString(zenleNo.Enums.EGameTypeGroup.K3, 3);
            //所有集合
            List<string[]> GJHZallnumList = new lanleTor.CpApi().LotteryFormat(TB_MoneyNum.Text, false, baseNumber);
            // Only the first parsed number is used. If parsing yields none, the search string is
            // empty.
            if (GJHZallnumList.Count > 0)
            {
                sss = GJHZallnumList[0];
            }
            else
            {
                sss = new string[0];
            }
            // Writes the parsed form back so the box shows exactly what is searched.
            TB_MoneyNum.Text = string.Concat(sss);
            currenTnums = string.Concat(sss);
            // Rows are joined the same way as in the page view, so string comparison matches the
            // displayed lines.
            List<string> GJHZresult = ((zenleNo.Classs.NarrowResult)App.NarrowThreeK3Project.NarrowResult).NarrowResultList.Select(s => { return string.Concat(s); }).ToList();
            int targetLineIndex = GJHZresult.IndexOf(currenTnums);
            if (targetLineIndex < 0)
            {
                currenTnums = string.Format("未找到号码:{0}", currenTnums);
                lanroNo.Messages.ShowBox(null, currenTnums, "查询号码", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }
            // Converts the list index to a 1-based page. For example, index 2500 gives 2500/1000+1
            // = 3.
            DP_DataPager.SelectPage = targetLineIndex / 1000 + 1;
            TB_NarrowResult.Focus();
            // The text box is searched again because selection needs a character offset within the
            // page text, not the list index.
            targetLineIndex = TB_NarrowResult.Text.IndexOf(currenTnums);
            TB_NarrowResult.Select(targetLineIndex, currenTnums.Length);
            // Scrolls to the line holding the selection so the match is visible even deep in a
            // 1000-row page.
            TB_NarrowResult.ScrollToLine(TB_NarrowResult.GetLineIndexFromCharacterIndex(targetLineIndex));
            currenTnums = string.Format("已找到号码:{0}", currenTnums);
            lanroNo.Messages.ShowBox(null, currenTnums, "查询号码", MessageBoxButton.OK, MessageBoxImage.Information);
        }
    }
}
