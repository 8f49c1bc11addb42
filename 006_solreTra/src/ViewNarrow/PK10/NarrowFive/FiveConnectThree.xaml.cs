/*
 * Control whose clear click resets P_CustomCotrols through ControlResetHelper.ResetControlChild
 * and then forces a garbage collection.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using lanroNo;
using zenleNo;

namespace solreTra.ViewNarrow.PK10.NarrowFive
{
	public partial class FiveConnectThree : UserControl
    {
    	public FiveConnectThree()
		{
			// Builds the control from its XAML, which must run before P_CustomCotrols holds an
			// element.
			this.InitializeComponent();
		}

        private void ClearButton_Click(object sender, RoutedEventArgs e)
        {
			ClearCustomControls();
			GC.Collect();
		}
		
		internal void ClearCustomControls()
		{
			Helpers.ControlResetHelper.ResetControlChild(P_CustomCotrols);
		}
	}
}
