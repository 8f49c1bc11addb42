/*
 * Turns a list of draw records into the rows of an analysis chart and stores them in the project's
 * list for the chosen chart type. For each draw it derives six figures: the zero-based numbers,
 * how many numbers are 6 or more, how many are odd, how many are in {1,2,3,5,7}, the spread, and
 * the last digit of the sum. Each figure goes to ChartHelper together with the previous draw's
 * counts, and ChartHelper returns the next counts and the cells for the row. Five preview rows
 * follow the draw rows, either copied from the previous build or filled as placeholders. Three
 * summary rows computed from the count histories come last, and the whole stored list is then
 * replaced.
 */
using zenleNo.Classs;
using zenleNo.PK10.Classs;
using zenleNo.PK10.Enums;
using zalvaVia;
using LottoChartTools;
using Patterns;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace LottoChartAnalysis2
{
	/// <summary>
	/// Keeps no state of its own: all working data lives in locals of BuildAnalyData, and its only
	/// output is written into App.AllSeeProject.AnalyDataDic.
	/// </summary>
	internal class ChartDataBuilder
	{
		/// <summary>
		/// The method indexes AnalyDataDic with chartType without a check, and it calls Max and Min
		/// on every draw's LottNumb, which throw on an empty sequence. The stored result is one row
		/// per draw, then five preview rows, then three summary rows, and the reuse branch below
		/// depends on that order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void BuildAnalyData(EChoiceAnalyChart chartType, List<CLottDataItem> items)
		{
			List<string> numberLabels = Enumerable.ToList<string>(Enumerable.Select<int, string>(Enumerable.Range(1, 10), a => a.ToString().PadLeft(2, '0')));
			List<string> spacingLabels = Enumerable.ToList<string>(Enumerable.Select<int, string>(Enumerable.Range(1, 9), a => a.ToString()));
			List<string> sumTailLabels = Enumerable.ToList<string>(Enumerable.Select<int, string>(Enumerable.Range(0, 10), a => a.ToString()));
			// The size, odd/even and prime groups use the same six resource captions, so each of
			// these three column groups has six cells.
			List<string> sizeLabels = new List<string>
			{
				TextResources.GetString(1400),
				TextResources.GetString(1410),
				TextResources.GetString(1420),
				TextResources.GetString(1430),
				TextResources.GetString(1440),
				TextResources.GetString(1450)
			};
			List<string> oddEvenLabels = new List<string>
			{
				TextResources.GetString(1400),
				TextResources.GetString(1410),
				TextResources.GetString(1420),
				TextResources.GetString(1430),
				TextResources.GetString(1440),
				TextResources.GetString(1450)
			};
			List<string> primeLabels = new List<string>
			{
				TextResources.GetString(1400),
				TextResources.GetString(1410),
				TextResources.GetString(1420),
				TextResources.GetString(1430),
				TextResources.GetString(1440),
				TextResources.GetString(1450)
			};
			List<CFitsAnaly> rows = new List<CFitsAnaly>();
			CFitsAnaly row = new CFitsAnaly();
			// Each history starts with one all-zero array so the first draw has a previous entry
			// for Last to read. These seed entries are removed after the loop so they stay out of
			// the summary rows.
			List<int[]> numberMiss = new List<int[]>
			{
				new int[10]
			};
			List<int[]> spacingMiss = new List<int[]>
			{
				new int[10]
			};
			List<int[]> sumTailMiss = new List<int[]>
			{
				new int[10]
			};
			List<int[]> sizeMiss = new List<int[]>
			{
				new int[6]
			};
			List<int[]> oddEvenMiss = new List<int[]>
			{
				new int[6]
			};
			List<int[]> primeMiss = new List<int[]>
			{
				new int[6]
			};
			List<int[]> extraMiss = new List<int[]>
			{
				new int[5]
			};
			// Holds the counts returned by the latest helper call until they are appended to the
			// matching history.
			int[] missCounts = new int[0];
			ChartBindData chartBindData = new ChartBindData();
			int[] primeNumber = new int[]
			{
				1,
				2,
				3,
				5,
				7
			};
			foreach (CLottDataItem cLottDataItem in items)
			{
				row = new CFitsAnaly();
				row.LottNumb = ChartHelper.BuildNumberRow(cLottDataItem, 6, true);
				// Numbers are shifted to zero-based indexes into the ten number labels, so draw
				// number 10 maps to column 9. Each update reads only the last history entry, so
				// histories must be appended in draw order.
				missCounts = ChartHelper.UpdateNumberMissCounts(numberLabels, Enumerable.ToArray<int>(Enumerable.Last<int[]>(numberMiss)), Enumerable.ToList<int>(Enumerable.Select<int, int>(cLottDataItem.LottNumb, a => a - 1)), out chartBindData);
				numberMiss.Add(missCounts);
				row.LottNumbHash = chartBindData;
				// Size count is how many numbers are 6 or above; for example 3, 6, 9 gives 2.
				int count = cLottDataItem.LottNumb.FindAll(a => a >= 6).Count<int>();
				missCounts = ChartHelper.UpdateMissCounts(sizeLabels, Enumerable.ToArray<int>(Enumerable.Last<int[]>(sizeMiss)), count, out chartBindData);
				sizeMiss.Add(missCounts);
				row.SizeThan = chartBindData;
				count = cLottDataItem.LottNumb.FindAll(a => a % 2 == 1).Count<int>();
				missCounts = ChartHelper.UpdateMissCounts(oddEvenLabels, Enumerable.ToArray<int>(Enumerable.Last<int[]>(oddEvenMiss)), count, out chartBindData);
				oddEvenMiss.Add(missCounts);
				row.SingleDoubleThan = chartBindData;
				// Counts the numbers found in primeNumber; for example 2, 4, 7 gives 2.
				count = cLottDataItem.LottNumb.FindAll(a => Enumerable.Contains<int>(primeNumber, a)).Count<int>();
				missCounts = ChartHelper.UpdateMissCounts(primeLabels, Enumerable.ToArray<int>(Enumerable.Last<int[]>(primeMiss)), count, out chartBindData);
				primeMiss.Add(missCounts);
				row.PrimeNumberThan = chartBindData;
				// Spread minus one: the numbers 2, 5, 9 give 9 - 2 - 1 = 6, which is then matched
				// against the nine spacing labels.
				count = Enumerable.Max(cLottDataItem.LottNumb) - Enumerable.Min(cLottDataItem.LottNumb) - 1;
				missCounts = ChartHelper.UpdateMissCounts(spacingLabels, Enumerable.ToArray<int>(Enumerable.Last<int[]>(spacingMiss)), count, out chartBindData);
				spacingMiss.Add(missCounts);
				row.Spacing = chartBindData;
				// Takes the last decimal digit of the sum from its string form: 3 + 7 + 9 + 10 =
				// 29 gives 9.
				count = int.Parse(Enumerable.Last<char>(Enumerable.Sum(cLottDataItem.LottNumb).ToString()).ToString());
				missCounts = ChartHelper.UpdateMissCounts(sumTailLabels, Enumerable.ToArray<int>(Enumerable.Last<int[]>(sumTailMiss)), count, out chartBindData);
				sumTailMiss.Add(missCounts);
				row.SumTial = chartBindData;
				rows.Add(row);
			}
			// Removes the seed arrays added before the loop. extraMiss gets no entries in the
			// loop, so this leaves it empty.
			numberMiss.RemoveAt(0);
			spacingMiss.RemoveAt(0);
			sizeMiss.RemoveAt(0);
			sumTailMiss.RemoveAt(0);
			oddEvenMiss.RemoveAt(0);
			primeMiss.RemoveAt(0);
			extraMiss.RemoveAt(0);
			ChartHelper.DrawChartPoints(Enumerable.ToArray<ChartBindData>(Enumerable.Select<CFitsAnaly, ChartBindData>(rows, a => a.Spacing)), 2);
			ChartHelper.DrawChartPoints(Enumerable.ToArray<ChartBindData>(Enumerable.Select<CFitsAnaly, ChartBindData>(rows, a => a.SumTial)), 1);
			// The previous build left five preview rows just before its three summary rows, at
			// Count-8 through Count-4. They are cloned here, before the list is cleared below.
			// With fewer than eight stored rows, or when IsUserRecord is false, placeholders are
			// built instead.
			if (App.AllSeeProject.IsUserRecord && App.AllSeeProject.AnalyDataDic[chartType].Count >= 8)
			{
				for (int i = App.AllSeeProject.AnalyDataDic[chartType].Count - 8; i < App.AllSeeProject.AnalyDataDic[chartType].Count - 3; i++)
				{
					rows.Add((CFitsAnaly)((CFitsAnaly)App.AllSeeProject.AnalyDataDic[chartType][i]).Clone());
				}
			}
			else
			{
				// One issue caption per preview row, each inserted into format string 1226.
				List<string> issueLabels = new List<string>
				{
					TextResources.GetString(1196),
					TextResources.GetString(1202),
					TextResources.GetString(1208),
					TextResources.GetString(1214),
					TextResources.GetString(1220)
				};
				List<int> digits = new List<int>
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
				// Five placeholder preview rows. The number, spacing and sum-tail columns take
				// digits 0..9, and the three count columns take only 0..5.
				for (int j = 0; j < 5; j++)
				{
					row = new CFitsAnaly();
					row.LottNumb = new ChartLottNumber
					{
						Nmuber = string.Format(TextResources.GetString(1226), issueLabels[j]),
						IsMerge = true
					};
					row.LottNumbHash = ChartHelper.BuildIssuePoints(digits, true);
					row.Spacing = ChartHelper.BuildIssuePoints(digits, true);
					row.SumTial = ChartHelper.BuildIssuePoints(digits, true);
					row.SizeThan = ChartHelper.BuildIssuePoints(Enumerable.ToList<int>(Enumerable.Take<int>(digits, 6)), true);
					row.SingleDoubleThan = ChartHelper.BuildIssuePoints(Enumerable.ToList<int>(Enumerable.Take<int>(digits, 6)), true);
					row.PrimeNumberThan = ChartHelper.BuildIssuePoints(Enumerable.ToList<int>(Enumerable.Take<int>(digits, 6)), true);
					rows.Add(row);
				}
			}
			// Summary rows are built from the histories after the seeds are removed, so each
			// column figure covers only the real draws, and every history is empty when no draws
			// were passed. The three rows apply CountZerosPerColumn, MaxZeroRunPerColumn and
			// MaxNonZeroPerColumn in turn to each column group.
			row = new CFitsAnaly();
			row.LottNumb = new ChartLottNumber
			{
				Nmuber = TextResources.GetString(1244),
				IsMerge = true
			};
			row.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(numberMiss));
			row.Spacing = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(spacingMiss));
			row.SumTial = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(sumTailMiss));
			row.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(sizeMiss));
			row.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(oddEvenMiss));
			row.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(primeMiss));
			rows.Add(row);
			// Second summary row, taken from MaxZeroRunPerColumn of each history.
			row = new CFitsAnaly();
			row.LottNumb = new ChartLottNumber
			{
				Nmuber = TextResources.GetString(1260),
				IsMerge = true
			};
			row.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(numberMiss));
			row.Spacing = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(spacingMiss));
			row.SumTial = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(sumTailMiss));
			row.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(sizeMiss));
			row.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(oddEvenMiss));
			row.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(primeMiss));
			rows.Add(row);
			// Third summary row, taken from MaxNonZeroPerColumn of each history. It must stay last
			// so that the next reuse finds the preview rows at Count-8 through Count-4.
			row = new CFitsAnaly();
			row.LottNumb = new ChartLottNumber
			{
				Nmuber = TextResources.GetString(1276),
				IsMerge = true
			};
			row.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(numberMiss));
			row.Spacing = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(spacingMiss));
			row.SumTial = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(sumTailMiss));
			row.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(sizeMiss));
			row.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(oddEvenMiss));
			row.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(primeMiss));
			rows.Add(row);
			// Clearing and refilling keeps the same list instance in the dictionary, so any code
			// holding that list sees the new rows.
			App.AllSeeProject.AnalyDataDic[chartType].Clear();
			for (int k = 0; k < rows.Count; k++)
			{
				App.AllSeeProject.AnalyDataDic[chartType].Add(rows[k]);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ChartDataBuilder()
		{
		}
	}
}
