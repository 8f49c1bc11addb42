/*
 * A user control that takes text typed, pasted, or loaded from a file and re-formats it through
 * the API whenever the text changes or a checkbox event fires. ConnectCore reads the game type
 * group and count from the DataContext and asks GetLotteryRange for the allowed values at each
 * position. It stores the formatted result in NarrowValue and shows its count. ResetState and the
 * choice checkbox set the list's selection in the same way, and clearing the text triggers a
 * recompute.
 */
using CpApiLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace lanroNo.NarrowControls
{
    /// <summary>
    /// ConnectMore.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ConnectMore : UserControl
    {
        /// <summary>
        /// Created once in the constructor and used by ConnectCore on every text or checkbox
        /// change.
        /// </summary>
        private ICpApi api;

        public string Title
        {
            get { return _title; }
            // The setter also writes TB_Title, but the constructor assigns _title directly, so
            // TB_Title keeps its XAML text until Title is set.
            set
            {
                _title = value;
                TB_Title.Text = value;
            }
        }

        private string _title;

        public ConnectMore()
        {
            InitializeComponent();

            api = new CpApi();

            _title = string.Empty;
        }

        private void btn_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A null sender or Tag throws here, and the catch below ignores it and any
                // clipboard error, leaving the text unchanged.
                var tag = (sender as Button).Tag.ToString();

                if (tag == "Paste")
                {
                    // Paste replaces the whole text rather than inserting at the caret, and the
                    // change fires TextChanged, which reruns ConnectCore.
                    TB_ResourceText.Text = System.Windows.Clipboard.GetText();
                }
                else if (tag == "Delete")
                {
                    TB_ResourceText.Text = null;

                    System.GC.Collect();
                }
                else if (tag == "Copy")
                {
                    if (string.IsNullOrEmpty(TB_ResourceText.Text))
                        return;

                    System.Windows.Clipboard.SetDataObject(TB_ResourceText.Text);
                }
            }
            catch(Exception)
            {
            }
        }

        private void TB_ResourceText_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            ConnectCore();
        }

        private void Bt_Bit_Count_CheckedChanged(object sender, RoutedEventArgs e)
        {
            ConnectCore();
        }

        private void ConnectCore()
        {
            // If the DataContext is not a ConnectMoreMatc, nothing is formatted and TB_NumberCount
            // keeps its old value.
            if (this.DataContext is zenleNo.Classs.ConnectMoreMatc c)
            {
                // mixedState is false only for Lotto645, Mixed and Lotto720; every other group
                // passes true.
                bool mixedState = !(c.GameTypeGroup == zenleNo.Enums.EGameTypeGroup.Lotto645 || c.GameTypeGroup == zenleNo.Enums.EGameTypeGroup.Mixed || c.GameTypeGroup == zenleNo.Enums.EGameTypeGroup.Lotto720);
                List<string[]> enableLotterys = GetLotteryRange(c.GameTypeGroup, c.LotteryCount);

                // The result replaces NarrowValue on each call, so its count always reflects the
                // current text.
                c.NarrowValue = api.LotteryFormat(TB_ResourceText.Text, mixedState, false, enableLotterys);
                TB_NumberCount.Text = c.NarrowValue.Count.ToString();
            }
        }

        /// <summary>
        ///     각 게임마다 선택 가능 번호 리스트를 리턴한다.
        /// </summary>
        private List<string[]> GetLotteryRange(zenleNo.Enums.EGameTypeGroup gameType, int lotteryCount)
        {
            string[] tempValues = new string[0];

            switch (gameType)
            {
                case zenleNo.Enums.EGameTypeGroup.Lotto645:
                    // Digits "0" through "9", unpadded; Mixed below uses the same set.
                    tempValues = Enumerable.Range(0, 10).Select(s => s.ToString()).ToArray();
                    break;

                case zenleNo.Enums.EGameTypeGroup.Lotto5x45:
                    // Range(1, 10) yields 1..10, padded to two characters: "01" through "10".
                    tempValues = Enumerable.Range(1, 10).Select(s => s.ToString().PadLeft(2, '0')).ToArray();
                    break;
                case zenleNo.Enums.EGameTypeGroup.Lotto6x45:
                    tempValues = Enumerable.Range(1, 11).Select(s => s.ToString().PadLeft(2, '0')).ToArray();
                    break;

                case zenleNo.Enums.EGameTypeGroup.Lotto720:
                    tempValues = Enumerable.Range(1, 6).Select(s => s.ToString()).ToArray();
                    break;

                case zenleNo.Enums.EGameTypeGroup.Power524:
                    tempValues = Enumerable.Range(1, 20).Select(s => s.ToString().PadLeft(2, '0')).ToArray();
                    break;

                case zenleNo.Enums.EGameTypeGroup.Mixed:
                    tempValues = Enumerable.Range(0, 10).Select(s => s.ToString()).ToArray();
                    break;
            }

            // Unlisted game types leave the array empty and get an empty list. For example,
            // Lotto720 with lotteryCount 3 gives three entries that all reference the same array
            // "1".."6".
            if (tempValues.Length >= 1)
            {
                return Enumerable.Range(0, lotteryCount)
                    .Select(s => tempValues).ToList();
            }

            return new List<string[]>();
        }

        public void SetTextValue(List<char[]> list)
        {
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < list.Count; i++)
            {
                // Each char array is joined with no separator and ends with CRLF, so ['1','2','3']
                // becomes "123\r\n". Assigning Text then triggers a recompute.
                sb.Append($"{string.Join("", list[i])}\r\n");
            }

            TB_ResourceText.Text = sb.ToString();
        }

        private void CB_ChoiceItem_Click(object sender, RoutedEventArgs e)
        {
            // Deselects the first item and selects all others, whatever the checkbox state. Items
            // without a generated ListBoxItem container are skipped by the type check.
            for (int i = 0; i < LB_ValueList.Items.Count; i++)
            {
                var item = LB_ValueList.ItemContainerGenerator.ContainerFromItem(LB_ValueList.Items[i]);

                if (item is ListBoxItem)
                {
                    (item as ListBoxItem).IsSelected = (i == 0) ? false : true;
                }
            }
        }

        private void LoadResFile(object sender, RoutedEventArgs e)
        {
            string txt = null;
            // This local shadows the field and creates a fresh CpApi for this read.
            var api = new CpApi();

            // The text is replaced only when the read reports success.
            if (api.ReadTextFile(out txt) == true)
            {
                TB_ResourceText.Text = txt;
            }

            txt = null;
        }

        /// <summary>
        /// 상태값을 비우도록 한다.
        /// </summary>
        public void ResetState()
        {
            for (int i = 0; i < LB_ValueList.Items.Count; i++)
            {
                var item = LB_ValueList.ItemContainerGenerator.ContainerFromItem(LB_ValueList.Items[i]);

                if (item is ListBoxItem)
                {
                    (item as ListBoxItem).IsSelected = (i == 0) ? false : true;
                }
            }

            // Clearing the text afterwards fires TextChanged, so NarrowValue and the count are
            // recomputed from empty text.
            CB_ChoiceItem.IsChecked = false;
            TB_ResourceText.Text = null;
        }
    }
}
