/*
 * A user control whose clear button resets the controls held in P_CustomCotrols through
 * ControlResetHelper, then forces a garbage collection.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace solreTra.ViewNarrow.SSC.NarrowTwo
{

	public partial class TwoBasics : UserControl
	{

		public TwoBasics()
		{
			InitializeComponent();
		}

		private void Bt_CleanCellar_Click(object sender, RoutedEventArgs e)
		{
			void_ClearControllers();
			GC.Collect();
		}

		internal void void_ClearControllers()
		{
			Helpers.ControlResetHelper.ResetControlChild(P_CustomCotrols);
		}
	}
}
