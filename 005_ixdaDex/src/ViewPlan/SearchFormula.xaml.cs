/*
 * Runs a formula search for one plan item and lets the user add the chosen results to that item or
 * copy their forecast values. The constructor copies the plan item's settings into the shared
 * App.PlanSearchProject, which also serves as the DataContext. The start button clears old results
 * and runs the search on a background thread. When the search returns, the grid is bound to the
 * project's SearchResult. The stop button, the window's closing and the search itself all share
 * the project's SearchState flag. Adding results goes through AddFormulaItem, which caps the
 * item's formulas at 100.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using zenleNo.Classs;
using zenleNo.Enums;
using zenleNo.SSC.Enums;
using zenleNo.Structs;
using zalvaVia;
using lanroNo;
using lanroNo.HelpWindow;
using cyneRio;
using lanleTor;
namespace ixdaDex.ViewPlan
{
    /// <summary>
    /// SearchFormula.xaml 的交互逻辑
    /// </summary>
    public partial class SearchFormula : HelpWindow
    {
        /// <summary>
        /// Plan item that receives added formulas; set to null when the window closes.
        /// </summary>
        private PlanItem _planItem;
        /// <summary>
        /// The current search thread; kept so a new search can abort the one before it.
        /// </summary>
        private Thread _threadSearch;

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="planItem">规划项目</param>
        /// <param name="maxCodeCount">最大码量</param>
        public SearchFormula(PlanItem planItem, int maxCodeCount)
        {
            InitializeComponent();

            _planItem = planItem;

            Title = Title + planItem.TitleName;

            Closing += SearchFormula_Closing;

            // Row headers show a 1-based row number, so the first result row is labelled 1.
            DG_SearchResult.LoadingRow += delegate(object a, DataGridRowEventArgs e)
            {
                e.Row.Header = e.Row.GetIndex() + 1;
            };

            TD_CodeCount.MaxValue = maxCodeCount;

            // When the minimum equals the maximum only one code count is possible, so the control
            // is disabled.
            if (TD_CodeCount.MinValue == TD_CodeCount.MaxValue)
            {
                TD_CodeCount.IsEnabled = false;
            }

            // The shared search project is seeded from this plan item, so each window opening
            // starts from the item's own settings rather than from the last search.
            App.PlanSearchProject.ChoiceItemName = _planItem.ChoiceItemName;
            App.PlanSearchProject.ChoiceItemGroupName = _planItem.ChoiceItemGroupName;
            App.PlanSearchProject.IsSure = _planItem.IsSure;
            App.PlanSearchProject.CodeCount = _planItem.CodeCount;
            App.PlanSearchProject.PlanCycle = _planItem.PlanCycle;

            DataContext = App.PlanSearchProject;
        }

        /// <summary>
        /// 点击开始查找按钮
        /// </summary>
        private void BT_Check_Click(object sender, RoutedEventArgs e)
        {
            ((PlanSearch)App.PlanSearchProject).SearchResult.Clear();

            // Old results and the forecast total are cleared before the new search starts.
            App.PlanSearchProject.SearchResultCount = 0;

            BT_StartSearch.IsEnabled = false;
            BT_StopSearch.IsEnabled = true;

            // The grid stays unbound while the search runs and is rebound to SearchResult only
            // after the search returns.
            DG_SearchResult.ItemsSource = null;

            TB_ForecastSum.Text = null;

            P_SearchTip.Visibility = Visibility.Visible;

            if (_threadSearch != null)
            {
                // Only one search runs at a time; a search still running from an earlier click is
                // aborted.
                _threadSearch.Abort();
            }

            _threadSearch = new Thread(StartSearch);
            // As a background thread, it does not keep the process alive after the window and
            // application close.
            _threadSearch.IsBackground = true;
            _threadSearch.Start();
        }

        /// <summary>
        /// 查找组合
        /// </summary>
        private void StartSearch()
        {
            ((ICplan)new Cplan()).FormulaSearch(App.AppCoreProject.GameTypeGroup, (PlanSearch)App.PlanSearchProject);

            // FormulaSearch blocks this worker thread, so the UI updates that follow are
            // marshalled back to the dispatcher thread that owns the controls.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                BT_StartSearch.IsEnabled = true;
                BT_StopSearch.IsEnabled = false;

                P_SearchTip.Visibility = Visibility.Collapsed;

                DG_SearchResult.ItemsSource = ((PlanSearch)App.PlanSearchProject).SearchResult;

                TB_ForecastSum.Text = App.PlanSearchProject.ForecastSum;

                // The first result row is selected so that the add and copy actions have a target
                // at once.
                if (DG_SearchResult.Items.Count > 0)
                    DG_SearchResult.SelectedIndex = 0;

                GC.Collect();
            }), new object[0]);
        }

        /// <summary>
        /// 停止查找
        /// </summary>
        private void BT_AbandonSearch_Click(object sender, RoutedEventArgs e)
        {
            // Clears the flag on the project object that was handed to FormulaSearch; this method
            // does not touch the thread itself.
            App.PlanSearchProject.SearchState = false;
        }

        /// <summary>
        /// 添加单个组合
        /// </summary>
        private void BT_AddFormula_Click(object sender, RoutedEventArgs e)
        {
            AddFormulaItem(GetSelectItemList());
        }

        /// <summary>
        /// 添加方案
        /// </summary>
        private void AddFormulaItem(List<SSearchResultItem> formulaItems)
        {
            // An empty selection adds nothing and opens no name dialog.
            if (formulaItems.Count <= 0) return;

            // At 100 existing formulas nothing is added and a warning is shown.
            if (_planItem.FormulaItems.Count >= 100)
            {
                var a = "最多只能添加[100]个组合到数据区.";
                Messages.ShowBox(this, a, "添加组合", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            FormulaName formulaName = new FormulaName(_planItem) { Owner = this };
            formulaName.ShowDialog();

            // An empty name from the dialog cancels the whole add.
            if (!string.IsNullOrEmpty(formulaName.Name))
            {
                // A single result keeps the bare name. Several results are numbered, so for the
                // name X three results become X_1, X_2 and X_3.
                var formulaName_ = formulaItems.Count <= 1
                    ? formulaName.Name : string.Format("{0}_{1}", formulaName.Name, 1);

                for (int i = 0; i < formulaItems.Count; i++)
                {
                    _planItem.FormulaItems.Add(new CFormulaItem
                    {
                        Guid = formulaItems[i].Guid,
                        FormulaName = formulaName_,
                        StartIssue = formulaItems[i].StartIssue,
                        FormulaCode = formulaItems[i].FormulaCode,
                        AnalyIssueCount = App.PlanSearchProject.AnalyIssueCount,
                        CodeCount = App.PlanSearchProject.CodeCount,
                        PlanCycle = App.PlanSearchProject.PlanCycle
                    });

                    formulaName_ = string.Format("{0}_{1}", formulaName.Name, i + 2);

                    // The 100 cap is also checked inside the loop. With 98 existing formulas and 5
                    // selected, only 2 are added, yet the success tip still appears.
                    if (_planItem.FormulaItems.Count >= 100)
                    {
                        break;
                    }
                }

                Messages.ShowTip("添加成功", this);
            }
        }

        /// <summary>
        /// 点击添加子菜单触发该方法
        /// </summary>
        private void AddFormulaItemClick(object sender, RoutedEventArgs e)
        {
            string a = ((MenuItem)sender).Tag.ToString();

            // The Tag values pick the rows: AddBothItem adds the selected rows and AddLeftItem
            // adds every row in the grid.
            if (a == "AddBothItem")
            {
                AddFormulaItem(GetSelectItemList(false));
                return;
            }
            if (a == "AddLeftItem")
            {
                AddFormulaItem(GetSelectItemList(true));
            }
        }

        /// <summary>
        /// 点击复制子菜单触发该方法
        /// </summary>
        private void ItemClick(object sender, RoutedEventArgs e)
        {
            try
            {
                string a = ((MenuItem)sender).Tag.ToString();

                List<SSearchResultItem> formulaItems = new List<SSearchResultItem>();

                // AddItem copies the selected rows and AddAllItem copies all rows. Any other tag
                // leaves the list empty, so the method returns without touching the clipboard.
                if (a == "AddItem")
                {
                    formulaItems = GetSelectItemList(false);
                }
                else if (a == "AddAllItem")
                {
                    formulaItems = GetSelectItemList(true);
                }

                string spiltChar;

                // HeWei forecast values are joined with no separator; all other groups join them
                // with commas. Each result goes on its own line.
                if (_planItem.ChoiceItemGroupName.Equals(EChoiceItemList_Group.HeWei))
                {
                    spiltChar = "";
                }
                else
                {
                    spiltChar = ",";
                }

                if (formulaItems.Count < 1)
                {
                    return;
                }

                StringBuilder d = new StringBuilder();

                for (int i = 0; i < formulaItems.Count; i++)
                {
                    d.Append(String.Join(spiltChar, formulaItems[i].ForecastValue) + Environment.NewLine);
                }

                Clipboard.SetDataObject(d.ToString());

                Messages.ShowTip("复制成功", DG_SearchResult);
            }
            catch (Exception)
            {
                // Any failure, including a clipboard error, only shows a failure tip.
                Messages.ShowTip("复制失败", DG_SearchResult);
            }
        }

        /// <summary>
        /// 获取选择的方案列表
        /// </summary>
        /// <param name="isSelectAll">是否选择全部</param>
        private List<SSearchResultItem> GetSelectItemList(bool isSelectAll = false)
        {
            var a = new List<SSearchResultItem>();

            if (isSelectAll)
            {
                // Items holds every row in the grid, whatever is selected.
                foreach (SSearchResultItem item in DG_SearchResult.Items)
                {
                    a.Add(item);
                }
            }
            else
            {
                foreach (SSearchResultItem item in DG_SearchResult.SelectedItems)
                {
                    a.Add(item);
                }
            }

            return a;
        }

        /// <summary>
        /// 双击选中行添加组合
        /// </summary>
        private void DG_SearchResult_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The row is found by walking up the visual tree from the element under the mouse. A
            // double-click outside any row is marked handled and adds nothing.
            DataGridRow row = ((ICpApi)new CpApi()).FindVisualParent<DataGridRow>(Mouse.DirectlyOver as UIElement);
            if (row == null)
            {
                e.Handled = true;
                return;
            }

            // Rows are added only when the pointer is on a selected row and ClickCount equals 1.
            if (!row.IsSelected)
            {
                return;
            }

            if (e.ClickCount != 1)
            {
                return;
            }

            AddFormulaItem(GetSelectItemList(false));
        }

        /// <summary>
        /// 右键菜单显示之前触发该方法
        /// </summary>
        private void DG_SearchResult_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // With no rows the menu is suppressed. The enabled states below are still updated.
            if (DG_SearchResult.Items.Count <= 0)
            {
                e.Handled = true;
            }

            DataGridRow row = ((ICpApi)new CpApi()).FindVisualParent<DataGridRow>(Mouse.DirectlyOver as UIElement);
            // Outside any row both menu items are disabled. On an unselected row their earlier
            // state is left as it was.
            if (row == null)
            {
                MI_AddSelectFormula.IsEnabled = false;
                MI_CopySelectValue.IsEnabled = false;
                return;
            }

            if (!row.IsSelected)
            {
                return;
            }

            MI_AddSelectFormula.IsEnabled = true;
            MI_CopySelectValue.IsEnabled = true;
        }

        private void SearchFormula_Closing(object sender, CancelEventArgs e)
        {
            // Closing clears the search flag and drops the DataContext and plan item references,
            // then makes the owner window fully opaque again.
            App.PlanSearchProject.SearchState = false;

            DataContext = null;

            _planItem = null;
            Owner.Opacity = 1;
        }
    }
}
