/*
 * Drives a WPF panel for the C11X5 NarrowFour tool, reading and writing the result list held by
 * App.NarrowFour11X5Project. Button and resource-control events clear that list and start one
 * background thread. The thread either runs the whole narrowing or a resource operation on two
 * sets, then invokes back onto the UI thread to rebuild the pager. Page changes cut the list into
 * blocks of 1000 lines for TB_NarrowResult, while the copy, save, search and menu actions read the
 * current list. Only one worker runs at a time, because each start aborts and joins the previous
 * one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using zalvaVia;
using zenleNo.Enums;
using zenleNo.Classs;
using lanroNo;
using dradaVia;
using lanleTor;
using System.Threading;
using NarrowFourTool = zalvaVia.NarrowTools.C11X5.NarrowFour;

namespace solreTra.ViewNarrow.C11X5.NarrowFour
{
    /// <summary>
    /// NarrowFour.xaml 的交互逻辑
    /// </summary>
    public partial class FourMain : UserControl
    {
        #region 属性

        /// <summary>
        /// Holds the single worker thread; it is replaced on every run and never cleared, so a
        /// finished thread is still aborted and joined before the next start.
        /// </summary>
        private Thread Thread_NarrowHandle;

        #endregion

        #region 构造与析构

        /// <summary>
        /// 窄式操作类
        /// </summary>
        public FourMain()
        {
            // The shared project object becomes the DataContext, so bindings in the XAML read and
            // write the same state that the handlers below cast to NarrowFourTool.
            InitializeComponent();
            ///初始化数据与控件
            DataContext = App.NarrowFour11X5Project;
            ///为资源文件操作控件添加事件
            CT_ResourceHandle.ResourceHandleClickEvent += new EventHandler(CT_ResourceHandle_ResourceHandleClickEvent);
        }

        #endregion

        #region 事件

        private void Button_DxykBGal_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Each result is an array of number strings; LotteryToSpiltGroup turns the whole
                // list into one text that goes on the clipboard.
                var message = PublicExtendedFun.LotteryToSpiltGroup(((NarrowFourTool)App.NarrowFour11X5Project).NarrowResult.NarrowResultList);
               Clipboard.SetDataObject(message);
                Messages.ShowTip("复制成功！", TB_TabControl);
            }
            catch (Exception )
            {
                Messages.ShowTip("复制失败！", TB_TabControl);
            }
        }

        /// <summary>
        /// 保存号码到文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_DxykBcWj_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Builds the same text as the clipboard copy and writes it to NarrowResult.txt
                // through ICpApi.
                var message = PublicExtendedFun.LotteryToSpiltGroup(((NarrowFourTool)App.NarrowFour11X5Project).NarrowResult.NarrowResultList);
                ((ICpApi)new CpApi()).SaveTextFile("NarrowResult.txt", message);
            }
            catch (Exception )
            {
                Messages.ShowTip("复制失败！", TB_TabControl);
            }
        }

        private void MenuItem_Click_ResourceType(object sender, RoutedEventArgs e)
        {
            try
            {
                // The menu item's Tag picks the action; a tag not listed below does nothing.
                var strTag = ((MenuItem)sender).Tag.ToString();
                if (strTag == "ChangColor")
                {
                    CT_ResourceHandle.LoadMatchDataA(((NarrowFourTool)App.NarrowFour11X5Project).NarrowResult.NarrowResultList);
                    return;
                }
                else if (strTag == "QiuoBian1GeShi") ///这个是组选
                {
                    var blnFlag = ((NarrowFourTool)App.NarrowFour11X5Project).NarrowResult.IsSengleNum;  ///是否是单式的标记
                    // Gets the base numbers for the current game type with 4 as the count, expands
                    // them into a full number list and passes it with the current results to
                    // NarrowResourceHandle as ExceptB. The returned list goes to the clipboard and
                    // is not stored as the new result.
                    var NumberStrList = PublicExtendedFun.GetBaseNumberString(((AppCore)App.AppCoreProject).GameTypeGroup, 4);
                    var ListNum = new lanleTor.CpApi().GetLotteryNumberList(true, !blnFlag, NumberStrList);
                    Clipboard.SetDataObject(PublicExtendedFun.LotteryToSpiltGroup(((ICore)new CoreMeth()).NarrowResourceHandle(ENarrowResourHandleType.ExceptB, blnFlag, ListNum, ((NarrowFourTool)App.NarrowFour11X5Project).NarrowResult.NarrowResultList)));
                    Messages.ShowTip("复制成功！", TB_TabControl);
                    return;
                }
                else if (strTag == "Push")
                {
                    CT_ResourceHandle.LoadMatchDataB(((NarrowFourTool)App.NarrowFour11X5Project).NarrowResult.NarrowResultList);
                    return;
                }
            }
            catch (Exception )
            {
                Messages.ShowTip("复制失败！", TB_TabControl);
            }
        }

        /// <summary>
        /// Shows page N as list indices (N-1)*1000 to N*1000-1. For example, page 3 gives pg =
        /// 3000, so the loop starts at 2000 and stops after 1000 items or at the end of the list.
        /// With an empty list the text box is cleared.
        /// </summary>
        private void DataPager_DataPageChangle(object sender, RoutedEventArgs e)
        {
            ///此方法实现分页本来是使用异步线程，基于性能考虑，因为常规窄式数据不大，分页最多不会超过1000条，不实现异步
            var el = new List<string>();  ///当前页的号码列表
            if (((NarrowFourTool)App.NarrowFour11X5Project).NarrowResult.NarrowResultList.Count >= 1)
            {
                ///获取当前页码
                var Tag_SelectIndex = (int)sender;
                ///按千位来的
                var pg = Tag_SelectIndex * 1000;  ///页码
                for (int i = pg - 1000; i < ((NarrowFourTool)App.NarrowFour11X5Project).NarrowResult.NarrowResultList.Count; i++)
                {
                    if (el.Count < 1000)
                    {
                        el.Add(string.Join(" ", ((NarrowFourTool)App.NarrowFour11X5Project).NarrowResult.NarrowResultList[i]));
                    }
                    else
                    {
                        break;
                    }
                }
            }
            TB_NarrowResult.Text = string.Join(Environment.NewLine, el);
            el.Clear();
        }

        /// <summary>
        /// 排除操作单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_DxykPlgZqk_Click(object sender, RoutedEventArgs e)
        {
            Thread_NarrowResourceHandle(false, null);
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_DxykResult_Click(object sender, RoutedEventArgs e)
        {
            ///这个是简单的检索，用户可随意输入结果，作为查询的依据
            var NumberStrList = PublicExtendedFun.GetBaseNumberString(EGameTypeGroup.C11X5, 4);
            // Parses the typed text as one C11X5 number and writes it back without separators. The
            // space-joined form is then searched for among the results, which are joined the same
            // way.
            List<string[]> numberList = new CpApi().LotteryFormat(TB_MoneyNum.Text, true, NumberStrList);
            var numberArray = numberList.Count > 0 ? numberList[0] : new string[0];
            TB_MoneyNum.Text = string.Concat(numberArray);
            string number = string.Join(" ", numberArray);
            int resultIndex = ((NarrowFourTool)App.NarrowFour11X5Project).NarrowResult.NarrowResultList.Select(x => string.Join(" ", x)).ToList().IndexOf(number);
            if (resultIndex < 0)
            {
                number = string.Format("{0}彩票号码无匹配结果", number);
                Messages.ShowBox((UIElement)null, number, "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            // Matches the 1000-per-page slicing: for example, result index 2345 gives page 2345 /
            // 1000 + 1 = 3.
            DP_DataPager.SelectPage = resultIndex / 1000 + 1;
            TB_NarrowResult.Focus();
            // The index is reused as a character position in the text box, so selecting and
            // scrolling act on the first place where the number appears in the displayed text.
            resultIndex = TB_NarrowResult.Text.IndexOf(number);
            TB_NarrowResult.Select(resultIndex, number.Length);
            TB_NarrowResult.ScrollToLine(TB_NarrowResult.GetLineIndexFromCharacterIndex(resultIndex));
            number = string.Format("{0}", number);
            Messages.ShowBox((UIElement)null, number, "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        #endregion

        #region 方法

        /// <summary>
        /// A click on CT_ResourceHandle passes the sender as the thread parameter; the worker only
        /// acts when that value is an ENarrowResourHandleType.
        /// </summary>
        private void CT_ResourceHandle_ResourceHandleClickEvent(object sender, EventArgs e)
        {
            Thread_NarrowResourceHandle(true, sender);
        }

        /// <summary>
        /// The earlier worker is aborted and joined first, so it cannot write to the result list
        /// after it has been cleared. The pager is then reset to 0. If p_Flag is true, the object
        /// overload of this method runs with p_Param; otherwise the full narrowing run starts.
        /// </summary>
        private void Thread_NarrowResourceHandle(bool p_Flag, object p_Param)
        {
            if (Thread_NarrowHandle != null)
            {
                Thread_NarrowHandle.Abort();
                Thread_NarrowHandle.Join();
            }
            ((NarrowFourTool)App.NarrowFour11X5Project).NarrowResult.NarrowResultList.Clear();
            ((NarrowFourTool)App.NarrowFour11X5Project).NarrowResult.NarrowResultListLength = 0;
            DP_DataPager.SelectPage = 0;
            if (p_Flag)
            {
                ///进行方案操作的线程
                Thread_NarrowHandle = new Thread(new ParameterizedThreadStart(Thread_NarrowResourceHandle));
                ///只开放后台线程
                Thread_NarrowHandle.IsBackground = true;
                Thread_NarrowHandle.Start(p_Param);
            }
            else
            {
                Thread_NarrowHandle = new Thread(new ParameterizedThreadStart(Thread_NarrowToolRun));
                Thread_NarrowHandle.IsBackground = true;
                Thread_NarrowHandle.Start();
            }
        }

        /// <summary>
        /// Runs on the background thread. StartNarrow fills the shared results, and
        /// Dispatcher.Invoke then moves the pager update onto the UI thread, because WPF controls
        /// may only be touched there.
        /// </summary>
        private void Thread_NarrowToolRun(object p_Param)
        {
            ///初始化窄式操作
            ((ICore)new CoreMeth()).StartNarrow(ENarrowToolType.Narrow4D_11X5);
            ///处理数据
            Application.Current.Dispatcher.Invoke(new Action(NarrowGo_Sign), null);
        }

        /// <summary>
        /// Combines DaDiJiHe1 and DaDiJiHe2 with the chosen operation and replaces the result list
        /// and its length. For any other parameter, res stays null and the pager is left at its
        /// reset state.
        /// </summary>
        private void Thread_NarrowResourceHandle(object p_Param)
        {
            List<string[]> res = null;
            var blnFlag = ((NarrowFourTool)App.NarrowFour11X5Project).NarrowResult.IsSengleNum;  ///是否是单式的标记
            if (p_Param is ENarrowResourHandleType)
            {
                ///调用核心类的资源操作方法，根据参数的不同实现不同的操作
                res = ((ICore)new CoreMeth()).NarrowResourceHandle((ENarrowResourHandleType)p_Param, blnFlag,
                ((NarrowFourTool)App.NarrowFour11X5Project).DaDiJiHe1.NarrowValue,
                ((NarrowFourTool)App.NarrowFour11X5Project).DaDiJiHe2.NarrowValue
                                                        );
                ((NarrowFourTool)App.NarrowFour11X5Project).NarrowResult.NarrowResultList = res;
                ((NarrowFourTool)App.NarrowFour11X5Project).NarrowResult.NarrowResultListLength = res.Count;

                Application.Current.Dispatcher.Invoke(new Action(NarrowGo_Sign), null);
            }
        }

        private void NarrowGo_Sign()
        {
            Thread_UpdatePageNewDataTable();
        }

        #region 线程方法

#pragma warning disable IDE1006 // 命名样式
        /// <summary>
        /// Page count rounds up: 2500 results give 3 pages and 2000 give 2. An empty list sets the
        /// minimum, maximum and selected page all to 0; otherwise page 1 is selected.
        /// </summary>
        private void Thread_UpdatePageNewDataTable()
#pragma warning restore IDE1006 // 命名样式
        {
            ///计算数据长度，每页最多不超过1000
            DP_DataPager.MinDataPage = ((NarrowFourTool)App.NarrowFour11X5Project).NarrowResult.NarrowResultList.Count < 1 ? 0 : 1;
            if (((NarrowFourTool)App.NarrowFour11X5Project).NarrowResult.NarrowResultList.Count % 1000 > 0)
            {
                DP_DataPager.MaxDataPage = (((NarrowFourTool)App.NarrowFour11X5Project).NarrowResult.NarrowResultList.Count / 1000) + 1;
            }
            else
            {
                DP_DataPager.MaxDataPage = (((NarrowFourTool)App.NarrowFour11X5Project).NarrowResult.NarrowResultList.Count / 1000);
            }
            DP_DataPager.SelectPage = ((NarrowFourTool)App.NarrowFour11X5Project).NarrowResult.NarrowResultList.Count < 1 ? 0 : 1;
            TB_NarrowResult.ScrollToHome();
            System.GC.Collect();
        }
        #endregion

        /// <summary>
        /// 批量设置清空
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_DxykQkBh_Click1(object sender, RoutedEventArgs e)
        {
            ((NarrowFourTool)App.NarrowFour11X5Project).NarrowResult.ErrorIndexA = 0x00;
            ((NarrowFourTool)App.NarrowFour11X5Project).NarrowResult.ErrorIndexB = 0x00;
            // After ErrorIndexA and ErrorIndexB are set to zero, each child control is told to
            // reset its own part of the settings.
            CT_FourBasics.ExecFunc();
            CT_FourMatc.DrawNumberEmpty();
            CT_FourConnectTwo.ExecFunc();
            CT_FourConnectThree.ExecFunc();
            CT_ResourceNums.ControlDisabled();
            System.GC.Collect();
        }

        #endregion
    }
}
