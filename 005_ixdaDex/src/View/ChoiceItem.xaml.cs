/*
 * A user control that binds to the shared App.AppCoreProject and, on first load, hides item tabs
 * based on the current game type group and game type. It also makes every left click on a main tab
 * uncheck CB_ChoiceSite.
 */
using zalvaVia;
using zenleNo.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ixdaDex.View
{
    /// <summary>
    /// ChoiceItem.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ChoiceItem : UserControl
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ChoiceItem()
        {
            InitializeComponent();

            this.DataContext = App.AppCoreProject;

            this.Loaded += ChoiceItem_Loaded;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ChoiceItem_Loaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribing first makes the setup run only once, so a later Loaded event does not
            // attach duplicate click handlers.
            this.Loaded -= ChoiceItem_Loaded;

            //일부 게임은 아이템구매 미사용...
            List<EGameTypeGroup> egameGroup = new List<EGameTypeGroup>()
            {
                EGameTypeGroup.THREECARD,
                EGameTypeGroup.BACCARAT,
                EGameTypeGroup.BLACKJACK,
            };

            // TB_Item2 stays visible only for the THREECARD, BACCARAT and BLACKJACK groups, and
            // even then it is hidden for KW_LEGEND.
            if (!egameGroup.Contains(App.AppCoreProject.GameTypeGroup)
                || App.AppCoreProject.GameType == EGameType.KW_LEGEND)
            {
                TB_Item2.Visibility = Visibility.Collapsed;
            }

            // The same list is reused for TB_Item3, which is hidden for the POKERMATCH, DELTOS and
            // DMC groups instead.
            egameGroup.Clear();

            egameGroup.Add(EGameTypeGroup.POKERMATCH);
            egameGroup.Add(EGameTypeGroup.DELTOS);
            egameGroup.Add(EGameTypeGroup.DMC);

            if (egameGroup.Contains(App.AppCoreProject.GameTypeGroup))
            {
                TB_Item3.Visibility = Visibility.Collapsed;
            }

            // Registering with handledEventsToo set to true lets the handler run even when the tab
            // itself has already marked the click handled.
            foreach (var item in TB_MainItem.Items)
            {
                ((TabItem)item).AddHandler(UIElement.MouseLeftButtonDownEvent, new RoutedEventHandler(
                    (s, e2) =>
                    {
                        // The checkbox is cleared only while some tab is selected and the box is
                        // checked.
                        if (TB_MainItem.SelectedIndex >= 0 && CB_ChoiceSite.IsChecked == true)
                        {
                            CB_ChoiceSite.IsChecked = false;
                        }

                        return;
                    }), true);
            }
        }
    }
}
