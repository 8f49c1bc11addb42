/*
 * A WPF help window where the user enters or pastes custom text and sends it, either as plain text
 * or rendered as an image, through a SendScheduler to the plan's send list. Clipboard buttons
 * fill, clear or copy the text box, and closing the window empties it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Linq;
using System.ComponentModel;

using zalvaVia;
using zenleNo;
using elreTra.Tools;
using lanroNo;
using SendScheduling;

using Clipboard = System.Windows.Clipboard;


namespace ixdaDex.MenuWin
{
    /// <summary>
    /// SendCustomInfo.xaml 的互動邏輯
    /// </summary>
    public partial class SendCustomInfo : lanroNo.HelpWindow.HelpWindow
    {
        public SendCustomInfo()
        {
            this.InitializeComponent();

            // The handler is named Unloaded but runs on Closing, so the text box is cleared every
            // time the window is closed.
            this.Closing += new CancelEventHandler(this.UserControl_Unloaded);
        }

        private void Button_SendPic_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Sending starts only when at least one list entry has IsSend set; otherwise a tip
                // is shown.
                if (((MenuPlan)App.PlanProject).PlanBetQQSendsList.Where(c => c.IsSend).Count() > 0)
                {
                    var CustomPlanText = TB_CustomPlanText.Text;
                    // Carriage returns are stripped before the check, so text made only of "\r"
                    // characters, such as "\r\r", counts as empty.
                    if (string.IsNullOrEmpty(CustomPlanText.Replace("\r", "")) == false)
                    {
                        var temp = new SendScheduler();
                        temp.AddCompletedHandler(new EventHandler(this.encoderRadioButton_Checked));
                        // IsChecked is a nullable bool, so an indeterminate state falls through to
                        // the text branch.
                        if (RD_ImgFormat.IsChecked == true)
                        {
                            var PlanImg = new cyneRio.Cplan().TestingTxtToSendImg(App.AppCoreProject.GameTypeGroup, CustomPlanText);
                            // Both branches pass the whole list, not only the entries with IsSend
                            // set, leaving any filtering to the scheduler.
                            temp.ScheduleSend(((MenuPlan)App.PlanProject).PlanBetQQSendsList, PlanImg, 100, 500);
                        }
                        else
                        {
                            temp.ScheduleSend(((MenuPlan)App.PlanProject).PlanBetQQSendsList, CustomPlanText, 100, 500);
                        }
                    }
                    else
                    {
                        lanroNo.Messages.ShowTip("貼上的格式不對或是沒有解答！", this);
                    }
                }
                else
                {
                    lanroNo.Messages.ShowTip("不能沒有任何群！", this);
                }
            }
            catch (Exception)
            {
                lanroNo.Messages.ShowTip("發送失敗！", this);
            }
        }

        private void Button_PasteOrDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The buttons are told apart by Tag, not by name; an unmatched tag does nothing,
                // and a null Tag throws into the catch below.
                String Button_Name = ((Button)sender).Tag.ToString();
                if (Button_Name == "Button_Delete")
                {
                    TB_CustomPlanText.Text = null;
                }
                else if (Button_Name == "Button_Paste")
                {
                    TB_CustomPlanText.Text = Clipboard.GetText();
                }
                else if (Button_Name == "Button_PutOn")
                {
                    Clipboard.SetDataObject(TB_CustomPlanText.Text);
                    lanroNo.Messages.ShowTip("你成功地欺騙了自己！", this);
                }
            }
            catch (Exception)
            {
                lanroNo.Messages.ShowTip("負責人不在！", this);
            }
        }

        private void Button_Cancle_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void UserControl_Unloaded(object sender, CancelEventArgs e)
        {
            this.TB_CustomPlanText.Text = null;
        }

        private void encoderRadioButton_Checked(object sender, EventArgs e)
        {
            // The completion tip depends only on whether the sender's ToString() is empty.
            Messages.ShowTip(string.IsNullOrEmpty(sender.ToString()) ? "图片" : "文本", this);
        }
    }
}
