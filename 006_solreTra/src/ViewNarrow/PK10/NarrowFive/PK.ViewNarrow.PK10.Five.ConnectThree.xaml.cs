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
	public partial class FiveConnectThree : UserControl
    {
    	public FiveConnectThree()
		{
			// Creates P_CustomCotrols; the clear button depends on it existing.
			this.InitializeComponent();
		}

        private void ClearButton_Click(object sender, RoutedEventArgs e)
        {
			ClearCustomControls();
			// Forced collection comes second, after the clear, so it can pick up the objects that
			// the clear released.
			GC.Collect();
		}
		
		internal void ClearCustomControls()
		{
			ControlHelper.ClearControls(P_CustomCotrols);
		}
	}
}
