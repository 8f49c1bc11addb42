/*
 * Control whose clear click hands P_CustomCotrols to the reset helper, then triggers a full
 * garbage collection.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using lanroNo;
using zenleNo;

namespace solreTra.ViewNarrow.PK10.NarrowFour
{
    public partial class FourMatc : UserControl
    {
    	public FourMatc()
		{
			this.InitializeComponent();
		}

        private void ClearButton_Click(object sender, RoutedEventArgs e)
        {
			ClearCustomControls();
			// The forced collection runs only after ClearCustomControls has returned.
			GC.Collect();
		}
		
		internal void ClearCustomControls()
		{
			Helpers.ControlResetHelper.ResetControlChild(P_CustomCotrols);
		}
	}
}
