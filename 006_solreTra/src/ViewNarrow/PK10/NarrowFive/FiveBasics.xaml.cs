/*
 * WPF user control whose clear button hands P_CustomCotrols to
 * ControlResetHelper.ResetControlChild and then forces a full garbage collection.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using lanroNo;
using zenleNo;

namespace solreTra.ViewNarrow.PK10.NarrowFive
{
	public partial class FiveBasics : UserControl
    {
    	public FiveBasics()
		{
			// Loads the XAML markup, which must run before P_CustomCotrols holds an element.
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
