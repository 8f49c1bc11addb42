/*
 * A WPF control that takes a block of number text, by typing, pasting, loading from a file or
 * SetTextValue, and parses it into the NarrowValue of its DataContext. UpdateNarrowValue runs on
 * each text change and each checkbox change. It builds a list of allowed values per position from
 * the game type group, passes that list with the text to cpApi.LotteryFormat, stores the result
 * and shows its count in TB_NumberCount. The buttons, SetTextValue and ResetState all work by
 * setting TB_ResourceText.Text, which starts that recompute again.
 */
using zenleNo.Classs;
using zenleNo.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace lanroNo.NarrowControls
{
    public partial class ConnectSingle : UserControl
    {
        /// <summary>
        /// Created once in the constructor and reused by every recompute.
        /// </summary>
        private CpApiLib.ICpApi cpApi;

        private string title;

        public string Title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return title;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                title = value;
                TB_Title.Text = value;
            }
        }

        /// <summary>
        /// Write-only: true collapses P_ChoiceControls, while false does nothing, so this setter
        /// never shows them again.
        /// </summary>
        public bool IsVisibleSimple {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value)
                    P_ChoiceControls.Visibility = Visibility.Collapsed;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConnectSingle()
        {
            title = string.Empty;
            InitializeComponent();
            cpApi = new CpApiLib.CpApi();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ButtonAction_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The button's Tag picks the action. The empty catch swallows a null Tag as well
                // as clipboard failures.
                var action = ((Button)sender).Tag.ToString();
                if (action == "Delete")
                {
                    TB_ResourceText.Text = null;
                    GC.Collect();
                }
                // Paste replaces the whole text rather than appending to it.
                if (action == "Paste")
                    TB_ResourceText.Text = Clipboard.GetText();
                if (action == "Copy" && !string.IsNullOrEmpty(TB_ResourceText.Text))
                    Clipboard.SetDataObject(TB_ResourceText.Text);
            }
            catch (Exception)
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TB_ResourceText_TextChanged(object sender, TextChangedEventArgs e)
        {
            UpdateNarrowValue();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CB_ChoiceItem_CheckedChanged(object sender, RoutedEventArgs e)
        {
            UpdateNarrowValue();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateNarrowValue()
        {
            // Only one branch runs. A DataContext of any other type leaves both NarrowValue and
            // the count unchanged.
            ConnectSingleMatc match = null;
            bool matchNeedsFormat = false;
            List<string[]> matchChoices = null;
            ResourNumberHandle handle = null;
            bool handleNeedsFormat = false;
            List<string[]> handleChoices = null;
            if (this.DataContext is ConnectSingleMatc)
            {
                match = (ConnectSingleMatc)this.DataContext;

                // The format flag is false for WELFARE, THREESTAR and TOPTHREE, and true for every
                // other group.
                matchNeedsFormat = match.GameTypeGroup != EGameTypeGroup.WELFARE
                    && match.GameTypeGroup != EGameTypeGroup.THREESTAR
                    && match.GameTypeGroup != EGameTypeGroup.TOPTHREE;

                matchChoices = BuildChoiceValues(match.GameTypeGroup, match.LotteryCount);
                // Only this branch passes the object's IsGroup; the ResourNumberHandle branch
                // always passes false.
                match.NarrowValue = cpApi.LotteryFormat((string)TB_ResourceText.Text, matchNeedsFormat, match.IsGroup, matchChoices);
                TB_NumberCount.Text = match.NarrowValue.Count.ToString();
            }
            else if (DataContext is ResourNumberHandle)
            {
                handle = (ResourNumberHandle)this.DataContext;

                handleNeedsFormat = handle.GameTypeGroup != EGameTypeGroup.WELFARE
                    && handle.GameTypeGroup != EGameTypeGroup.THREESTAR
                    && handle.GameTypeGroup != EGameTypeGroup.TOPTHREE;

                handleChoices = BuildChoiceValues(handle.GameTypeGroup, handle.LotteryCount);
                handle.NarrowValue = cpApi.LotteryFormat((string)TB_ResourceText.Text, handleNeedsFormat, false, handleChoices);

                TB_NumberCount.Text = handle.NarrowValue.Count.ToString();

            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<string[]> BuildChoiceValues(EGameTypeGroup gameTypeGroup, int lotteryCount)
        {
            // Any group not tested below keeps this empty array, so the method returns an empty
            // list.
            string[] tempValues = new string[0];
            if (gameTypeGroup == EGameTypeGroup.WELFARE)
                tempValues = Enumerable.Range(0, 10).Select(i => i.ToString()).ToArray();
            if (gameTypeGroup == EGameTypeGroup.KENO)
                tempValues = Enumerable.Range(1, 10).Select(i => i.ToString().PadLeft(2, '0')).ToArray();
            if (gameTypeGroup == EGameTypeGroup.TOPTWO)
                tempValues = Enumerable.Range(1, 11).Select(i => i.ToString().PadLeft(2, '0')).ToArray();
            if (gameTypeGroup == EGameTypeGroup.TOPTHREE)
                tempValues = Enumerable.Range(1, 6).Select(i => i.ToString()).ToArray();
            if (gameTypeGroup == EGameTypeGroup.IDENTIFY)
                tempValues = Enumerable.Range(1, 20).Select(i => i.ToString().PadLeft(2, '0')).ToArray();
            if (gameTypeGroup == EGameTypeGroup.THREESTAR)
                tempValues = Enumerable.Range(0, 10).Select(i => i.ToString()).ToArray();

            if (tempValues.Length < 1)
                return new List<string[]>();

            // Each entry is the same array instance. THREESTAR with lotteryCount 3 gives three
            // references to {"0".."9"}. A count of 0 gives an empty list, and a negative count
            // makes Enumerable.Range throw.
            return Enumerable.Range(0, lotteryCount).Select(i => tempValues).ToList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetTextValue(List<char[]> list)
        {
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < list.Count; i++)
            {
                // Each char array is joined and ends with ";", so ['1','2','3'] and ['4','5'] give
                // "123;45;". An empty list gives an empty string.
                builder.Append(string.Concat(string.Concat<char>((IEnumerable<char>)list[i]), ";"));
            }
            this.TB_ResourceText.Text = builder.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadFile_Click(object sender, RoutedEventArgs e)
        {
            // Uses its own CpApi instance rather than the field. The text is replaced only when
            // ReadTextFile reports success.
            CpApiLib.ICpApi api = new CpApiLib.CpApi();
            string data = string.Empty;
            if (api.ReadTextFile(out data))
                TB_ResourceText.Text = data;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetState()
        {
            // Unchecks the choice box, clears the text and checks BT_IsSure.
            CB_ChoiceItem.IsChecked = new bool?(false);
            TB_ResourceText.Text = null;
            BT_IsSure.IsChecked = new bool?(true);
        }

    }
}
