/*
 * A WPF user control that holds a block of lottery number text and recounts it as it changes. The
 * text arrives by typing, paste, file import or SetTextValue. Each text change or checkbox toggle
 * runs CalculateLotteryCount. That method formats the text through cpApi into the bound
 * DataContext's NarrowValue and shows the count. UseType hides or shows panels for the caller's
 * mode, and ResetState restores the defaults.
 */
using zenleNo.Classs;
using lanleTor;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace lanroNo.NarrowControls
{
    /// <summary>
    /// Interaction logic for ConnectMatc.xaml
    /// </summary>
    public partial class ConnectMatc : UserControl
    {
        #region 变量
        /// <summary>
        /// One shared formatter, reused by every recount; the import handler creates its own
        /// instance.
        /// </summary>
        ICpApi cpApi = new CpApi();
        #region Title
        string title = string.Empty;
        public string Title
        {
            get { return this.title; }
            // The setter also writes the heading text, so assigning the field directly would leave
            // the heading unchanged.
            set { title = value; TB_Title.Text = value; }
        }
        #endregion 

        #region UseType
        int useType = 0;
        public int UseType
        {
            get { return this.useType; }
            // Value 1 shows the position panel and hides the confirm toggle, 2 hides the choice
            // panel, and 3 hides only the checkbox. Other values are just stored, and a later
            // value does not undo what an earlier one hid.
            set
            {
                this.useType = value;
                if (1 == value)
                {
                    P_AllPosition.Visibility = Visibility.Visible;
                    BT_IsSure.Visibility = Visibility.Collapsed;
                }
                else if (2 == value)
                {
                    P_ChoiceControls.Visibility = Visibility.Collapsed;
                }
                else if (3 == value)
                {
                    CB_ChoiceItem.Visibility = Visibility.Collapsed;
                }
            }
        }
        #endregion 
        #endregion

        #region 构造
        public ConnectMatc()
        {
            InitializeComponent();
            // The quick buttons take their tags from the same hidden-string calls LotteryItemClick compares.
            BT_Clear.Tag = StringTable.ResourceKeys.CZBDiOlHhj(868);
            BT_Paste.Tag = StringTable.ResourceKeys.CZBDiOlHhj(874);
            BT_Copy.Tag = StringTable.ResourceKeys.CZBDiOlHhj(1110);
        }
        #endregion

        #region 事件

        #region LotteryItemClick(void) 快选项目点击
        private void LotteryItemClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Every quick button's tag was set in the constructor; a button without a tag
                // throws here and the catch ignores it.
                string item = ((Button)sender).Tag.ToString();
                if (item == StringTable.ResourceKeys.CZBDiOlHhj(868))
                {
                    TB_ResourceText.Text = null;
                    GC.Collect();
                }
                else if (item == StringTable.ResourceKeys.CZBDiOlHhj(874))
                {
                    // Replacing the text raises TextChanged, so the pasted numbers are recounted
                    // at once.
                    TB_ResourceText.Text = Clipboard.GetText();
                }
                else if (item == StringTable.ResourceKeys.CZBDiOlHhj(1110))
                {
                    if (!string.IsNullOrEmpty(TB_ResourceText.Text))
                    {
                        // The copy happens only when there is text, so an empty box leaves the
                        // clipboard as it was.
                        Clipboard.SetDataObject(TB_ResourceText.Text);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region TB_ResourceText_TextChanged、CB_ChoiceItem_CheckedChanged(void)
        private void TB_ResourceText_TextChanged(object sender, TextChangedEventArgs e)
        {
            CalculateLotteryCount();
        }

        private void CB_ChoiceItem_CheckedChanged(object sender, RoutedEventArgs e)
        {
            CalculateLotteryCount();
        }

        private void CalculateLotteryCount()
        {
            // Until a zenleNo ConnectMatc is set as DataContext, edits change only the text and
            // the count label is left as it was.
            if (!(this.DataContext is zenleNo.Classs.ConnectMatc))
                return;

            zenleNo.Classs.ConnectMatc tag = (zenleNo.Classs.ConnectMatc)this.DataContext;

            // Choice mode (two-digit numbers) is off only for the single-digit SSC, SSL and K3 groups;
            // every other group formats with it on.
            var tempIsChoice = !(tag.GameTypeGroup == zenleNo.Enums.EGameTypeGroup.SSC ||
                                 tag.GameTypeGroup == zenleNo.Enums.EGameTypeGroup.SSL ||
                                 tag.GameTypeGroup == zenleNo.Enums.EGameTypeGroup.K3);
            // This string depends on the game group and LotteryCount and is passed to the
            // formatter as its third argument.
            var backNumberString = PublicExtendedFun.GetBaseNumberString(tag.GameTypeGroup, tag.LotteryCount);

            tag.NarrowValue = cpApi.LotteryFormat(TB_ResourceText.Text, tempIsChoice, backNumberString);
            // The shown count is taken before the group-to-single conversion below, so it counts
            // the entries as typed.
            TB_NumberCount.Text = tag.NarrowValue.Count.ToString();

            if (tag.IsGroup) // 组选数字转化
                tag.NarrowValue = cpApi.GroupToSingle(tag.NarrowValue);
        }
        #endregion

        public void SetTextValue(List<string[]> list)
        {
            // Setting the text raises TextChanged, so the list is recounted through
            // CalculateLotteryCount.
            TB_ResourceText.Text = PublicExtendedFun.LotteryToSpiltGroup(list);
        }

        #region BT_SelectAll_Click(void) 
        private void BT_SelectAll_Click(object sender, RoutedEventArgs e)
        {
            Object targetItem;
            int fatherIndex = 0;

            //全选时不选中0位置
            for (int i = fatherIndex; i < LB_ValueList.Items.Count; i++)
            {
                //获取指定item对象  
                targetItem = LB_ValueList.ItemContainerGenerator.ContainerFromItem(LB_ValueList.Items[i]);

                //设置item被选中 
                if (targetItem != null)
                    (targetItem as ListBoxItem).IsSelected = i == fatherIndex ? false : true;
            }
        }
        #endregion

        #region BT_ImportText_Click(void)
        private void BT_ImportText_Click(object sender, RoutedEventArgs e)
        {
            string temp;
            ICpApi backCpApi = new CpApi();

            temp = string.Empty;
            // The text is replaced only when the read reports success, so a failed or cancelled
            // read keeps the current numbers.
            if (backCpApi.ReadTextFile(out temp))
            {
                TB_ResourceText.Text = temp;
            }
        }
        #endregion
        public void ResetState()
        {
            CB_ChoiceItem.IsChecked = false;
            // Clearing the text raises TextChanged, which recounts an empty entry when a
            // DataContext is bound.
            TB_ResourceText.Text = null;
            BT_IsSure.IsChecked = true;
            for (int i = 0; i < LB_ValueList.Items.Count; i++)
            {
                Object targetItem = LB_ValueList.ItemContainerGenerator.ContainerFromItem(LB_ValueList.Items[i]);
                if (targetItem != null)
                    (targetItem as ListBoxItem).IsSelected = i == 0 ? false : true;
            }
        }
        #endregion
    }
}
