/*
 * A WPF login panel: on load it fills the email and password boxes from stored settings when
 * saving was chosen. The login button checks both fields, then runs an UpdateChecker network probe
 * on a background thread. Status callbacks from that thread are sent to the UI dispatcher: a
 * server error re-enables the button and shows a warning, while any other tip goes into the wait
 * indicator's Tag. When the probe finishes, the current inputs and checkbox state are saved and
 * LoadComplete is raised with sender 0; the back button raises it with sender 1.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Microsoft.Win32;
using System.Threading;
using kwConst;
using zenleNo.Enums;
using zenleNo.Classs;
using AppUpdater;

namespace kwMain
{
  /// <summary>
  /// StartPanel.xaml 的交互逻辑
  /// </summary>
  public partial class StartPanel : UserControl
  {
    public List<string> _LoadValue = new List<string>();//登录返回值

    public List<string> _AppStartArgs = new List<string>();

    EGameType gameType;

    //-----------------------------------  UI  ------------------------------------
    #region

    public event EventHandler LoadComplete;

    public event EventHandler EditUserOrPassword;

    /// <summary>
    /// 构造函数1
    /// </summary> 
    /// <param name="list"> 带入程序的启动参数</param>
    public StartPanel(List<string> list, EGameType eGameType)
    {
      InitializeComponent();
      _AppStartArgs = list;

      this.gameType = eGameType;

      this.Loaded += new RoutedEventHandler(this.StartPanel_Loaded);

    }

    void StartPanel_Loaded(object sender, RoutedEventArgs e)
    {
      // Unsubscribing means the stored settings are read only on the first Loaded, since WPF
      // raises Loaded again each time the control re-enters the visual tree.
      this.Loaded -= new RoutedEventHandler(this.StartPanel_Loaded);

      zendaRen.ISetingInfo setingInfo = new zendaRen.SetingInfo();

      SaveUserLoadItem saveItem;

      saveItem = setingInfo.GetUserLoadInfo();

      this.CB_SavePass.IsChecked = saveItem.IsSaveInfo;

      // When saving was not chosen, both boxes keep their initial contents.
      if (saveItem.IsSaveInfo)
      {
        this.TB_UserEmail.Text = saveItem.UserName;
        this.PB_Password.Password = saveItem.Password;
      }
    }

    /// <summary>
    /// 登录服务器点击
    /// </summary> 
    void BT_Load_Click(object sender, RoutedEventArgs e)
    {
      string userEmail;
      string userPassword;

      // Turning off hit testing blocks repeated clicks while a probe runs, so each early return
      // below must turn it back on.
      this.BT_Load.IsHitTestVisible = false;

      userEmail = this.TB_UserEmail.Text;

      userPassword = this.PB_Password.Password;

      if (string.IsNullOrEmpty(userEmail))
      {
        this.TB_Tip.Text = kwDialogText.USER_NAME_NULL;

        this.BT_Load.IsHitTestVisible = true;

        this.TB_UserEmail.Focus();

        return;
      }

      if (string.IsNullOrEmpty(userPassword))
      {
        this.TB_Tip.Text = kwDialogText.USER_PASSWORD_NULL;

        this.BT_Load.IsHitTestVisible = true;

        this.PB_Password.Focus();

        return;
      }

      this.BT_LoadWait.Visibility = Visibility.Visible;

      UpdateChecker loadChecker = new UpdateChecker(userEmail, userPassword);

      loadChecker.AddStatusHandler(new UpdateChecker.StatusHandler(this.OnLoadStatus));

      loadChecker.AddFinishedHandler(new EventHandler(this.OnLoadFinished));

      // StartNetworkProbe runs off the UI thread, which is why both callbacks go through the
      // dispatcher; IsBackground lets the process exit without waiting for it.
      Thread loadThread = new Thread(new ParameterizedThreadStart(loadChecker.StartNetworkProbe));

      loadThread.IsBackground = true;

      loadThread.Start();
    }

    void OnLoadFinished(object sender, EventArgs e)
    {
      // Invoke blocks the probe thread until the save and the LoadComplete handlers have run on
      // the UI thread.
      Application.Current.Dispatcher.Invoke(new Action(this.SaveLoadInfoAndComplete));
    }

    //Thread
    void OnLoadStatus(string tip, bool serError)
    {
      Application.Current.Dispatcher.Invoke(new Action(() =>
      {
        if (serError)
        {
          this.BT_Load.IsHitTestVisible = true;

          this.BT_LoadWait.Visibility = Visibility.Collapsed;

          lanroNo.Messages.ShowBox(null, tip, kwBaseTextDialog.KW_WARN, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }
        else
        {
          // On a plain status the button stays disabled and the waiting indicator stays visible.
          this.BT_LoadWait.Tag = tip;
        }
      }));
    }

    /// <summary>
    /// The clicked button's Tag must hold an integer string, or int.Parse throws; that number is
    /// passed to handlers as the boxed sender.
    /// </summary>
    void BT_Edit_Click(object sender, RoutedEventArgs e) => this.EditUserOrPassword?.Invoke(int.Parse((sender as Button).Tag.ToString()), new EventArgs());

    void BT_Back_Click(object sender, RoutedEventArgs e) => this.LoadComplete?.Invoke(1, new EventArgs());

    #endregion

    void SaveLoadInfoAndComplete()
    {
      zendaRen.ISetingInfo setingInfo = new zendaRen.SetingInfo();

      SaveUserLoadItem saveItem = new SaveUserLoadItem();

      saveItem.IsSaveInfo = this.CB_SavePass.IsChecked.Value;

      saveItem.UserName = this.TB_UserEmail.Text;

      saveItem.Password = this.PB_Password.Password;

      // The values are written whatever the checkbox says; the stored IsSaveInfo flag alone
      // decides on the next load whether they are put back.
      setingInfo.SaveUserLoadInfo(saveItem);

      this.LoadComplete?.Invoke(0, new EventArgs());
    }
  }
}
