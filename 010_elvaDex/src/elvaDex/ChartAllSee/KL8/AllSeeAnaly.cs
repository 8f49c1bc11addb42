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
			int[] array = new int[0];
			List<string> list3 = Enumerable.ToList(Enumerable.Select(Enumerable.Range(0, 10), (int a) => a.ToString()));
			List<string> sizeList = new List<string>();
			sizeList.Add("和值奇偶_八合两位/大双数");
			sizeList.Add("奇数=0");
			sizeList.Add("偶数=1");
			List<string> list = new List<string>();
			list.Add("单数和=0");
			list.Add("双数和=1");
			List<string> list2 = new List<string>();
			list2.Add("新旧和值__三位数/大小数");
			list2.Add("小和=0");
			list2.Add("大和=2");
			List<string> list5 = new List<string>();
			list5.Add("上下盘__三位数/上下盘");
			list5.Add("小和=0");
			list5.Add("大和=2");
			List<string> list4 = new List<string>();
			list4.Add("和值尾大小_十合一位/大双数/");
			list4.Add("奇数=0");
			list4.Add("上斜率=0");
			List<int[]> value10 = new List<int[]>();
			value10.Add(new int[3]);
			List<int[]> value11 = new List<int[]>();
			value11.Add(new int[2]);
			int num = 0;
			List<int[]> value12 = new List<int[]>();
			value12.Add(new int[3]);
			List<int[]> value13 = new List<int[]>();
			value13.Add(new int[10]);
			List<int[]> value14 = new List<int[]>();
			value14.Add(new int[3]);
			List<int[]> value15 = new List<int[]>();
			value15.Add(new int[3]);
			List<CAllSeeAnaly> list7 = new List<CAllSeeAnaly>();
			CAllSeeAnaly cAllSeeAnaly = new CAllSeeAnaly();
			ChartBindData chartBindData2 = new ChartBindData();
			int num2 = 0;
			foreach (CLottDataItem current in waitData)
			{
				cAllSeeAnaly = new CAllSeeAnaly();
				cAllSeeAnaly.LottNumb = AnalyHelper.GetFormatLottery(current, 7, true);
				num2 = this.GetSumSizeNumber(current.LottNumb);
				// Each list of miss rows starts with an all-zero seed row, so Last() has a row to
				// carry forward on the first draw. Each row has one slot per option: 3 here, 2, 3,
				// 10, 3 and 3 for the five lists after it.
				array = AnalyHelper.SetMissList(sizeList, Enumerable.ToArray<int>(Enumerable.Last<int[]>(value10)), num2, out chartBindData2);
				value10.Add(array);
				cAllSeeAnaly.SumSize = chartBindData2;
				// An odd sum maps to 0 and an even sum to 1. For example, 811 gives 0 and 810
				// gives 1.
				num2 = ((Enumerable.Sum(current.LottNumb) % 2 != 1) ? 1 : 0);
				array = AnalyHelper.SetMissList(list, Enumerable.ToArray<int>(Enumerable.Last<int[]>(value11)), num2, out chartBindData2);
				value11.Add(array);
				cAllSeeAnaly.SumSingleDouble = chartBindData2;
				// This must run before num is updated below, so the comparison uses the previous
				// draw's sum. For the first draw num is still 0, so any positive sum gives 0.
				num2 = this.GetSumNumberAddNumber(num, current.LottNumb);
				array = AnalyHelper.SetMissList(list2, Enumerable.ToArray<int>(Enumerable.Last<int[]>(value12)), num2, out chartBindData2);
				value12.Add(array);
				cAllSeeAnaly.SumNumberAdd = chartBindData2;
				// Saved only after the rise/fall step above, so the next draw compares against
				// this draw's sum.
				num = Enumerable.Sum(current.LottNumb);
				// This is the last decimal digit of the sum, always 0..9, which matches the ten
				// labels in list3. For example, 813 gives 3.
				num2 = int.Parse(Enumerable.Last<char>(Enumerable.Sum(current.LottNumb).ToString()).ToString ());
				array = AnalyHelper.SetMissList(list3, Enumerable.ToArray<int>(Enumerable.Last<int[]>(value13)), num2, out chartBindData2);
				value13.Add(array);
				cAllSeeAnaly.SumTial = chartBindData2;
				num2 = this.GetTopOrDownNumber(current.LottNumb);
				array = AnalyHelper.SetMissList(list5, Enumerable.ToArray<int>(Enumerable.Last<int[]>(value14)), num2, out chartBindData2);
				value14.Add(array);
				cAllSeeAnaly.TopDown = chartBindData2;
				num2 = this.GetSingleOrDoubleNumber(current.LottNumb);
				array = AnalyHelper.SetMissList(list4, Enumerable.ToArray<int>(Enumerable.Last<int[]>(value15)), num2, out chartBindData2);
				value15.Add(array);
				cAllSeeAnaly.SingleDouble = chartBindData2;
				list7.Add(cAllSeeAnaly);
			}
			// Drop the seed rows so the statistics below only see real draws. This must happen
			// after the loop, because the loop reads Last() from these lists.
			value10.RemoveAt(0);
			value11.RemoveAt(0);
			value12.RemoveAt(0);
			value13.RemoveAt(0);
			value14.RemoveAt(0);
			value15.RemoveAt(0);
			// Only the sum-tail column gets a chart line path.
			AnalyHelper.SetChartLinePath(Enumerable.ToArray<ChartBindData>(Enumerable.Select<CAllSeeAnaly, ChartBindData>(list7, (CAllSeeAnaly a) => a.SumTial)), 1);
			// Reusing saved rows needs at least 8 rows, since the previous result ended with 5
			// forecast rows followed by 3 statistic rows.
			if (App.AllSeeProject.IsUserRecord && ((Dictionary<Enum, ObservableCollection<object>>)App.AllSeeProject.AnalyDataDic)[eChoiceItem].Count >= 8)
			{
				// With Count = N, this copies indexes N-8 through N-4, which are the five forecast
				// rows, and skips the trailing three statistic rows. They are cloned because the
				// collection is cleared and refilled below. These reads must happen before that
				// clear.
				for (int num3 = ((Dictionary<Enum, ObservableCollection<object>>)App.AllSeeProject.AnalyDataDic)[eChoiceItem].Count - 8; num3 < ((Dictionary<Enum, ObservableCollection<object>>)App.AllSeeProject.AnalyDataDic)[eChoiceItem].Count - 3; num3++)
				{
					list7.Add((CAllSeeAnaly)((CAllSeeAnaly)((Dictionary<Enum, ObservableCollection<object>>)App.AllSeeProject.AnalyDataDic)[eChoiceItem][num3]).Clone());
				}
			}
			else
			{
				List<string> list8 = new List<string>();
				list8.Add("1");
				list8.Add("2");
				list8.Add("3");
				list8.Add("4");
				list8.Add("5");
				List<int> list9 = new List<int>();
				list9.Add(0);
				list9.Add(1);
				list9.Add(2);
				list9.Add(3);
				list9.Add(4);
				list9.Add(5);
				list9.Add(6);
				list9.Add(7);
				list9.Add(8);
				list9.Add(9);
				// This adds five placeholder forecast rows. Three-way columns offer options 0..2,
				// parity offers 0..1, and the tail column offers all of 0..9.
				for (int num3 = 0; num3 < 5; num3++)
				{
					cAllSeeAnaly = new CAllSeeAnaly();
					cAllSeeAnaly.LottNumb = new ChartLottNumber
					{
						Nmuber = string.Format("第{0}注", list8[num3]),
						IsMerge = true
					};
					cAllSeeAnaly.SumSize = AnalyHelper.ForecastFormat(Enumerable.ToList(Enumerable.Take(list9, 3)), true);
					cAllSeeAnaly.SumSingleDouble = AnalyHelper.ForecastFormat(Enumerable.ToList(Enumerable.Take(list9, 2)), true);
					cAllSeeAnaly.SumNumberAdd = AnalyHelper.ForecastFormat(Enumerable.ToList(Enumerable.Take(list9, 3)), true);
					cAllSeeAnaly.SumTial = AnalyHelper.ForecastFormat(list9, true);
					cAllSeeAnaly.TopDown = AnalyHelper.ForecastFormat(Enumerable.ToList(Enumerable.Take(list9, 3)), true);
					cAllSeeAnaly.SingleDouble = AnalyHelper.ForecastFormat(Enumerable.ToList(Enumerable.Take(list9, 3)), true);
					list7.Add(cAllSeeAnaly);
				}
			}
			// Three summary rows follow the forecast rows, so the reuse branch above can find the
			// forecasts 8 rows from the end.
			cAllSeeAnaly = new CAllSeeAnaly();
			cAllSeeAnaly.LottNumb = new ChartLottNumber
			{
				Nmuber = "连出期数",
				IsMerge = true
			};
			cAllSeeAnaly.SumSize = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(value10));
			cAllSeeAnaly.SumSingleDouble = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(value11));
			cAllSeeAnaly.SumNumberAdd = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(value12));
			cAllSeeAnaly.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(value13));
			cAllSeeAnaly.TopDown = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(value14));
			cAllSeeAnaly.SingleDouble = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(value15));
			list7.Add(cAllSeeAnaly);
			cAllSeeAnaly = new CAllSeeAnaly();
			cAllSeeAnaly.LottNumb = new ChartLottNumber
			{
				Nmuber = "连中次数",
				IsMerge = true
			};
			cAllSeeAnaly.SumSize = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(value10));
			cAllSeeAnaly.SumSingleDouble = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(value11));
			cAllSeeAnaly.SumNumberAdd = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(value12));
			cAllSeeAnaly.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(value13));
			cAllSeeAnaly.TopDown = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(value14));
			cAllSeeAnaly.SingleDouble = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(value15));
			list7.Add(cAllSeeAnaly);
			cAllSeeAnaly = new CAllSeeAnaly();
			cAllSeeAnaly.LottNumb = new ChartLottNumber
			{
				Nmuber = "最大遗漏",
				IsMerge = true
			};
			cAllSeeAnaly.SumSize = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(value10));
			cAllSeeAnaly.SumSingleDouble = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(value11));
			cAllSeeAnaly.SumNumberAdd = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(value12));
			cAllSeeAnaly.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(value13));
			cAllSeeAnaly.TopDown = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(value14));
			cAllSeeAnaly.SingleDouble = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(value15));
			list7.Add(cAllSeeAnaly);
			((Dictionary<Enum, ObservableCollection<object>>)App.AllSeeProject.AnalyDataDic)[eChoiceItem].Clear();
			for (int num3 = 0; num3 < list7.Count; num3++)
			{
				((Dictionary<Enum, ObservableCollection<object>>)App.AllSeeProject.AnalyDataDic)[eChoiceItem].Add(list7[num3]);
			}
		}

		/// <summary>
		/// Compares the sum of the drawn numbers with 810. Above gives 0, below gives 2, and
		/// exactly 810 gives 1. For example, a sum of 850 gives 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetSumSizeNumber(List<int> lottNumb)
		{
			int result = -1;
			int num = Enumerable.Sum(lottNumb);
			if (num > 810)
			{
				result = 0;
			}
			else if (num < 810)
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
		/// Compares this draw's sum with the previous one. A rise gives 0, a fall gives 2, and an
		/// equal sum gives 1. -1 is never returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetSumNumberAddNumber(int oldNumberSum, List<int> lottNumb)
		{
			int result = -1;
			int num = Enumerable.Sum(lottNumb);
			if (num > oldNumberSum)
			{
				result = 0;
			}
			else if (num < oldNumberSum)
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
		/// Counts numbers of 40 or less and compares that count with 10. More than 10 gives 0,
		/// fewer gives 2, and exactly 10 gives 1. For example, 12 numbers at or below 40 give 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetTopOrDownNumber(List<int> lottNumb)
		{
			int result = -1;
			int num = Enumerable.Count<int>(lottNumb, (int a) => a <= 40);
			if (num > 10)
			{
				result = 0;
			}
			else if (num < 10)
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
		/// Counts odd numbers and compares that count with 10, using the same mapping. For example,
		/// 9 odd numbers give 2.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetSingleOrDoubleNumber(List<int> lottNumb)
		{
			int result = -1;
			int num = Enumerable.Count<int>(lottNumb, (int a) => a % 2 != 0);
			if (num > 10)
			{
				result = 0;
			}
			else if (num < 10)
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
