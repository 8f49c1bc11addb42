/*
 * Runs narrowing and set operations on PK10 number groups and shows the results in a paged text
 * box. Work runs on one background thread at a time: mLoad stops any earlier thread, empties the
 * shared result held on App.NarrowTwoPK10Project, and starts either a resource operation or the
 * full narrowing run. Both paths then marshal m_ResourceNums onto the UI thread to rebuild the
 * pager. Rows are shown 1000 per page, each joined with "期", and number search uses the same
 * joining. Other handlers copy, export or pass the shared result list to the resource-handling
 * control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using lanleTor;
using lanroNo;
using zenleNo.Enums;
using zenleNo.Classs;
using zalvaVia;
using dradaVia;
using NarrowTwoPK10 = zalvaVia.NarrowTools.PK10.NarrowTwo;

namespace solreTra.ViewNarrow.PK10.NarrowTwo
{
    /// <summary>
    /// TwoMain.xaml 的交互逻辑
    /// </summary>
    public partial class TwoMain : UserControl
    {
        /// <summary>
        /// Holds the single worker thread this panel keeps; mLoad replaces it, and it stays set
        /// after the thread ends, so the next call aborts and joins a thread that may already have
        /// finished.
        /// </summary>
        private Thread thNarrowThreadR;

        public TwoMain()
        {
            this.InitializeComponent();
            // Bindings in the markup resolve against the shared project object, the same object
            // every handler below reads and writes.
            this.DataContext = zalvaVia.App.NarrowTwoPK10Project;//绑定数据
            this.CT_ResourceHandle.ResourceHandleClickEvent += new EventHandler(this.m_Load);//获取资源
        }

        /// <summary>
        /// 资源加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_Load(object sender, EventArgs e)
        {
            // The control's sender is forwarded as the thread argument; m_ResourceHandle only acts
            // when it is an ENarrowResourHandleType value.
            this.mLoad(true, sender);
        }

        /// <summary>
        /// 资源加载
        /// </summary>
        /// <param name="a">模块</param>
        /// <param name="o">参数</param>
        private void mLoad(bool a, object o)
        {
            // Aborting and joining before the list is cleared keeps an earlier run from writing
            // its results over the new, emptied state.
            if (this.thNarrowThreadR != null)
            {
                this.thNarrowThreadR.Abort();
                this.thNarrowThreadR.Join();
            }
            ((NarrowResult)((NarrowTwoPK10)zalvaVia.App.NarrowTwoPK10Project).NarrowResult).NarrowResultList.Clear();
            ((NarrowResult)((NarrowTwoPK10)zalvaVia.App.NarrowTwoPK10Project).NarrowResult).NarrowResultListLength = 0;
            // Page 0 marks an empty pager until m_ResourceNums recalculates the range.
            this.DP_DataPager.SelectPage = 0;

            // a selects the work: true runs a resource operation with o as its argument, false
            // runs the full narrowing with no argument.
            if (a)
            {
                this.thNarrowThreadR = new Thread(new ParameterizedThreadStart(this.m_ResourceHandle));
                // Background threads do not keep the process alive once the window closes.
                this.thNarrowThreadR.IsBackground = true;
                this.thNarrowThreadR.Start(o);
                return;
            }

            this.thNarrowThreadR = new Thread(new ParameterizedThreadStart(this.m_StartNarrow));
            this.thNarrowThreadR.IsBackground = true;
            this.thNarrowThreadR.Start();
        }

        /// <summary>
        /// 获取资源
        /// </summary>
        /// <param name="a"></param>
        private void m_ResourceHandle(object a)
        {
            if (a is ENarrowResourHandleType)
            {
                // The operation uses the single-number flag and the NarrowValue sets of both
                // DaDiJiHe1 and DaDiJiHe2, and its output replaces the shared result list.
                List<string[]> list = ((ICore)new CoreMeth()).NarrowResourceHandle((ENarrowResourHandleType)a, ((NarrowResult)((NarrowTwoPK10)zalvaVia.App.NarrowTwoPK10Project).NarrowResult).IsSengleNum, ((ConnectMatc)((NarrowTwoPK10)zalvaVia.App.NarrowTwoPK10Project).DaDiJiHe1).NarrowValue, ((ConnectMatc)((NarrowTwoPK10)zalvaVia.App.NarrowTwoPK10Project).DaDiJiHe2).NarrowValue);
                ((NarrowResult)((NarrowTwoPK10)zalvaVia.App.NarrowTwoPK10Project).NarrowResult).NarrowResultList = list;
                ((NarrowResult)((NarrowTwoPK10)zalvaVia.App.NarrowTwoPK10Project).NarrowResult).NarrowResultListLength = list.Count;
                // The pager and text box belong to the UI thread, so the refresh is marshalled
                // there; Invoke blocks this worker until it completes.
                Application.Current.Dispatcher.Invoke(new Action(this.m_ResourceNums), new object[0]);
            }
        }

        /// <summary>
        /// 开始缩水
        /// </summary>
        /// <param name="a"></param>
        private void m_StartNarrow(object a)
        {
            ((ICore)new CoreMeth()).StartNarrow(ENarrowToolType.Narrow2D_PK10);
            // Nothing here assigns the list, so the refresh reads whatever the shared result holds
            // after StartNarrow returns.
            Application.Current.Dispatcher.Invoke(new Action(this.m_ResourceNums), new object[0]);
        }

        /// <summary>
        /// 开始缩水
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void B_StartNarrow_Click(object sender, RoutedEventArgs e)
        {
            this.mLoad(false, null);
        }

        /// <summary>
        /// 资源更新回调
        /// </summary>
        private void m_ResourceNums()
        {
            // The minimum page is 1 when there are results and 0 when the list is empty.
            this.DP_DataPager.MinDataPage = ((NarrowResult)((NarrowTwoPK10)zalvaVia.App.NarrowTwoPK10Project).NarrowResult).NarrowResultList.Count >= 1 ? 1 : 0;
            int a = ((NarrowResult)((NarrowTwoPK10)zalvaVia.App.NarrowTwoPK10Project).NarrowResult).NarrowResultList.Count / 1000;
            // Rounds up to whole pages of 1000: 2500 rows give 2500/1000 = 2, plus 1 for the
            // remainder of 500, so 3 pages; exactly 2000 rows give 2.
            a = ((NarrowResult)((NarrowTwoPK10)zalvaVia.App.NarrowTwoPK10Project).NarrowResult).NarrowResultList.Count % 1000 > 0 ? a + 1 : a;
            this.DP_DataPager.MaxDataPage = a;
            // Selecting page 1 on a non-empty list requests the first 1000 rows.
            this.DP_DataPager.SelectPage = ((NarrowResult)((NarrowTwoPK10)zalvaVia.App.NarrowTwoPK10Project).NarrowResult).NarrowResultList.Count >= 1 ? 1 : 0;
            this.TB_NarrowResult.ScrollToHome();
            GC.Collect();
        }

        /// <summary>
        /// 分页显示
        /// </summary>
        /// <param name="sender">页码</param>
        /// <param name="e"></param>
        private void DP_DataPager_DataPageChangle(object sender, RoutedEventArgs e)
        {
            // The pager passes the page number, counted from 1, as sender.
            int page = (int)sender;
            List<string> lines = new List<string>();
            List<string[]> list = ((NarrowResult)((NarrowTwoPK10)zalvaVia.App.NarrowTwoPK10Project).NarrowResult).NarrowResultList;
            // The Count check keeps the empty case, where the page is 0, from computing a start
            // index of -1000.
            if (list.Count >= 1)
            {
                // Page p starts at index p*1000-1000 and takes up to 1000 rows; page 3 of 2500
                // rows covers indices 2000 to 2499 and stops at the list end.
                for (int i = page * 1000 - 1000; i < list.Count && lines.Count < 1000; i++)
                {
                    lines.Add(string.Join("期", list[i]));
                }
            }
            this.TB_NarrowResult.Text = string.Join(Environment.NewLine, lines);
            lines.Clear();
        }

        /// <summary>
        /// 复制结果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void B_CopyResult_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Copies the whole result list, not only the page on screen.
                Clipboard.SetDataObject(PublicExtendedFun.LotteryToSpiltGroup(((NarrowResult)((NarrowTwoPK10)zalvaVia.App.NarrowTwoPK10Project).NarrowResult).NarrowResultList));
                Messages.ShowTip("拷贝成功", this.TB_TabControl);
            }
            catch (Exception)
            {
                Messages.ShowTip("发生异常，拷贝失败", this.TB_TabControl);
            }
        }

        /// <summary>
        /// 菜单操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MI_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only tags 5, 4 and 1 are handled; any other tag does nothing.
                string tag = ((MenuItem)sender).Tag.ToString();
                if (tag == "5")
                {
                    bool boluo = ((NarrowResult)((NarrowTwoPK10)zalvaVia.App.NarrowTwoPK10Project).NarrowResult).IsSengleNum;
                    //字符串转List类型
                    List<string[]> baseNumbers = PublicExtendedFun.GetBaseNumberString(((AppCore)zalvaVia.App.AppCoreProject).GameTypeGroup, 2);
                    // Builds the full pool of two-position numbers for the app's current game type
                    // group, passing the negated single-number flag to GetLotteryNumberList.
                    List<string[]> allNumbers = new CpApi().GetLotteryNumberList(true, !boluo, baseNumbers);
                    // The ExceptB operation takes away the current results from that full set
                    // before it is copied.
                    Clipboard.SetDataObject(PublicExtendedFun.LotteryToSpiltGroup(((ICore)new CoreMeth()).NarrowResourceHandle(ENarrowResourHandleType.ExceptB, boluo, allNumbers, ((NarrowResult)((NarrowTwoPK10)zalvaVia.App.NarrowTwoPK10Project).NarrowResult).NarrowResultList)));
                    Messages.ShowTip("拷贝成功", this.TB_TabControl);
                }
                else if (tag == "4")
                {
                    // Tags 4 and 1 load the current results into the resource control as match set
                    // A or B; a failure here still shows the copy-failure tip.
                    this.CT_ResourceHandle.LoadMatchDataA(((NarrowResult)((NarrowTwoPK10)zalvaVia.App.NarrowTwoPK10Project).NarrowResult).NarrowResultList);
                }
                else if (tag == "1")
                {
                    this.CT_ResourceHandle.LoadMatchDataB(((NarrowResult)((NarrowTwoPK10)zalvaVia.App.NarrowTwoPK10Project).NarrowResult).NarrowResultList);
                }
            }
            catch (Exception)
            {
                Messages.ShowTip("发生异常，拷贝失败", this.TB_TabControl);
            }
        }

        /// <summary>
        /// 提取导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void B_CopyToFile_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Exports the whole result list; success shows no tip from this handler.
                string b = PublicExtendedFun.LotteryToSpiltGroup(((NarrowResult)((NarrowTwoPK10)zalvaVia.App.NarrowTwoPK10Project).NarrowResult).NarrowResultList);
                ((ICpApi)new CpApi()).SaveTextFile("开奖号码", b);
            }
            catch (Exception)
            {
                Messages.ShowTip("发生异常，拷贝失败", this.TB_TabControl);
            }
        }

        /// <summary>
        /// 号码查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void B_ResourceParsing_Click(object sender, RoutedEventArgs e)
        {
            // Input is parsed against the PK10 base numbers; only the first parsed group is used,
            // and an empty parse gives an empty number.
            List<string[]> parsed = new CpApi().LotteryFormat(this.TB_MoneyNum.Text, true, PublicExtendedFun.GetBaseNumberString(EGameTypeGroup.PK10, 2));
            string[] number;
            if (parsed.Count > 0)
            {
                number = parsed[0];
            }
            else
            {
                number = new string[0];
            }
            // Writes the parsed form back into the input box.
            this.TB_MoneyNum.Text = string.Concat(number);
            // Joining with "期" reproduces the row format of the page display, so one string can be
            // matched in the list and then in the text box.
            string text = string.Join("期", number);
            int index = ((NarrowResult)((NarrowTwoPK10)zalvaVia.App.NarrowTwoPK10Project).NarrowResult).NarrowResultList.Select(x => string.Join("期", x)).ToList().IndexOf(text);
            if (index < 0)
            {
                text = string.Format("未找到号码：{0}", text);
                Messages.ShowBox(null, text, "提示", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            // A match at index 2345 is on page 2345/1000+1 = 3, which is selected so the text
            // search below can find it.
            this.DP_DataPager.SelectPage = index / 1000 + 1;
            this.TB_NarrowResult.Focus();
            // Searches the displayed page text for the character offset used to select the row and
            // scroll to its line.
            index = this.TB_NarrowResult.Text.IndexOf(text);
            this.TB_NarrowResult.Select(index, text.Length);
            this.TB_NarrowResult.ScrollToLine(this.TB_NarrowResult.GetLineIndexFromCharacterIndex(index));
            text = string.Format("已找到号码：{0}", text);
            Messages.ShowBox(null, text, "提示", MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        /// <summary>
        /// 清除记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void B_ResourceClear_Click(object sender, RoutedEventArgs e)
        {
            ((NarrowResult)((NarrowTwoPK10)zalvaVia.App.NarrowTwoPK10Project).NarrowResult).ErrorIndexA = 0;
            ((NarrowResult)((NarrowTwoPK10)zalvaVia.App.NarrowTwoPK10Project).NarrowResult).ErrorIndexB = 0;
            // Resets the error indices and input controls but leaves the result list and pager
            // unchanged.
            this.CT_TwoBasics.ResetControls();
            this.CT_ResourceNums.ControlDisabled();
            GC.Collect();
        }
    }
}
