/*
 * A window that shows one of two shared send lists in a data grid and lets the user check or
 * uncheck every entry. The constructor picks the list by bindDataType and wires row numbering,
 * first-render and closing handlers. On first render an empty list starts a refresh, while a
 * non-empty one is passed to QQWindowStateTest. A refresh clears the list, detaches the grid and
 * fills the list on a background thread through RefreshQQWindow, then rebinds the grid on the UI
 * thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using zalvaVia;
using cyneRio;

namespace ixdaDex.MenuWin
{
    /// <summary>
    /// QQSendList.xaml 的交互逻辑
    /// </summary>
    public partial class QQSendList : lanroNo.HelpWindow.HelpWindow
    {
        public QQSendList(int bindDataType)
        {
            InitializeComponent();

            this._icplan = new Cplan();

            if (bindDataType == 0)
            {
                // Type 0 binds the plan project's list and type 1 the test project's list; the
                // same list object is used, so changes made here change that project's list in
                // place.
                this._qqsendslist = zalvaVia.App.PlanProject.PlanBetQQSendsList;
                this.Title = "消息框参数设置 - 【" + this.Title;
            }
            else if (bindDataType == 1)
            {
                this._qqsendslist = zalvaVia.App.PlanTestProject.PlanTestQQSendsList;
                this.Title = "消息框参数设置 - 【" + this.Title;
            }

            this.DG_SendQQlist.ItemsSource = this._qqsendslist;
            this.DG_SendQQlist.LoadingRow += new EventHandler<DataGridRowEventArgs>(DG_SendQQlist_LoadingRow);
            this.ContentRendered += new EventHandler(QQSendList_ContentRendered);
            this.Closing += new CancelEventHandler(QQSendList_Closing);
        }

        private List<CSendsList> _qqsendslist;
        private ICplan _icplan;
        private Thread _thread;

        private void QQSendList_Closing(object sender, CancelEventArgs e)
        {
            // Sets the owner window's opacity back to full when this window closes.
            this.Owner.Opacity = 1;
        }
        /// <summary>
        /// 为数据列表添加编码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DG_SendQQlist_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // GetIndex is zero-based, so the first row's header shows 1.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        /// <summary>
        /// 在主窗体的加载后刷新窗体位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QQSendList_ContentRendered(object sender, EventArgs e)
        {           
            if (this._qqsendslist.Count < 1)
            {
                this.refreshRegionView();
                return;
            }
            this._icplan.QQWindowStateTest(this._qqsendslist); 
        }

        /// <summary>
        /// 全选或取消全选发送项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Location_Checked(object sender, RoutedEventArgs e)
        {
            Boolean flg = false;

            // A Tag of "1" sets IsSend on every entry; any other Tag clears it on every entry.
            if (((System.Windows.Controls.Button)sender).Tag.ToString() == "1") 
                flg = true;

            foreach (CSendsList csl in this._qqsendslist)
            {
                csl.IsSend = flg;
            }
        }

        /// <summary>
        /// 刷新QQ窗口列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectedRefesh_Click(object sender, RoutedEventArgs e)
        {
            this.refreshRegionView();
        }

        private void refreshRegionView()
        {
            // Only one refresh runs at a time; a request made while the worker thread is alive is
            // ignored.
            if (this._thread != null && this._thread.IsAlive)
                return;
            this._qqsendslist.Clear();
            this.TB_qqWinTestTip.Text = "正在获取QQ窗口...";
            // Detaching ItemsSource keeps the grid from reading the list while the worker thread
            // fills it.
            this.DG_SendQQlist.ItemsSource = null;

            this._thread = new Thread(new ThreadStart(this.UpdateQQWindow));
            this._thread.IsBackground = true;
            this._thread.Start();
        }

        private void UpdateQQWindow()
        {
            this._icplan.RefreshQQWindow(this._qqsendslist);
            // The grid and text box belong to the UI thread, so the result is applied through the
            // dispatcher, and Invoke holds the worker until this block finishes.
            Application.Current.Dispatcher.Invoke(new Action(()=>
            {
                if (this._thread != null)
                {
                    this._thread.Abort();
                }
                this.DG_SendQQlist.ItemsSource = this._qqsendslist;
                // An empty result shows a message in the tip instead of leaving it blank.
                this.TB_qqWinTestTip.Text = this._qqsendslist.Count >= 1 ? "" : "无法获取到QQ窗口...";

                GC.Collect();
            }), new object[0]);
        }
    }
}
