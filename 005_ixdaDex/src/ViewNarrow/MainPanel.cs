/*
 * Hosts one tab per narrow-tool type in TB_Tools and opens them on request from the shared project
 * in zalvaVia.App. The constructor subscribes to that project's choice-changed event, whose sender
 * carries the selected ENarrowToolType. On each change the handler either selects the tab already
 * open for that type, or prepares the type's binding, builds the matching view in a new selected
 * tab and then removes the advert panel from GD_ChartRoot. Tabs are matched by their Tag string,
 * so this handler never opens a second tab for a type.
 */
using zalvaVia;
using zenleNo.Enums;
using dradaVia;
using lanleTor;
using cyneRio;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace ixdaDex.ViewNarrow
{
    /// <summary>
    /// MainPanel.xaml 的交互逻辑
    /// </summary>
    public partial class MainPanel : UserControl
    {
        public MainPanel()
        {
            InitializeComponent();
            // Loaded is handled only once: the handler detaches itself before doing its work,
            // because WPF can raise Loaded again when the control is re-added to the visual tree.
            Loaded += new RoutedEventHandler(MainPanel_Loaded);
            // The project is reached through App rather than owned by this panel, so choice
            // changes reach this panel from construction onward, even before it is loaded.
            zalvaVia.App.NarrowToolProject.NarrowToolChoiceItemChanged += new EventHandler(NarrowToolProject_NarrowToolChoiceItemChanged);
        }

        void MainPanel_Loaded(object sender, RoutedEventArgs e)
        {
            Loaded -= new RoutedEventHandler(MainPanel_Loaded);
            // Loads AdvUp.gif into the advert button's image through MainHelper, on first load
            // only.
            MainHelper.CacheGifImage(BT_AdvImg, "AdvUp.gif"); 
        }

        /// <summary>
        /// 选项变更
        /// </summary>
        void NarrowToolProject_NarrowToolChoiceItemChanged(object sender, EventArgs e)
        {
            // The sender is the chosen type itself, boxed; any other sender makes this cast throw
            // InvalidCastException.
            ENarrowToolType nFType = (ENarrowToolType)sender;
            UserControl uc = null;
            TabItem tb = null;

            foreach (TabItem p in TB_Tools.Items)
            {
                // Tags are compared as enum-name strings because new tabs store nFType.ToString()
                // as their Tag; every item in TB_Tools needs a non-null Tag, or ToString throws
                // here.
                if (p.Tag.ToString().Equals(nFType.ToString()))
                {
                    tb = p;
                    continue;
                }
            }

            // Choosing a type that already has a tab only reselects that tab and returns, so its
            // binding is not prepared again and no second view is built.
            if (tb != null)
            {
                TB_Tools.SelectedItem = tb;
                return;
            }

            ((ICore)new CoreMeth()).FormatNarrowBinding(nFType);

            // Several types share one view, such as Narrow2D_SSC and Narrow2D_SSL both using TwoMain; the
            // view is told apart only by the binding prepared above. A type with no case leaves uc
            // null and opens no tab, though its binding has already been prepared.
            switch (nFType)
            {
                case ENarrowToolType.Narrow2D_SSC:
                    uc = new solreTra.ViewNarrow.SSC.NarrowTwo.TwoMain();
                    break;
                case ENarrowToolType.Narrow3D_SSC:
                    uc = new solreTra.ViewNarrow.SSC.NarrowThree.ThreeMain();
                    break;
                case ENarrowToolType.Narrow4D_SSC:
                    uc = new solreTra.ViewNarrow.SSC.NarrowFour.FourMain();
                    break;
                case ENarrowToolType.Narrow5D_SSC:
                    uc = new solreTra.ViewNarrow.SSC.NarrowFive.FiveMain();
                    break;
                case ENarrowToolType.Narrow2D_SSL:
                    uc = new solreTra.ViewNarrow.SSC.NarrowTwo.TwoMain();
                    break;
                case ENarrowToolType.Narrow3D_SSL:
                    uc = new solreTra.ViewNarrow.SSC.NarrowThree.ThreeMain();
                    break;
                case ENarrowToolType.Narrow2D_PK10:
                    uc = new solreTra.ViewNarrow.PK10.NarrowTwo.TwoMain();
                    break;
                case ENarrowToolType.Narrow3D_PK10:
                    uc = new solreTra.ViewNarrow.PK10.NarrowThree.ThreeMain();
                    break;
                case ENarrowToolType.Narrow4D_PK10:
                    uc = new solreTra.ViewNarrow.PK10.NarrowFour.FourMain();
                    break;
                case ENarrowToolType.Narrow5D_PK10:
                    uc = new solreTra.ViewNarrow.PK10.NarrowFive.FiveMain();
                    break;
                case ENarrowToolType.Narrow2D_11X5:
                    uc = new solreTra.ViewNarrow.C11X5.NarrowTwo.TwoMain();
                    break;
                case ENarrowToolType.Narrow3D_11X5:
                    uc = new solreTra.ViewNarrow.C11X5.NarrowThree.ThreeMain();
                    break;
                case ENarrowToolType.Narrow4D_11X5:
                    uc = new solreTra.ViewNarrow.C11X5.NarrowFour.FourMain();
                    break;
                case ENarrowToolType.Narrow5D_11X5:
                    uc = new solreTra.ViewNarrow.C11X5.NarrowFive.FiveMain();
                    break;
                case ENarrowToolType.Narrow2D_KL10:
                    uc = new solreTra.ViewNarrow.KL10.NarrowTwo.TwoMain();
                    break;
                case ENarrowToolType.Narrow3D_KL10:
                    uc = new solreTra.ViewNarrow.KL10.NarrowThree.ThreeMain();
                    break;
                case ENarrowToolType.Narrow3D_K3:
                    uc = new solreTra.ViewNarrow.K3.NarrowThree.ThreeMain();
                    break;               
            }

            if (uc != null)
            {
                TabItem b = new TabItem();
                b.Content = uc;
                // Named as MainShell's narrow-tool button names it ("Narrow2D_SSC" -> "2D")
                b.Header = nFType.ToString().Substring(6, 2);
                b.Tag = nFType.ToString();
                // A new tab is selected as soon as it is created, so choosing a type brings its
                // view to the front whether the tab is new or already open.
                b.IsSelected = true;
                TB_Tools.Items.Add(b);
            }

            // Once at least one tab exists, P_AvdPanel is taken out of GD_ChartRoot, so the first
            // opened tool replaces the advert.
            if (TB_Tools.Items.Count > 0)
                GD_ChartRoot.Children.Remove(P_AvdPanel);
        }
    }
}
