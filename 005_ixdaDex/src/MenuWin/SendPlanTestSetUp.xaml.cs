using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using zenleNo.Enums;
using zalvaVia;
using lanroNo;
using ixdaDex.ViewPlanTest;
using cyneRio;
using lanroNo.Controls;
using lanroNo.HelpWindow;

namespace ixdaDex.MenuWin
{
    public partial class SendPlanTestSetUp : HelpWindow
    {
#if true // ======= 變數宣告區 ======

#endif
        #region 變數宣告區

        //外部連動物件
        private zalvaVia.SendPlanTestSetUp _SendPlanTestSetUp;


        #endregion

#if true // ======= 系統 ======


#endif
        #region 系統
        public SendPlanTestSetUp()
        {
            this.InitializeComponent();
            this.ContentRendered += new EventHandler(InitUI);
            this.Closing += new CancelEventHandler(Window_Closing);
            this.Unloaded += new RoutedEventHandler(SendPlanTestSetUp_Unloaded);

        }

        private void InitUI(object sender, EventArgs e)
        {
            this.DataContext = zalvaVia.App.PlanTestProject.QQSendPlanTestSetUp;
            _SendPlanTestSetUp = (zalvaVia.SendPlanTestSetUp)zalvaVia.App.PlanTestProject.QQSendPlanTestSetUp.Clone();
            zalvaVia.App.PlanTestProject.QQSendPlanTestSetUp.DataChangle += new EventHandler(App_DataChangle);
            this.App_DataChangle(null, new EventArgs());
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (isClosing == false)
            {
                zalvaVia.App.PlanTestProject.QQSendPlanTestSetUp = _SendPlanTestSetUp;
            }
            GC.Collect();
            this.Owner.Opacity = 1D;
        }
        internal bool isClosing = false;
        private void SendPlanTestSetUp_Unloaded(object sender, RoutedEventArgs e)
        {
            zalvaVia.App.PlanTestProject.QQSendPlanTestSetUp.DataChangle -= new EventHandler(App_DataChangle);
        }

        private void App_DataChangle(object sender, EventArgs e)
        {
            List<PlanTestItem> _planTestItems = new List<PlanTestItem>();
            for (int i = 0; i < zalvaVia.App.PlanTestProject.AllPlanTestItems.Count; i++)
            {
                if (zalvaVia.App.PlanTestProject.AllPlanTestItems[i].Content is TestTemplate)
                    _planTestItems.Add((PlanTestItem)(((TestTemplate)zalvaVia.App.PlanTestProject.AllPlanTestItems[i].Content).DataContext));
            }
            ICplan _cplan = new Cplan();

            if (zalvaVia.App.PlanTestProject.QQSendPlanTestSetUp.SendText)
                this.TB_DispalyText.Text = _cplan.TestingFormatSendText(zalvaVia.App.AppCoreProject.GameTypeGroup, _planTestItems);
            else
                this.IMG_Content.Source = _cplan.TestingFormatSendImg(zalvaVia.App.AppCoreProject.GameTypeGroup, _planTestItems);
        }
        #endregion

#if true // ======= Call ======

        

#endif

        #region Call
        #endregion

#if true // ======= 事件 ======


#endif

        #region 事件


        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            isClosing = true;

            this.Close();
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }


        private void Button_MouseEnter(object sender, RoutedEventArgs e)
        {
            SolidColorBrush _Color = null;
            if ((_Color = (SolidColorBrush)((IControls)new ControlsMeth()).BackColorDialog((SolidColorBrush)((Button)sender).Background)) != null)
                ((Button)sender).Background = _Color;
        }

        private void TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            SolidColorBrush _Color = null;
            if ((_Color = (SolidColorBrush)((IControls)new ControlsMeth()).BackColorDialog((SolidColorBrush)((TextBlock)sender).Background)) != null)
                ((TextBlock)sender).Background = _Color;
        }
        #endregion
    }
}
