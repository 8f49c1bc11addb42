/*
 * Shows formatted text for the items of the current plan project and lets the user copy or refresh
 * it. After the window first renders, it binds to the core project, subscribes to the plan's
 * FormulaComplete event and schedules a refresh. Each refresh collects item data on the UI thread,
 * formats it on a background task after a delay, then writes the lines back through the
 * dispatcher. Closing only hides the window, so the instance and its subscription stay alive and
 * refreshes are skipped while it is hidden.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using zalvaVia;
using zenleNo.Classs;
using elreTra;
using lanroNo;
using lanroNo.HelpWindow;
using cyneRio;
using Resources2;

namespace ixdaDex.MenuWin
{
	public partial class AllPlanUpWin : HelpWindow
	{
        public AllPlanUpWin()
		{
			InitializeComponent();
			// The title fills a resource format string with the game type's description, with one
			// resource substring removed from it.
			Title = string.Format(ResourceStrings.XLjy9k0yey(7478), PublicExtendedFun.ToDescription(zalvaVia.App.AppCoreProject.GameType).Replace(ResourceStrings.XLjy9k0yey(6838), ""));
			ContentRendered += OnContentRendered;
		}

        private void OnContentRendered(object sender, EventArgs e)
        {
            // The data context and the event hooks are attached only after the window has drawn
            // its content.
            DataContext = zalvaVia.App.AppCoreProject;
            ((MenuPlan)zalvaVia.App.PlanProject).FormulaComplete += OnFormulaComplete;
            Closing += OnClosing;
            ScheduleRefresh(300);
        }

        private void OnClosing(object sender, CancelEventArgs e)
        {
            TB_DisPlanTexst.ClearText();
            Hide();
            // Cancelling the close keeps this instance alive for reuse, since MenuPlan still holds
            // the FormulaComplete handler after the window is hidden.
            e.Cancel = true;
        }

        private void OnFormulaComplete(object sender, EventArgs e)
        {
            ScheduleRefresh(500);
        }

        internal void ScheduleRefresh(int delayTime)
        {
            // Closing only hides the window, so this check stops finished formulas from rebuilding
            // text that nobody can see.
            if (!IsVisible)
            {
                return;
            }
            TB_DisPlanTexst.ClearText();
            TB_DisPlanTexst.Visibility = Visibility.Collapsed;
            List<PlanItem> planList = new List<PlanItem>();
            // The item controls are UI objects, so their DataContext is read on the dispatcher
            // thread, and Invoke waits until planList is filled.
            Application.Current.Dispatcher.Invoke(new Action(delegate
            {
                MenuPlan planProject = (MenuPlan)zalvaVia.App.PlanProject;
                for (int i = 0; i < planProject.AllPlanItems.Count; i++)
                {
                    PlanItem item = (PlanItem)((UserControl)planProject.AllPlanItems[i].Content).DataContext;
                    planList.Add(item);
                }
            }));
            Task.Factory.StartNew(delegate
            {
                LoadPlanText(planList, delayTime);
            });
        }

        private void LoadPlanText(List<PlanItem> planList, int delay)
        {
            try
            {
                // The sleep runs on the worker task, so the delay does not freeze the UI.
                Thread.Sleep(delay);
                ICplan cplan = new Cplan();
                List<string> ListStr = cplan.FormulaInterfaceFormatText(zalvaVia.App.AppCoreProject.GameTypeGroup, planList);
                Application.Current.Dispatcher.Invoke(new Action(delegate
                {
                    TB_DisPlanTexst.Visibility = Visibility.Visible;
                    TB_DisPlanTexst.ClearText();
                    for (int i = 0; i < ListStr.Count; i++)
                    {
                        TB_DisPlanTexst.AppendText(ListStr[i]);
                    }
                    GC.Collect();
                }));
            }
            catch (Exception)
            {
            }
        }

        private void CopyPlan_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // If writing to the clipboard throws, a failure tip is shown in place of the
                // success tip.
                Clipboard.SetDataObject(TB_DisPlanTexst.GetText());
                Messages.ShowTip("已复制到剪贴板", this);
            }
            catch (Exception)
            {
                Messages.ShowTip("复制失败！", this);
            }
        }

        private void Refresh_Click(object sender, RoutedEventArgs e)
        {
            ScheduleRefresh(300);
        }
    }
}
