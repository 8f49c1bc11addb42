/*
 * Lets the signed-in user change their password. On load it shows the session's email. On submit
 * it checks both password boxes in order, stops at the first failure, and posts the email and both
 * passwords to a web endpoint through WebSerApp. The completion handler detaches itself and
 * reports the reply in a message box on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using lanleTor;
using kwMain.Models;
using System.Windows.Threading;
using elreTra;
using ProtocolToken = elreTra.ProtocolToken;

namespace kwMain.UserInfos
{
    public partial class EidtPassPanel : UserControl
    {
        public EidtPassPanel()
        {
            InitializeComponent();
            // The user name is read on Loaded rather than in the constructor, so the session is
            // queried each time the panel is loaded.
            this.Loaded += new RoutedEventHandler(this.BTN_CloseLoad_Click);
        }

        private void BTN_CloseLoad_Click(object a, RoutedEventArgs e)
        {

            TB_UserName.Text = ((VipInfo)((Sessions.VipSession)Instances.InstanceProvider.GetSession()).GetVipInfo()).UserEmail;
        }

        private void TB_Pass_EditPassword_GotFocus(object a, RoutedEventArgs e)
        {
            TB_ErrorTip.Text = null;
        }

        private void BT_Load_Click(object a, RoutedEventArgs e)
        {
            // The checks run in this order: old empty, old format, new empty, new format, then
            // sameness. Each failure selects the text of the box at fault and returns before any
            // request is built.
            string oldPass = (string) TB_Pass_EditPassword.Password;
            string newPass = (string) TB_NewPass_EditPassword.Password;
            ICpApi cpApi = new CpApi();
            if (string.IsNullOrEmpty(oldPass))
            {
                this.TB_ErrorTip.Text = "请输入旧密码";
                this.TB_Pass_EditPassword.Focus();
                this.TB_Pass_EditPassword.SelectAll();
                return;
            }
            if (!cpApi.PasswordTest(oldPass))
            {
                this.TB_ErrorTip.Text = "密码不符合要求";
                this.TB_Pass_EditPassword.Focus();
                this.TB_Pass_EditPassword.SelectAll();
                return;
            }
            if (string.IsNullOrEmpty(newPass))
            {
                this.TB_ErrorTip.Text = "请输入新密码";
                this.TB_NewPass_EditPassword.Focus();
                this.TB_NewPass_EditPassword.SelectAll();
                return;
            }
            if (!cpApi.PasswordTest(newPass))
            {
                this.TB_ErrorTip.Text = "密码不符合要求";
                this.TB_NewPass_EditPassword.Focus();
                this.TB_NewPass_EditPassword.SelectAll();
                return;
            }
            // Equals is an ordinal, case-sensitive comparison, so "Abc1" and "abc1" count as
            // different.
            if (oldPass.Equals(newPass))
            {
                this.TB_ErrorTip.Text = "旧密码和新密码相同";
                this.TB_NewPass_EditPassword.Focus();
                this.TB_NewPass_EditPassword.SelectAll();
                return;
            }
            WebSerApp serApp = new WebSerApp();
            serApp.DownCompleted += new WebSerApp.DelegateDownData(this.Down_EditPass_Comp);
            Dictionary<string, string> send = new Dictionary<string, string>();
            // The session's email goes under the "service" key, next to the old and new passwords.
            send.Add("service", (string)((VipInfo)((Sessions.VipSession)Instances.InstanceProvider.GetSession()).GetVipInfo()).UserEmail);
            send.Add("userPass", oldPass);
            send.Add("newPass", newPass);
            string sendUrl = (string)zalvaVia.App.HelpwinPathProject._WebAppUri + "/Client_Post_ToDos/EditPassServers/Tcs.html";
            serApp.SerDownAsyn<ProtocolToken.StateCode>(sendUrl, send, 10000, 10000);

        }
        private void Down_EditPass_Comp(object a, ServerArgs e)
        {
            object sender = a;
            WebSerApp serApp = (WebSerApp)e.Source;
            // Each click creates its own WebSerApp, and removing the handler here leaves nothing
            // attached to that instance after its one reply.
            serApp.DownCompleted -= new WebSerApp.DelegateDownData(this.Down_EditPass_Comp);

            // Invoke blocks the calling thread until the delegate has run on the UI dispatcher,
            // where the message boxes must be shown.
            Application.Current.Dispatcher.Invoke(new Action(delegate
              {
                  if (!string.IsNullOrEmpty(e.Error) || sender == null)
                  {
                      lanroNo.Messages.ShowBox(this, "修改失败", "错误", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                  }
                  else
                  {
                      // The decoded StateCode arrives as the event's sender, while the WebSerApp
                      // comes through e.Source. Its Message is shown whatever code it holds.
                      ProtocolToken.StateCode state = (ProtocolToken.StateCode)sender;
                      lanroNo.Messages.ShowBox(null, state.Message, "错误", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                  }
              }), new object[0]);
        }
    }
}
