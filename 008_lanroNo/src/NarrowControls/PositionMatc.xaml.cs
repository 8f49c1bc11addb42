/*
 * A user control whose value list is dimmed to half opacity, with a Ctrl-click hint in its
 * tooltip, until at least two positions are selected. Title mirrors its value into TB_Title. The
 * clear button and ResetState both empty the selections of the two lists, and ResetState also
 * checks BT_IsSure.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace lanroNo.NarrowControls
{
    /// <summary>
    /// PositionMatc.xaml 的交互逻辑
    /// </summary>
    public partial class PositionMatc : UserControl
    {
        private string _Title = string.Empty;
        public string Title
        {
            get { return this._Title; }
            set
            {
                this._Title = value;
                this.TB_Title.Text = value;
            }
        }

        public PositionMatc()
        {
            InitializeComponent();
        }

        private void bt_MouseLeftButtonDown(object sender, RoutedEventArgs e)
        {
            this.LB_PositionList.SelectedIndex = -1;
            this.LB_ValueList.SelectedIndex = -1;
        }

        private void LB_PositionList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // This covers both zero and one selected position; from two selections on, the list is
            // shown at full opacity and the hint is removed.
            if (this.LB_PositionList.SelectedItems.Count < 2)
            {
                this.LB_ValueList.Opacity = 0.5;
                this.LB_ValueList.ToolTip = "注：按住Ctrl键可选择多个比赛监场位置";
            }
            else
            {
                this.LB_ValueList.Opacity = 1;
                this.LB_ValueList.ToolTip = null;
            }
        }

        public void ResetState()
        {
            this.LB_PositionList.SelectedIndex = -1;
            this.LB_ValueList.SelectedIndex = -1;
            // Unlike the clear button, a reset also turns BT_IsSure back on.
            this.BT_IsSure.IsChecked = true;
        }
    }
}
