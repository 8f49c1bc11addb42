/*
 * Shows the data for one analysis-chart choice in a grid. Header label tags get the choice's
 * description as a prefix, and the grid is bound to that choice's entry in the app's shared menu
 * object. On the first load, the grid scrolls to its end.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using zalvaVia;
using zenleNo.PK10.Enums;
using lanleTor;
using dradaVia;
using zenleNo.Classs;

namespace solreTra.ViewChart.PK10
{
	public partial class FiveSee : UserControl
	{
		public FiveSee(EChoiceAnalyChart eChoiceAnalyChart)
		{
			InitializeComponent();

			#region 构造DG列头
			string StrEText = eChoiceAnalyChart.ToDescription();
			// The "冠" character is removed only when the text has at least two characters.
			if (!string.IsNullOrEmpty(StrEText) && StrEText.Length >= 2)
			{
				StrEText = StrEText.Replace("冠", "");
			}

			foreach (DataGridColumn dgc in DG_DisChart.Columns)
			{
				if (!(dgc.Header is Label)) continue;

				string LabelNo = (dgc.Header as Label).Tag.ToString();
				if (string.IsNullOrEmpty(LabelNo)) continue;
				// Tags containing "SumWarning" keep their original value with no prefix.
				if (LabelNo.Contains("SumWarning")) continue;

				(dgc.Header as Label).Tag = StrEText + LabelNo;
			};
			#endregion

			#region 数据指派
			var DisDt = ((MenuAllSee)zalvaVia.App.AllSeeProject).AnalyDataDic[eChoiceAnalyChart];

			DG_DisChart.ItemsSource = DisDt;
			#endregion

			#region DG滚动
			DG_DisChart.Loaded += DG_DisChart_Loaded;
			#endregion
		}

		private void DG_DisChart_Loaded(object sender, RoutedEventArgs e)
		{
			// The template part can be found only after loading, which is why this runs in the
			// Loaded handler.
			object obj = DG_DisChart.Template.FindName("PART_ScrollViewer", DG_DisChart);
			if (obj is ScrollViewer)
			{
				((ScrollViewer)obj).ScrollToEnd();
			}
			// Unsubscribing makes the scroll happen once, not on every later reload.
			DG_DisChart.Loaded -= DG_DisChart_Loaded;
		}
	}
}
