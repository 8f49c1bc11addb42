/*
 * Hosts the lottery tool pages as tabs and reacts to two application-level events from
 * App.AppCoreProject. A tool choice selects that tool's existing tab, or adds a new one, so each
 * tool type normally has one tab, found by its Tag. A lottery data change resets the splits in the
 * split tab, if one is open.
 */
namespace ixdaDex.ViewTools
{
    using zalvaVia;
    using zenleNo.Enums;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Controls;

    public partial class MainPanel : UserControl
    {
        public MainPanel()
        {
            this.InitializeComponent();
            this.Loaded += this.OnLoaded;
            App.AppCoreProject.UseToolChoiceItemChangedEvent += this.OnToolChoiceItemChanged;
            App.AppCoreProject.LotteryDatacChangedEvent += this.OnLotteryDataChanged;
        }

        private void OnLoaded(object a, RoutedEventArgs e)
        {
            // Detaching here makes the GIF caching run on the first load only, even if the control
            // is loaded again.
            base.Loaded -= this.OnLoaded;
            MainHelper.CacheGifImage(this.BT_AdvImg, "Imgs/update.gif");
        }

        private void OnToolChoiceItemChanged(object a, EventArgs e)
        {
            // The sender argument carries the chosen tool type rather than the source object, so
            // any other sender throws InvalidCastException.
            EToolType typeRet = (EToolType) a;
            TabItem existedOne = null;
            // Tags hold typeRet.ToString(), so tabs are matched by enum name; with no break, the
            // last matching tab wins.
            foreach (TabItem item in this.TB_Tools.Items)
            {
                if (item.Tag.ToString().Equals(typeRet.ToString()))
                {
                    existedOne = item;
                }
            }
            if (existedOne != null)
            {
                this.TB_Tools.SelectedItem = existedOne;
            }
            else
            {
                // A tool type without a case here adds no tab.
                switch (typeRet)
                {
                    case EToolType.LotteryProbaCalc:
                        this.TB_Tools.Items.Add(new TabItem { 
                            Header = "概率计算",
                            Content = new LotteryProbaCalc(),
                            Tag = typeRet.ToString(),
                            IsSelected = true
                        });
                        break;

                    case EToolType.LotteryCalc:
                        this.TB_Tools.Items.Add(new TabItem { Header = "计算器", Content = new LotteryCalc(), Tag = typeRet.ToString(), IsSelected = true });
                        break;

                    case EToolType.LotteryPushCalc:
                        this.TB_Tools.Items.Add(new TabItem { Header = "推号计算器", Content = new LotteryPushCalc(), Tag = typeRet.ToString(), IsSelected = true });
                        break;

                    case EToolType.LotterySplit:
                        this.TB_Tools.Items.Add(new TabItem { Header = "拆分计算器", Content = new LotterySplit(), Tag = typeRet.ToString(), IsSelected = true });
                        break;
                }
                // P_AvdPanel is taken out of GD_ChartRoot once any tab exists.
                if (this.TB_Tools.Items.Count >= 1)
                {
                    this.GD_ChartRoot.Children.Remove(this.P_AvdPanel);
                }
            }
            GC.Collect();
        }

        private void OnLotteryDataChanged(object a, EventArgs e)
        {
            TabItem splitTab = null;
            foreach (TabItem current in this.TB_Tools.Items)
            {
                // The tab with this Tag is only ever created with LotterySplit content, which
                // makes the cast below hold.
                if (current.Tag.ToString().Equals(EToolType.LotterySplit.ToString()))
                {
                    splitTab = current;
                    break;
                }
            }
            if (splitTab != null)
            {
                ((LotterySplit) splitTab.Content).ResetAllSplits();
            }
        }
    }
}
