/*
 * Sets up the main panel's child views once it has loaded, using the shared AppCore object as its
 * data context. On load it asks a CoreMeth instance for the choice lists of the current game type
 * group and hands them to each child view. It then loads the plan tabs and tells AppCore that the
 * main window has rendered.
 */
using zalvaVia;
using zenleNo.Classs;
using zenleNo.Enums;
using zenleNo.Structs;
using ixdaDex.View;
using dradaVia;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace ixdaDex.View
{
    public partial class MainPanel : UserControl       //号码篮子
    {
        public MainPanel()
        {
            // Subscribed before InitializeComponent; the handler detaches itself on its first run,
            // so the setup happens once.
            Loaded += new RoutedEventHandler(OnMainPanel_Loaded);
            InitializeComponent();
        }

        private void OnMainPanel_Loaded(object sender, RoutedEventArgs e)
        {
            Loaded -= OnMainPanel_Loaded;

            this.DataContext = App.AppCoreProject;

            Mix3Filter(((AppCore)App.AppCoreProject).GameTypeGroup);                            //根据玩法组显示

            // Runs after Mix3Filter, so PlanBet already has its choices bound when its tabs load.
            this.PlanBet.LoadPlanTabs();                                                                //加载各玩法编辑面板

            ((AppCore)App.AppCoreProject).MainWindowIsRendered = true;                          ////MainPanel中的MainWindow已经完成初始化
        }

        private void Mix3Filter(EGameTypeGroup gameTypeGroup)
        {
            ICore core = new CoreMeth();              //调用的类

            List<ListViewChoiceItem> choiceItems;

            this.PlanBet.BindChoices(core.GetChoiceItemList(gameTypeGroup));            //玩法群显示

            choiceItems = core.GetChoiceItemPosition(gameTypeGroup);
            // The same position list object goes to both the missing-value view and the cold/heat
            // view.
            this.ViewMissing.LoadChoices(choiceItems);
            this.ViewColdHeat.SetChoices(choiceItems);                                           //位置冷热遗漏表

            this.ViewPlanTest.View_Init(core.GetChoiceItemPlanTest(gameTypeGroup));                 //投注方案与追号图表
            this.ViewAllSee.LoadChoiceItems(core.GetChoiceItemChart(gameTypeGroup));                     //冷热、遗漏、走势图

            this.ViewIndexSum.SetChoiceItems(core.GetChoiceItemIndexSum(gameTypeGroup));            //指标和值
            this.ViewIndexTrend.BindChoices(core.GetChoiceItemIndexTrend(gameTypeGroup));            //指标走势
        }
    }
}
