/*
 * Builds the grid for one all-view chart, one row per draw, from a list of draws. For each draw,
 * six small classifiers reduce its numbers to a category index. Each category is folded into a
 * per-column history of rows through AnalyHelper.SetMissList, and each new row is built from the
 * one before it. Below the draw rows come five forecast rows, which are either copied from the
 * previous result or made fresh. Three summary rows are then computed from the histories, and the
 * bound collection in App.AllSeeProject.AnalyDataDic is replaced in one pass.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Linq;
using zalvaVia;
using zenleNo.Classs;
using zenleNo.KL8.Classs;
using zenleNo.KL8.Enums;

namespace elvaDex.ChartAllSee.KL8
{
	internal class AllSeeAnaly
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void StartAnaly(EChoiceAnalyChart eChoiceItem, List<CLottDataItem> waitData)
		{
			int[] missRow = new int[0];
			// Labels "0" to "9", one for each possible last digit of a draw's sum.
			List<string> sumTailLabels = Enumerable.ToList(Enumerable.Select(Enumerable.Range(0, 10), (int a) => a.ToString()));
			List<string> sizeList = new List<string>();
			sizeList.Add("和值奇偶_八合两位/大双数");
			sizeList.Add("奇数=0");
			sizeList.Add("偶数=1");
			List<string> sumParityLabels = new List<string>();
			sumParityLabels.Add("单数和=0");
			sumParityLabels.Add("双数和=1");
			List<string> sumRiseLabels = new List<string>();
			sumRiseLabels.Add("新旧和值__三位数/大小数");
			sumRiseLabels.Add("小和=0");
			sumRiseLabels.Add("大和=2");
			List<string> topDownLabels = new List<string>();
			topDownLabels.Add("上下盘__三位数/上下盘");
			topDownLabels.Add("小和=0");
			topDownLabels.Add("大和=2");
			List<string> parityLabels = new List<string>();
			parityLabels.Add("和值尾大小_十合一位/大双数/");
			parityLabels.Add("奇数=0");
			parityLabels.Add("上斜率=0");
			// Each history starts with one all-zero seed row, so the first draw has a "previous"
			// row to build on. Each seed's width matches the range of its column's category: 3 for
			// 0..2, 2 for 0..1 and 10 for 0..9.
			List<int[]> sumSizeRows = new List<int[]>();
			sumSizeRows.Add(new int[3]);
			List<int[]> sumParityRows = new List<int[]>();
			sumParityRows.Add(new int[2]);
			int previousSum = 0;
			List<int[]> sumRiseRows = new List<int[]>();
			sumRiseRows.Add(new int[3]);
			List<int[]> sumTailRows = new List<int[]>();
			sumTailRows.Add(new int[10]);
			List<int[]> topDownRows = new List<int[]>();
			topDownRows.Add(new int[3]);
			List<int[]> parityRows = new List<int[]>();
			parityRows.Add(new int[3]);
			List<CAllSeeAnaly> analyData = new List<CAllSeeAnaly>();
			CAllSeeAnaly cAllSeeAnaly = new CAllSeeAnaly();
			ChartBindData chartBindData2 = new ChartBindData();
			int category = 0;
			// Within each draw the six columns are handled in the same pattern: classify, build
			// the next row from the last one, append the row, and keep the cell data.
			foreach (CLottDataItem current in waitData)
			{
				cAllSeeAnaly = new CAllSeeAnaly();
				cAllSeeAnaly.LottNumb = AnalyHelper.GetFormatLottery(current, 7, true);
				category = this.GetSumSizeNumber(current.LottNumb);
				// ToArray hands SetMissList a fresh copy of the last row, so whatever it does to
				// that array leaves the row already stored in sumSizeRows untouched.
				missRow = AnalyHelper.SetMissList(sizeList, Enumerable.ToArray<int>(Enumerable.Last<int[]>(sumSizeRows)), category, out chartBindData2);
				sumSizeRows.Add(missRow);
				cAllSeeAnaly.SumSize = chartBindData2;
				// An odd sum gives 0 and an even sum gives 1. For example, 813 gives 0 and 810
				// gives 1.
				category = ((Enumerable.Sum(current.LottNumb) % 2 != 1) ? 1 : 0);
				missRow = AnalyHelper.SetMissList(sumParityLabels, Enumerable.ToArray<int>(Enumerable.Last<int[]>(sumParityRows)), category, out chartBindData2);
				sumParityRows.Add(missRow);
				cAllSeeAnaly.SumSingleDouble = chartBindData2;
				// This must run before previousSum is updated below, so the comparison uses the previous
				// draw's sum. For the first draw previousSum is still 0, so any positive sum gives 0.
				category = this.GetSumNumberAddNumber(previousSum, current.LottNumb);
				missRow = AnalyHelper.SetMissList(sumRiseLabels, Enumerable.ToArray<int>(Enumerable.Last<int[]>(sumRiseRows)), category, out chartBindData2);
				sumRiseRows.Add(missRow);
				cAllSeeAnaly.SumNumberAdd = chartBindData2;
				// Updated only after the rise column is done, so the next draw compares against
				// this draw's sum.
				previousSum = Enumerable.Sum(current.LottNumb);
				// This is the last decimal digit of the sum, always 0..9, which matches the ten
				// labels in sumTailLabels. For example, 813 gives 3.
				category = int.Parse(Enumerable.Last<char>(Enumerable.Sum(current.LottNumb).ToString()).ToString ());
				missRow = AnalyHelper.SetMissList(sumTailLabels, Enumerable.ToArray<int>(Enumerable.Last<int[]>(sumTailRows)), category, out chartBindData2);
				sumTailRows.Add(missRow);
				cAllSeeAnaly.SumTial = chartBindData2;
				category = this.GetTopOrDownNumber(current.LottNumb);
				missRow = AnalyHelper.SetMissList(topDownLabels, Enumerable.ToArray<int>(Enumerable.Last<int[]>(topDownRows)), category, out chartBindData2);
				topDownRows.Add(missRow);
				cAllSeeAnaly.TopDown = chartBindData2;
				category = this.GetSingleOrDoubleNumber(current.LottNumb);
				missRow = AnalyHelper.SetMissList(parityLabels, Enumerable.ToArray<int>(Enumerable.Last<int[]>(parityRows)), category, out chartBindData2);
				parityRows.Add(missRow);
				cAllSeeAnaly.SingleDouble = chartBindData2;
				analyData.Add(cAllSeeAnaly);
			}
			// Drop the zero seed rows so the summary statistics below see only real draws. When
			// waitData is empty, every history ends up empty.
			sumSizeRows.RemoveAt(0);
			sumParityRows.RemoveAt(0);
			sumRiseRows.RemoveAt(0);
			sumTailRows.RemoveAt(0);
			topDownRows.RemoveAt(0);
			parityRows.RemoveAt(0);
			// The tail column's cells get a line path in draw order. Forecast and summary rows are
			// not in analyData yet, so they are left out.
			AnalyHelper.SetChartLinePath(Enumerable.ToArray<ChartBindData>(Enumerable.Select<CAllSeeAnaly, ChartBindData>(analyData, (CAllSeeAnaly a) => a.SumTial)), 1);
			// eChoiceItem must already be a key in AnalyDataDic, or the indexer throws. The count
			// check makes sure a previous result of at least five forecast rows plus three summary
			// rows exists before reusing it.
			if (App.AllSeeProject.IsUserRecord && ((Dictionary<Enum, ObservableCollection<object>>)App.AllSeeProject.AnalyDataDic)[eChoiceItem].Count >= 8)
			{
				// When this method filled the collection earlier, its last three entries are the
				// summary rows and the five before them are the forecast rows. Indices Count-8
				// through Count-4 select exactly those five. They are cloned here because the
				// collection is cleared further down.
				for (int index = ((Dictionary<Enum, ObservableCollection<object>>)App.AllSeeProject.AnalyDataDic)[eChoiceItem].Count - 8; index < ((Dictionary<Enum, ObservableCollection<object>>)App.AllSeeProject.AnalyDataDic)[eChoiceItem].Count - 3; index++)
				{
					analyData.Add((CAllSeeAnaly)((CAllSeeAnaly)((Dictionary<Enum, ObservableCollection<object>>)App.AllSeeProject.AnalyDataDic)[eChoiceItem][index]).Clone());
				}
			}
			else
			{
				List<string> forecastNames = new List<string>();
				forecastNames.Add("1");
				forecastNames.Add("2");
				forecastNames.Add("3");
				forecastNames.Add("4");
				forecastNames.Add("5");
				// Candidate values 0..9. Each column below takes as many as its category range
				// has: 3 for the three-way columns, 2 for sum parity, and all 10 for the tail.
				List<int> forecastNumbers = new List<int>();
				forecastNumbers.Add(0);
				forecastNumbers.Add(1);
				forecastNumbers.Add(2);
				forecastNumbers.Add(3);
				forecastNumbers.Add(4);
				forecastNumbers.Add(5);
				forecastNumbers.Add(6);
				forecastNumbers.Add(7);
				forecastNumbers.Add(8);
				forecastNumbers.Add(9);
				for (int index = 0; index < 5; index++)
				{
					cAllSeeAnaly = new CAllSeeAnaly();
					cAllSeeAnaly.LottNumb = new ChartLottNumber
					{
						Nmuber = string.Format("第{0}注", forecastNames[index]),
						IsMerge = true
					};
					cAllSeeAnaly.SumSize = AnalyHelper.ForecastFormat(Enumerable.ToList(Enumerable.Take(forecastNumbers, 3)), true);
					cAllSeeAnaly.SumSingleDouble = AnalyHelper.ForecastFormat(Enumerable.ToList(Enumerable.Take(forecastNumbers, 2)), true);
					cAllSeeAnaly.SumNumberAdd = AnalyHelper.ForecastFormat(Enumerable.ToList(Enumerable.Take(forecastNumbers, 3)), true);
					cAllSeeAnaly.SumTial = AnalyHelper.ForecastFormat(forecastNumbers, true);
					cAllSeeAnaly.TopDown = AnalyHelper.ForecastFormat(Enumerable.ToList(Enumerable.Take(forecastNumbers, 3)), true);
					cAllSeeAnaly.SingleDouble = AnalyHelper.ForecastFormat(Enumerable.ToList(Enumerable.Take(forecastNumbers, 3)), true);
					analyData.Add(cAllSeeAnaly);
				}
			}
			// Three summary rows follow, each built by one AnalyHelper statistic applied to every
			// column's history. They are labelled "连出期数", "连中次数" and "最大遗漏" in that order.
			cAllSeeAnaly = new CAllSeeAnaly();
			cAllSeeAnaly.LottNumb = new ChartLottNumber
			{
				Nmuber = "连出期数",
				IsMerge = true
			};
			cAllSeeAnaly.SumSize = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(sumSizeRows));
			cAllSeeAnaly.SumSingleDouble = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(sumParityRows));
			cAllSeeAnaly.SumNumberAdd = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(sumRiseRows));
			cAllSeeAnaly.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(sumTailRows));
			cAllSeeAnaly.TopDown = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(topDownRows));
			cAllSeeAnaly.SingleDouble = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(parityRows));
			analyData.Add(cAllSeeAnaly);
			cAllSeeAnaly = new CAllSeeAnaly();
			cAllSeeAnaly.LottNumb = new ChartLottNumber
			{
				Nmuber = "连中次数",
				IsMerge = true
			};
			cAllSeeAnaly.SumSize = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(sumSizeRows));
			cAllSeeAnaly.SumSingleDouble = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(sumParityRows));
			cAllSeeAnaly.SumNumberAdd = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(sumRiseRows));
			cAllSeeAnaly.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(sumTailRows));
			cAllSeeAnaly.TopDown = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(topDownRows));
			cAllSeeAnaly.SingleDouble = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(parityRows));
			analyData.Add(cAllSeeAnaly);
			cAllSeeAnaly = new CAllSeeAnaly();
			cAllSeeAnaly.LottNumb = new ChartLottNumber
			{
				Nmuber = "最大遗漏",
				IsMerge = true
			};
			cAllSeeAnaly.SumSize = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(sumSizeRows));
			cAllSeeAnaly.SumSingleDouble = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(sumParityRows));
			cAllSeeAnaly.SumNumberAdd = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(sumRiseRows));
			cAllSeeAnaly.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(sumTailRows));
			cAllSeeAnaly.TopDown = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(topDownRows));
			cAllSeeAnaly.SingleDouble = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(parityRows));
			analyData.Add(cAllSeeAnaly);
			((Dictionary<Enum, ObservableCollection<object>>)App.AllSeeProject.AnalyDataDic)[eChoiceItem].Clear();
			for (int index = 0; index < analyData.Count; index++)
			{
				((Dictionary<Enum, ObservableCollection<object>>)App.AllSeeProject.AnalyDataDic)[eChoiceItem].Add(analyData[index]);
			}
		}

		/// <summary>
		/// Compares the draw's sum with 810: above gives 0, below gives 2, equal gives 1. For
		/// example, a sum of 813 gives 0. The three branches cover every case, so -1 is never
		/// returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetSumSizeNumber(List<int> lottNumb)
		{
			int result = -1;
			int sum = Enumerable.Sum(lottNumb);
			if (sum > 810)
			{
				result = 0;
			}
			else if (sum < 810)
			{
				result = 2;
			}
			else
			{
				result = 1;
			}
			return result;
		}

		/// <summary>
		/// Compares this draw's sum with the previous one: a rise gives 0, a fall gives 2, no
		/// change gives 1. For example, 790 after 813 gives 2.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetSumNumberAddNumber(int oldNumberSum, List<int> lottNumb)
		{
			int result = -1;
			int sum = Enumerable.Sum(lottNumb);
			if (sum > oldNumberSum)
			{
				result = 0;
			}
			else if (sum < oldNumberSum)
			{
				result = 2;
			}
			else
			{
				result = 1;
			}
			return result;
		}

		/// <summary>
		/// Counts the numbers that are 40 or less. More than 10 gives 0, fewer than 10 gives 2,
		/// exactly 10 gives 1. For example, 12 such numbers give 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetTopOrDownNumber(List<int> lottNumb)
		{
			int result = -1;
			int lowCount = Enumerable.Count<int>(lottNumb, (int a) => a <= 40);
			if (lowCount > 10)
			{
				result = 0;
			}
			else if (lowCount < 10)
			{
				result = 2;
			}
			else
			{
				result = 1;
			}
			return result;
		}

		/// <summary>
		/// Counts odd numbers; `a % 2 != 0` also catches negative odd values, where the remainder
		/// is -1. More than 10 gives 0, fewer gives 2, exactly 10 gives 1. For example, 9 odd
		/// numbers give 2.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetSingleOrDoubleNumber(List<int> lottNumb)
		{
			int result = -1;
			int oddCount = Enumerable.Count<int>(lottNumb, (int a) => a % 2 != 0);
			if (oddCount > 10)
			{
				result = 0;
			}
			else if (oddCount < 10)
			{
				result = 2;
			}
			else
			{
				result = 1;
			}
			return result;
		}
	}
}
