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
	public partial class FiveBasics : UserControl
    {
    	public FiveBasics()
		{
			// Creates P_CustomCotrols, so ClearCustomControls must not be called before this.
			this.InitializeComponent();
		}

        private void ClearButton_Click(object sender, RoutedEventArgs e)
        {
			ClearCustomControls();
			// The order matters: a collection before the clear would still find the custom
			// controls referenced.
			GC.Collect();
		}
		
		internal void ClearCustomControls()
		{
			ControlHelper.ClearControls(P_CustomCotrols);
		}
	}
}
