using System;
using System.Windows;
using System.Windows.Controls;
using zenleNo.Common;
using telrinia;
using zalvaVia.Model.ModelView;
using lanroNo;
using zenleNo;
using lanroNo.Common;
using zalvaVia.Model.ModelFour;
using zalvaVia.Model.ModelView.Four;

namespace solreTra.ViewNarrow.PK10.NarrowFour
{
    public partial class FourMatc : UserControl
    {
    	public FourMatc()
		{
			// Must run first: it creates P_CustomCotrols, which stays null until then.
			this.InitializeComponent();
		}

        private void ClearButton_Click(object sender, RoutedEventArgs e)
        {
			ClearCustomControls();
			// Collect only after clearing, so whatever the clear released is already unreachable
			// and this pass can reclaim it.
			GC.Collect();
		}
		
		internal void ClearCustomControls()
		{
			ControlHelper.ClearControls(P_CustomCotrols);
		}
	}
}
