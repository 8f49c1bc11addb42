/*
 * Shows a grouped list of chart choices and, when one is picked, builds the chart control for the
 * current game type group and places it in the main border. LoadChoiceItems must run first: it
 * creates MyObvonex, gives each choice its own ObservableCollection in the shared
 * App.AllSeeProject.AnalyDataDic, and only then subscribes the selection and data-change handlers.
 * A selection trims the previous choice's collection and stores the new choice in
 * App.AllSeeProject.NowChoiceAnalyType, then SetShowChart maps game group, chart group and chart
 * name to a view. Both data-change handlers re-run MyObvonex.SetAnalyChart for whichever choice is
 * current, so the open chart is refreshed without being rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using zalvaVia;
using zenleNo.Enums;
using zenleNo.Structs;
using lanroNo.Controls;
using elvaDex;
using SSCType = zenleNo.SSC.Enums;
using PK10Type = zenleNo.PK10.Enums;
using C11X5Type = zenleNo.C11X5.Enums;
using K3Type = zenleNo.K3.Enums;
using KL10Type = zenleNo.KL10.Enums;
using KL8Type = zenleNo.KL8.Enums;
using XY28Type = zenleNo.XY28.Enums;
using SSLType = zenleNo.SSL.Enums;
using LHCType = zenleNo.LHC.Enums;
using SSCView = solreTra.ViewChart.SSC;
using PK10View = solreTra.ViewChart.PK10;
using C11X5View = solreTra.ViewChart.C11X5;
using K3View = solreTra.ViewChart.K3;
using KL10View = solreTra.ViewChart.KL10;
using KL8View = solreTra.ViewChart.KL8;
using XY28View = solreTra.ViewChart.XY28;
using SSLView = solreTra.ViewChart.SSL;
using LHCView = solreTra.ViewChart.LHC;

namespace ixdaDex.ViewAllSee
{
    public partial class MainPanel
    {
        /// <summary>
        /// Assigned only in LoadChoiceItems; every handler here calls through it, and they are
        /// subscribed after it is assigned.
        /// </summary>
        private IObvonex MyObvonex;

        #region 构造和初始化
        public MainPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each call replaces the shared dictionary with a new empty one and adds another
        /// subscription to the list's selection event and both data events.
        /// </summary>
        internal void LoadChoiceItems(List<ListViewChoiceItem> _ListViewChoiceItemList)
        {
            MyObvonex = new ObvonexMeth();

            CT_ListViewGroup.ItemsSource = _ListViewChoiceItemList;

            //传值界面
            App.AllSeeProject.AnalyDataDic = new Dictionary<Enum, ObservableCollection<object>>();

            // Keys are set with the indexer, so two items with the same Name end up sharing a
            // single collection rather than throwing.
            foreach (var listViewChoiceItem in _ListViewChoiceItemList)
                App.AllSeeProject.AnalyDataDic[listViewChoiceItem.Name] = new ObservableCollection<object>();

            // Subscribed only after the dictionary is filled, because the selection handler looks
            // up the previous choice's key in it.
            CT_ListViewGroup.SelectionChanged += CT_ListViewGroup_SelectionChanged;
            App.AllSeeProject.DataChangle += AllSeeProject_DataChange;

            App.AppCoreProject.LotteryDatacChangedEvent += AppCoreProject_LotteryDatacChangedEvent;

            // Hands the advert image control and its field name to MainHelper.CacheGifImage.
            MainHelper.CacheGifImage(BT_AdvImg, nameof(BT_AdvImg));
        }

        /// <summary>
        /// Runs when the core lottery data changes. A null Name means no chart has been chosen yet,
        /// so nothing is refreshed; otherwise the current chart's data is reset through MyObvonex
        /// without building a new control.
        /// </summary>
        private void AppCoreProject_LotteryDatacChangedEvent(object sender, EventArgs e)
        {
            ListViewChoiceItem currListChoiceItem = App.AllSeeProject.NowChoiceAnalyType;

            if (currListChoiceItem.Name != null)
                MyObvonex.SetAnalyChart(App.AppCoreProject.GameTypeGroup, App.AllSeeProject.NowChoiceAnalyType);
        }
        #endregion

        /// <summary>
        /// Same refresh as the lottery-data handler, but triggered by the AllSeeProject DataChangle
        /// event.
        /// </summary>
        private void AllSeeProject_DataChange(object sender, EventArgs e)
        {
            ListViewChoiceItem currListChoiceItem = App.AllSeeProject.NowChoiceAnalyType;

            if (currListChoiceItem.Name != null)
                MyObvonex.SetAnalyChart(App.AppCoreProject.GameTypeGroup, App.AllSeeProject.NowChoiceAnalyType);
        }

        #region 点击选择查看哪个分析图
        /// <summary>
        /// Switches the shown chart when the user picks another item in the list.
        /// </summary>
        void CT_ListViewGroup_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared selection is ignored, so the chart already shown stays in place.
            if (CT_ListViewGroup.SelectedItem == null) return;

            // Still the previous choice at this point, because NowChoiceAnalyType is only replaced
            // further down.
            ListViewChoiceItem AnalyType = App.AllSeeProject.NowChoiceAnalyType;

            // Keeps the previous choice's collection to its newest eight entries. For example,
            // with 11 entries, removeCount is 11 - 8 = 3, and the three oldest are removed from
            // the front. With exactly 8 entries, removeCount is 0 and nothing is removed. With
            // fewer than 8 the block is skipped.
            if (AnalyType.Name != null && App.AllSeeProject.AnalyDataDic[AnalyType.Name].Count >= 8)
            {
                int removeCount = App.AllSeeProject.AnalyDataDic[AnalyType.Name].Count - 8;

                for (int groupRemoveNum = 0; groupRemoveNum < removeCount; groupRemoveNum++)
                    App.AllSeeProject.AnalyDataDic[App.AllSeeProject.NowChoiceAnalyType.Name].RemoveAt(0);
            }

            // Must be set before SetShowChart, because SetShowChart passes NowChoiceAnalyType to
            // SetAnalyChart rather than its own argument.
            App.AllSeeProject.NowChoiceAnalyType = (ListViewChoiceItem)CT_ListViewGroup.SelectedItem;

            SetShowChart(App.AllSeeProject.NowChoiceAnalyType);

            // Forces a full collection after the previous chart control has been dropped from the
            // border.
            GC.Collect();  //内存回收
        }

        /// <summary>
        /// 点击分析类型触发界面选择
        /// </summary>
        void SetShowChart(ListViewChoiceItem ListChoice)
        {
            // Stays null when no branch below matches. In that case the method ends without
            // calling SetAnalyChart, and the old chart remains visible.
            UserControl ShowObj = null;

            // Each game group casts the choice's Name to that group's own EChoiceAnalyChart enum.
            // For most groups the GroupName is cast as well, and the group picks the view class
            // while the chart value is passed to its constructor.
            switch (App.AppCoreProject.GameTypeGroup)
            {
                
                case EGameTypeGroup.SSC:

                    SSCType.EChoiceAnalyChart _SSC = (SSCType.EChoiceAnalyChart)ListChoice.Name;
                    // Selects the SSC view class by the item's group; all charts within a group
                    // share one view class.
                    SSCType.EChoiceAnalyChart_Group _SSC_Type = (SSCType.EChoiceAnalyChart_Group)ListChoice.GroupItem.GroupName;

                    switch (_SSC_Type)
                    {
                        case SSCType.EChoiceAnalyChart_Group.YiXin:
                            ShowObj = new SSCView.OneSee(_SSC);
                            break;
                        case SSCType.EChoiceAnalyChart_Group.ErXin:
                            ShowObj = new SSCView.TwoSee(_SSC);
                            break;
                        case SSCType.EChoiceAnalyChart_Group.SanXin:
                            ShowObj = new SSCView.ThreeSee(_SSC);
                            break;
                        case SSCType.EChoiceAnalyChart_Group.SiXin:
                            ShowObj = new SSCView.FourSee(_SSC);
                            break;
                        case SSCType.EChoiceAnalyChart_Group.ZongHe:
                            ShowObj = new SSCView.ThreeForm(_SSC);
                            break;
                        case SSCType.EChoiceAnalyChart_Group.WuXin:
                            // The five-digit group is the one SSC group with several view classes,
                            // so it switches again on the specific chart. Any other five-digit
                            // value leaves ShowObj null.
                            switch (_SSC)
                            {
                                case SSCType.EChoiceAnalyChart.WuXin_12345:
                                    ShowObj = new SSCView.FiveSee(_SSC);
                                    break;
                                case SSCType.EChoiceAnalyChart.WuXin_12345_2:
                                    ShowObj = new SSCView.FiveIndex(_SSC);
                                    break;
                                case SSCType.EChoiceAnalyChart.WuXin_FenWeiTu:
                                    ShowObj = new SSCView.FiveChart(_SSC);
                                    break;
                            }
                            break;
                        default:
                            // Unlisted SSC groups show nothing.
                            ShowObj = null;
                            break;
                    }
                    break;
                case EGameTypeGroup.PK10:
                    PK10Type.EChoiceAnalyChart _PK10 = (PK10Type.EChoiceAnalyChart)ListChoice.Name;
                    PK10Type.EChoiceAnalyChart_Group _PK10_Type = (PK10Type.EChoiceAnalyChart_Group)ListChoice.GroupItem.GroupName;

                    switch (_PK10_Type)
                    {
                        case PK10Type.EChoiceAnalyChart_Group.一字走势:
                            ShowObj = new PK10View.OneSee(_PK10);
                            break;
                        case PK10Type.EChoiceAnalyChart_Group.多字走势:
                            // Front and back variants of the same length share one view class; the
                            // enum value passed to the constructor tells them apart.
                            switch (_PK10)
                            {
                                case PK10Type.EChoiceAnalyChart.多字走势_前二直选:
                                case PK10Type.EChoiceAnalyChart.多字走势_后二直选:
                                    ShowObj = new PK10View.TwoSee(_PK10);
                                    break;
                                case PK10Type.EChoiceAnalyChart.多字走势_前三直选:
                                case PK10Type.EChoiceAnalyChart.多字走势_后三直选:
                                    ShowObj = new PK10View.ThreeSee(_PK10);
                                    break;
                                case PK10Type.EChoiceAnalyChart.多字走势_前四直选:
                                case PK10Type.EChoiceAnalyChart.多字走势_后四直选:
                                    ShowObj = new PK10View.FourSee(_PK10);
                                    break;
                                case PK10Type.EChoiceAnalyChart.多字走势_前五直选:
                                case PK10Type.EChoiceAnalyChart.多字走势_后五直选:
                                    ShowObj = new PK10View.FiveSee(_PK10);
                                    break;
                            }
                            break;
                        case PK10Type.EChoiceAnalyChart_Group.五星图表:
                            // Every chart in this group uses the same FiveChart view.
                            ShowObj = new PK10View.FiveChart(_PK10);
                            break;
                        default:
                            ShowObj = null;
                            break;
                    }
                    break;
                case EGameTypeGroup.K3:
                    K3Type.EChoiceAnalyChart _K3 = (K3Type.EChoiceAnalyChart)ListChoice.Name;
                    K3Type.EChoiceAnalyChart_Group _K3_Type = (K3Type.EChoiceAnalyChart_Group)ListChoice.GroupItem.GroupName;

                    // This switch has no default, so K3 groups not listed leave ShowObj null.
                    switch (_K3_Type)
                    {
                        case K3Type.EChoiceAnalyChart_Group.YiXin:
                            ShowObj = new K3View.OneSee(_K3);
                            break;
                        case K3Type.EChoiceAnalyChart_Group.ErXin:
                            ShowObj = new K3View.TwoSee(_K3);
                            break;
                        case K3Type.EChoiceAnalyChart_Group.SanXin:
                            // The three-digit group splits into a trend view and a distribution
                            // chart; other values in the group show nothing.
                            switch (_K3)
                            {
                                case K3Type.EChoiceAnalyChart.SanXin_123:
                                    ShowObj = new K3View.ThreeSee(_K3);
                                    break;
                                case K3Type.EChoiceAnalyChart.SanXin_FenWeiTu:
                                    ShowObj = new K3View.ThreeChart(_K3);
                                    break;
                            }
                            break;
                    }
                    break;
                case EGameTypeGroup.KL10:
                    KL10Type.EChoiceAnalyChart _KL10 = (KL10Type.EChoiceAnalyChart)ListChoice.Name;
                    KL10Type.EChoiceAnalyChart_Group _KL10_Type = (KL10Type.EChoiceAnalyChart_Group)ListChoice.GroupItem.GroupName;

                    // Exactly four KL10 groups map to views; any other group leaves ShowObj null.
                    switch (_KL10_Type)
                    {
                        case KL10Type.EChoiceAnalyChart_Group.DanWei:
                            ShowObj = new KL10View.OneSee(_KL10);
                            break;
                        case KL10Type.EChoiceAnalyChart_Group.QianEr:
                            ShowObj = new KL10View.TwoSee(_KL10);
                            break;
                        case KL10Type.EChoiceAnalyChart_Group.QianSan:
                            ShowObj = new KL10View.ThreeSee(_KL10);
                            break;
                        case KL10Type.EChoiceAnalyChart_Group.ZongHe:
                            ShowObj = new KL10View.AllSee(_KL10);
                            break;
                    }
                    break;
                case EGameTypeGroup.KL8:
                    // KL8 has no group cast and chooses its view from the chart name alone.
                    KL8Type.EChoiceAnalyChart _KL8 = (KL8Type.EChoiceAnalyChart)ListChoice.Name;

                    switch (_KL8)
                    {
                        case KL8Type.EChoiceAnalyChart.综合走势_风道图表:
                            ShowObj = new KL8View.AllSee(_KL8);
                            break;
                        case KL8Type.EChoiceAnalyChart.综合图表_所有形态:
                            ShowObj = new KL8View.AllChart(_KL8);
                            break;
                        default:
                            break;
                    }
                    break;
                case EGameTypeGroup.XY28:
                    // XY28 also ignores the group and uses only the chart name; only two values
                    // produce a view.
                    XY28Type.EChoiceAnalyChart _XY28 = (XY28Type.EChoiceAnalyChart)ListChoice.Name;
                    switch (_XY28)
                    {
                        case XY28Type.EChoiceAnalyChart.ZongHe_123:
                            ShowObj = new XY28View.ThreeSee(_XY28);
                            break;
                        case XY28Type.EChoiceAnalyChart.ZongHe_FenWeiTu:
                            ShowObj = new XY28View.ThreeChart(_XY28);
                            break;
                        default:
                            break;
                    }
                    break;
                case EGameTypeGroup.C11X5:
                    C11X5Type.EChoiceAnalyChart _C11X5 = (C11X5Type.EChoiceAnalyChart)ListChoice.Name;
                    // C11X5 follows the SSC pattern, mapping each position group to its own view
                    // class.
                    C11X5Type.EChoiceAnalyChart_Group _C11X5_Type = (C11X5Type.EChoiceAnalyChart_Group)ListChoice.GroupItem.GroupName;

                    switch (_C11X5_Type)
                    {
                        case C11X5Type.EChoiceAnalyChart_Group.DanWei:
                            ShowObj = new C11X5View.OneSee(_C11X5);
                            break;
                        case C11X5Type.EChoiceAnalyChart_Group.QianEr:
                            ShowObj = new C11X5View.TwoSee(_C11X5);
                            break;
                        case C11X5Type.EChoiceAnalyChart_Group.QianSan:
                            ShowObj = new C11X5View.ThreeSee(_C11X5);
                            break;
                        case C11X5Type.EChoiceAnalyChart_Group.QianSi:
                            ShowObj = new C11X5View.FourSee(_C11X5);
                            break;
                        case C11X5Type.EChoiceAnalyChart_Group.ZongHe:
                            // ZongHe_ZongHe goes to FiveSee and ZongHe_12345 to FiveChart; any
                            // other combined chart shows nothing.
                            switch (_C11X5)
                            {
                                case C11X5Type.EChoiceAnalyChart.ZongHe_ZongHe:
                                    ShowObj = new C11X5View.FiveSee(_C11X5);
                                    break;
                                case C11X5Type.EChoiceAnalyChart.ZongHe_12345:
                                    ShowObj = new C11X5View.FiveChart(_C11X5);
                                    break;
                                default:
                                    break;
                            }
                            break;
                        default:

                            break;
                    }
                    break;
                case EGameTypeGroup.SSL:
                    // SSL mirrors the K3 mapping, including the two-way split of its three-digit
                    // group.
                    SSLType.EChoiceAnalyChart _SSL = (SSLType.EChoiceAnalyChart)ListChoice.Name;
                    SSLType.EChoiceAnalyChart_Group _SSL_Type = (SSLType.EChoiceAnalyChart_Group)ListChoice.GroupItem.GroupName;

                    switch (_SSL_Type)
                    {
                        case SSLType.EChoiceAnalyChart_Group.YiXin:
                            ShowObj = new SSLView.OneSee(_SSL);
                            break;
                        case SSLType.EChoiceAnalyChart_Group.ErXin:
                            ShowObj = new SSLView.TwoSee(_SSL);
                            break;
                        case SSLType.EChoiceAnalyChart_Group.SanXin:
                            switch (_SSL)
                            {
                                case SSLType.EChoiceAnalyChart.SanXin_123:
                                    ShowObj = new SSLView.ThreeSee(_SSL);
                                    break;
                                case SSLType.EChoiceAnalyChart.SanXin_FenWeiTu:
                                    ShowObj = new SSLView.ThreeChart(_SSL);
                                    break;
                                default:
                                    break;
                            }
                            break;
                    }
                    break;
                case EGameTypeGroup.LHC:
                    // LHC selects one of its three views by chart name only.
                    LHCType.EChoiceAnalyChart _LHC = (LHCType.EChoiceAnalyChart)ListChoice.Name;

                    switch (_LHC)
                    {
                        case LHCType.EChoiceAnalyChart.综合图表_所有形态:
                            ShowObj = new LHCView.AllChart(_LHC);
                            break;
                        case LHCType.EChoiceAnalyChart.综合图表_特尾走势:
                            ShowObj = new LHCView.TwhSee(_LHC);
                            break;
                        case LHCType.EChoiceAnalyChart.综合图表_特码走势:
                            ShowObj = new LHCView.TeSee(_LHC);
                            break;
                        default:
                            break;
                    }
                    break;
                // Any other game type group produces no view.
                default:
                    break;
            }

            if (ShowObj != null)
            {
                // Loads the data for the new choice only when a view was built, and does so before
                // the control is attached to the border.
                MyObvonex.SetAnalyChart(App.AppCoreProject.GameTypeGroup, App.AllSeeProject.NowChoiceAnalyType);
                // Clearing Child first detaches the previous chart control before the new one is
                // set.
                BD_MainDataGrid.Child = null;
                BD_MainDataGrid.Child = ShowObj;
            }
        }
        #endregion  
    }
}
