/*
 * Builds the table behind a single-position trend chart from the first number of each draw and
 * stores the result in AllSeeProject.AnalyDataDic under the chosen chart. StartAnaly walks the
 * draws in order and gets one row per draw from AnalyHelper.SetMissList for each of eight
 * categories, keeping every category's arrays in its own list. It then adds five further rows,
 * either cloned from the stored table or built by AnalyHelper.ForecastFormat. Last come three
 * summary rows built from those arrays, and the stored list is cleared and refilled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zenleNo;
using static zalvaVia.App;
using zenleNo.Classs;
using zenleNo.SSL.Classs;
using zenleNo.SSL.Enums;
namespace elvaDex.ChartAllSee.SSL
{
	internal class OneSeeAnaly
	{
		public OneSeeAnaly()
		{
		}

		/// <summary>
		/// Expects waitData in draw order, with at least one value in each LottNumb. Only
		/// LottNumb[0] is used for the analysis.
		/// </summary>
		internal void StartAnaly(EChoiceAnalyChart eChoiceItem, List<CLottDataItem> waitData)
		{
			List<string> filed = (from s in Enumerable.Range(0, 10)
			select s.ToString()).ToList<string>();
			List<string> filed2 = (from s in Enumerable.Range(0, 10)
			select s.ToString()).ToList<string>();
			List<string> filed5 = new List<string> { "Size", "Single" };
			List<string> filed6 = new List<string> { "Odd", "Even" };
			List<string> filed7 = new List<string> { "Prime", "Composite" };
			List<string> filed10 = new List<string> { "Main0", "Main1", "Main2" };
			List<string> filed11 = new List<string> { "Main0", "Main1", "Main2", "Main3" };
			List<string> filed12 = new List<string> { "Main0", "Main1", "Main2", "Main3", "Main4" };
			List<CPositionAnaly> data = new List<CPositionAnaly>();
			CPositionAnaly newItem = new CPositionAnaly();
			// Each list starts with one zero-filled array so the first draw has a previous row to
			// pass to SetMissList. These seed arrays are removed after the loop so the summary
			// rows are built only from per-draw rows.
			List<int[]> indexOfNumber = new List<int[]> { new int[10] };
			List<int[]> indexOfBigger = new List<int[]> { new int[2] };
			List<int[]> indexOfEven = new List<int[]> { new int[2] };
			List<int[]> indexOfPrimi = new List<int[]> { new int[2] };
			List<int[]> indexOfRoad = new List<int[]> { new int[3] };
			List<int[]> indexOfDivis4 = new List<int[]> { new int[4] };
			List<int[]> indexOfDivis5 = new List<int[]> { new int[5] };
			List<int[]> indexOfRange = new List<int[]> { new int[10] };
			int[] preIndex = new int[0];
			int newBeg = 0;
			ChartBindData forcate = new ChartBindData();
			// The prime test uses this array, which includes 1. So 1, 2, 3, 5 and 7 take index 0
			// and 0, 4, 6, 8 and 9 take index 1.
			int[] priArr = new int[] { 1, 2, 3, 5, 7 };
			foreach (CLottDataItem singleData in waitData)
			{
				newItem = new CPositionAnaly();
				newItem.LottNumb = AnalyHelper.GetFormatLottery(singleData, 7, false, null);
				int tempIndex = singleData.LottNumb[0];
				// ToArray passes a copy of the previous row, so the array already stored in the
				// list is not changed by the call.
				preIndex = AnalyHelper.SetMissList(filed, indexOfNumber.Last<int[]>().ToArray<int>(), tempIndex, out forcate);
				indexOfNumber.Add(preIndex);
				newItem.PositonNumber = forcate;
				// Each category maps the draw to a column index. For a 7 the indexes are 0 (>=5),
				// 0 (odd), 0 (in priArr), 1 (7 % 3), 3 (7 % 4) and 2 (7 % 5).
				tempIndex = ((singleData.LottNumb.First<int>() >= 5) ? 0 : 1);
				preIndex = AnalyHelper.SetMissList(filed5, indexOfBigger.Last<int[]>().ToArray<int>(), tempIndex, out forcate);
				indexOfBigger.Add(preIndex);
				newItem.SizeThan = forcate;
				tempIndex = ((singleData.LottNumb.First<int>() % 2 == 1) ? 0 : 1);
				preIndex = AnalyHelper.SetMissList(filed6, indexOfEven.Last<int[]>().ToArray<int>(), tempIndex, out forcate);
				indexOfEven.Add(preIndex);
				newItem.SingleDoubleThan = forcate;
				tempIndex = (priArr.Contains(singleData.LottNumb.First<int>()) ? 0 : 1);
				preIndex = AnalyHelper.SetMissList(filed7, indexOfPrimi.Last<int[]>().ToArray<int>(), tempIndex, out forcate);
				indexOfPrimi.Add(preIndex);
				newItem.PrimeNumberThan = forcate;
				tempIndex = singleData.LottNumb[0] % 3;
				preIndex = AnalyHelper.SetMissList(filed10, indexOfRoad.Last<int[]>().ToArray<int>(), tempIndex, out forcate);
				indexOfRoad.Add(preIndex);
				newItem.OneTwoThreeRoad = forcate;
				tempIndex = singleData.LottNumb[0] % 4;
				preIndex = AnalyHelper.SetMissList(filed11, indexOfDivis4.Last<int[]>().ToArray<int>(), tempIndex, out forcate);
				indexOfDivis4.Add(preIndex);
				newItem.DivisFourMore = forcate;
				tempIndex = singleData.LottNumb[0] % 5;
				preIndex = AnalyHelper.SetMissList(filed12, indexOfDivis5.Last<int[]>().ToArray<int>(), tempIndex, out forcate);
				indexOfDivis5.Add(preIndex);
				newItem.DivisFiveMore = forcate;
				// The change from the previous draw's first number. newBeg starts at 0, so the
				// first draw's value is its own number. A 7 followed by a 2 gives 5, and the
				// result always falls in the ten columns of filed2.
				tempIndex = Math.Abs(newBeg - singleData.LottNumb[0]);
				preIndex = AnalyHelper.SetMissList(filed2, indexOfRange.Last<int[]>().ToArray<int>(), tempIndex, out forcate);
				indexOfRange.Add(preIndex);
				newItem.NumberRange = forcate;
				data.Add(newItem);
				newBeg = singleData.LottNumb[0];
			}
			indexOfNumber.RemoveAt(0);
			indexOfBigger.RemoveAt(0);
			indexOfEven.RemoveAt(0);
			indexOfPrimi.RemoveAt(0);
			indexOfRoad.RemoveAt(0);
			indexOfDivis4.RemoveAt(0);
			indexOfDivis5.RemoveAt(0);
			indexOfRange.RemoveAt(0);
			// Only the number and range columns get a line path. This runs before the forecast and
			// summary rows are appended, so those rows are not part of the path.
			AnalyHelper.SetChartLinePath((from s in data
			select s.PositonNumber).ToArray<ChartBindData>(), 1);
			AnalyHelper.SetChartLinePath((from s in data
			select s.NumberRange).ToArray<ChartBindData>(), 1);
			// If the stored table was last filled by this method, its last three entries are
			// summary rows. The loop therefore copies the five entries just before them, which are
			// the previous forecast rows. The entries are cloned, so the new table holds its own
			// objects and does not share them with the old one.
			if (AllSeeProject.IsUserRecord && AllSeeProject.AnalyDataDic[eChoiceItem].Count >= 8)
			{
				for (int i = AllSeeProject.AnalyDataDic[eChoiceItem].Count - 8; i < AllSeeProject.AnalyDataDic[eChoiceItem].Count - 3; i++)
				{
					data.Add((CPositionAnaly)((CPositionAnaly)AllSeeProject.AnalyDataDic[eChoiceItem][i]).Clone());
				}
			}
			else
			{
				List<string> colQs = new List<string> { "一", "二", "三", "四", "五" };
				// Take(n) trims this list to the column count of each category: 2 for size,
				// odd/even and prime, 3, 4 and 5 for the remainder groups, and 10 for the number
				// and range columns.
				List<int> forcateList = new List<int> { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
				int k = 0;
				while (k < 5)
				{
					newItem = new CPositionAnaly();
					newItem.LottNumb = new ChartLottNumber
					{
						Nmuber = string.Format("第{0}球", colQs[k]),
						IsMerge = true
					};
					newItem.PositonNumber = AnalyHelper.ForecastFormat(forcateList, true);
					newItem.SizeThan = AnalyHelper.ForecastFormat(forcateList.Take(2).ToList<int>(), true);
					newItem.SingleDoubleThan = AnalyHelper.ForecastFormat(forcateList.Take(2).ToList<int>(), true);
					newItem.PrimeNumberThan = AnalyHelper.ForecastFormat(forcateList.Take(2).ToList<int>(), true);
					newItem.OneTwoThreeRoad = AnalyHelper.ForecastFormat(forcateList.Take(3).ToList<int>(), true);
					newItem.DivisFourMore = AnalyHelper.ForecastFormat(forcateList.Take(4).ToList<int>(), true);
					newItem.DivisFiveMore = AnalyHelper.ForecastFormat(forcateList.Take(5).ToList<int>(), true);
					newItem.NumberRange = AnalyHelper.ForecastFormat(forcateList, true);
					data.Add(newItem);
					k++;
				}
			}
			newItem = new CPositionAnaly();
			newItem.LottNumb = new ChartLottNumber
			{
				Nmuber = "累计",
				IsMerge = true
			};
			// This row and the two after it are each built from one helper applied to the per-draw
			// arrays: GetIndexCount here, then GetMaxConnect, then GetMaxMissing. The result is
			// formatted by SumDataFormat.
			newItem.PositonNumber = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(indexOfNumber));
			newItem.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(indexOfBigger));
			newItem.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(indexOfEven));
			newItem.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(indexOfPrimi));
			newItem.OneTwoThreeRoad = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(indexOfRoad));
			newItem.DivisFourMore = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(indexOfDivis4));
			newItem.DivisFiveMore = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(indexOfDivis5));
			newItem.NumberRange = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(indexOfRange));
			data.Add(newItem);
			newItem = new CPositionAnaly();
			newItem.LottNumb = new ChartLottNumber
			{
				Nmuber = "最大连出",
				IsMerge = true
			};
			newItem.PositonNumber = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(indexOfNumber));
			newItem.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(indexOfBigger));
			newItem.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(indexOfEven));
			newItem.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(indexOfPrimi));
			newItem.OneTwoThreeRoad = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(indexOfRoad));
			newItem.DivisFourMore = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(indexOfDivis4));
			newItem.DivisFiveMore = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(indexOfDivis5));
			newItem.NumberRange = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(indexOfRange));
			data.Add(newItem);
			newItem = new CPositionAnaly();
			newItem.LottNumb = new ChartLottNumber
			{
				Nmuber = "最大遗漏",
				IsMerge = true
			};
			newItem.PositonNumber = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(indexOfNumber));
			newItem.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(indexOfBigger));
			newItem.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(indexOfEven));
			newItem.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(indexOfPrimi));
			newItem.OneTwoThreeRoad = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(indexOfRoad));
			newItem.DivisFourMore = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(indexOfDivis4));
			newItem.DivisFiveMore = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(indexOfDivis5));
			newItem.NumberRange = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(indexOfRange));
			data.Add(newItem);
			// The stored list is cleared only here, after the record branch above has read from
			// it. Clearing it earlier would lose the rows that branch clones. The list is refilled
			// in place rather than replaced, so the dictionary keeps the same list instance.
			AllSeeProject.AnalyDataDic[eChoiceItem].Clear();
			for (int i = 0; i < data.Count; i++)
			{
				AllSeeProject.AnalyDataDic[eChoiceItem].Add(data[i]);
			}
		}
	}
}
