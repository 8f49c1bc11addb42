/*
 * Code-behind for a user control whose button handler resets P_CustomCotrols through
 * ControlResetHelper and then forces a full garbage collection.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace solreTra.ViewNarrow.C11X5.NarrowThree
{
	/// <summary>
	/// Interaction logic for ThreeMatc.xaml
	/// </summary>
	public partial class ThreeMatc : UserControl
	{
		public ThreeMatc()
		{
			InitializeComponent();
		}

		#region 按钮事件回调
		private void btnCollected_Click(object sender, RoutedEventArgs e)
		{
			ExecFunc();
			// This runs after the reset and blocks the UI thread until all generations have been
			// collected.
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
