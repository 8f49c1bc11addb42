/*
 * Settings window for sending plans: it edits the shared App.PlanProject.QQSendPlanBetSetUp in
 * place and shows a live preview of the message. When the content renders, the window binds to the
 * settings, takes a clone as a snapshot, and subscribes to their DataChangle event so the preview
 * is rebuilt. On closing, the snapshot is put back unless Save set PopFlag, so edits are discarded
 * by default.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using cyneRio;
using lanroNo;
using lanroNo.Controls;
using lanroNo.HelpWindow;
using zalvaVia;
using zenleNo.Classs;
using System.ComponentModel;
using zenleNo.Enums;
using System.Windows.Media.TextFormatting;

namespace ixdaDex.MenuWin
{
    /// <summary> 
    /// SendPlanSetUp.xaml 的交互逻辑
    /// </summary>
    public partial class SendPlanSetUp : HelpWindow
    {
        ICplan APMCoPlan = null;
        bool PopFlag = false;
        SendPlanBetSetUp SPBSetUpNow = null;

        public SendPlanSetUp()
        {
            InitializeComponent();

            this.ContentRendered += new EventHandler(PlanWin_ContentRendered);
            this.Closing += new CancelEventHandler(SendPlanSetUp_Closing);
            this.Unloaded += new RoutedEventHandler(SendPlanSetUp_Unloaded);
        }

        private void PlanWin_ContentRendered(object sender, EventArgs e)
        {
            this.DataContext = App.PlanProject.QQSendPlanBetSetUp;
            // Snapshot taken before any edit; the closing handler restores it when the window is
            // not closed through Save.
            SPBSetUpNow = (SendPlanBetSetUp)App.PlanProject.QQSendPlanBetSetUp.Clone();
            APMCoPlan = new Cplan();

            App.PlanProject.QQSendPlanBetSetUp.DataChangle += new EventHandler(PlanWin_DataChangle);
            // Called once by hand so the preview is filled before the first change event arrives.
            PlanWin_DataChangle(null, new EventArgs());
        }

        private void SendPlanSetUp_Closing(object sender, CancelEventArgs e)
        {
            if (!PopFlag)
            {
                // Replaces the edited object with the untouched clone, undoing every edit made in
                // this window.
                App.PlanProject.QQSendPlanBetSetUp = SPBSetUpNow;
            }
            GC.Collect();
            // Restores the owner window's opacity to full.
            this.Owner.Opacity = 1;
        }

        private void SendPlanSetUp_Unloaded(object sender, RoutedEventArgs e)
        {
            // A new delegate of the same method and target compares equal, so this removes the
            // handler added when the content rendered.
            App.PlanProject.QQSendPlanBetSetUp.DataChangle -= new EventHandler(PlanWin_DataChangle);
        }

        private void PlanWin_DataChangle(object sender, EventArgs e)
        {
            List<PlanItem> Li = new List<PlanItem>();
            for (int i = 0; i < ((MenuPlan)App.PlanProject).AllPlanItems.Count; i++)
            {
                // Each AllPlanItems entry holds a UserControl whose DataContext is its PlanItem;
                // only items flagged IsQQSend go into the preview.
                PlanItem PItem = (PlanItem)((UserControl)((MenuPlan)App.PlanProject).AllPlanItems[i].Content).DataContext;
                if (PItem.IsQQSend)
                {
                    Li.Add(PItem);
                }
            }
            // Only one preview is refreshed, the text box or the image, as SendText chooses.
            if (App.PlanProject.QQSendPlanBetSetUp.SendText)
            {
                TB_DispalyText.Text = APMCoPlan.FormulaFormatSendText(App.AppCoreProject.GameTypeGroup, Li);
            }
            else
            {
                IMG_Content.Source = APMCoPlan.FormulaFormatSendImg(App.AppCoreProject.GameTypeGroup, Li);
            }
        }

        private void btn_Save_Click(object sender, RoutedEventArgs e)
        {
            PopFlag = true;
            this.Close();
        }

        private void btn_Cancel_Click(object sender, RoutedEventArgs e)
        {
            // PopFlag stays false, so the closing handler restores the snapshot.
            this.Close();
        }

        private void btn_ColorSet_Click(object sender, RoutedEventArgs e)
        {
            SolidColorBrush ColorBackNow = ((IControls)new ControlsMeth()).BackColorDialog((SolidColorBrush)((Button)sender).Background);
            // A null result leaves the current brush unchanged.
            if (ColorBackNow != null)
            {
                ((Button)sender).Background = ColorBackNow;
            }
        }

        private void ImgSave_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            SolidColorBrush ColorBackNow = ((IControls)new ControlsMeth()).BackColorDialog((SolidColorBrush)((TextBlock)sender).Background);
            if (ColorBackNow != null)
            {
                ((TextBlock)sender).Background = ColorBackNow;
            }
        }
    }
}
