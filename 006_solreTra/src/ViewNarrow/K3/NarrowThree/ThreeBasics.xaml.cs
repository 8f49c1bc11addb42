/*
 * WPF user control whose click handler passes P_CustomCotrols to
 * ControlResetHelper.ResetControlChild, then forces garbage collection; RebindCustomControls can
 * also be called directly within the assembly.
 */
using System;

using System.Windows;
using System.Windows.Controls;



namespace solreTra.ViewNarrow.K3.NarrowThree
{
    public partial class ThreeBasics : UserControl
    {
        public ThreeBasics()
        {
            this.InitializeComponent();
            return;
        }

        private void Rebind_Click(object pSender, RoutedEventArgs pArgs)
        {
            this.RebindCustomControls();
            // Forces a blocking collection of all generations right after the reset call returns.
            GC.Collect();
            return;
        }

        internal void RebindCustomControls()
        {
            Helpers.ControlResetHelper.ResetControlChild(P_CustomCotrols);
        }
    }
}
