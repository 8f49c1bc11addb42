/*
 * Edits the current plan's bonus settings in a grid bound straight to the plan's list, so changes
 * take effect as they are made. A cloned copy taken on load lets closing revert them, and every
 * close resets the owner's opacity.
 */
using zalvaVia;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ixdaDex.MenuWin
{
    /// <summary>
    /// BonusSetUp.xaml 的交互逻辑
    /// </summary>
    public partial class BonusSetUp
    {
        private bool _canClose;
        /// <summary>
        /// Per-item Clone results taken on load, held apart from the grid's list.
        /// </summary>
        private List<CBonusSetUp> _listBonusSetUp;
        public BonusSetUp()
        {
            Loaded += UserControl_Loaded;
            Closing += (a, e) =>
            {
                // Unless the 确定 button (tagged 返回) closed the window, the snapshot replaces the
                // plan's list, discarding grid edits.
                if (!_canClose)
                    (App.PlanTestProject as MenuPlanTest).BonusSetUps = _listBonusSetUp;

                Owner.Opacity = 1;
            };
            InitializeComponent();
        }
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            DG_BonusSetList.ItemsSource = (App.PlanTestProject as MenuPlanTest).BonusSetUps;
            _listBonusSetUp = (App.PlanTestProject as MenuPlanTest).BonusSetUps.Select(a => a.Clone() as CBonusSetUp).ToList();

            // Row headers show 1-based positions, so the first row reads 1.
            DG_BonusSetList.LoadingRow += (sd, ea) => ((DataGridRow)ea.Row).Header = ((DataGridRow)ea.Row).GetIndex() + 1;
        }

        private void Button_Click(object a, RoutedEventArgs e)
        {
            // Any other tag leaves _canClose false, so the closing handler reverts the edits.
            if ((((Button)a).Tag.ToString()).Equals("返回"))
            {
                _canClose = true;
            }
            Close();
        }
    }
} 
