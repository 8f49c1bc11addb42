/*
 * Code-behind for a user control where clicking the button passes P_CustomCotrols to
 * ControlResetHelper.ResetControlChild and then forces a garbage collection.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace solreTra.ViewNarrow.C11X5.NarrowFour
{
	/// <summary>
	/// Interaction logic for FourConnectThree.xaml
	/// </summary>
	public partial class FourConnectThree : UserControl
	{
		public FourConnectThree()
		{
			InitializeComponent();
		}

		#region 按钮事件回调
		private void btnCollected_Click(object sender, RoutedEventArgs e)
		{
			ExecFunc();
			GC.Collect();

		}
		#endregion

		#region 函数
		/// <summary>
		/// 界面控件加载完成后执行内容
		/// </summary>
		internal void ExecFunc()
		{
			// Being internal, this reset can also be triggered by other code in the assembly; the
			// click handler calls it before collecting.
			Helpers.ControlResetHelper.ResetControlChild(P_CustomCotrols);
		}
		#endregion
	}
}
