/*
 * Builds position-analysis chart rows from a list of draws, looking only at the first number of
 * each draw. For each draw it works out eight category indexes: the number itself, big/small,
 * odd/even, prime, the remainders by 3, 4 and 5, and the gap from the previous draw's first
 * number. Each index goes to ChartHelper.UpdateMissCounts together with a copy of that category's
 * latest miss-count array, and every array it returns is kept as history. After the draw rows it
 * appends five titled merge rows and three summary rows built from those histories, then replaces
 * the chart's list in AnalyDataDic with the finished rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using zenleNo.Classs;
using LottoChartTools;

namespace LotteryChartUi
{
	
	internal class PositionChartBuilder
	{
		
		/// <summary>
		/// Each draw must have at least one number in LottNumb, and that number is expected to lie
		/// between 1 and 11 so that every index stays inside its label list. The chart's entry in
		/// AnalyDataDic must already exist, because it is read and cleared without a check.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void BuildPositionCharts(zenleNo.C11X5.Enums.EChoiceAnalyChart chart, List<zenleNo.Classs.CLottDataItem> items)
		{
			// Gap labels run from 0 to 10, the largest absolute difference between two numbers in
			// 1..11.
			List<string> rangeLabels = Enumerable.Select<int, string>(Enumerable.Range(0, 11), (int n) => n.ToString()).ToList<string>();
			// Number labels are the zero-padded strings "01" to "11", so number n maps to column
			// n-1.
			List<string> numberLabels = Enumerable.Select<int, string>(Enumerable.Range(1, 11), (int n) => n.ToString().PadLeft(2, '0')).ToList<string>();
			List<string> oddEvenLabels = new List<string> { "单", "双" };
			List<string> sizeLabels = new List<string> { "大", "小" };
			List<string> primeLabels = new List<string> { "素", "非" };
			List<string> road3Labels = new List<string> { "0路", "1路", "2路" };
			List<string> road4Labels = new List<string> { "0路", "1路", "2路", "3路" };
			List<string> road5Labels = new List<string> { "0路", "1路", "2路", "3路", "4路" };
			List<zenleNo.C11X5.Classs.CPositionAnaly> rows = new List<zenleNo.C11X5.Classs.CPositionAnaly>();
			zenleNo.C11X5.Classs.CPositionAnaly row = new zenleNo.C11X5.Classs.CPositionAnaly();
			// Each history list starts with one all-zero array, so the first draw has a previous
			// state to build on. These seed arrays are removed after the loop.
			List<int[]> positionMiss = new List<int[]> { new int[11] };
			List<int[]> sizeMiss = new List<int[]> { new int[2] };
			List<int[]> oddEvenMiss = new List<int[]> { new int[2] };
			List<int[]> primeMiss = new List<int[]> { new int[2] };
			List<int[]> road3Miss = new List<int[]> { new int[3] };
			List<int[]> road4Miss = new List<int[]> { new int[4] };
			List<int[]> road5Miss = new List<int[]> { new int[5] };
			List<int[]> rangeMiss = new List<int[]> { new int[11] };
			int[] counts = new int[0];
			// An empty list leaves the loop unrun. Every history then ends up empty, and only the
			// merge and summary rows are stored.
			int previous = (items.Count > 0) ? items[0].LottNumb[0] : 0;
			ChartBindData bindData = new ChartBindData();
			int index;
			// The prime test counts 1 as prime, so 1, 2, 3, 5, 7 and 11 take index 0 and every
			// other number takes index 1.
			int[] primes = new int[] { 1, 2, 3, 5, 7, 11 };
			foreach (CLottDataItem item in items)
			{
				row = new zenleNo.C11X5.Classs.CPositionAnaly();
				row.LottNumb = ChartHelper.BuildNumberRow(item, 6, true);
				// Worked example: a first number of 7 gives position index 6, size index 0 (7 >=
				// 6), odd/even index 0, prime index 0, remainder-by-3 index 1, remainder-by-4
				// index 3 and remainder-by-5 index 2.
				index = item.LottNumb[0] - 1;
				// ToArray passes a fresh copy of the last state, so arrays already stored in the
				// history are never the ones handed to the helper. The returned array becomes the
				// newest entry.
				counts = ChartHelper.UpdateMissCounts(numberLabels, positionMiss.Last<int[]>().ToArray<int>(), index, out bindData);
				positionMiss.Add(counts);
				row.PositonNumber = bindData;
				index = ((Enumerable.First<int>(item.LottNumb) >= 6) ? 0 : 1);
				counts = ChartHelper.UpdateMissCounts(sizeLabels, sizeMiss.Last<int[]>().ToArray<int>(), index, out bindData);
				sizeMiss.Add(counts);
				row.SizeThan = bindData;
				index = ((Enumerable.First<int>(item.LottNumb) % 2 == 1) ? 0 : 1);
				counts = ChartHelper.UpdateMissCounts(oddEvenLabels, oddEvenMiss.Last<int[]>().ToArray<int>(), index, out bindData);
				oddEvenMiss.Add(counts);
				row.SingleDoubleThan = bindData;
				index = ((!Enumerable.Contains<int>(primes, Enumerable.First<int>(item.LottNumb))) ? 1 : 0);
				counts = ChartHelper.UpdateMissCounts(primeLabels, primeMiss.Last<int[]>().ToArray<int>(), index, out bindData);
				primeMiss.Add(counts);
				row.PrimeNumberThan = bindData;
				index = Enumerable.First<int>(item.LottNumb) % 3;
				counts = ChartHelper.UpdateMissCounts(road3Labels, road3Miss.Last<int[]>().ToArray<int>(), index, out bindData);
				road3Miss.Add(counts);
				row.OneTwoThreeRoad = bindData;
				index = Enumerable.First<int>(item.LottNumb) % 4;
				counts = ChartHelper.UpdateMissCounts(road4Labels, road4Miss.Last<int[]>().ToArray<int>(), index, out bindData);
				road4Miss.Add(counts);
				row.DivisFourMore = bindData;
				index = Enumerable.First<int>(item.LottNumb) % 5;
				counts = ChartHelper.UpdateMissCounts(road5Labels, road5Miss.Last<int[]>().ToArray<int>(), index, out bindData);
				road5Miss.Add(counts);
				row.DivisFiveMore = bindData;
				// The previous number starts at the first draw's own first number, so the first
				// draw's gap is 0.
				index = Math.Abs(previous - item.LottNumb[0]);
				counts = ChartHelper.UpdateMissCounts(rangeLabels, rangeMiss.Last<int[]>().ToArray<int>(), index, out bindData);
				rangeMiss.Add(counts);
				row.NumberRange = bindData;
				rows.Add(row);
				previous = item.LottNumb[0];
			}
			positionMiss.RemoveAt(0);
			sizeMiss.RemoveAt(0);
			oddEvenMiss.RemoveAt(0);
			primeMiss.RemoveAt(0);
			road3Miss.RemoveAt(0);
			road4Miss.RemoveAt(0);
			road5Miss.RemoveAt(0);
			rangeMiss.RemoveAt(0);
			// Chart points are drawn only for the number column and the gap column, across every
			// draw row.
			ChartHelper.DrawChartPoints(Enumerable.ToArray<ChartBindData>(Enumerable.Select<zenleNo.C11X5.Classs.CPositionAnaly, ChartBindData>(rows, (zenleNo.C11X5.Classs.CPositionAnaly analy) => analy.PositonNumber)), 1);
			ChartHelper.DrawChartPoints(Enumerable.ToArray<ChartBindData>(Enumerable.Select<zenleNo.C11X5.Classs.CPositionAnaly, ChartBindData>(rows, (zenleNo.C11X5.Classs.CPositionAnaly analy) => analy.NumberRange)), 1);
			// If the chart's stored list has at least eight entries, the five merge rows are
			// copied from it instead of rebuilt. This method stores five merge rows followed by
			// three summary rows at the end, so indexes Count-8 to Count-4 pick out those five
			// merge rows. Each one is cloned, so the Clear below does not affect the copies.
			if (zalvaVia.App.AllSeeProject.IsUserRecord && zalvaVia.App.AllSeeProject.AnalyDataDic[chart].Count >= 8)
			{
				for (int i = zalvaVia.App.AllSeeProject.AnalyDataDic[chart].Count - 8; i < zalvaVia.App.AllSeeProject.AnalyDataDic[chart].Count - 3; i++)
				{
					rows.Add((zenleNo.C11X5.Classs.CPositionAnaly)((zenleNo.C11X5.Classs.CPositionAnaly)zalvaVia.App.AllSeeProject.AnalyDataDic[chart][i]).Clone());
				}
			}
			else
			{
				// Otherwise five new merge rows are built. Each takes its title from this list and
				// gets issue points from the first N digits of 0..9, where N is 2, 3, 4 or 5 for
				// the smaller groups and all ten digits are used for the number and gap columns.
				List<string> mergeTitles = new List<string> { "定位码单", "定位码双", "定位码大", "定位码小", "定位码和" };
				List<int> digits = new List<int> { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
				for (int j = 0; j < 5; j++)
				{
					row = new zenleNo.C11X5.Classs.CPositionAnaly();
					zenleNo.Classs.ChartLottNumber title = new zenleNo.Classs.ChartLottNumber();
					title.Nmuber = string.Format("一一一{0}一一一", mergeTitles[j]);
					title.IsMerge = true;
					row.LottNumb = title;
					row.PositonNumber = ChartHelper.BuildIssuePoints(digits, true);
					row.SizeThan = ChartHelper.BuildIssuePoints(Enumerable.ToList<int>(Enumerable.Take<int>(digits, 2)), true);
					row.SingleDoubleThan = ChartHelper.BuildIssuePoints(Enumerable.ToList<int>(Enumerable.Take<int>(digits, 2)), true);
					row.PrimeNumberThan = ChartHelper.BuildIssuePoints(Enumerable.ToList<int>(Enumerable.Take<int>(digits, 2)), true);
					row.OneTwoThreeRoad = ChartHelper.BuildIssuePoints(Enumerable.ToList<int>(Enumerable.Take<int>(digits, 3)), true);
					row.DivisFourMore = ChartHelper.BuildIssuePoints(Enumerable.ToList<int>(Enumerable.Take<int>(digits, 4)), true);
					row.DivisFiveMore = ChartHelper.BuildIssuePoints(Enumerable.ToList<int>(Enumerable.Take<int>(digits, 5)), true);
					row.NumberRange = ChartHelper.BuildIssuePoints(digits, true);
					rows.Add(row);
				}
			}
			// First summary row: for each category column, CountZerosPerColumn counts the zero
			// entries across that column's history.
			row = new zenleNo.C11X5.Classs.CPositionAnaly();
			row.LottNumb = new zenleNo.Classs.ChartLottNumber
			{
				Nmuber = "一一一合出码一一一",
				IsMerge = true
			};
			row.PositonNumber = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(positionMiss));
			row.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(sizeMiss));
			row.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(oddEvenMiss));
			row.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(primeMiss));
			row.OneTwoThreeRoad = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(road3Miss));
			row.DivisFourMore = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(road4Miss));
			row.DivisFiveMore = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(road5Miss));
			row.NumberRange = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(rangeMiss));
			rows.Add(row);
			// Second summary row: MaxZeroRunPerColumn reports, per column, the longest unbroken
			// run of zeros in the history.
			row = new zenleNo.C11X5.Classs.CPositionAnaly();
			row.LottNumb = new zenleNo.Classs.ChartLottNumber
			{
				Nmuber = "一一一合差码一一一",
				IsMerge = true
			};
			row.PositonNumber = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(positionMiss));
			row.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(sizeMiss));
			row.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(oddEvenMiss));
			row.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(primeMiss));
			row.OneTwoThreeRoad = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(road3Miss));
			row.DivisFourMore = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(road4Miss));
			row.DivisFiveMore = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(road5Miss));
			row.NumberRange = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(rangeMiss));
			rows.Add(row);
			// Third summary row: MaxNonZeroPerColumn reports the largest non-zero value in each
			// column, taken from the same histories.
			row = new zenleNo.C11X5.Classs.CPositionAnaly();
			row.LottNumb = new zenleNo.Classs.ChartLottNumber
			{
				Nmuber = "一一一合余码一一一",
				IsMerge = true
			};
			row.PositonNumber = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(positionMiss));
			row.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(sizeMiss));
			row.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(oddEvenMiss));
			row.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(primeMiss));
			row.OneTwoThreeRoad = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(road3Miss));
			row.DivisFourMore = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(road4Miss));
			row.DivisFiveMore = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(road5Miss));
			row.NumberRange = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(rangeMiss));
			rows.Add(row);
			// The chart's list is cleared and refilled in order: draw rows first, then the five
			// merge rows, then the three summary rows. The copy step above depends on this order
			// the next time the method runs.
			zalvaVia.App.AllSeeProject.AnalyDataDic[chart].Clear();
			for (int k = 0; k < rows.Count; k++)
			{
				zalvaVia.App.AllSeeProject.AnalyDataDic[chart].Add((object)rows[k]);
			}
		}
	}
}
