/*
 * Builds a text summary of every plan and shows it in one text box. It refreshes when the window
 * is first rendered and again whenever the shared plan project raises FormulaComplete while the
 * window is visible.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using lanroNo.HelpWindow;
using zenleNo.Classs;

namespace ixdaDex.MenuWin
{
    /// <summary>
    /// DisAllPlan.xaml 的交互逻辑
    /// </summary>
    public partial class DisAllPlan : HelpWindow
    {

        /// <summary>
        /// 构造函数
        /// </summary>
        public DisAllPlan()
        {
            this.InitializeComponent();

            //事件---------------------------------------
            this.ContentRendered += delegate
            {
                this.FormulaInit();
            };
            // The shared plan project holds this handler, so it is removed on Unloaded.
            zalvaVia.App.PlanProject.FormulaComplete += this.PlanProject_FormulaComplete;

            this.Unloaded += (a, e) => zalvaVia.App.PlanProject.FormulaComplete -= this.PlanProject_FormulaComplete;

            //==--------------------------------------------
            this.Closing += (a, e) => this.Owner.Opacity = 1;
        }

        private void PlanProject_FormulaComplete(object a, EventArgs e)
        {
            // Results that arrive while the window is hidden are skipped until it is shown again.
            if (this.IsVisible)
            {
                this.FormulaInit();
            }
        }

        private void FormulaInit()
        {
            string gameName = PublicExtendedFun.ToDescription(zalvaVia.App.AppCoreProject.GameType);
            var planItems = zalvaVia.App.PlanProject.AllPlanItems;
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            foreach (TabItem tab in planItems)
            {
                // Each tab must host an ItemTemplate whose DataContext is a PlanItem, or the cast
                // throws.
                var item = (zenleNo.Classs.PlanItem)((ixdaDex.ViewPlan.ItemTemplate)tab.Content).DataContext;

                // The order line shows game, title and PlanCycle, and the 所属计划 line shows
                // CodeCount.
                string content = string.Format("项目信息：\r\n订单: {0},{1},{4}\r\n\r\n当前推挑号码:\r\n{2}\r\n所属计划:{3}",
                    gameName,
                    item.TitleName,
                    item.IsSure ? "{2}" : "推挑号码",
                    item.CodeCount,
                    item.PlanCycle
                );

                // A plan with no forecast data yet shows only its project information.
                if (item.NowFormulaData.Any())
                {
                // Only the newest forecast entry is used: its Index, then a comma.
                content += string.Format("\r\n{0},", item.NowFormulaData.Last().Index);

                // For forecast values 3 and 7, the 连杀 group gives "3,7"; any other group puts each
                // value on its own line.
                string separator = item.ChoiceItemGroupName.Equals(zenleNo.SSC.Enums.EChoiceItemList_Group.连杀) ? "," : "\r\n";
                content += string.Join(separator, item.NowFormulaData.Last().ForecastValue);
                }

                builder.Append(content + Environment.NewLine);
            }

            // The whole text is replaced on each refresh.
            this.TB_AllValue.Text = builder.ToString();
        }
    }
}
