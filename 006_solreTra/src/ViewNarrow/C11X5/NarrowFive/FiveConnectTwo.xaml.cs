/*
 * A WPF user control whose load-button handler hands the P_CustomCotrols element to
 * Helpers.ControlResetHelper.ResetControlChild and then forces a garbage collection.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using dradaVia;

namespace solreTra.ViewNarrow.C11X5.NarrowFive
{
    /// <summary>
    /// Interaction logic for FiveConnectTwo.xaml
    /// </summary>
    public partial class FiveConnectTwo : UserControl
    {
        public FiveConnectTwo()
        {
            this.InitializeComponent();
        }
        private void OnLoadButtonClick(object sender, RoutedEventArgs e)
        {
            LoadCustomControls();
            // GC.Collect with no arguments collects every generation and blocks the UI thread
            // until it finishes.
            System.GC.Collect();
        }
        internal void LoadCustomControls()
        {
            Helpers.ControlResetHelper.ResetControlChild(P_CustomCotrols);
        }
    }
}
