/*
 * Builds the rows of a digit chart for one chart type from a list of draws and stores them in that
 * type's entry of App.AllSeeProject.AnalyDataDic. For the first three digits of each draw it keeps
 * a separate history of ten-column rows, each new row derived through ChartHelper.UpdateMissCounts
 * from the previous one. After one row per draw, it appends five per-position rows, either copied
 * from the stored list or freshly built, and then three summary rows computed from the three
 * histories.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using LottoChartTools;
using zalvaVia;
using zenleNo.Classs;
using zenleNo.SSL.Classs;
using zenleNo.SSL.Enums;

namespace LotteryCharts2
{
	internal class LotteryChartBuilder
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void BuildChartData(EChoiceAnalyChart chartType, List<CLottDataItem> items)
		{
			List<CFiveChart> list = new List<CFiveChart>();
			CFiveChart cfiveChart = new CFiveChart();
			List<string> wordList = Enumerable.Range(0, 10).Select(n => n.ToString()).ToList<string>();
			// Each history starts with one all-zero seed row so the first draw has a previous row
			// to update.
			List<int[]> rowsA = new List<int[]>
			{
				new int[10]
			};
			List<int[]> rowsB = new List<int[]>
			{
				new int[10]
			};
			List<int[]> rowsC = new List<int[]>
			{
				new int[10]
			};
			int[] numberArray = new int[10];
			ChartBindData chartBindData = new ChartBindData();
			foreach (CLottDataItem clottDataItem in items)
			{
				cfiveChart = new CFiveChart();
				cfiveChart.LottNumb = ChartHelper.BuildNumberRowWithSeparator(clottDataItem, 7, false, null);
				int base2 = clottDataItem.LottNumb[0];
				// ToArray passes a copy of the last row, so building the new row cannot change the
				// row already stored.
				numberArray = ChartHelper.UpdateMissCounts(wordList, rowsA.Last<int[]>().ToArray<int>(), base2, out chartBindData);
				rowsA.Add(numberArray);
				cfiveChart.NumbersA = chartBindData;
				base2 = clottDataItem.LottNumb[1];
				numberArray = ChartHelper.UpdateMissCounts(wordList, rowsB.Last<int[]>().ToArray<int>(), base2, out chartBindData);
				rowsB.Add(numberArray);
				cfiveChart.NumbersB = chartBindData;
				base2 = clottDataItem.LottNumb[2];
				numberArray = ChartHelper.UpdateMissCounts(wordList, rowsC.Last<int[]>().ToArray<int>(), base2, out chartBindData);
				rowsC.Add(numberArray);
				cfiveChart.NumbersC = chartBindData;
				list.Add(cfiveChart);
			}
			// Dropping the seed rows leaves exactly one row per draw, so the summary statistics
			// below count only real draws; with no draws the histories end up empty.
			rowsA.RemoveAt(0);
			rowsB.RemoveAt(0);
			rowsC.RemoveAt(0);
			ChartHelper.DrawChartPoints((from w in list
			select w.NumbersA).ToArray<ChartBindData>(), 1);
			ChartHelper.DrawChartPoints((from w in list
			select w.NumbersB).ToArray<ChartBindData>(), 1);
			ChartHelper.DrawChartPoints((from w in list
			select w.NumbersC).ToArray<ChartBindData>(), 1);
			// If the stored list came from this method, its last eight entries are the five
			// per-position rows followed by the three summary rows. Indices Count-8 up to Count-4
			// select those five (e.g. Count 20 gives 12 to 16), and cloning keeps them after the
			// stored list is cleared below.
			if (App.AllSeeProject.IsUserRecord && App.AllSeeProject.AnalyDataDic[chartType].Count >= 8)
			{
				for (int i = App.AllSeeProject.AnalyDataDic[chartType].Count - 8; i < App.AllSeeProject.AnalyDataDic[chartType].Count - 3; i++)
				{
					list.Add((CFiveChart)((CFiveChart)App.AllSeeProject.AnalyDataDic[chartType][i]).Clone());
				}
			}
			else
			{
				string[] array = new string[]
				{
					"万位",
					"千位",
					"百位",
					"十位",
					"个位"
				};
				List<int> forecastNumbers = new List<int>
				{
					0,
					1,
					2,
					3,
					4,
					5,
					6,
					7,
					8,
					9
				};
				// One labelled row per digit position, each column offering all ten digits.
				for (int j = 0; j < 5; j++)
				{
					cfiveChart = new CFiveChart();
					cfiveChart.LottNumb = new ChartLottNumber
					{
						Nmuber = string.Format("{0}频次", array[j]),
						IsMerge = true
					};
					cfiveChart.NumbersA = ChartHelper.BuildIssuePoints(forecastNumbers, true);
					cfiveChart.NumbersB = ChartHelper.BuildIssuePoints(forecastNumbers, true);
					cfiveChart.NumbersC = ChartHelper.BuildIssuePoints(forecastNumbers, true);
					list.Add(cfiveChart);
				}
			}
			// The three summary rows are added after every per-draw and per-position row, so they
			// always end the list.
			cfiveChart = new CFiveChart();
			cfiveChart.LottNumb = new ChartLottNumber
			{
				Nmuber = "冷",
				IsMerge = true
			};
			cfiveChart.NumbersA = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(rowsA));
			cfiveChart.NumbersB = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(rowsB));
			cfiveChart.NumbersC = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(rowsC));
			list.Add(cfiveChart);
			cfiveChart = new CFiveChart();
			cfiveChart.LottNumb = new ChartLottNumber
			{
				Nmuber = "连中(近期)",
				IsMerge = true
			};
			cfiveChart.NumbersA = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(rowsA));
			cfiveChart.NumbersB = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(rowsB));
			cfiveChart.NumbersC = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(rowsC));
			list.Add(cfiveChart);
			cfiveChart = new CFiveChart();
			cfiveChart.LottNumb = new ChartLottNumber
			{
				Nmuber = "连中(总)",
				IsMerge = true
			};
			cfiveChart.NumbersA = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(rowsA));
			cfiveChart.NumbersB = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(rowsB));
			cfiveChart.NumbersC = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(rowsC));
			list.Add(cfiveChart);
			// Replaces the stored rows with the new list in order: draws, the five position rows,
			// then the summaries.
			App.AllSeeProject.AnalyDataDic[chartType].Clear();
			for (int k = 0; k < list.Count; k++)
			{
				App.AllSeeProject.AnalyDataDic[chartType].Add(list[k]);
			}
		}
	}
}
