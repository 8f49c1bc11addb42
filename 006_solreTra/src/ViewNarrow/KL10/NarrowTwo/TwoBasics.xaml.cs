/*
 * WPF user control code-behind whose clear button resets the children of the P_CustomCotrols panel
 * through a shared helper, then forces a garbage collection.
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

namespace solreTra.ViewNarrow.KL10.NarrowTwo
{
    using lanleTor;
    using System.Windows;
    using System.Windows.Controls;

    public partial class TwoBasics : UserControl
    {
        public TwoBasics()
        {
            InitializeComponent();
        }

        private void Btn_Clear_Click(object sender, RoutedEventArgs e)
        {
            ClearControls();
            // Forces a blocking full collection once the reset has finished.
            GC.Collect();
        }

        /// <summary>
        /// Internal, so other code in the assembly can reset the panel without the forced
        /// collection.
        /// </summary>
        internal void ClearControls()
        {
            Helpers.ControlResetHelper.ResetControlChild(P_CustomCotrols);
        }
    }
}
