/*
 * Shows up to three split tabs, each hosting a split view. On first load it rewrites the tab
 * headers for the current game type group and removes the tabs that group does not use. It then
 * binds each remaining split to data fetched from a core object for the matching position.
 * ResetAllSplits later asks all three splits to redraw their charts.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using dradaVia;
using zenleNo.Enums;
using zenleNo.Classs;
using zalvaVia;

namespace ixdaDex.ViewTools
{
    /// <summary>
    /// LotterySplit.xaml 的交互逻辑
    /// </summary>
    public partial class LotterySplit : UserControl
    {
        public LotterySplit()
        {

            InitializeComponent();
            // Setup waits for Loaded so the tab control and its split children exist before
            // headers and bindings are touched.
            this.Loaded += new RoutedEventHandler(LotterySplit_Loaded);

        }

        void LotterySplit_Loaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribing makes the setup run only once, since Loaded can fire again when the
            // control re-enters the visual tree and would otherwise remove tabs and rebind a
            // second time. A new delegate for the same method and target compares equal, so this
            // removes the original handler.
            this.Loaded -= new RoutedEventHandler(LotterySplit_Loaded);
            // Headers are set before any tab is removed, so all three tabs get relabelled.
            this.SetAllTabHeader();

            ICore Core = new CoreMeth();
            ListBoxBindingInfo Info;
            EGameTypeGroup gameTypeGroup = App.AppCoreProject.GameTypeGroup;

            // K3 keeps only the third tab; XY28 and LHC keep only the first; every
            // other group keeps and binds all three.
            if (gameTypeGroup.Equals(EGameTypeGroup.K3))
            {
                TC_MainTabs.Items.Remove(TB_Item1);
                TC_MainTabs.Items.Remove(TB_Item2);
                // The direct cast throws if the core returns anything other than a
                // ListBoxBindingInfo.
                Info = (ListBoxBindingInfo)Core.GetSplitChoicePosition3(App.AppCoreProject.GameTypeGroup);
                Split3.BindData(Info);
            }
            else
            {
                gameTypeGroup = App.AppCoreProject.GameTypeGroup; 

                if (gameTypeGroup.Equals(EGameTypeGroup.XY28))
                {
                    TC_MainTabs.Items.Remove(TB_Item2);
                    TC_MainTabs.Items.Remove(TB_Item3);
                    Info = (ListBoxBindingInfo)Core.GetSplitChoicePosition1(App.AppCoreProject.GameTypeGroup);
                    Split1.BindData(Info);
                }
                else
                {
                    gameTypeGroup = App.AppCoreProject.GameTypeGroup;

                    if (gameTypeGroup.Equals(EGameTypeGroup.LHC))
                    {
                        TC_MainTabs.Items.Remove(TB_Item2);
                        TC_MainTabs.Items.Remove(TB_Item3);
                        Info = (ListBoxBindingInfo)Core.GetSplitChoicePosition1(App.AppCoreProject.GameTypeGroup);
                        Split1.BindData(Info);
                    }
                    else
                    {
                        Info = (ListBoxBindingInfo)Core.GetSplitChoicePosition1(App.AppCoreProject.GameTypeGroup);
                        Split1.BindData(Info);
                        Info = (ListBoxBindingInfo)Core.GetSplitChoicePosition2(App.AppCoreProject.GameTypeGroup);
                        Split2.BindData(Info);
                        Info = (ListBoxBindingInfo)Core.GetSplitChoicePosition3(App.AppCoreProject.GameTypeGroup);
                        Split3.BindData(Info);
                    }
                }
            }
        }

        private void SetAllTabHeader()
        {
            EGameTypeGroup Ttype = App.AppCoreProject.GameTypeGroup;

            // These two groups get a fixed header rather than a substituted one.
            if (Ttype.Equals(EGameTypeGroup.XY28) || Ttype.Equals(EGameTypeGroup.LHC))
            {
                foreach (TabItem tabItem in TC_MainTabs.Items)
                    tabItem.Header = "位置";

                return;
            }

            // Groups not listed in the switch leave content empty, so their headers keep their
            // existing text.
            string content = string.Empty;

            switch (Ttype)
            {
                case EGameTypeGroup.SSL:
                case EGameTypeGroup.PK10:
                    content = "(位置)";
                    break;
                case EGameTypeGroup.C11X5:
                    content = "(组选前3)";
                    break;
                case EGameTypeGroup.SSC:
                case EGameTypeGroup.K3:
                    content = "(五星)";
                    break;
            }

            if (!string.IsNullOrEmpty(content))
            {
                // Only the "(位置)" part of each header is swapped, so for SSC a header containing
                // "(位置)" shows "(五星)" there instead. A null Header would make ToString throw.
                foreach (TabItem tabItem in TC_MainTabs.Items)
                    tabItem.Header = tabItem.Header.ToString().Replace("(位置)", content);
            }
        }

        /// <summary>
        /// All three charts are refreshed even when some tabs were removed at load, because the
        /// named split controls are still fields of this control.
        /// </summary>
        internal void ResetAllSplits()
        {
            Split1.RefreshChart();
            Split2.RefreshChart();
            Split3.RefreshChart();
        }
    }
}
