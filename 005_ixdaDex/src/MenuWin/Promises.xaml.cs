/*
 * Collects a promised amount and, on confirmation, closes itself and opens the formula dialog for
 * the currently selected plan item, then selects any formula that dialog added. Once rendered, its
 * fields bind to the bet setup of the app-wide MenuPlan. It also opens a separate modal window and
 * opens configured links chosen by button tag. The closing handler resets the owner to full
 * opacity, so Owner must be set before this window closes.
 */
namespace ixdaDex.MenuWin
{
    #region using
    
    using zalvaVia;
    using ixdaDex.ViewPlan;
    using lanroNo;
    using lanroNo.HelpWindow;
    using elreTra;
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;   
    using System.Windows.Controls;
    using zenleNo.Classs;
    #endregion

    /// <summary>
    /// Promises.xaml 的交互逻辑
    /// </summary>
    public partial class Promises : HelpWindow
    {
        private int nowindex;

        /// <summary>
        /// 承诺指定窗口
        /// </summary>
        private Promises thisS;

        /// <summary>
        /// 幸运公式窗口
        /// </summary>
        private LucklyFormula OpenLP;

        /// <summary>
        /// 子窗口关闭委托
        /// </summary>
        public delegate void childclose();

        /// <summary>
        /// 构造方法
        /// </summary>
        public Promises()
        {
            this.InitializeComponent();
            // Binding waits for ContentRendered, so the DataContext is read from App.PlanProject
            // only once the window is on screen.
            this.ContentRendered += this.Promises_ContentRendered;
            this.Closing += this.Win_Closing;
        }

        /// <summary>
        /// 输入框获得焦点事件
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件参数</param>
        private void PromisesRMB_GotFocus(object sender, RoutedEventArgs e)
        {
            // Clears whatever is in the amount box each time it gains focus, so the user always
            // starts a fresh entry.
            if (this.PromisesRMB != null)
            {
                this.PromisesRMB.Text = "";
            }
        }

        /// <summary>
        /// 窗口渲染时
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">时间参数</param>
        private void Promises_ContentRendered(object sender, EventArgs e)
        {
            this.DataContext = ((MenuPlan)App.PlanProject).QQSendPlanBetSetUp;
        }

        /// <summary>
        /// 确认投注按动
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件参数</param>
        private void PromisesLogin_Click(object sender, RoutedEventArgs e)
        {
            if (this.PromisesRMB.Text != "")
            {
                // Closing first runs Win_Closing, which restores the owner's opacity; the formula
                // dialog then dims the main window again.
                this.Close();
                int index = ((MenuPlan)App.PlanProject).NowPlanItemIndex;
                ItemTemplate planitem = (ItemTemplate)((MenuPlan)App.PlanProject).AllPlanItems[index].Content;
                PlanItem plan = (PlanItem)planitem.DataContext;
                // The formula count is recorded before the dialog so that new items can be
                // detected afterwards.
                int count = plan.FormulaItems.Count;

                this.OpenLP = new LucklyFormula((PlanItem)planitem.DataContext, 5)
                {
                    Owner = Application.Current.MainWindow
                };

                this.OpenLP.Owner.Opacity = 0.7;
                this.OpenLP.ShowDialog();
                // Example: with 3 formulas before and 4 after, FormulaIndex becomes 3, which is
                // the first newly added formula.
                if (plan.FormulaItems.Count > count)
                {
                    plan.FormulaIndex = count;
                }

                return;
            }

            // An empty amount shows a resource tip and returns focus to the box instead of
            // continuing.
            Messages.ShowTip(Resources2.ResourceStrings.XLjy9k0yey(7592), this);
            this.PromisesRMB.Focus();
        }

        /// <summary>
        /// 恢复主窗口并关闭
        /// </summary>
        internal void RestoreOwnerAndClose()
        {
            this.Owner.Opacity = 1;
            this.Close();
        }

        /// <summary>
        /// 关闭事件
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件参数</param>
        private void Win_Closing(object sender, CancelEventArgs e)
        {
            // Reads Owner without a null check, so the caller must have assigned it.
            this.Owner.Opacity = 1;
        }

        /// <summary>
        /// 展开奉献榜功能按动
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件参数</param>
        private void Search_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
            VotivePromises a = new VotivePromises
            {
                Owner = Application.Current.MainWindow
            };

            // Dims this window's Owner while the modal window is open; this window has already
            // closed at this point.
            this.Owner.Opacity = 0.7;
            a.ShowDialog();
        }

        /// <summary>
        /// 网址跳转功能按动
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件参数</param>
        private void ClickUrl(object sender, RoutedEventArgs e)
        {
            string tag = ((Button)sender).Tag.ToString();
            AppUri appUri = ((AppCore)App.AppCoreProject).AppUris.FirstOrDefault(a => a.UriName == tag);
            // If no configured entry matches the tag, an empty string is passed to OpenUri.
            string url = appUri == null ? "" : appUri.Uri;
            ExtendedFun.OpenUri(url);
        }
    }
}
