/*
 * Code-behind for a user control: the button handler runs ExecFunc, which hands P_CustomCotrols to
 * ControlResetHelper, and then calls GC.Collect.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace solreTra.ViewNarrow.C11X5.NarrowFour
{
	/// <summary>
	/// Interaction logic for FourConnectTwo.xaml
	/// </summary>
	public partial class FourConnectTwo : UserControl
	{
		public FourConnectTwo()
		{
			InitializeComponent();
		}

		#region 按钮事件回调
		private void btnCollected_Click(object sender, RoutedEventArgs e)
		{
			ExecFunc();
			// This collection starts only after ExecFunc returns and blocks the UI thread while
			// all generations are collected.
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
