/*
 * Code-behind for a user control whose button click resets the children of P_CustomCotrols through
 * ControlResetHelper and then forces a garbage collection.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace solreTra.ViewNarrow.C11X5.NarrowFour
{
	/// <summary>
	/// Interaction logic for FourBasics.xaml
	/// </summary>
	public partial class FourBasics : UserControl
	{
		public FourBasics()
		{
			InitializeComponent();
		}

		#region 按钮事件回调
		private void btnCollected_Click(object sender, RoutedEventArgs e)
		{
			ExecFunc();
			// A parameterless GC.Collect forces a blocking collection of all generations on the UI
			// thread, after the reset returns.
			GC.Collect();

		}
		#endregion

		#region 函数
		/// <summary>
		/// 界面控件加载完成后执行内容
		/// </summary>
		internal void ExecFunc()
		{
			Helpers.ControlResetHelper.ResetControlChild(P_CustomCotrols);
		}
		#endregion
	}
}
