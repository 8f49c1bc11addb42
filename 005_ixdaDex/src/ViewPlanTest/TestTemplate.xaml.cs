/*
 * Hosts the plan test editor for one PlanTestItem: it binds the item's saved bets, the choice of
 * test positions and the entered numbers to the grid, list box and text boxes. BindPlanTestItem
 * must run first, because it creates m_Cplan and subscribes RefreshPlanTest to changes in
 * BettingTestList. The add, delete and clear handlers then only change that collection, and the
 * subscription recomputes the results and display text. Numbers reach ResourceData in one of two
 * ways: through a location selector for fixed-position games, or by parsing TB_ResourceData for
 * every other choice. The result text can be sent as an image or as text through SendScheduler.
 */
using zalvaVia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using zenleNo;
using zenleNo.Enums;
using ixdaDex.ViewPlanTest.LocationTemplate;
using solreTra;
using lanroNo;
using lanleTor;
using cyneRio;
using System.Windows.Media.Imaging;
using zendaRen;
using dradaVia;
using zenleNo.Classs;
using System.Windows.Input;
using SendScheduling;

namespace ixdaDex.ViewPlanTest
{
    /// <summary>
    /// TestTemplate.xaml 的交互逻辑
    /// </summary>
    public partial class TestTemplate : UserControl
    {
        /// <summary>
        /// Holds the dialog from the last AddPlanButton_Click, so its BettingRecord can be read
        /// after ShowDialog returns.
        /// </summary>
        PlanCycleOk m_PlanCycleOk;

        /// <summary>
        /// Created in BindPlanTestItem, so RefreshPlanTest and ShowTestingText fail with a null
        /// reference if they are called before binding.
        /// </summary>
        ICplan m_Cplan;

        public PlanTestItem _planTestItem;

        /// <summary>
        /// The grid's template part found by name; it stays null if the template has no
        /// DG_ScrollViewer, and every use checks for that.
        /// </summary>
        ScrollViewer m_ScrollViewer;

        /// <summary>
        /// 初始化追号玩法项
        /// </summary>
        public TestTemplate()
        {
            this.InitializeComponent();
        }

        internal void BindPlanTestItem(PlanTestItem planTestItem)
        {
            // Loads any saved bets into the item before it is bound, so the grid and the IsCheck
            // restore below see the stored state.
            m_Cplan = new Cplan();

            ISetingInfo setingInfo = new SetingInfo();

            setingInfo.GetPlanTestBet(planTestItem);

            _planTestItem = planTestItem;

            this.DataContext = _planTestItem;

            DG_BettingTestResult.ItemsSource = _planTestItem.BettingTestList;

            //动态添加序号
            DG_BettingTestResult.LoadingRow += (sender, e) => e.Row.Header = e.Row.GetIndex() + 1;

            // The template part is searched by name, and the type check guards against a missing
            // part or one of the wrong type.
            object scrollViewer = DG_BettingTestResult.Template.FindName("DG_ScrollViewer", DG_BettingTestResult);

            if (scrollViewer is ScrollViewer)
                m_ScrollViewer = (ScrollViewer)scrollViewer;

            ListBoxBindingInfo item = new CoreMeth().GetPlanTestChoicePosition(zalvaVia.App.AppCoreProject.GameTypeGroup, planTestItem.ChoiceTestName);

            // The position choice's own selection mode is applied, and Btn_Reset_Click later reads
            // it to skip select-all in single mode.
            LB_TestPositionList.SelectionMode = (SelectionMode)item.SelectionMode;

            // Restores the saved positions as checks; with an empty saved list, the IsCheck values
            // come back from GetPlanTestChoicePosition unchanged.
            if (_planTestItem.TestPositionList.Count >= 1)
            {
                item.ItemsSource.ForEach(delegate(ListBoxItemsSource source)
                {
                    source.IsCheck = _planTestItem.TestPositionList.Contains(source.Name);
                });
            }

            LB_TestPositionList.ItemsSource = item.ItemsSource;

            // Every add, remove or clear on the bet list recomputes the results, so the handlers
            // below never call RefreshPlanTest themselves.
            _planTestItem.BettingTestList.CollectionChanged += delegate { RefreshPlanTest(); };

            Enum choice = _planTestItem.ChoiceTestName;

            // Fixed-position and non-fixed-position choices replace the text input with a
            // game-specific selector that reports through Location_SelectionItemChanged, and the
            // delete and copy buttons are hidden for them.
            if (choice.Equals(zenleNo.SSC.Enums.EChoicePlanTestItem.DinMa_DinWei) || choice.Equals(zenleNo.SSC.Enums.EChoicePlanTestItem.DinMa_BuDinWei))
            {
                LocationSelector2 ssc = new LocationSelector2(choice.Equals(zenleNo.SSC.Enums.EChoicePlanTestItem.DinMa_DinWei));

                ssc.SelectionItemChanged += Location_SelectionItemChanged;

                P_ResourcePanel.Child = null;

                P_ResourcePanel.Child = ssc;

                P_DeleteAndCopyButton.Visibility = Visibility.Collapsed;
            }
            else if (choice.Equals(zenleNo.PK10.Enums.EChoicePlanTestItem.DinMa_DinWei) || choice.Equals(zenleNo.PK10.Enums.EChoicePlanTestItem.DinMa_BuDinWei))
            {
                LocationPlanPanel pk10 = new LocationPlanPanel(choice.Equals(zenleNo.PK10.Enums.EChoicePlanTestItem.DinMa_DinWei));

                pk10.SelectionItemChanged += Location_SelectionItemChanged;

                P_ResourcePanel.Child = null;

                P_ResourcePanel.Child = pk10;

                P_DeleteAndCopyButton.Visibility = Visibility.Collapsed;
            }
            else if (choice.Equals(zenleNo.C11X5.Enums.EChoicePlanTestItem.DinMa_DinWei) || choice.Equals(zenleNo.C11X5.Enums.EChoicePlanTestItem.DinMa_BuDinWei))
            {
                LocationSelector c11x5 = new LocationSelector(choice.Equals(zenleNo.C11X5.Enums.EChoicePlanTestItem.DinMa_DinWei));

                c11x5.SelectionItemChanged += Location_SelectionItemChanged;

                P_ResourcePanel.Child = null;

                P_ResourcePanel.Child = c11x5;

                P_DeleteAndCopyButton.Visibility = Visibility.Collapsed;
            }
            else
            {
                // For all other choices, each edit re-parses the whole text box into ResourceData,
                // so the count always matches the current text.
                TB_ResourceData.TextChanged += delegate(object sender, TextChangedEventArgs e)
                {
                    EGameTypeGroup group = zalvaVia.App.AppCoreProject.GameTypeGroup;

                    int positionCount = PublicExtendedFun.ToAnalyPosition(_planTestItem.ChoiceTestName).Count;

                    List<string[]> baseNumbers = PublicExtendedFun.GetBaseNumberString(group, positionCount);

                    // With no base numbers for this group and position count, the text is not
                    // parsed and ResourceData keeps its previous value.
                    if (baseNumbers.Count < 1)
                        return;

                    // Formatting is requested for every group except SSC, SSL and K3.
                    bool format = group != EGameTypeGroup.SSC && group != EGameTypeGroup.SSL && group != EGameTypeGroup.K3;

                    ICpApi api = new CpApi();

                    List<string[]> list = api.LotteryFormat(TB_ResourceData.Text, format, baseNumbers);

                    // 如果所选玩法是组选
                    if (PublicExtendedFun.ToIsGroupNumberType(_planTestItem.ChoiceTestName))
                    {
                        list = api.SingleToGroup(list);

                        // After conversion to group form, rows whose digits are all the same are
                        // dropped; for example, ["3","3","3"] has one distinct value and is
                        // removed, while ["3","3","5"] stays.
                        list.RemoveAll(row => row.Distinct().Count() == 1);
                    }

                    _planTestItem.ResourceData = list;

                    _planTestItem.ResourceDataCount = _planTestItem.ResourceData.Count;
                };
            }

            // Bets loaded from settings are evaluated right away; with an empty list there is
            // nothing to show until the first add.
            if (_planTestItem.BettingTestList.Count >= 1)
            {
                RefreshPlanTest();
            }

            GC.Collect();
        }

        /// <summary>
        /// 重新计算测试结果
        /// </summary>
        internal void RefreshPlanTest()
        {
            // Recomputes the bonus over the whole bet list and then scrolls the grid to its last
            // row, where a new bet appears.
            m_Cplan.TestingPlanBonus(zalvaVia.App.AppCoreProject.GameTypeGroup, _planTestItem);

            if (m_ScrollViewer != null)
                m_ScrollViewer.ScrollToEnd();

            ShowTestingText();

            GC.Collect();
        }

        /// <summary>
        /// 显示测试结果文本
        /// </summary>
        internal void ShowTestingText()
        {
            // The formatter takes a list, so the single bound item is wrapped in one.
            TB_DispalyText.Text = m_Cplan.TestingFormatSendText(zalvaVia.App.AppCoreProject.GameTypeGroup, new List<PlanTestItem> { _planTestItem });

            TB_DispalyText.ScrollToEnd();
        }

        private void Location_SelectionItemChanged(object sender, RoutedEventArgs e)
        {
            // The selector passes its rows as the sender, and there is one string array for each
            // position.
            List<string[]> list = (List<string[]>)sender;

            // The count is the total number of numbers chosen across all positions; for rows
            // ["1","2"], [] and ["5"], it is 3.
            _planTestItem.ResourceDataCount = list.Select(row => row.Count()).Sum();

            // Empty positions become a single "-" so each position keeps a row; the example above
            // becomes ["1","2"], ["-"], ["5"].
            _planTestItem.ResourceData = list.Select(row => row.Length >= 1 ? row : new string[] { "-" }).ToList();
        }

        #region DataGrid 运行

        private void Row_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            //获得DataGridRow
            ICpApi api = new CpApi();

            // The row is found from the element under the mouse, not from the sender; a click
            // outside any row is marked handled.
            DataGridRow dgr = api.FindVisualParent<DataGridRow>(Mouse.DirectlyOver as UIElement);

            if (dgr == null)
            {
                e.Handled = true;
                return;
            }

            // A details window opens only for a row that is already selected and only when the
            // click count is one.
            if (!dgr.IsSelected)
                return;

            //如果单击行的次数不是1，不执行
            if (e.ClickCount != 1)
                return;

            //从dgr对象获得行绑定的数据源
            BettingDetails details = new BettingDetails((CBettingItem)dgr.Item)
            {
                Owner = Application.Current.MainWindow
            };

            details.ShowDialog();
        }

        #endregion 

        #region 按钮方法

        #region 号码增加方法

        private void Numeric_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The button's Tag string picks the action, and a missing Tag throws, which the
                // catch below reports as a failure tip.
                string oper = ((Button)sender).Tag.ToString();

                // 如果是清除
                if (oper == "101621")
                {
                    TB_ResourceData.Text = null;
                    return;
                }

                // 如果是粘贴
                if (oper == "101617")
                {
                    TB_ResourceData.Text = Clipboard.GetText();
                    return;
                }

                // 如果是复制
                if (oper == "16")
                {
                    Clipboard.SetDataObject(TB_ResourceData.Text);

                    Messages.ShowTip("复制成功", this);
                    return;
                }

                // 如果是清空方案
                if (oper == "2520")
                {
                    string message = string.Format("是否确定清空全部方案？");

                    if (MessageBoxResult.OK != Messages.ShowBox(null, message, "确定", MessageBoxButton.OKCancel, MessageBoxImage.Question))
                        return;

                    // Clearing fires CollectionChanged, which recomputes the empty result; the
                    // emptied item is then saved and its cache entry, keyed by ChoiceTestName, is
                    // deleted.
                    _planTestItem.BettingTestList.Clear();

                    ISetingInfo info = new SetingInfo();

                    info.SetPlanTestBet(_planTestItem);

                    ICacheInfo cache = new CacheInfo();

                    cache.DeletePlanTestCache(_planTestItem.ChoiceTestName);
                }
            }
            catch (Exception)
            {
                Messages.ShowTip("操作失败", this);
            }
        }

        #endregion 

        private void AddPlanButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Rebuilds the test positions from the check flags of the list box items, not from
                // the ListBox's SelectedItems.
                _planTestItem.TestPositionList = ((List<ListBoxItemsSource>)LB_TestPositionList.ItemsSource).Where(a => a.IsCheck).Select(a => a.Name).ToList();

                if (_planTestItem.TestPositionList.Count <= 0)
                {
                    Messages.ShowTip("请先选择测试位置", P_ResourcePanel);
                    return;
                }

                if (_planTestItem.ResourceDataCount <= 0)
                {
                    Messages.ShowTip("请先输入号码", P_ResourcePanel);
                    return;
                }

                // Opens modally, and a null BettingRecord afterwards means no bet was produced, so
                // nothing is added.
                m_PlanCycleOk = new PlanCycleOk(_planTestItem)
                {
                    Owner = Application.Current.MainWindow
                };

                m_PlanCycleOk.ShowDialog();

                if (m_PlanCycleOk.BettingRecord == null)
                    return;

                Enum choice = _planTestItem.ChoiceTestName;

                // The input is reset to match the editor that BindPlanTestItem created for this
                // choice; any other choice clears the text box, which also re-parses to empty
                // data.
                if (choice.Equals(zenleNo.SSC.Enums.EChoicePlanTestItem.DinMa_DinWei))
                    ((LocationSelector2)P_ResourcePanel.Child).ClearLocationSelections();
                else if (choice.Equals(zenleNo.SSC.Enums.EChoicePlanTestItem.DinMa_BuDinWei))
                    ((LocationSelector2)P_ResourcePanel.Child).ClearNoLocationSelection();
                else if (choice.Equals(zenleNo.PK10.Enums.EChoicePlanTestItem.DinMa_DinWei))
                    ((LocationPlanPanel)P_ResourcePanel.Child).ClearLocationSelections();
                else if (choice.Equals(zenleNo.PK10.Enums.EChoicePlanTestItem.DinMa_BuDinWei))
                    ((LocationPlanPanel)P_ResourcePanel.Child).ClearNoLocationSelection();
                else
                    TB_ResourceData.Text = null;

                // Adding fires CollectionChanged, which runs RefreshPlanTest before the scroll
                // below.
                _planTestItem.BettingTestList.Add(m_PlanCycleOk.BettingRecord);

                if (m_ScrollViewer != null)
                    m_ScrollViewer.ScrollToEnd();

                GC.Collect();
            }
            catch (Exception)
            {
                Messages.ShowTip("操作失败", this);
            }
        }

        private void DeleteButton_Click(object sender, RoutedEventArgs e)
        {
            // Bets are matched by comparing Id with the clicked button's Tag string; when nothing
            // matches, nothing happens.
            CBettingItem item = _planTestItem.BettingTestList.FirstOrDefault(a => a.Id.Equals(((Button)sender).Tag.ToString()));

            if (item == null)
                return;

            string message = string.Format("是否确定删除？");

            if (MessageBoxResult.OK != Messages.ShowBox(null, message, "确定", MessageBoxButton.OKCancel, MessageBoxImage.Question))
                return;

            _planTestItem.BettingTestList.Remove(item);

            DataGridRow row = null;

            // LoadingRow numbers only rows as they load, so rows still shown keep old numbers
            // after a removal; this loop renumbers every row that has a generated container.
            foreach (object rowItem in DG_BettingTestResult.Items)
            {
                // 动态添加序号
                row = DG_BettingTestResult.ItemContainerGenerator.ContainerFromItem(rowItem) as DataGridRow;

                if (row != null)
                    row.Header = row.GetIndex() + 1;
            }
        }

        private void ExportImageButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Sending needs at least one client in PlanTestQQSendsList marked IsSend.
                if (((MenuPlanTest)zalvaVia.App.PlanTestProject).PlanTestQQSendsList.Where(a => a.IsSend).Count() <= 0)
                {
                    Messages.ShowTip("请先选择要发送的客户端(请点击客户端上方底色进行设置)", this);
                    return;
                }

                string text = TB_DispalyText.Text;

                // Text made only of spaces counts as empty.
                if (string.IsNullOrEmpty(text.Replace(" ", "")))
                {
                    Messages.ShowTip("没有可发送的内容", this);
                    return;
                }

                SendScheduler scheduler = new SendScheduler();

                scheduler.AddCompletedHandler(SendScheduler_Completed);

                // Image sending wins when both options are set; with neither set, nothing is
                // scheduled and no tip is shown.
                if (((MenuPlanTest)zalvaVia.App.PlanTestProject).QQSendPlanTestSetUp.SendImg)
                {
                    BitmapSource source = (BitmapSource)new Cplan().TestingTxtToSendImg(zalvaVia.App.AppCoreProject.GameTypeGroup, text);

                    scheduler.ScheduleSend(((MenuPlanTest)zalvaVia.App.PlanTestProject).PlanTestQQSendsList, source, 100, 500);
                }
                else if (((MenuPlanTest)zalvaVia.App.PlanTestProject).QQSendPlanTestSetUp.SendText)
                {
                    scheduler.ScheduleSend(((MenuPlanTest)zalvaVia.App.PlanTestProject).PlanTestQQSendsList, text, 100, 500);
                }
            }
            catch (Exception)
            {
                Messages.ShowTip("发送异常", this);
            }
        }

        private void SendScheduler_Completed(object sender, EventArgs e)
        {
            // The scheduler reports an empty sender string for success and anything else for
            // failure.
            Messages.ShowTip(string.IsNullOrEmpty(sender.ToString()) ? "发送完成" : "发送失败", this);
        }
        #endregion

        private void Btn_Reset_Click(object sender, RoutedEventArgs e)
        {
            // Select-all and clear are skipped when the list box allows only one selection.
            if (LB_TestPositionList.SelectionMode == SelectionMode.Single)
                return;

            string oper = ((Button)sender).Tag.ToString();

            if (oper == "101621")
                LB_TestPositionList.SelectAll();
            else if (oper == "101617")
                LB_TestPositionList.SelectedIndex = -1;
        }
    }
}
