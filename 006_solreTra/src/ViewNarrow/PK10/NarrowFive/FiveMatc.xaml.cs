/*
 * WPF user control code-behind: its clear button resets the child controls of P_CustomCotrols
 * through the shared reset helper, then triggers a garbage collection.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using Microsoft.Win32;
using System.Windows.Resources;
using lanleTor;
using solreTra;
using zalvaVia;


namespace solreTra.ViewNarrow.PK10.NarrowFive
{
    using lanleTor;
    using System.Windows;
    using System.Windows.Controls;

    public partial class FiveMatc : UserControl
    {
        public FiveMatc()
        {
            InitializeComponent();
        }

        private void Btn_Clear_Click(object sender, RoutedEventArgs e)
        {
            ClearControls();
            // Called from a click handler on the UI thread, so the forced full collection blocks
            // it until done.
            GC.Collect();
        }

        /// <summary>
        /// Reset alone, with no collection; internal so assembly code can call it directly.
        /// </summary>
        internal void ClearControls()
        {
            Helpers.ControlResetHelper.ResetControlChild(P_CustomCotrols);
        }
    }
}
