/*
 * Counts how often each outcome occurs in a window of recent PK10 draws and returns the counts as
 * chart bars. Start cuts the window from App.AppCoreProject.LotteryData and reformats it for the
 * positions the current setting analyses. It then hands the draws to one counting method picked by
 * the setting's group, optionally sorts the bars by count, and wraps them with the window's first
 * and last issue numbers. Each counting method tallies every draw into a fixed set of buckets and
 * emits one SChartResultData per bucket, with the count as YValue and as YLabel text. The methods
 * read settings from App.IndexSumProject and keep no state of their own.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using zalvaVia.ClassTypes;
using zalvaVia;
using lanleTor;
using zenleNo.Classs;

namespace elvaDex.ChartAnaly.IndexSum
{
	internal class PK10
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal SChartAnalyResult Start()
		{
			// Arithmetic in this block is checked, so an int overflow throws OverflowException
			// instead of wrapping.
			checked
			{
				// The selected positions come from the position item's name and are passed to
				// FormatLottData, which builds the draws the counting methods read.
				List<int> list = PublicExtendedFun.ToAnalyPosition(App.IndexSumProject.AnalyPositionItem.Name);
				// The window ends DelayDataCount draws before the newest one. With 1000 draws,
				// SumDataCount 100 and DelayDataCount 20, index is 880 and GetRange takes draws
				// 880 to 979. If the two counts add up to more than the data holds, index is
				// negative and GetRange throws ArgumentOutOfRangeException.
				int index = App.AppCoreProject.LotteryData.Count - (App.IndexSumProject.SumDataCount + App.IndexSumProject.DelayDataCount);
				List<zenleNo.Classs.CLottDataItem> sourceData = ExtendedFun.FormatLottData(App.AppCoreProject.LotteryData.GetRange(index, App.IndexSumProject.SumDataCount), list, 7);
				// First and Last throw InvalidOperationException if the formatted list is empty.
				string lottIssue = sourceData.First<zenleNo.Classs.CLottDataItem>().LottIssue;
				string lottIssue2 = sourceData.Last<zenleNo.Classs.CLottDataItem>().LottIssue;
				List<SChartResultData> resultData = new List<SChartResultData>();
				// A group that no case below matches leaves resultData as the empty list, so the
				// chart gets no bars.
				zenleNo.PK10.Enums.EChoiceItemList_Group lotteryItemID = (zenleNo.PK10.Enums.EChoiceItemList_Group)App.IndexSumProject.AnalyPositionItem.GroupItem.GroupName;
				switch (lotteryItemID)
				{
				case zenleNo.PK10.Enums.EChoiceItemList_Group.DinWeiDan:
					resultData = this.DinWeiDan(sourceData);
					break;
				case zenleNo.PK10.Enums.EChoiceItemList_Group.GuanYaZouHuo:
					resultData = this.GuanYaZouHuo(sourceData);
					break;
				case zenleNo.PK10.Enums.EChoiceItemList_Group.XinTai:
					resultData = this.XinTai(sourceData);
					break;
				case zenleNo.PK10.Enums.EChoiceItemList_Group.DaXiao:
					resultData = this.DaXiao(sourceData);
					break;
				case zenleNo.PK10.Enums.EChoiceItemList_Group.DanShuang:
					resultData = this.DanShuang(sourceData);
					break;
				case zenleNo.PK10.Enums.EChoiceItemList_Group.ZhiHe:
					resultData = this.ZhiHe(sourceData);
					break;
				case zenleNo.PK10.Enums.EChoiceItemList_Group.LouSou:
					resultData = this.LouSou(sourceData);
					break;
				case zenleNo.PK10.Enums.EChoiceItemList_Group.RuShou:
					resultData = this.RuShou(sourceData);
					break;
				case zenleNo.PK10.Enums.EChoiceItemList_Group.HeZhi:
					resultData = this.HeZhi(sourceData);
					break;
				case zenleNo.PK10.Enums.EChoiceItemList_Group.HeWei:
					resultData = this.HeWei(sourceData);
					break;
				case zenleNo.PK10.Enums.EChoiceItemList_Group.LongHu:
					resultData = this.LongHu(sourceData);
					break;
				}
				// Number keeps the bucket order that the counting method produced. ColdHeat sorts
				// ascending by count, and because LINQ orderby is stable, tied buckets keep their
				// original order.
				switch (App.IndexSumProject.DataSort)
				{
				case zenleNo.Enums.EDataSost.Number:
					break;
				case zenleNo.Enums.EDataSost.ColdHeat:
					resultData = (from v in resultData
					orderby v.YValue
					select v).ToList<SChartResultData>();
					break;
				}
				return new SChartAnalyResult
				{
					Title = PublicExtendedFun.ToDescription(App.IndexSumProject.AnalyPositionItem.Name),
					StartIssue = lottIssue,
					LastIssue = lottIssue2,
					ResultData = resultData,
					Error = null
				};
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private List<SChartResultData> GuanYaZouHuo(List<zenleNo.Classs.CLottDataItem> sourceData)
		{
			checked
			{
				List<SChartResultData> result = new List<SChartResultData>();
				string text = App.IndexSumProject.AnalyPositionItem.Name.ToString();
				// Two zeroed buckets are the default for the two-way branches. The HuoZhi branch
				// replaces them with its own list.
				List<int> sumValue = Enumerable.Range(0, 2).Select((int a) => 0).ToList<int>();
				// The branch is chosen by substring tests on the name, and the first test that
				// matches wins. A name that matches none of them returns an empty list.
				if (text.Contains("HuoZhi"))
				{
					int maxCount = PublicExtendedFun.ToPlanFormulaDefaultSetUp(App.IndexSumProject.AnalyPositionItem.Name).MaxCount;
					// There are MaxCount + 1 buckets, so the sums 0 to MaxCount each have a slot.
					// A larger sum makes the indexer throw ArgumentOutOfRangeException.
					sumValue = Enumerable.Range(0, maxCount + 1).Select((int a) => 0).ToList<int>();
					for (int i = 0; i < sourceData.Count; i++)
					{
						// The sum of all formatted numbers in the draw is used directly as the
						// bucket index.
						int index = sourceData[i].LottNumb.Sum();
						sumValue[index]++;
					}
					for (int j = 0; j < sumValue.Count; j++)
					{
						result.Add(new SChartResultData
						{
							XLabel = j.ToString(),
							YValue = sumValue[j],
							YLabel = sumValue[j].ToString()
						});
					}
				}
				else if (text.Contains("DaXiao"))
				{
					using (List<zenleNo.Classs.CLottDataItem>.Enumerator enumerator = sourceData.GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							int bucket;
							// A sum below 12 counts as small (bucket 0) and 12 or more as big
							// (bucket 1). A sum of 11 is 小 and a sum of 12 is 大.
							if (enumerator.Current.LottNumb.Sum() < 12)
							{
								bucket = 0;
							}
							else
							{
								bucket = 1;
							}
							sumValue[bucket]++;
						}
					}
					for (int k = 0; k < sumValue.Count; k++)
					{
						result.Add(new SChartResultData
						{
							XLabel = (k > 0) ? "大" : "小",
							YValue = sumValue[k],
							YLabel = sumValue[k].ToString()
						});
					}
				}
				else if (text.Contains("DanShuang"))
				{
					using (List<zenleNo.Classs.CLottDataItem>.Enumerator enumerator2 = sourceData.GetEnumerator())
					{
						while (enumerator2.MoveNext())
						{
							zenleNo.Classs.CLottDataItem item = enumerator2.Current;
							// Even sums go to bucket 0, labelled 双, and odd sums go to bucket 1,
							// labelled 单.
							int bucket = (item.LottNumb.Sum() % 2 == 0) ? 0 : 1;
							sumValue[bucket]++;
						}
					}
					for (int l = 0; l < sumValue.Count; l++)
					{
						result.Add(new SChartResultData
						{
							XLabel = (l > 0) ? "单" : "双",
							YValue = sumValue[l],
							YLabel = sumValue[l].ToString()
						});
					}
				}
				else if (text.Contains("ZhiHe"))
				{
					ICpApi cpApi = new CpApi();
					using (List<zenleNo.Classs.CLottDataItem>.Enumerator enumerator3 = sourceData.GetEnumerator())
					{
						while (enumerator3.MoveNext())
						{
							// Sums that CpApi reports as prime go to bucket 1 (质) and all others
							// to bucket 0 (合).
							int bucket = cpApi.IsPrimeNumber(enumerator3.Current.LottNumb.Sum()) ? 1 : 0;
							sumValue[bucket]++;
						}
					}
					for (int m = 0; m < sumValue.Count; m++)
					{
						result.Add(new SChartResultData
						{
							XLabel = (m > 0) ? "质" : "合",
							YValue = sumValue[m],
							YLabel = sumValue[m].ToString()
						});
					}
				}
				return result;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private List<SChartResultData> DinWeiDan(List<zenleNo.Classs.CLottDataItem> sourceData)
		{
			checked
			{
				// Ten buckets hold the values 1 to 10. Bucket j is labelled j + 1.
				List<int> sumValue = Enumerable.Range(0, 10).Select((int a) => 0).ToList<int>();
				for (int i = 0; i < sourceData.Count; i++)
				{
					// Only the first formatted number counts, shifted down by one, so a 1 lands in
					// bucket 0. A value outside 1 to 10 throws ArgumentOutOfRangeException.
					int index = sourceData[i].LottNumb[0] - 1;
					sumValue[index]++;
				}
				List<SChartResultData> result = new List<SChartResultData>();
				for (int j = 0; j < sumValue.Count; j++)
				{
					result.Add(new SChartResultData
					{
						XLabel = (j + 1).ToString(),
						YValue = sumValue[j],
						YLabel = sumValue[j].ToString()
					});
				}
				return result;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private List<SChartResultData> XinTai(List<zenleNo.Classs.CLottDataItem> sourceData)
		{
			string text = App.IndexSumProject.AnalyPositionItem.Name.ToString();
			ICpApi cpApi = new CpApi();
			// The name picks the pattern type. The third test matches "ZiHe". If nothing matches,
			// singleType stays empty.
			string singleType = "";
			if (text.Contains("DaXiao"))
			{
				singleType = "大小";
			}
			else if (text.Contains("DanShuang"))
			{
				singleType = "单双";
			}
			else if (text.Contains("ZiHe"))
			{
				singleType = "质合";
			}
			// The list repeats singleType once per analysed position. The keys that
			// cpApi.GetValueGroup returns for it become the buckets, each starting at zero. A
			// duplicate key would make Dictionary.Add throw ArgumentException.
			List<string> positionGroup = (from position in Enumerable.Range(0, PublicExtendedFun.ToAnalyPosition(App.IndexSumProject.AnalyPositionItem.Name).Count)
			select singleType).ToList<string>();
			List<string> groups = cpApi.GetValueGroup(positionGroup);
			Dictionary<string, int> sumValue = new Dictionary<string, int>();
			groups.ForEach(delegate(string a)
			{
				sumValue.Add(a, 0);
			});
			if (text.Contains("DaXiao"))
			{
				using (List<zenleNo.Classs.CLottDataItem>.Enumerator enumerator = sourceData.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						// Each number of 6 or more becomes 大 and smaller numbers become 小, joined
						// in position order. Draw 7, 2 gives "大小". A pattern that is not among the
						// keys is skipped without being counted.
						string pattern = string.Concat((from a in enumerator.Current.LottNumb
						select (a >= 6) ? "大" : "小"));
						if (sumValue.Keys.Contains(pattern))
						{
							sumValue[pattern]++;
						}
					}
				}
			}
			else if (text.Contains("DanShuang"))
			{
				using (List<zenleNo.Classs.CLottDataItem>.Enumerator enumerator = sourceData.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						// Even numbers become 双 and odd numbers 单, joined in position order, so 4,
						// 9 gives "双单".
						string pattern = string.Concat((from a in enumerator.Current.LottNumb
						select (a % 2 == 0) ? "双" : "单").ToArray<string>());
						if (sumValue.Keys.Contains(pattern))
						{
							sumValue[pattern]++;
						}
					}
				}
			}
			else if (text.Contains("ZiHe"))
			{
				using (List<zenleNo.Classs.CLottDataItem>.Enumerator enumerator = sourceData.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						// A number counts as 质 when its text is found by Contains on
						// PublicExtendedFun.prime_num, and as 合 otherwise.
						string pattern = string.Concat((from a in enumerator.Current.LottNumb
						select PublicExtendedFun.prime_num.Contains(a.ToString()) ? "质" : "合").ToArray<string>());
						if (sumValue.Keys.Contains(pattern))
						{
							sumValue[pattern]++;
						}
					}
				}
			}
			// Each dictionary entry becomes one bar, with the pattern as the label and its count
			// as the value.
			return (from a in sumValue
			select new SChartResultData
			{
				XLabel = a.Key,
				YValue = a.Value,
				YLabel = a.Value.ToString()
			}).ToList<SChartResultData>();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private List<SChartResultData> DaXiao(List<zenleNo.Classs.CLottDataItem> sourceData)
		{
			List<int> sumValue = Enumerable.Range(0, 2).Select((int a) => 0).ToList<int>();
			App.IndexSumProject.AnalyPositionItem.Name.ToString();
			using (List<zenleNo.Classs.CLottDataItem>.Enumerator enumerator = sourceData.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					int index;
					// Only the first formatted number counts: below 6 is small (bucket 0) and 6 or
					// more is big. A 5 is 小 and a 6 is 大.
					if (enumerator.Current.LottNumb.First<int>() < 6)
					{
						index = 0;
					}
					else
					{
						index = 1;
					}
					sumValue[index]++;
				}
			}
			List<SChartResultData> result = new List<SChartResultData>();
			for (int i = 0; i < sumValue.Count; i++)
			{
				result.Add(new SChartResultData
				{
					XLabel = ((i > 0) ? "大" : "小"),
					YValue = sumValue[i],
					YLabel = sumValue[i].ToString()
				});
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private List<SChartResultData> DanShuang(List<zenleNo.Classs.CLottDataItem> sourceData)
		{
			List<int> sumValue = Enumerable.Range(0, 2).Select((int a) => 0).ToList<int>();
			App.IndexSumProject.AnalyPositionItem.Name.ToString();
			using (List<zenleNo.Classs.CLottDataItem>.Enumerator enumerator = sourceData.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					// The first number's parity chooses the bucket: even goes to 0 (双) and odd to
					// 1 (单).
					int index = (enumerator.Current.LottNumb.First<int>() % 2 == 0) ? 0 : 1;
					sumValue[index]++;
				}
			}
			List<SChartResultData> result = new List<SChartResultData>();
			for (int i = 0; i < sumValue.Count; i++)
			{
				result.Add(new SChartResultData
				{
					XLabel = ((i > 0) ? "单" : "双"),
					YValue = sumValue[i],
					YLabel = sumValue[i].ToString()
				});
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private List<SChartResultData> ZhiHe(List<zenleNo.Classs.CLottDataItem> sourceData)
		{
			List<int> sumValue = Enumerable.Range(0, 2).Select((int a) => 0).ToList<int>();
			App.IndexSumProject.AnalyPositionItem.Name.ToString();
			using (List<zenleNo.Classs.CLottDataItem>.Enumerator enumerator = sourceData.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					zenleNo.Classs.CLottDataItem item = enumerator.Current;
					// The test is a substring check of the number's text against "2 3 5 7". A 5
					// goes to bucket 1 (质) and a 4 to bucket 0 (合).
					int index = "2 3 5 7".Contains(item.LottNumb.First<int>().ToString()) ? 1 : 0;
					sumValue[index]++;
				}
			}
			List<SChartResultData> result = new List<SChartResultData>();
			for (int i = 0; i < sumValue.Count; i++)
			{
				result.Add(new SChartResultData
				{
					XLabel = ((i > 0) ? "质" : "合"),
					YValue = sumValue[i],
					YLabel = sumValue[i].ToString()
				});
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private List<SChartResultData> LouSou(List<zenleNo.Classs.CLottDataItem> sourceData)
		{
			List<int> sumValue = Enumerable.Range(0, 3).Select((int a) => 0).ToList<int>();
			int divisor = 3;
			int remainder = 0;
			for (int i = 0; i < sourceData.Count; i++)
			{
				// The remainder of the first number modulo 3 is the bucket index, so a 10 goes to
				// bucket 1. Because the remainder is always 0, 1 or 2 for non-negative numbers, it
				// always fits the three buckets.
				remainder = sourceData[i].LottNumb.First<int>() % divisor;
				sumValue[remainder]++;
			}
			List<SChartResultData> result = new List<SChartResultData>();
			for (int j = 0; j < sumValue.Count; j++)
			{
				result.Add(new SChartResultData
				{
					XLabel = j.ToString(),
					YValue = sumValue[j],
					YLabel = sumValue[j].ToString()
				});
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private List<SChartResultData> RuShou(List<zenleNo.Classs.CLottDataItem> sourceData)
		{
			// The divisor stays 5 unless the name contains "RuSi", which sets it to 4. It also
			// sets both the bucket count and the modulus, so every remainder fits a bucket.
			int divisor = 5;
			string text = App.IndexSumProject.AnalyPositionItem.Name.ToString();
			if (text.Contains("RuSi"))
			{
				divisor = 4;
			}
			else if (text.Contains("RuWu"))
			{
				divisor = 5;
			}
			List<int> sumValue = Enumerable.Range(0, divisor).Select((int a) => 0).ToList<int>();
			int remainder = 0;
			for (int i = 0; i < sourceData.Count; i++)
			{
				// With divisor 4, a 9 gives remainder 1 and lands in bucket 1.
				remainder = sourceData[i].LottNumb.First<int>() % divisor;
				sumValue[remainder]++;
			}
			List<SChartResultData> result = new List<SChartResultData>();
			for (int j = 0; j < sumValue.Count; j++)
			{
				result.Add(new SChartResultData
				{
					XLabel = j.ToString(),
					YValue = sumValue[j],
					YLabel = sumValue[j].ToString()
				});
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private List<SChartResultData> HeZhi(List<zenleNo.Classs.CLottDataItem> sourceData)
		{
			checked
			{
				// One slot per possible sum from 0 to MaxCount. A sum above MaxCount throws
				// IndexOutOfRangeException.
				int[] array = new int[PublicExtendedFun.ToPlanFormulaDefaultSetUp(App.IndexSumProject.AnalyPositionItem.Name).MaxCount + 1];
				for (int i = 0; i < sourceData.Count; i++)
				{
					int sum = sourceData[i].LottNumb.Sum();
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
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private List<SChartResultData> HeWei(List<zenleNo.Classs.CLottDataItem> sourceData)
		{
			checked
			{
				// Ten buckets, one for each last digit 0 to 9. Bucket j is labelled j.
				List<int> sumValue = Enumerable.Range(0, 10).Select((int a) => 0).ToList<int>();
				for (int i = 0; i < sourceData.Count; i++)
				{
					int sum = sourceData[i].LottNumb.Sum();
					// This takes the last decimal digit of the sum, so 17 goes to bucket 7. For
					// the non-negative sums seen here this equals sum % 10.
					int index = int.Parse(sum.ToString().Last<char>().ToString());
					sumValue[index]++;
				}
				List<SChartResultData> result = new List<SChartResultData>();
				for (int j = 0; j < sumValue.Count; j++)
				{
					result.Add(new SChartResultData
					{
						XLabel = j.ToString(),
						YValue = sumValue[j],
						YLabel = sumValue[j].ToString()
					});
				}
				return result;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private List<SChartResultData> LongHu(List<zenleNo.Classs.CLottDataItem> sourceData)
		{
			List<int> sumValue = Enumerable.Range(0, 2).Select((int a) => 0).ToList<int>();
			int first = 0;
			int index = 0;
			using (List<zenleNo.Classs.CLottDataItem>.Enumerator enumerator = sourceData.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					zenleNo.Classs.CLottDataItem item = enumerator.Current;
					first = item.LottNumb[0];
					int second = item.LottNumb[1];
					// The draw needs at least two formatted numbers. The first must be strictly
					// greater than the second for bucket 1 (龙), so ties go to bucket 0 (虎). Draw
					// 7, 3 is 龙 and 3, 3 is 虎.
					if (first > second)
					{
						index = 1;
					}
					else
					{
						index = 0;
					}
					sumValue[index]++;
				}
			}
			List<SChartResultData> result = new List<SChartResultData>();
			// The labels are ordered to match the bucket indexes: 0 is 虎 and 1 is 龙.
			string[] array = new string[]
			{
				"虎",
				"龙"
			};
			for (int i = 0; i < sumValue.Count; i++)
			{
				result.Add(new SChartResultData
				{
					XLabel = array[i],
					YValue = sumValue[i],
					YLabel = sumValue[i].ToString()
				});
			}
			return result;
		}
	}
}
