/*
 * A user control with two tabs: one registers an account by e-mail and password, and the other
 * requests a forgotten password by e-mail after the user types a displayed verification code.
 * SelectIndex picks the tab, records the choice in BT_Load's Tag and creates the shared _Helper,
 * and the load button reads the Tag back to run the matching routine. Each routine checks its
 * fields in a fixed order and stops at the first failure, with a message in TB_ErrorTip. Only when
 * every check passes does it post the form to the web service. The completion handler switches to
 * the UI thread, shows the server's message and may raise PanelBack.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using elreTra;
using ProtocolToken = elreTra.ProtocolToken;
using lanleTor;
using lanroNo;

namespace kwMain
{
    /// <summary>
    /// EditUserInfo.xaml 的交互逻辑
    /// </summary>
    public partial class EditUserInfo : UserControl
    {
        /// <summary>
        /// Raised when the back button is pressed or when a server reply ends the flow.
        /// </summary>
        public event EventHandler PanelBack;
        /// <summary>
        /// Validates mail and password text and draws verification codes; it is created only in
        /// SelectIndex, so SelectIndex must run before the load or refresh buttons are used.
        /// </summary>
        private ICpApi _Helper;
        /// <summary>
        /// Text of the verification image currently shown, filled through the out parameter of
        /// GetTestCode.
        /// </summary>
        private string _Code = null;

        public EditUserInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置TabItem的选中项
        /// </summary>
        /// <param name="index"></param>
        public void SelectIndex(int index)
        {
            // The index is kept as a string so BT_Load_Click can choose the routine;
            // SelectIndex(1) stores "1", so load then runs RetrievePassword.
            BT_Load.Tag = index.ToString();
            // Clears the inputs on both tabs so entries from an earlier visit do not carry over.
            TB_Email_Register.Text = TB_Pass_Register.Password = TB_AgainPass_Register.Password = TB_Email_BackPassword.Text = TB_TestCode.Text = null; 
            TB_MainItem.SelectedIndex = index;
            if (null == _Helper)
            {
                _Helper = new CpApi();
            }
            // Only the retrieve tab uses a code, and a fresh one is drawn each time that tab is
            // selected.
            if (1 == index)
            {
                // Clearing first keeps a single image in the panel.
                backBode.Children.Clear();
                backBode.Children.Add(_Helper.GetTestCode(out _Code));
            }
        }

        private void BT_Back_Click(object sender, RoutedEventArgs e)
        {
            if (null != PanelBack)
                PanelBack(this, new EventArgs());
        }

        private void BT_Load_Click(object sender, RoutedEventArgs e)
        {
            // A Tag other than "0" or "1" does nothing.
            string index = BT_Load.Tag.ToString();
            if (index.Equals("0"))
                RegisterUser();
            else if (index.Equals("1"))
                RetrievePassword();
        }

        private void RegisterUser()
        {
            string mail = TB_Email_Register.Text as string;
            string pass = TB_Pass_Register.Password as string;
            string again = TB_AgainPass_Register.Password as string;
            if (string.IsNullOrEmpty(mail))
            {
                TB_ErrorTip.Text = "请检查您输入的邮箱地址";
                TB_Email_Register.Focus();
                TB_Email_Register.SelectAll();
            }
            else if (!_Helper.MailTest(mail))
            {
                TB_ErrorTip.Text = "您输入的格式不是一个有效的邮箱";
                TB_Email_Register.Focus();
                TB_Email_Register.SelectAll();
            }
            else if (string.IsNullOrEmpty(pass))
            {
                TB_ErrorTip.Text = "请检查您输入的密码";
                TB_Pass_Register.Focus();
                TB_Pass_Register.SelectAll();
            }
            else if (!_Helper.PasswordTest(pass))
            {
                TB_Pass_Register.Focus();
                TB_Pass_Register.SelectAll();
                TB_ErrorTip.Text = "填写的密码无效";
            }
            else if (string.IsNullOrEmpty(again))
            {
                TB_ErrorTip.Text = "请再次输入密码";
                TB_AgainPass_Register.Focus();
                TB_AgainPass_Register.SelectAll();
            }
            else if (!_Helper.PasswordTest(again))
            {
                TB_ErrorTip.Text = "填写的密码无效";
                TB_AgainPass_Register.Focus();
                TB_AgainPass_Register.SelectAll();
            }
            else if (!pass.Equals(again))
            {
                TB_ErrorTip.Text = "两次输入的密码不一致";
                TB_AgainPass_Register.Focus();
                TB_AgainPass_Register.SelectAll();
            }
            else
            {
                // A new WebSerApp is made for each request, and its handler is attached before the
                // request starts.
                WebSerApp wsa = new WebSerApp();
                wsa.DownCompleted += new WebSerApp.DelegateDownData(Serdowncompleted);
                Dictionary<string,string>  mgs=new Dictionary<string,string>();
                mgs.Add("mail",mail);
                mgs.Add("pass",pass);
                // The endpoint is the application's base URI plus "/createuser".
                string url=zalvaVia.App.HelpwinPathProject._WebAppUri+"/createuser";
                wsa.SerDownAsyn<ProtocolToken.StateCode>(url,mgs,10000,10000);
            }
        }


        /// <summary>
        /// The code treats sender as the parsed StateCode reply; a non-empty e.Error marks a failed
        /// request.
        /// </summary>
        void Serdowncompleted(object sender, ServerArgs e)
        {
            ((WebSerApp)e.Source).DownCompleted -= new WebSerApp.DelegateDownData(Serdowncompleted);
            // The handler touches controls, so its body runs on the application dispatcher.
            Application.Current.Dispatcher.Invoke(new Action(() => {
                    if (string.IsNullOrEmpty(e.Error) && null != sender)
                    {
                        ProtocolToken.StateCode state = (ProtocolToken.StateCode)sender;
                        Messages.ShowBox(null, state.Message, "提示", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        // On success the panel is left; otherwise the form stays and focus returns
                        // to the e-mail box for another attempt.
                        if (state.State)
                        {
                            if (null != PanelBack)
                                PanelBack(this, new EventArgs());
                            return;
                        }
                        TB_Email_Register.Focus();
                        TB_Email_Register.SelectAll();
                        return;
                    }
                    // Reached when e.Error is set or no reply object arrived.
                    Messages.ShowBox(this, "访问服务器失败", "错误", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }));
        }

        //取回密码功能
        private void RetrievePassword()
        {
            string mail = TB_Email_BackPassword.Text as string;
            string code;
            if (string.IsNullOrEmpty(mail))
            {
                TB_ErrorTip.Text = "请检查您输入的邮箱地址";
                TB_Email_BackPassword.Focus();
                TB_Email_BackPassword.SelectAll();
            }
            else if (!_Helper.MailTest(mail))
            {
                TB_ErrorTip.Text = "您输入的格式不是一个有效的邮箱";
                TB_Email_BackPassword.Focus();
                TB_Email_BackPassword.SelectAll();
            }
            else if (string.IsNullOrEmpty(code = TB_TestCode.Text))
            {
                TB_ErrorTip.Text = "请检查您输入的验证码";
                TB_TestCode.Focus();
                TB_TestCode.SelectAll();
            }
            else if (!_Code.Equals(code))
            {
                TB_ErrorTip.Text = "验证码错误，请检查您输入的验证码";
                TB_TestCode.Focus();
                TB_TestCode.SelectAll();
            }
            else
            {
                WebSerApp wsa = new WebSerApp();
                wsa.DownCompleted += new WebSerApp.DelegateDownData(BackPassdowncompleted);
                Dictionary<string, string> mgs = new Dictionary<string, string>();
                mgs.Add("mail", mail);
                // The endpoint is the application's base URI plus "/retrieveuser"; only the mail
                // address is sent.
                string furl=zalvaVia.App.HelpwinPathProject._WebAppUri + "/retrieveuser";
                wsa.SerDownAsyn<ProtocolToken.StateCode>(furl, mgs, 10000, 10000);
            }
        }

        /// <summary>
        /// Unlike the register handler, any reply returns to the previous panel, whatever
        /// state.State holds.
        /// </summary>
        void BackPassdowncompleted(object sender, ServerArgs e)
        {
            ((WebSerApp)e.Source).DownCompleted -= new WebSerApp.DelegateDownData(BackPassdowncompleted);
            Application.Current.Dispatcher.Invoke(new Action(() => {
                    if (string.IsNullOrEmpty(e.Error) && null != sender)
                    {
                        ProtocolToken.StateCode state = (ProtocolToken.StateCode)sender;
                        Messages.ShowBox(null, state.Message, "提示", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        if (null != PanelBack)
                            PanelBack(this, new EventArgs());
                        return;
                    }
                    Messages.ShowBox(this, "访问服务器失败", "错误", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }));
        }

        private void TB_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Editing any field clears the last validation message.
            TB_ErrorTip.Text = null;
        }

        private void TB_PasswordChanged(object sender, RoutedEventArgs e)
        {
            TB_ErrorTip.Text = null;
        }

        private void BT_Refresh_Click(object sender, RoutedEventArgs e)
        {
            // Drawing a new image replaces _Code, so a code typed from the previous image no
            // longer matches.
            backBode.Children.Clear();
            backBode.Children.Add(_Helper.GetTestCode(out _Code));
        }
        
    }
}
