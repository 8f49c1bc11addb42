using System;
using System.Windows;
using System.Windows.Controls;
using zenleNo.Common;
using telrinia;
using lanroNo;
using zalvaVia.Model.ModelView;
using zenleNo;
using lanroNo.Common;
using zalvaVia.Model.ModelFive;
using zalvaVia.Model.ModelView.Five;

namespace solreTra.ViewNarrow.PK10.NarrowFive
{
	public partial class FiveConnectFour : UserControl
    {
    	public FiveConnectFour()
		{
			// Creates P_CustomCotrols; until this runs, ClearCustomControls has no panel to clear.
			this.InitializeComponent();
		}

        private void ClearButton_Click(object sender, RoutedEventArgs e)
        {
			ClearCustomControls();
			// Runs after the clear so the released custom controls can be reclaimed in this same
			// forced collection.
			GC.Collect();
		}
		
		internal void ClearCustomControls()
		{
			ControlHelper.ClearControls(P_CustomCotrols);
		}
	}
}
