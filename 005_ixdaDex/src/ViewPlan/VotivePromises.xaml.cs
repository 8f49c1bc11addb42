/*
 * Help window that shows either an advert image or donation account details, chosen once in the
 * constructor. If the advert setting is missing or off, or no image loads, three fields of a
 * shared settings object are filled from AppConfig and become the DataContext. Otherwise the image
 * is shown, its Tag holds the loaded Value, and a hand cursor marks it as clickable. Closing the
 * window restores the owner's opacity.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Linq;
using zalvaVia.Helpwins;
using lanroNo.Controls;
using lanroNo.HelpWindow;
using elreTra;
using zalvaVia;

namespace ixdaDex.ViewPlan
{
    /// <summary>
    /// 捐赠福田
    /// </summary>
    public partial class VotivePromises : HelpWindow
    {
        #region 构造函数
        public VotivePromises()
        {
            InitializeComponent();

            // The owner's opacity is reset to 1 whenever this window closes.
            this.Closing += (a, e) => { this.Owner.Opacity = 1; };
            #region 显示图片设置
            LoadAdvImage();
            #endregion
        }
        #endregion

        #region 资源初始化
        internal void LoadAdvImage()
        {
            var adver = zalvaVia.App.AppCoreProject.AppAdverVovite;
            // A null or disabled advert setting skips the image and shows the account details
            // instead.
            if (adver == null || !adver.UseState)
            {
                LoadPromisesAccount();
                return;
            }

            var img = ((IBase)new Base()).GetImgByte(zalvaVia.App.HelpwinPathProject._VoviteFilePath, @"捐赠福田.png");
            // A null Key from GetImgByte also falls back to the account details.
            if (img.Key == null)
            {
                LoadPromisesAccount();
                return;
            }
            BT_AdvImg.SetSource(img.Key);
            BT_AdvImg.Tag = img.Value;
            // The hand cursor appears only when Value is non-empty, and the mouse handler checks
            // this cursor to decide whether to open anything.
            BT_AdvImg.Cursor = !string.IsNullOrEmpty(img.Value) ? Cursors.Hand : null;
        }

        #region 设置收款账号信息
        private void LoadPromisesAccount()
        {
            // Each field takes the Value of the first AppConfig entry whose Tag matches.
            zalvaVia.App.PlanProject.QQSendPlanBetSetUp.AccountName = zalvaVia.App.AppCoreProject.AppConfig.FirstOrDefault(a => a.Tag == "PromisesAccountName").Value;
            zalvaVia.App.PlanProject.QQSendPlanBetSetUp.BankCardNum = zalvaVia.App.AppCoreProject.AppConfig.FirstOrDefault(a => a.Tag == "PromisesBankCardNum").Value;
            zalvaVia.App.PlanProject.QQSendPlanBetSetUp.BankName = zalvaVia.App.AppCoreProject.AppConfig.FirstOrDefault(a => a.Tag == "PromisesBankName").Value;
            DataContext = zalvaVia.App.PlanProject.QQSendPlanBetSetUp;
        }
        #endregion
        #endregion

        #region 资源设置
        private void BT_AdvImg_MouseDown(object sender, MouseButtonEventArgs e)
        {
            var image = (Image)sender;
            if (image.Cursor != Cursors.Hand)
            {
                return;
            }
            // A null Tag is passed to OpenUri as an empty string.
            string path = image.Tag == null ? "" : image.Tag.ToString();
            ExtendedFun.OpenUri(path);
        }
        #endregion
        #region 窗口关闭
        private void BT_Close_Click(object sender, RoutedEventArgs e)
        {
            // Close raises the Closing handler added in the constructor.
            this.Close();
        }
        #endregion

    }
}
