/*
 * User control where the clear click resets the children of P_CustomCotrols through the shared
 * helper, then calls GC.Collect.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using lanroNo;
using zenleNo;

namespace solreTra.ViewNarrow.PK10.NarrowFive
{
	public partial class FiveConnectFour : UserControl
    {
    	public FiveConnectFour()
		{
			this.InitializeComponent();
		}

        private void ClearButton_Click(object sender, RoutedEventArgs e)
        {
			ClearCustomControls();
			GC.Collect();
		}
		
		/// <summary>
		/// Internal instead of private, so other code in the assembly can run the same reset
		/// without a button click.
		/// </summary>
		internal void ClearCustomControls()
		{
			Helpers.ControlResetHelper.ResetControlChild(P_CustomCotrols);
		}
	}
}
