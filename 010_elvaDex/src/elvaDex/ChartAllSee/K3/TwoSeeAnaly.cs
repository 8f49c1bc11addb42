/*
 * Builds the per-draw analysis rows for one chart choice, along with the carried-over or forecast
 * rows and the summary rows, and then stores them all in the project data. For each draw it
 * computes six categories: faces, size, single/double, prime, spacing and sum tail. Each category
 * keeps a history list that starts with one all-zero row. Each draw's row is produced from the
 * last row in that history, so draws must arrive in order. The histories then feed three summary
 * rows, and the finished list replaces the stored list for eChoiceItem.
 */
namespace elvaDex.ChartAllSee.K3
{
	using zalvaVia;
	using zenleNo.Classs;
	using zenleNo.K3.Classs;
	using zenleNo.K3.Enums;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Runtime.CompilerServices;

	internal partial class TwoSeeAnaly
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TwoSeeAnaly()
		{
		}

		/// <summary>
		/// The draws in waitData are processed in sequence, and each one extends the six histories.
		/// If waitData is empty, no draw rows are made, and the summaries are computed over
		/// histories that end up empty after the seed rows are removed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void StartAnaly(EChoiceAnalyChart eChoiceItem, List<CLottDataItem> waitData)
		{
			int value;
			// The face labels are "1".."6", spacing uses "0".."5", and the sum tail uses the ten
			// digits "0".."9".
			List<string> faceLabels = (from number in Enumerable.Range(1, 6) select number.ToString()).ToList<string>();
			List<string> spacingLabels = (from number in Enumerable.Range(0, 6) select number.ToString()).ToList<string>();
			List<string> sumTailLabels = (from number in Enumerable.Range(0, 10) select number.ToString()).ToList<string>();
			List<string> sizeLabels = new List<string> { Descriptor(0x61a), Descriptor(0x450), Descriptor(0x622), Descriptor(0x62a) };
			List<string> singleDoubleLabels = new List<string> { Descriptor(0x632), Descriptor(0x63a), Descriptor(0x642), Descriptor(0x64a) };
			List<string> primeLabels = new List<string> { Descriptor(0x652), Descriptor(0x448), Descriptor(0x65a), Descriptor(0x662) };
			List<CFitsAnaly> listData = new List<CFitsAnaly>();
			CFitsAnaly item = new CFitsAnaly();
			// Every history starts with a zero row, which gives the first draw a previous row to
			// build from.
			List<int[]> hashMissing = new List<int[]> { new int[6] };
			List<int[]> spacingMissing = new List<int[]> { new int[10] };
			List<int[]> sumTailMissing = new List<int[]> { new int[10] };
			List<int[]> sizeMissing = new List<int[]> { new int[4] };
			List<int[]> singleDoubleMissing = new List<int[]> { new int[4] };
			List<int[]> primeMissing = new List<int[]> { new int[4] };
			int[] missRow = new int[0];
			ChartBindData data = new ChartBindData();
			foreach (CLottDataItem lottItem in waitData)
			{
				item = new CFitsAnaly
				{
					LottNumb = AnalyHelper.GetFormatLottery(lottItem, 7, false, null)
				};
				// The faces are shifted to zero-based indexes before hashing, so face 1 maps to
				// faceLabels[0]. A copy of the last history row is passed rather than the row
				// itself.
				missRow = AnalyHelper.SetLottNumbHash(faceLabels, hashMissing.Last<int[]>().ToArray<int>(), (from n in lottItem.LottNumb
					select n - 1).ToList<int>(), out data);
				hashMissing.Add(missRow);
				item.LottNumbHash = data;
				value = AnalyHelper.GetTwoSizeNumber(lottItem.LottNumb, 3);
				missRow = AnalyHelper.SetMissList(sizeLabels, sizeMissing.Last<int[]>().ToArray<int>(), value, out data);
				sizeMissing.Add(missRow);
				item.SizeThan = data;
				value = AnalyHelper.GetTwoSingleDoubleNumber(lottItem.LottNumb);
				missRow = AnalyHelper.SetMissList(singleDoubleLabels, singleDoubleMissing.Last<int[]>().ToArray<int>(), value, out data);
				singleDoubleMissing.Add(missRow);
				item.SingleDoubleThan = data;
				value = AnalyHelper.GetTwoPrimeNumberNumber(lottItem.LottNumb);
				missRow = AnalyHelper.SetMissList(primeLabels, primeMissing.Last<int[]>().ToArray<int>(), value, out data);
				primeMissing.Add(missRow);
				item.PrimeNumberThan = data;
				// The spacing is the spread between the highest and lowest number, so the draw
				// 1,3,6 gives 6 - 1 = 5.
				value = lottItem.LottNumb.Max() - lottItem.LottNumb.Min();
				missRow = AnalyHelper.SetMissList(spacingLabels, spacingMissing.Last<int[]>().ToArray<int>(), value, out data);
				spacingMissing.Add(missRow);
				item.Spacing = data;
				// The sum tail is the last decimal digit of the sum, so 4+5+6 = 15 gives 5.
				value = int.Parse(lottItem.LottNumb.Sum().ToString().Last<char>().ToString());
				missRow = AnalyHelper.SetMissList(sumTailLabels, sumTailMissing.Last<int[]>().ToArray<int>(), value, out data);
				sumTailMissing.Add(missRow);
				item.SumTial = data;
				listData.Add(item);
			}
			// Dropping the zero seeds leaves exactly one history row per draw for the summary
			// calculations.
			hashMissing.RemoveAt(0);
			spacingMissing.RemoveAt(0);
			sumTailMissing.RemoveAt(0);
			sizeMissing.RemoveAt(0);
			singleDoubleMissing.RemoveAt(0);
			primeMissing.RemoveAt(0);
			// Only the spacing and sum-tail columns get line paths.
			AnalyHelper.SetChartLinePath((from ss in listData
				select ss.Spacing).ToArray<ChartBindData>(), 1);
			AnalyHelper.SetChartLinePath((from ss in listData
				select ss.SumTial).ToArray<ChartBindData>(), 1);
			// Requiring at least 8 stored rows keeps the start index Count - 8 from going
			// negative.
			if (App.AllSeeProject.IsUserRecord && (App.AllSeeProject.AnalyDataDic[eChoiceItem].Count >= 8))
			{
				// This copies five rows, at indexes Count-8 through Count-4. With 20 stored rows
				// that is indexes 12..16. When the stored list was last written by this method,
				// these are its five rows just ahead of the three summary rows.
				for (int i = App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 8; i < (App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 3); i++)
				{
					listData.Add((CFitsAnaly)((CFitsAnaly) App.AllSeeProject.AnalyDataDic[eChoiceItem][i]).Clone());
				}
			}
			else
			{
				// Without usable stored rows, five placeholder rows are built, one per label.
				List<string> forecastLabels = new List<string> { Descriptor(0x4ac), Descriptor(0x4b2), Descriptor(0x4b8), Descriptor(0x4be), Descriptor(0x4c4) };
				// The categories with four columns take only the first four of these numbers,
				// while the other categories receive all ten.
				List<int> forecastNumbers = new List<int> { 
					0, 1, 2, 3, 4, 5, 6, 7, 8, 9
				 };
				for (int j = 0; j < 5; j++)
				{
					item = new CFitsAnaly
					{
						LottNumb = new ChartLottNumber
						{
							Nmuber = string.Format(Descriptor(0x4ca), forecastLabels[j]),
							IsMerge = true
						},
						LottNumbHash = AnalyHelper.ForecastFormat(forecastNumbers, true),
						Spacing = AnalyHelper.ForecastFormat(forecastNumbers, true),
						SumTial = AnalyHelper.ForecastFormat(forecastNumbers, true),
						SizeThan = AnalyHelper.ForecastFormat(forecastNumbers.Take<int>(4).ToList<int>(), true),
						SingleDoubleThan = AnalyHelper.ForecastFormat(forecastNumbers.Take<int>(4).ToList<int>(), true),
						PrimeNumberThan = AnalyHelper.ForecastFormat(forecastNumbers.Take<int>(4).ToList<int>(), true)
					};
					listData.Add(item);
				}
			}
			// This is the first of three summary rows. Each one applies one AnalyHelper aggregate
			// across all six histories.
			item = new CFitsAnaly
			{
				LottNumb = new ChartLottNumber
				{
					Nmuber = Descriptor(0x4dc),
					IsMerge = true
				},
				LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(hashMissing)),
				Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(spacingMissing)),
				SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(sumTailMissing)),
				SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(sizeMissing)),
				SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(singleDoubleMissing)),
				PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(primeMissing))
			};
			listData.Add(item);
			// The second summary row aggregates the histories with GetMaxConnect.
			item = new CFitsAnaly
			{
				LottNumb = new ChartLottNumber
				{
					Nmuber = Descriptor(0x4ec),
					IsMerge = true
				},
				LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(hashMissing)),
				Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(spacingMissing)),
				SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(sumTailMissing)),
				SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(sizeMissing)),
				SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(singleDoubleMissing)),
				PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(primeMissing))
			};
			listData.Add(item);
			// The third summary row aggregates the histories with GetMaxMissing.
			item = new CFitsAnaly
			{
				LottNumb = new ChartLottNumber
				{
					Nmuber = Descriptor(0x4fc),
					IsMerge = true
				},
				LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(hashMissing)),
				Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(spacingMissing)),
				SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(sumTailMissing)),
				SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(sizeMissing)),
				SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(singleDoubleMissing)),
				PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(primeMissing))
			};
			listData.Add(item);
			// Clearing and refilling keeps the same list instance in the dictionary, so holders of
			// that list see the new rows. The key eChoiceItem must already exist. The final layout
			// is the draw rows, then five extra rows, then three summary rows.
			App.AllSeeProject.AnalyDataDic[eChoiceItem].Clear();
			for (int k = 0; k < listData.Count; k++)
			{
				App.AllSeeProject.AnalyDataDic[eChoiceItem].Add(listData[k]);
			}
		}
	}
}
