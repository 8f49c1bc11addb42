/*
 * A WPF user control that shows one plan item. It binds the item, adds or selects a formula, runs
 * a search through Cplan, and fills a data grid preview and a paged result list. ShowPlanItem
 * appends a new formula and runs the default search on a background thread, with the main window
 * disabled until the dispatcher callback turns it back on. LoadPlanItem keeps the stored formula
 * index and searches synchronously. After loading, the plan item's DataChangle event sends
 * selection and parameter edits to cbFormulaList_SelectionChanged, which syncs values and searches
 * again. Menu handlers copy cells, formulas or results to the clipboard, or save results to a
 * file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using zalvaVia;
using zenleNo.Classs;
using zenleNo.Enums;
using lanroNo;
using dradaVia;
using cyneRio;
using System.Threading;
using lanleTor;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;

namespace ixdaDex.ViewPlan
{
    /// <summary>
    /// ItemTemplate.xaml 的交互逻辑
    /// </summary>
    public partial class ItemTemplate : UserControl
    {
        /// <summary>
        /// Set by ShowPlanItem or LoadPlanItem; every other method dereferences it, so one of those
        /// two must run first.
        /// </summary>
        private PlanItem M_PlanItem = null;
        /// <summary>
        /// The ScrollViewer from the grid template, looked up lazily by FindResultScroll and cached
        /// here.
        /// </summary>
        private ScrollViewer PlanDispalyBox = null;
        /// <summary>
        /// True while cbFormulaList_SelectionChanged is writing the selection and plan values, so
        /// DataChangle notifications raised by those writes return at its guard instead of
        /// recursing.
        /// </summary>
        private bool isRefresh = false;

        public ItemTemplate()
        {
            // The named menu items exist only after InitializeComponent, so their tags are set
            // afterwards.
            InitializeComponent();
            // The menu handlers compare these tags with the same string-table entries.
            MI_CopyAllValue.Tag = Resources2.ResourceStrings.XLjy9k0yey(1384);
            MI_CopyExcept.Tag = Resources2.ResourceStrings.XLjy9k0yey(1372);
            MI_SaveResult.Tag = Resources2.ResourceStrings.XLjy9k0yey(1378);
        }

        /// <summary>
        /// 加载计划内容模板
        /// </summary>
        internal void ShowPlanItem(PlanItem print)
        {
            // Passing true appends a fresh formula and starts the asynchronous default search.
            M_PlanItem = print;
            RefreshFormulas(true);
        }
        /// <summary>
        /// 加载计划内容模板
        /// 使用已有公式进行检索
        /// </summary>
        internal void LoadPlanItem(PlanItem print)
        {
            // Passing false adds no formula, so FormulaIndex must already point inside
            // FormulaItems, or the indexer in RefreshFormulas throws.
            M_PlanItem = print;
            RefreshFormulas(false);
        }

        internal void RefreshFormulas(bool isNotReadOnly)
        {
            DataContext = M_PlanItem;
            P_PlanGroupNumb.DataContext = zalvaVia.App.PlanProject;
            // Row headers are 1-based: the row at index 0 shows 1.
            DG_DisFormula.LoadingRow += (sender, e) => e.Row.Header = e.Row.GetIndex() + 1;//行号
            CB_FormulaList.DeleteItem += new RoutedEventHandler(delFormula_Event);//为删除框绑定事件

            ICore core = new CoreMeth();
            SFormulaTypeDefaultSetUp dataEntity = core.GetPlanFormulaDefaultSetUp(M_PlanItem.ChoiceItemName);
            // The allowed range is 1 to MaxCount - 1. For example, MaxCount 5 allows 1 to 4, and
            // MaxCount 2 allows only 1, which disables the box below.
            TD_CodeCount.MinValue = 1;//遗态位数框
            TD_CodeCount.MaxValue = dataEntity.MaxCount - 1;//遗态位数框

            if (TD_CodeCount.MinValue == TD_CodeCount.MaxValue)//如果数字可选范围是唯一值 则禁止修改
                TD_CodeCount.IsEnabled = false;

            //生成一个新的公式
            if (isNotReadOnly)
            {
                // The new formula takes its code count and cycle from the type's default setup,
                // and its analysis count is fixed at 20.
                CFormulaItem mItem = new CFormulaItem()
                {
                    FormulaName = Resources2.ResourceStrings.XLjy9k0yey(1918),
                    AnalyIssueCount = 20,
                    CodeCount = dataEntity.CodeCount,
                    PlanCycle = dataEntity.PlanCycle,
                };
                M_PlanItem.FormulaItems.Add(mItem);
                // Index 0 selects the first entry in FormulaItems, which is the formula just added
                // only when the list was empty before.
                M_PlanItem.FormulaIndex = 0;//选中公式项
            }

            // The selected formula's settings are copied onto the plan item before searching, so
            // the search runs with them.
            CFormulaItem selectItem = M_PlanItem.FormulaItems[M_PlanItem.FormulaIndex];
            M_PlanItem.AnalyIssueCount = selectItem.AnalyIssueCount;
            M_PlanItem.CodeCount = selectItem.CodeCount;
            M_PlanItem.PlanCycle = selectItem.PlanCycle;
            // FormulaIndex announces itself as "FormulaItems", so the list's selection is set here.
            CB_FormulaList.SelectedIndex = M_PlanItem.FormulaIndex;

            // The same flag also picks the search mode: true gives the background default search,
            // false gives the synchronous indexed search.
            BeginPlanSearch(isNotReadOnly);

            M_PlanItem.DataChangle += new EventHandler(cbFormulaList_SelectionChanged);//只有控件加载项 所以后绑定事件 防止修改产生刷新

            // FirstOrDefault returns null when the EnablePlanview entry is missing, and the
            // preview is then collapsed.
            String EnabelPlanview = ((AppConfig)zalvaVia.App.AppCoreProject.AppConfig.FirstOrDefault(P => P.Tag == "EnablePlanview"))?.Value; //获取是否开启玩法预览

            // Only the exact string "True" shows the preview. A missing entry or any other value
            // gives "Collapsed".
            M_PlanItem.EnablePlanview = EnabelPlanview == "True" ? "Visible" : "Collapsed";
        }

        /// <summary>
        /// 查找预览栏的滚动框 并滚动到末尾
        /// </summary>
        internal void FindResultScroll()
        {
            // The template lookup runs until it succeeds. If no ScrollViewer has that name, the
            // field stays null and the lookup is repeated on the next call.
            if (PlanDispalyBox == null)
            {
                object data = DG_DisFormula.Template.FindName("TB_PreviewDisPlan", DG_DisFormula);
                PlanDispalyBox = data is ScrollViewer ? (ScrollViewer)data : null;
            }

            if (PlanDispalyBox != null)
            {
                PlanDispalyBox.ScrollToEnd();
            }
        }

        /// <summary>
        /// 开始检索计划
        /// </summary>
        internal void BeginPlanSearch(bool isDefaultSearch)
        {
            if (isDefaultSearch)
            {
                // The main window ignores input while the worker thread searches.
                // OnSearchCompleted turns input back on.
                Application.Current.MainWindow.IsHitTestVisible = false;
                TB_SearchTip.Visibility = Visibility.Visible;
                // A background thread does not keep the process alive once the application exits.
                Thread thread = new Thread(new ThreadStart(RunDefaultSearch))
                {
                    IsBackground = true,
                };
                thread.Start();
            }
            else
            {
                ICplan cplan = new Cplan();
                // This path runs on the calling thread and shows the results straight away.
                cplan.IndexFormulaSearch(zalvaVia.App.AppCoreProject.GameTypeGroup, M_PlanItem);
                FindCalcDataToShow();
            }
        }

        private void RunDefaultSearch()
        {
            ICplan cplan = new Cplan();
            cplan.DefaultFormulaSearch(zalvaVia.App.AppCoreProject.GameTypeGroup, M_PlanItem);
            // The grid and window may only be touched on the UI thread, so completion is
            // marshalled there. Invoke blocks the worker until OnSearchCompleted returns.
            Application.Current.Dispatcher.Invoke(new Action(OnSearchCompleted), new object[] { });
        }

        private void OnSearchCompleted()
        {
            // Results are shown first, and only then are the tip hidden and input restored.
            FindCalcDataToShow();
            TB_SearchTip.Visibility = Visibility.Collapsed;
            Application.Current.MainWindow.IsHitTestVisible = true;
        }

        /// <summary>
        /// 将计算结果刷新到预览栏里面 并统计组合数量
        /// </summary>
        private void FindCalcDataToShow()
        {
            // Setting ItemsSource to null first forces a rebind even when NowFormulaDispaly is the
            // same collection instance.
            DG_DisFormula.ItemsSource = null;//先清空一次 因为隐藏不刷新
            DG_DisFormula.ItemsSource = M_PlanItem.NowFormulaDispaly;//换算数字会自动从当前计划实例中获取，不用显示传入
            FindResultScroll();

            //统计一下一共有多少组合；并显示出来
            int ResultCountL = M_PlanItem.AutoGroupResult.ResultList.Count;
            TB_ForecastCount.Text = ResultCountL.ToString();

            DP_DataPager.MinDataPage = ResultCountL < 1 ? 0 : 1;
            // Pages hold 1000 results each, rounded up. For example, 2500 results gives 2 + 1 = 3
            // pages, 2000 gives 2, and 0 gives 0 pages with minimum and selected page 0.
            int pageCount = ResultCountL / 1000;
            if ((ResultCountL % 1000) > 0)
            {
                pageCount = pageCount + 1;
            }
            DP_DataPager.MaxDataPage = pageCount;
            DP_DataPager.SelectPage = ResultCountL < 1 ? 0 : 1;
            GC.Collect();
        }

        /// <summary>
        /// 记录列表
        /// </summary>
        private void searchResult_Event(object sender, RoutedEventArgs e)
        {
            // The sender carries a page number as a boxed int. Page 3 gives a start of 3 * 1000 -
            // 1000 = 2000 and takes indexes 2000 to 2999.
            int i = (int)sender;
            List<string[]> list = new List<string[]>();
            int maxItemOfPage = 1000;
            int leftLoopHead = i * maxItemOfPage - maxItemOfPage;

            List<string[]> groupSourceData = M_PlanItem.AutoGroupResult.ResultList;//用于编辑的数据集地址 

            for (int p = leftLoopHead; p < groupSourceData.Count; p++)
            {
                if (list.Count >= maxItemOfPage)
                    break;
                // A negative start is skipped element by element. Page 0 starts at -1000, adds
                // nothing until p reaches 0, then fills indexes 0 to 999, the same as page 1.
                if (p >= 0)
                    list.Add(groupSourceData[p]);
            }

            // When the first row has at most one element, each row is concatenated and rows are
            // joined with entry 1338. For IsLott results, the elements of each row are joined with
            // 1338 and the rows with newlines. The final branch produces the same text as the
            // first.
            if (list.Count >= 1 && list.First().Count() <= 1)
            {
                TB_ForecastSum.Text = string.Join(Resources2.ResourceStrings.XLjy9k0yey(1338), list.Select(dt => (string.Concat(dt))));
            }
            else if (M_PlanItem.AutoGroupResult.IsLott)
            {
                TB_ForecastSum.Text = string.Join(Environment.NewLine, list.Select(dt => (string.Join(Resources2.ResourceStrings.XLjy9k0yey(1338), dt))));
            }
            else
            {
                TB_ForecastSum.Text = string.Join(Resources2.ResourceStrings.XLjy9k0yey(1338), list.Select(dt => (string.Concat(dt))));
            }

            list.Clear();
        }
        /// <summary>
        /// 复制号码列
        /// </summary>
        private void copyPlanData(object sender, RoutedEventArgs e)
        {

            try
            {
                ICplan cplan = new Cplan();
                // The formatter receives a one-element list holding only this plan item.
                Clipboard.SetDataObject(cplan.FormulaFormatSendText(zalvaVia.App.AppCoreProject.GameTypeGroup, new List<PlanItem>() { M_PlanItem }));
                Messages.ShowTip(Resources2.ResourceStrings.XLjy9k0yey(1390), this.DG_DisFormula);
            }
            catch (Exception)
            {
                // Any exception ends in the failure tip instead of propagating out of the handler.
                Messages.ShowTip(Resources2.ResourceStrings.XLjy9k0yey(1402), this.DG_DisFormula);
            }
        }

        /// <summary>
        /// 打开公式检索窗口
        /// </summary>
        private void BT_Search_Click(object sender, RoutedEventArgs e)
        {
            // The count is taken before the modal dialog. ShowDialog blocks, so a larger count
            // afterwards means formulas were added, and the first one added is selected. For
            // example, 3 before and 5 after selects index 3.
            int formulaCount = M_PlanItem.FormulaItems.Count;

            SearchFormula searchFormula = new SearchFormula(M_PlanItem, TD_CodeCount.MaxValue);
            searchFormula.Owner = Application.Current.MainWindow;
            searchFormula.Owner.Opacity = 0.7;
            searchFormula.ShowDialog();

            //新增了公式 则选中新增的公式
            if (M_PlanItem.FormulaItems.Count > formulaCount)
            {
                CB_FormulaList.SelectedIndex = formulaCount;
            }
        }

        private void DG_DisFormula_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // Copying the selection is enabled only when at least one cell is selected.
            MI_CopySelectValue.IsEnabled = DG_DisFormula.SelectedCells.Count >= 1;
        }

        /// <summary>
        /// 公式项行复制
        /// </summary>
        private void copyRowData(object sender, RoutedEventArgs e)
        {
            try
            {
                // MI_CopyAllValue carries this tag from the constructor, so it selects every cell
                // first. Other items copy only the current selection.
                if (((MenuItem)sender).Tag.ToString() == Resources2.ResourceStrings.XLjy9k0yey(1384))
                {
                    DG_DisFormula.SelectAllCells();
                }

                if (DG_DisFormula.SelectedCells.Count >= 1)
                {
                    ICpApi cpApi = new CpApi();
                    List<string> line = new List<string>();
                    List<string> copydata = new List<string>();
                    object container = null;
                    DataGridRow row = null;
                    //循环获取选择单元格的内容
                    foreach (DataGridCellInfo cell in DG_DisFormula.SelectedCells)
                    {
                        //确定行
                        row = DG_DisFormula.ItemContainerGenerator.ContainerFromItem(cell.Item) as DataGridRow;
                        // ContainerFromItem returns null for rows without a generated container,
                        // and their cells are skipped.
                        if (row == null)
                            continue;

                        //保证一行的数据输出的公式要一致。
                        if (container != row && line.Count >= 1)
                        {
                            //将一行的数据拼接连贯的字符串
                            copydata.Add(string.Join(Resources2.ResourceStrings.XLjy9k0yey(2000), line));
                            line.Clear();
                        }

                        FrameworkElement element = cell.Column.GetCellContent(row) as FrameworkElement;
                        TextBlock textBlock = null;

                        //确定列
                        if (element is TextBlock)
                        {
                            textBlock = (TextBlock)element;
                        }
                        else if (element is ContentPresenter)
                        {
                            // Template columns wrap their text in a ContentPresenter, so the
                            // TextBlock is searched for among its visual children.
                            textBlock = cpApi.GetVisualChild<TextBlock>((ContentPresenter)element);
                        }

                        if (textBlock != null)
                        {
                            line.Add(textBlock.Text);
                        }
                        container = row;
                    }
                    //将一行的数据拼接连贯的字符串
                    if (line.Count >= 1)
                    {
                        copydata.Add(string.Join(Resources2.ResourceStrings.XLjy9k0yey(2000), line));
                        line.Clear();
                    }

                    Clipboard.SetDataObject(string.Join(Environment.NewLine, copydata));
                    Messages.ShowTip(Resources2.ResourceStrings.XLjy9k0yey(1390), this.DG_DisFormula);
                }
            }
            catch (Exception)
            {
                Messages.ShowTip(Resources2.ResourceStrings.XLjy9k0yey(1402), this.DG_DisFormula);
            }

         }

        private void delFormula_Event(object sender, RoutedEventArgs e)
        {
            // At least one formula must remain, so deleting the only item is refused with a tip.
            if (CB_FormulaList.Items.Count <= 1)
            {
                Messages.ShowTip(Resources2.ResourceStrings.XLjy9k0yey(2006), this.DG_DisFormula);
                return;
            }

            try
            {
                int backindex = this.CB_FormulaList.SelectedIndex;
                // The sender is the ComboBoxItem being deleted, and its DataContext is the formula
                // to remove.
                this.M_PlanItem.FormulaItems.Remove((CFormulaItem)((ComboBoxItem)sender).DataContext);

                //根据索引判断 这个索引是不是>集合数量-1
                if (this.CB_FormulaList.SelectedIndex < 0)
                {
                    // When the removal clears the selection, the old index is reselected, clamped
                    // to the last item. For example, deleting selected index 2 out of 3 leaves 2
                    // items, so index 1 is selected.
                    this.CB_FormulaList.SelectedIndex = this.M_PlanItem.FormulaItems.Count - 1 < backindex ? this.M_PlanItem.FormulaItems.Count - 1 : backindex;
                }
            }
            catch (Exception)
            {
                Messages.ShowTip(Resources2.ResourceStrings.XLjy9k0yey(1402), this.DG_DisFormula);
            }
        }

        private void cbFormulaList_SelectionChanged(object sender, EventArgs e)
        {
            // The handler returns when nothing is selected or while its own writes below are
            // running.
            if (M_PlanItem.FormulaIndex < 0 || isRefresh)
                return;

            CFormulaItem itemData = M_PlanItem.FormulaItems[M_PlanItem.FormulaIndex];

            if (itemData != null)//为空 绑定无法确定数据
            {
                // The writes below can raise DataChangle again. The flag makes those re-entrant
                // calls return at the guard.
                isRefresh = true;
                CB_FormulaList.SelectedIndex = M_PlanItem.FormulaIndex;
                // The sender is a string. When it equals entry 2022, the selected formula's values
                // are loaded onto the plan item. For any other sender, the plan item's current
                // values are written back into the formula.
                if (((string)sender).Equals(Resources2.ResourceStrings.XLjy9k0yey(2022)))
                {
                    M_PlanItem.AnalyIssueCount = itemData.AnalyIssueCount;
                    M_PlanItem.CodeCount = itemData.CodeCount;
                    M_PlanItem.PlanCycle = itemData.PlanCycle;
                }
                else
                {
                    itemData.AnalyIssueCount = M_PlanItem.AnalyIssueCount;
                    itemData.CodeCount = M_PlanItem.CodeCount;
                    itemData.PlanCycle = M_PlanItem.PlanCycle;
                }
                isRefresh = false;

                // The indexed search runs synchronously, after the flag is cleared.
                BeginPlanSearch(false);
             }
        }

        /// <summary>
        /// 复制计算结果
        /// </summary>
        private void copyResultData(object sender, RoutedEventArgs e)
        {
            try
            {
                Clipboard.SetDataObject(PublicExtendedFun.LotteryToSpiltGroup(M_PlanItem.AutoGroupResult.ResultList));
                Messages.ShowTip(Resources2.ResourceStrings.XLjy9k0yey(1390), this.DG_DisFormula);
            }
            catch (Exception err)
            {
                // The exception message is shown in a message box before the failure tip.
                MessageBox.Show(err.Message);
                Messages.ShowTip(Resources2.ResourceStrings.XLjy9k0yey(1402), this.DG_DisFormula);
            }
        }

        /// <summary>
        /// 导出计算结果
        /// </summary>
        private void exportResult_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ICpApi cpApi = new CpApi();
                string tag = ((MenuItem)sender).Tag.ToString();

                if (tag == Resources2.ResourceStrings.XLjy9k0yey(1372))
                {
                    // For MI_CopyExcept, every base number for the game type and code length is
                    // built and turned into lottery numbers. What NarrowResourceHandle returns
                    // with ExceptB for these against the result list is copied. The group flag is
                    // passed inverted.
                    List<string[]> baseNumbers = PublicExtendedFun.GetBaseNumberString(zalvaVia.App.AppCoreProject.GameTypeGroup, M_PlanItem.AutoGroupResult.CodeLength);
                    List<string[]> lotteryNumbers = cpApi.GetLotteryNumberList(M_PlanItem.AutoGroupResult.IsLott, M_PlanItem.AutoGroupResult.isGroupNumb, baseNumbers);
                    ICore core = new CoreMeth();
                    Clipboard.SetDataObject(PublicExtendedFun.LotteryToSpiltGroup(core.NarrowResourceHandle(ENarrowResourHandleType.ExceptB, !M_PlanItem.AutoGroupResult.isGroupNumb, lotteryNumbers, M_PlanItem.AutoGroupResult.ResultList)));
                    Messages.ShowTip(Resources2.ResourceStrings.XLjy9k0yey(1390), this.DG_DisFormula);
                }
                else if (tag == Resources2.ResourceStrings.XLjy9k0yey(1378))
                {
                    // For MI_SaveResult, the formatted results are passed to SaveTextFile together
                    // with entry 2050.
                    string content = PublicExtendedFun.LotteryToSpiltGroup(M_PlanItem.AutoGroupResult.ResultList);
                    cpApi.SaveTextFile(Resources2.ResourceStrings.XLjy9k0yey(2050), content);
                }
            }
            catch (Exception)
            {
                // This handler anchors its failure tip to the main window rather than the grid.
                Messages.ShowTip(Resources2.ResourceStrings.XLjy9k0yey(1402), Application.Current.MainWindow);
            }
        }

        /// <summary>
        /// 结果菜单打开时 按玩法隐藏不支持的菜单项
        /// </summary>
        private void ResultMenu_Opened(object sender, RoutedEventArgs e)
        {
            ContextMenu menu = (ContextMenu)sender;
            EGameTypeGroup gameType = zalvaVia.App.AppCoreProject.GameTypeGroup;

            // For these five game groups the menu is left unchanged.
            if (gameType == EGameTypeGroup.SSC
                || gameType == EGameTypeGroup.K3
                || gameType == EGameTypeGroup.C11X5
                || gameType == EGameTypeGroup.PK10
                || gameType == EGameTypeGroup.SSL)
            {
                return;
            }

            // For other groups, every entry is collapsed except a MenuItem whose Header equals
            // entry 2076. Separators and other controls are collapsed too, and nothing here makes
            // any entry visible again.
            foreach (object item in menu.Items)
            {
                if (item is MenuItem && ((MenuItem)item).Header.Equals(Resources2.ResourceStrings.XLjy9k0yey(2076)))
                    continue;

                ((Control)item).Visibility = Visibility.Collapsed;
            }
        }
    }
}
