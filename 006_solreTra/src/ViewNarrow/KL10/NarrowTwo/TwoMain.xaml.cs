using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using zalvaVia;
using zenleNo.Classs;
using zenleNo.Enums;
using lanroNo;
using lanleTor;
using dradaVia;

namespace solreTra.ViewNarrow.KL10.NarrowTwo
{
    /// <summary>
    /// TwoMain.xaml 的交互逻辑. No copy of this view is in the repository; it follows the two-code
    /// views of the other games (PK10, C11X5) on App.NarrowTwoKL10Project.
    /// </summary>
    public partial class TwoMain : UserControl
    {
        private Thread narrowThread;

        public TwoMain()
        {
            InitializeComponent();
            this.DataContext = App.NarrowTwoKL10Project;
            this.CT_ResourceHandle.ResourceHandleClickEvent += new EventHandler(CT_ResourceHandle_ResourceHandleClickEvent);
        }

        private NarrowResult NarrowResult
        {
            get { return App.NarrowTwoKL10Project.NarrowResult; }
        }

        private void CopyResult_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Clipboard.SetDataObject(PublicExtendedFun.LotteryToSpiltGroup(this.NarrowResult.NarrowResultList));
                Messages.ShowTip("复制成功!", TB_TabControl);
            }
            catch (Exception) { Messages.ShowTip("操作异常!", TB_TabControl); }
        }

        private void ResultMenu_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string tag = ((MenuItem)sender).Tag.ToString();
                if (tag == "CopyOther")
                {
                    bool isSengleNum = this.NarrowResult.IsSengleNum;
                    List<string[]> baseNumbers = PublicExtendedFun.GetBaseNumberString(App.AppCoreProject.GameTypeGroup, 2);
                    List<string[]> lotNumber = new CpApi().GetLotteryNumberList(true, !isSengleNum, baseNumbers);
                    Clipboard.SetDataObject(PublicExtendedFun.LotteryToSpiltGroup(((ICore)new CoreMeth()).NarrowResourceHandle(
                        ENarrowResourHandleType.ExceptB, isSengleNum, lotNumber, this.NarrowResult.NarrowResultList)));
                    Messages.ShowTip("复制成功!", TB_TabControl);
                }
                else if (tag == "HandleOne")
                {
                    CT_ResourceHandle.LoadMatchDataA(this.NarrowResult.NarrowResultList);
                }
                else if (tag == "HandleTwo")
                {
                    CT_ResourceHandle.LoadMatchDataB(this.NarrowResult.NarrowResultList);
                }
            }
            catch (Exception) { Messages.ShowTip("操作异常!", TB_TabControl); }
        }

        private void StartNarrow_Click(object sender, RoutedEventArgs e)
        {
            StartNarrowThread(false, null);
        }

        private void CT_ResourceHandle_ResourceHandleClickEvent(object sender, EventArgs e)
        {
            StartNarrowThread(true, sender);
        }

        private void StartNarrowThread(bool isResourceHandle, object handleType)
        {
            if (narrowThread != null)
            {
                narrowThread.Abort();
                narrowThread.Join();
            }
            this.NarrowResult.NarrowResultList.Clear();
            this.NarrowResult.NarrowResultListLength = 0;
            DP_DataPager.SelectPage = 0;
            if (isResourceHandle)
            {
                narrowThread = new Thread(new ParameterizedThreadStart(ResourceHandleThread));
            }
            else
            {
                narrowThread = new Thread(new ParameterizedThreadStart(NarrowThreadMethod));
            }
            narrowThread.IsBackground = true;
            narrowThread.Start(handleType);
        }

        private void NarrowThreadMethod(object obj)
        {
            ((ICore)new CoreMeth()).StartNarrow(ENarrowToolType.Narrow2D_KL10);
            Application.Current.Dispatcher.Invoke(new Action(ShowResultPages));
        }

        private void ResourceHandleThread(object obj)
        {
            if (!(obj is ENarrowResourHandleType))
            {
                return;
            }
            List<string[]> list = ((ICore)new CoreMeth()).NarrowResourceHandle((ENarrowResourHandleType)obj, this.NarrowResult.IsSengleNum,
                App.NarrowTwoKL10Project.DaDiJiHe1.NarrowValue, App.NarrowTwoKL10Project.DaDiJiHe2.NarrowValue);
            this.NarrowResult.NarrowResultList = list;
            this.NarrowResult.NarrowResultListLength = list.Count;
            Application.Current.Dispatcher.Invoke(new Action(ShowResultPages));
        }

        private void ShowResultPages()
        {
            int count = this.NarrowResult.NarrowResultList.Count;
            DP_DataPager.MinDataPage = count < 1 ? 0 : 1;
            DP_DataPager.MaxDataPage = count / 1000 + (count % 1000 > 0 ? 1 : 0);
            DP_DataPager.SelectPage = count < 1 ? 0 : 1;
            TB_NarrowResult.ScrollToHome();
            GC.Collect();
        }

        private void DP_DataPager_DataPageChangle(object sender, RoutedEventArgs e)
        {
            int page = (int)sender;
            List<string> lines = new List<string>();
            for (int i = page * 1000 - 1000; i >= 0 && i < this.NarrowResult.NarrowResultList.Count && lines.Count < 1000; i++)
            {
                lines.Add(string.Join("\t", this.NarrowResult.NarrowResultList[i]));
            }
            TB_NarrowResult.Text = string.Join(Environment.NewLine, lines);
        }

        private void Find_Click(object sender, RoutedEventArgs e)
        {
            List<string[]> format = new CpApi().LotteryFormat(TB_MoneyNum.Text, true, PublicExtendedFun.GetBaseNumberString(EGameTypeGroup.KL10, 2));
            string[] number = format.Count > 0 ? format[0] : new string[0];
            TB_MoneyNum.Text = string.Concat(number);
            string text = string.Join("\t", number);
            int index = this.NarrowResult.NarrowResultList.Select(x => string.Join("\t", x)).ToList().IndexOf(text);
            if (index < 0)
            {
                Messages.ShowBox(null, string.Format("未找到号码：{0}", text), "提示", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            DP_DataPager.SelectPage = index / 1000 + 1;
            TB_NarrowResult.Focus();
            index = TB_NarrowResult.Text.IndexOf(text);
            TB_NarrowResult.Select(index, text.Length);
            TB_NarrowResult.ScrollToLine(TB_NarrowResult.GetLineIndexFromCharacterIndex(index));
            Messages.ShowBox(null, string.Format("已找到号码：{0}", text), "提示", MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        private void Save_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ((ICpApi)new CpApi()).SaveTextFile("二码结果.txt", PublicExtendedFun.LotteryToSpiltGroup(this.NarrowResult.NarrowResultList));
            }
            catch (Exception) { Messages.ShowTip("操作异常!", TB_TabControl); }
        }

        private void Clear_Click(object sender, RoutedEventArgs e)
        {
            this.NarrowResult.ErrorIndexA = 0;
            this.NarrowResult.ErrorIndexB = 0;
            CT_TwoBasics.ClearControls();
            CT_ResourceNums.ControlDisabled();
            GC.Collect();
        }
    }
}
