/*
 * Builds the bar-chart data for one lottery analysis from the selection held in
 * App.IndexSumProject. BuildAnalysisResult cuts a window out of App.AppCoreProject's lottery data
 * and projects each draw onto the chosen positions. It then dispatches on the chosen item's group
 * to one Build* method, which counts draws into fixed buckets and returns one SChartResultData per
 * bucket. The static accessors at the end take untyped objects and cast them to MenuIndexSum,
 * CLottDataItem or the data list, so passing any other type throws InvalidCastException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zenleNo.C11X5.Enums;
using zenleNo.Classs;
using zenleNo.Enums;
using zenleNo.Structs;
using zalvaVia;
using zalvaVia.ClassTypes;
using lanleTor;
using LotteryUtilities;
using Patterns;

namespace LotteryChartAnalysis12
{
	internal class LotteryChartBuilder
	{
		
		public LotteryChartBuilder()
		{
		}

		
		/// <summary>
		/// The start index leaves the last DelayDataCount draws out of the window. For example,
		/// with 500 draws, SumDataCount 100 and DelayDataCount 10, startIndex is 390 and the window
		/// is draws 390 to 489. The issues of the first and last projected draws become the
		/// result's range. A group with no case leaves resultData as an empty list. Each accessor
		/// call re-reads App.IndexSumProject, so the item is fetched again before use.
		/// </summary>
		internal SChartAnalyResult BuildAnalysisResult()
		{
			ListViewChoiceItem analyPositionItem = GetAnalyPositionItem(GetIndexSumProject());
			List<int> positions = PublicExtendedFun.ToAnalyPosition(analyPositionItem.Name);
			int startIndex = GetLotteryDataCount(((AppCore)GetAppCoreProject()).LotteryData) - (GetSumDataCount(GetIndexSumProject()) + GetDelayDataCount(GetIndexSumProject()));
			// GetRange needs startIndex to be zero or more and the window to fit inside the data,
			// otherwise it throws ArgumentException or ArgumentOutOfRangeException.
			List<CLottDataItem> lotteryData = LotteryExtensions.ProjectNumbersAndTrimIssue(((AppCore)GetAppCoreProject()).LotteryData.GetRange(startIndex, GetSumDataCount(GetIndexSumProject())), positions, 7);
			// First and Last throw InvalidOperationException if the projected window is empty.
			string startIssue = (string)GetLottIssue(lotteryData.First<CLottDataItem>());
			string lastIssue = (string)GetLottIssue(lotteryData.Last<CLottDataItem>());
			List<SChartResultData> resultData = new List<SChartResultData>();
			analyPositionItem = GetAnalyPositionItem(GetIndexSumProject());
			ListViewChoiceItemGroup groupItem = analyPositionItem.GroupItem;
			EChoiceItemList_Group group = (EChoiceItemList_Group)groupItem.GroupName;
			switch (group)
			{
			case EChoiceItemList_Group.FirstNumber:
				resultData = this.BuildFirstNumberData(lotteryData);
				break;
			case EChoiceItemList_Group.FirstBigSmall:
				resultData = this.BuildFirstBigSmallData(lotteryData);
				break;
			case EChoiceItemList_Group.FirstOddEven:
				resultData = this.BuildFirstOddEvenData(lotteryData);
				break;
			case EChoiceItemList_Group.FirstPrime:
				resultData = this.BuildFirstPrimeData(lotteryData);
				break;
			case EChoiceItemList_Group.FirstRoute:
				resultData = this.BuildFirstRouteData(lotteryData);
				break;
			case EChoiceItemList_Group.FirstZone:
				resultData = this.BuildFirstZoneData(lotteryData);
				break;
			case EChoiceItemList_Group.SumValue:
				resultData = this.BuildSumValueData(lotteryData);
				break;
			case EChoiceItemList_Group.SumTail:
				resultData = this.BuildSumTailData(lotteryData);
				break;
			case EChoiceItemList_Group.PositionCompare:
				resultData = this.BuildPositionCompareData(lotteryData);
				break;
			case EChoiceItemList_Group.SumForm:
				resultData = this.BuildSumFormData(lotteryData);
				break;
			}
			EDataSost dataSort = GetDataSort(GetIndexSumProject());
			// Only the Right sort orders bars by count, ascending. OrderBy is stable, so equal
			// counts keep their bucket order. Any other sort keeps the bucket order the builder
			// produced.
			if (dataSort == EDataSost.Right)
			{
				resultData = resultData.OrderBy((SChartResultData n) => n.YValue).ToList<SChartResultData>();
			}
			SChartAnalyResult sChartAnalyResult = default(SChartAnalyResult);
			analyPositionItem = GetAnalyPositionItem(GetIndexSumProject());
			sChartAnalyResult.Title = (string)GetEnumDescription(analyPositionItem.Name);
			sChartAnalyResult.StartIssue = startIssue;
			sChartAnalyResult.LastIssue = lastIssue;
			sChartAnalyResult.ResultData = resultData;
			sChartAnalyResult.Error = null;
			return sChartAnalyResult;
		}

		
		/// <summary>
		/// Splits draws in two by their number sum, choosing the rule from the selected item's enum
		/// value. Any other value returns an empty list.
		/// </summary>
		private List<SChartResultData> BuildSumFormData(List<CLottDataItem> lotteryData)
		{
			ListViewChoiceItem analyPositionItem = App.IndexSumProject.AnalyPositionItem;
			EChoiceItemList eChoiceItemList = (EChoiceItemList)analyPositionItem.Name;
			List<SChartResultData> result = new List<SChartResultData>();
			if (eChoiceItemList == EChoiceItemList.UpDown)
			{
				List<int> counts = (from n in Enumerable.Range(0, 2)
				select 0).ToList<int>();
				foreach (CLottDataItem clottDataItem in lotteryData)
				{
					// Sums up to 29 fall in bucket 0 and larger sums in bucket 1. For example, 12
					// + 19 = 31 goes to bucket 1.
					int index = (clottDataItem.LottNumb.Sum() <= 29) ? 0 : 1;
					counts[index] = counts[index] + 1;
				}
				for (int i = 0; i < counts.Count; i++)
				{
					SChartResultData item = default(SChartResultData);
					item.XLabel = (i <= 0) ? TextResources.e9BdBjhMTt(232) : TextResources.e9BdBjhMTt(226);
					item.YValue = counts[i];
					item.YLabel = counts[i].ToString();
					result.Add(item);
				}
			}
			else if (eChoiceItemList == EChoiceItemList.EvenOdd)
			{
				List<int> counts = (from n in Enumerable.Range(0, 2)
				select 0).ToList<int>();
				foreach (CLottDataItem clottDataItem in lotteryData)
				{
					// Even sums count in bucket 0 and odd sums in bucket 1.
					int index = (clottDataItem.LottNumb.Sum() % 2 == 0) ? 0 : 1;
					counts[index] = counts[index] + 1;
				}
				for (int i = 0; i < counts.Count; i++)
				{
					SChartResultData item = default(SChartResultData);
					item.XLabel = (i <= 0) ? TextResources.e9BdBjhMTt(244) : TextResources.e9BdBjhMTt(238);
					item.YValue = counts[i];
					item.YLabel = counts[i].ToString();
					result.Add(item);
				}
			}
			else if (eChoiceItemList == EChoiceItemList.TailUpDown)
			{
				List<int> counts = (from n in Enumerable.Range(0, 2)
				select 0).ToList<int>();
				foreach (CLottDataItem clottDataItem in lotteryData)
				{
					int sum = clottDataItem.LottNumb.Sum();
					// The last character of the decimal sum is its final digit. For example, 27
					// gives 7, which is above 4, so it counts in bucket 1. Digits 0 to 4 count in
					// bucket 0.
					int index = (int.Parse(sum.ToString().Last<char>().ToString()) <= 4) ? 0 : 1;
					counts[index] = counts[index] + 1;
				}
				for (int i = 0; i < counts.Count; i++)
				{
					SChartResultData item = default(SChartResultData);
					item.XLabel = (i <= 0) ? TextResources.e9BdBjhMTt(232) : TextResources.e9BdBjhMTt(226);
					item.YValue = counts[i];
					item.YLabel = counts[i].ToString();
					result.Add(item);
				}
			}
			return result;
		}

		
		/// <summary>
		/// Builds eleven buckets, one per value of the first projected number. Bucket j is labelled
		/// j + 1.
		/// </summary>
		private List<SChartResultData> BuildFirstNumberData(List<CLottDataItem> lotteryData)
		{
			List<int> counts = (from n in Enumerable.Range(0, 11)
			select 0).ToList<int>();
			for (int i = 0; i < lotteryData.Count; i++)
			{
				// A first number of 1 lands in bucket 0 and 11 in bucket 10. A value outside 1 to
				// 11 makes the index fall outside the list, which throws.
				int index = lotteryData[i].LottNumb[0] - 1;
				counts[index] = counts[index] + 1;
			}
			List<SChartResultData> result = new List<SChartResultData>();
			for (int j = 0; j < counts.Count; j++)
			{
				SChartResultData item = default(SChartResultData);
				item.XLabel = (j + 1).ToString();
				item.YValue = counts[j];
				item.YLabel = counts[j].ToString();
				result.Add(item);
			}
			return result;
		}

		
		/// <summary>
		/// First numbers up to 5 count in bucket 0 and larger ones in bucket 1. For example, 6 goes
		/// to bucket 1.
		/// </summary>
		private List<SChartResultData> BuildFirstBigSmallData(List<CLottDataItem> lotteryData)
		{
			List<int> counts = (from n in Enumerable.Range(0, 2)
			select 0).ToList<int>();
			App.IndexSumProject.AnalyPositionItem.Name.ToString();
			foreach (CLottDataItem clottDataItem in lotteryData)
			{
				int index = (clottDataItem.LottNumb.First<int>() <= 5) ? 0 : 1;
				counts[index] = counts[index] + 1;
			}
			List<SChartResultData> result = new List<SChartResultData>();
			for (int i = 0; i < counts.Count; i++)
			{
				SChartResultData item = default(SChartResultData);
				item.XLabel = (i <= 0) ? TextResources.e9BdBjhMTt(232) : TextResources.e9BdBjhMTt(226);
				item.YValue = counts[i];
				item.YLabel = counts[i].ToString();
				result.Add(item);
			}
			return result;
		}

		
		/// <summary>
		/// Even first numbers count in bucket 0 and odd ones in bucket 1. The labels follow the
		/// same order as the sum-form EvenOdd split.
		/// </summary>
		private List<SChartResultData> BuildFirstOddEvenData(List<CLottDataItem> lotteryData)
		{
			List<int> counts = (from n in Enumerable.Range(0, 2)
			select 0).ToList<int>();
			App.IndexSumProject.AnalyPositionItem.Name.ToString();
			foreach (CLottDataItem clottDataItem in lotteryData)
			{
				int index = (clottDataItem.LottNumb.First<int>() % 2 == 0) ? 0 : 1;
				counts[index] = counts[index] + 1;
			}
			List<SChartResultData> result = new List<SChartResultData>();
			for (int i = 0; i < counts.Count; i++)
			{
				SChartResultData item = default(SChartResultData);
				item.XLabel = (i <= 0) ? TextResources.e9BdBjhMTt(244) : TextResources.e9BdBjhMTt(238);
				item.YValue = counts[i];
				item.YLabel = counts[i].ToString();
				result.Add(item);
			}
			return result;
		}

		
		/// <summary>
		/// CpApi decides primality. Prime first numbers go to bucket 1, and others, including 1, go
		/// to bucket 0. Bucket 0 therefore takes the first label.
		/// </summary>
		private List<SChartResultData> BuildFirstPrimeData(List<CLottDataItem> lotteryData)
		{
			List<int> counts = (from n in Enumerable.Range(0, 2)
			select 0).ToList<int>();
			App.IndexSumProject.AnalyPositionItem.Name.ToString();
			ICpApi cpApi = new CpApi();
			foreach (CLottDataItem clottDataItem in lotteryData)
			{
				int index = cpApi.IsPrimeNumber(clottDataItem.LottNumb.First<int>()) ? 1 : 0;
				counts[index] = counts[index] + 1;
			}
			List<SChartResultData> result = new List<SChartResultData>();
			for (int i = 0; i < counts.Count; i++)
			{
				SChartResultData item = default(SChartResultData);
				item.XLabel = (i <= 0) ? TextResources.e9BdBjhMTt(256) : TextResources.e9BdBjhMTt(250);
				item.YValue = counts[i];
				item.YLabel = counts[i].ToString();
				result.Add(item);
			}
			return result;
		}

		
		/// <summary>
		/// Buckets the first number by its remainder modulo 3. For example, 7 gives 1 and 9 gives
		/// 0. Labels are the remainders 0 to 2, not counts.
		/// </summary>
		private List<SChartResultData> BuildFirstRouteData(List<CLottDataItem> lotteryData)
		{
			List<int> counts = (from n in Enumerable.Range(0, 3)
			select 0).ToList<int>();
			int divisor = 3;
			int remainder = 0;
			for (int i = 0; i < lotteryData.Count; i++)
			{
				remainder = lotteryData[i].LottNumb.First<int>() % divisor;
				counts[remainder] = counts[remainder] + 1;
			}
			List<SChartResultData> result = new List<SChartResultData>();
			for (int j = 0; j < counts.Count; j++)
			{
				SChartResultData item = default(SChartResultData);
				item.XLabel = j.ToString();
				item.YValue = counts[j];
				item.YLabel = counts[j].ToString();
				result.Add(item);
			}
			return result;
		}

		
		/// <summary>
		/// The divisor is 4 when the selected item's name contains one resource string and 5
		/// otherwise. The else-if branch only confirms the default. There are as many buckets as
		/// the divisor, so every remainder has a slot.
		/// </summary>
		private List<SChartResultData> BuildFirstZoneData(List<CLottDataItem> lotteryData)
		{
			int divisor = 5;
			string text = App.IndexSumProject.AnalyPositionItem.Name.ToString();
			if (text.Contains(TextResources.e9BdBjhMTt(262)))
			{
				divisor = 4;
			}
			else if (text.Contains(TextResources.e9BdBjhMTt(274)))
			{
				divisor = 5;
			}
			List<int> counts = (from n in Enumerable.Range(0, divisor)
			select 0).ToList<int>();
			int value = 0;
			for (int i = 0; i < lotteryData.Count; i++)
			{
				// With divisor 4, a first number of 9 gives 9 % 4 = 1, so bucket 1 grows.
				value = lotteryData[i].LottNumb.First<int>() % divisor;
				counts[value] = counts[value] + 1;
			}
			List<SChartResultData> result = new List<SChartResultData>();
			for (int j = 0; j < counts.Count; j++)
			{
				SChartResultData item = default(SChartResultData);
				item.XLabel = j.ToString();
				item.YValue = counts[j];
				item.YLabel = counts[j].ToString();
				result.Add(item);
			}
			return result;
		}

		
		/// <summary>
		/// Uses each draw's number sum directly as the array index. The array size, 22 or 31, is
		/// chosen from the first draw's number count, so every sum must stay below that size. One
		/// bar is emitted for every possible sum, including those that never occur, each labelled
		/// by the sum itself.
		/// </summary>
		private List<SChartResultData> BuildSumValueData(List<CLottDataItem> lotteryData)
		{
			int[] array = (lotteryData.First<CLottDataItem>().LottNumb.Count == 2) ? new int[22] : new int[31];
			for (int i = 0; i < lotteryData.Count; i++)
			{
				int sum = lotteryData[i].LottNumb.Sum();
				array[sum]++;
			}
			List<SChartResultData> result = new List<SChartResultData>();
			for (int j = 0; j < array.Length; j++)
			{
				result.Add(new SChartResultData
				{
					XLabel = j.ToString(),
					YValue = array[j],
					YLabel = array[j].ToString()
				});
			}
			return result;
		}

		
		private List<SChartResultData> BuildSumTailData(List<CLottDataItem> lotteryData)
		{
			List<int> counts = (from n in Enumerable.Range(0, 10)
			select 0).ToList<int>();
			for (int i = 0; i < lotteryData.Count; i++)
			{
				int sum = lotteryData[i].LottNumb.Sum();
				// Taking the last digit of the decimal string equals sum % 10 for non-negative
				// sums. For example, 23 counts in bucket 3.
				int index = int.Parse(sum.ToString().Last<char>().ToString());
				counts[index] = counts[index] + 1;
			}
			List<SChartResultData> result = new List<SChartResultData>();
			for (int j = 0; j < counts.Count; j++)
			{
				SChartResultData item = default(SChartResultData);
				item.XLabel = j.ToString();
				item.YValue = counts[j];
				item.YLabel = counts[j].ToString();
				result.Add(item);
			}
			return result;
		}

		
		/// <summary>
		/// Compares the first two projected numbers of each draw, so every draw needs at least two.
		/// Only a strictly larger first number counts in bucket 1. Ties and smaller values go to
		/// bucket 0, so 5 vs 5 counts there.
		/// </summary>
		private List<SChartResultData> BuildPositionCompareData(List<CLottDataItem> lotteryData)
		{
			List<int> counts = (from n in Enumerable.Range(0, 2)
			select 0).ToList<int>();
			int num = 0;
			for (int i = 0; i < lotteryData.Count; i++)
			{
				int first = lotteryData[i].LottNumb[0];
				int second = lotteryData[i].LottNumb[1];
				if (first > second)
				{
					num = 1;
				}
				else
				{
					num = 0;
				}
				counts[num] = counts[num] + 1;
			}
			List<SChartResultData> result = new List<SChartResultData>();
			// The label order matches the bucket indexes: the first label is for bucket 0, the
			// not-larger case.
			string[] array = new string[]
			{
				TextResources.e9BdBjhMTt(292),
				TextResources.e9BdBjhMTt(286)
			};
			for (int j = 0; j < counts.Count; j++)
			{
				SChartResultData item = default(SChartResultData);
				item.XLabel = array[j];
				item.YValue = counts[j];
				item.YLabel = counts[j].ToString();
				result.Add(item);
			}
			return result;
		}

		/// <summary>
		/// Returns the selection as an object. The other accessors cast it back to MenuIndexSum.
		/// </summary>
		internal static object GetIndexSumProject()
		{
			return App.IndexSumProject;
		}

		internal static ListViewChoiceItem GetAnalyPositionItem(object indexSumProject)
		{
			return ((MenuIndexSum)indexSumProject).AnalyPositionItem;
		}

		internal static object GetAppCoreProject()
		{
			return App.AppCoreProject;
		}

		/// <summary>
		/// Expects the List&lt;CLottDataItem&gt; from AppCore.LotteryData and returns how many
		/// draws it holds.
		/// </summary>
		internal static int GetLotteryDataCount(object lotteryData)
		{
			return ((List<CLottDataItem>)lotteryData).Count;
		}

		/// <summary>
		/// SumDataCount is the window length that BuildAnalysisResult takes.
		/// </summary>
		internal static int GetSumDataCount(object indexSumProject)
		{
			return ((MenuIndexSum)indexSumProject).SumDataCount;
		}

		/// <summary>
		/// DelayDataCount is the number of draws skipped at the end of the list.
		/// </summary>
		internal static int GetDelayDataCount(object indexSumProject)
		{
			return ((MenuIndexSum)indexSumProject).DelayDataCount;
		}

		internal static object GetLottIssue(object lottDataItem)
		{
			return ((CLottDataItem)lottDataItem).LottIssue;
		}

		internal static EDataSost GetDataSort(object indexSumProject)
		{
			return ((MenuIndexSum)indexSumProject).DataSort;
		}

		/// <summary>
		/// Supplies the chart title through PublicExtendedFun.ToDescription for the selected item's
		/// enum value.
		/// </summary>
		internal static object GetEnumDescription(Enum value)
		{
			return PublicExtendedFun.ToDescription(value);
		}
	}
}
