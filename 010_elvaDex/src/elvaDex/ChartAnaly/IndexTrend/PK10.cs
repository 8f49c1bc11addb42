/*
 * Builds one chart series from recent lottery draws, picking a measure by the selected analysis
 * group. Start takes a window of stored draws and reshapes it with ExtendedFun.FormatLottData for
 * the chosen positions. It then passes the window to one private method chosen by the group. Each
 * method turns a draw into a point with the issue as XLabel, a numeric YValue and a text YLabel.
 * The methods read the shared App.IndexTrendProject settings directly, so those settings and
 * App.AppCoreProject.LotteryData must be filled before Start runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zalvaVia.ClassTypes;
using zenleNo.PK10.Enums;
using zenleNo.Classs;
using lanleTor;
namespace elvaDex.ChartAnaly.IndexTrend
{
	internal class PK10
	{
		/// <summary>
		/// Returns the series with the first and last issue of the window and the title from the
		/// selected item's description; Error is left null on this path.
		/// </summary>
		internal SChartAnalyResult Start()
		{
			// The positions parsed from the item name decide which numbers FormatLottData keeps,
			// so LottNumb[0] in the methods below is the first kept position, not necessarily the
			// first ball of the draw.
			List<int> analyPosition = PublicExtendedFun.ToAnalyPosition(zalvaVia.App.IndexTrendProject.AnalyPositionItem.Name);
			// The window ends DelayDataCount draws before the newest one. With 100 draws,
			// SumDataCount 30 and DelayDataCount 5, index is 65 and GetRange takes items 65 to 94.
			// If the two counts exceed the stored count, index goes negative and GetRange throws.
			int index = zalvaVia.App.AppCoreProject.LotteryData.Count - (zalvaVia.App.IndexTrendProject.SumDataCount + zalvaVia.App.IndexTrendProject.DelayDataCount);
			List<zenleNo.Classs.CLottDataItem> sourceData = ExtendedFun.FormatLottData(zalvaVia.App.AppCoreProject.LotteryData.GetRange(index, zalvaVia.App.IndexTrendProject.SumDataCount), analyPosition, 7);
			// First and Last throw on an empty list, so the window must hold at least one draw.
			string startIssue = sourceData.First<zenleNo.Classs.CLottDataItem>().LottIssue;
			string lastIssue = sourceData.Last<zenleNo.Classs.CLottDataItem>().LottIssue;
			List<SChartResultData> resultData = new List<SChartResultData>();
			EChoiceItemList_Group id = (EChoiceItemList_Group)zalvaVia.App.IndexTrendProject.AnalyPositionItem.GroupItem.GroupName;
			// A group with no case here returns an empty ResultData and no error.
			switch (id)
			{
			case EChoiceItemList_Group.DinWeiDan:
				resultData = this.DinWeiDan(sourceData);
				break;
			case EChoiceItemList_Group.GuanYaZouHuo:
				resultData = this.GuanYaZouHuo(sourceData);
				break;
			case EChoiceItemList_Group.DaXiao:
				resultData = this.DaXiao(sourceData);
				break;
			case EChoiceItemList_Group.DanShuang:
				resultData = this.DanShuang(sourceData);
				break;
			case EChoiceItemList_Group.ZhiHe:
				resultData = this.ZhiHe(sourceData);
				break;
			case EChoiceItemList_Group.LouSou:
				resultData = this.LouSou(sourceData);
				break;
			case EChoiceItemList_Group.RuShou:
				resultData = this.RuShou(sourceData);
				break;
			case EChoiceItemList_Group.HeZhi:
				resultData = this.HeZhi(sourceData);
				break;
			case EChoiceItemList_Group.HeWei:
				resultData = this.HeWei(sourceData);
				break;
			case EChoiceItemList_Group.LongHu:
				resultData = this.LongHu(sourceData);
				break;
			}
			return new SChartAnalyResult
			{
				Title = PublicExtendedFun.ToDescription(zalvaVia.App.IndexTrendProject.AnalyPositionItem.Name),
				StartIssue = startIssue,
				LastIssue = lastIssue,
				ResultData = resultData,
				Error = null
			};
		}

		/// <summary>
		/// Measures the sum of the kept numbers in one of four ways, chosen by which substring the
		/// item name holds. The checks run in order and the first match wins. A name matching none
		/// gives an empty list.
		/// </summary>
		private List<SChartResultData> GuanYaZouHuo(List<zenleNo.Classs.CLottDataItem> sourceData)
		{
			List<SChartResultData> list = new List<SChartResultData>();
			string text = zalvaVia.App.IndexTrendProject.AnalyPositionItem.Name.ToString();
			// Plain sum: a draw whose kept numbers are 3 and 8 plots 11.
			if (text.Contains(zalvaVia.ClassTypes.PK10.FormatData.BigIssue._1_2_9.Value(32)))
			{
				list = (from a in sourceData
				select new
				{
					a = a,
					val = a.LottNumb.Sum()
				} into a
				select new SChartResultData
				{
					XLabel = a.a.LottIssue,
					YValue = a.val,
					YLabel = a.val.ToString()
				}).ToList<SChartResultData>();
			}
			else if (text.Contains(zalvaVia.ClassTypes.PK10.FormatData.BigIssue._2_1_9.Value(33)))
			{
				foreach (zenleNo.Classs.CLottDataItem dataItem in sourceData)
				{
					int value;
					// Sums below 12 plot 0 and the rest plot 1: a sum of 11 gives 0 with the
					// _XiaoYuFen label, and 12 gives 1 with _DaYuFen.
					if (dataItem.LottNumb.Sum() < 12)
					{
						value = 0;
					}
					else
					{
						value = 1;
					}
					list.Add(new SChartResultData
					{
						XLabel = dataItem.LottIssue,
						YValue = value,
						YLabel = ((value > 0) ? zalvaVia.ClassTypes.PK10.FormatData.BigSmall._DaYuFen.Value(34) : zalvaVia.ClassTypes.PK10.FormatData.BigSmall._XiaoYuFen.Value(35))
					});
				}
			}
			else if (text.Contains(zalvaVia.ClassTypes.PK10.FormatData.BigIssue._3_1_9.Value(36)))
			{
				foreach (zenleNo.Classs.CLottDataItem dataItem in sourceData)
				{
					// An odd sum plots 1 and an even sum plots 0, so 15 gives 1 and 14 gives 0.
					int value = (dataItem.LottNumb.Sum() % 2 != 0) ? 1 : 0;
					list.Add(new SChartResultData
					{
						XLabel = dataItem.LottIssue,
						YValue = value,
						YLabel = ((value > 0) ? zalvaVia.ClassTypes.PK10.FormatData.OddEven._QiShu.Value(37) : zalvaVia.ClassTypes.PK10.FormatData.OddEven._OuShu.Value(38))
					});
				}
			}
			else if (text.Contains(zalvaVia.ClassTypes.PK10.FormatData.BigIssue._4_1_9.Value(39)))
			{
				// One CpApi instance is reused for every draw's prime test.
				lanleTor.ICpApi cpApi = new lanleTor.CpApi();
				foreach (zenleNo.Classs.CLottDataItem dataItem in sourceData)
				{
					int value = cpApi.IsPrimeNumber(dataItem.LottNumb.Sum()) ? 1 : 0;
					list.Add(new SChartResultData
					{
						XLabel = dataItem.LottIssue,
						YValue = value,
						YLabel = ((value > 0) ? zalvaVia.ClassTypes.PK10.FormatData.ComboNumber._ZhiShu.Value(40) : zalvaVia.ClassTypes.PK10.FormatData.ComboNumber._FeiZhiShu.Value(41))
					});
				}
			}
			return list;
		}

		/// <summary>
		/// Plots the first kept number as both value and label. This throws for a draw with no kept
		/// numbers.
		/// </summary>
		private List<SChartResultData> DinWeiDan(List<zenleNo.Classs.CLottDataItem> sourceData)
		{
			return (from a in sourceData
			select new SChartResultData
			{
				XLabel = a.LottIssue,
				YValue = a.LottNumb[0],
				YLabel = a.LottNumb[0].ToString()
			}).ToList<SChartResultData>();
		}

		/// <summary>
		/// Splits the first kept number at 6: 5 plots 0 and 6 plots 1.
		/// </summary>
		private List<SChartResultData> DaXiao(List<zenleNo.Classs.CLottDataItem> sourceData)
		{
			List<SChartResultData> list = new List<SChartResultData>();
			string text = zalvaVia.App.IndexTrendProject.AnalyPositionItem.Name.ToString();
			foreach (zenleNo.Classs.CLottDataItem dataItem in sourceData)
			{
				int value;
				if (dataItem.LottNumb.First<int>() < 6)
				{
					value = 0;
				}
				else
				{
					value = 1;
				}
				list.Add(new SChartResultData
				{
					XLabel = dataItem.LottIssue,
					YValue = value,
					YLabel = ((value > 0) ? zalvaVia.ClassTypes.PK10.FormatData.BigSmall._DaYuFen.Value(42) : zalvaVia.ClassTypes.PK10.FormatData.BigSmall._XiaoYuFen.Value(43))
				});
			}
			return list;
		}

		/// <summary>
		/// An odd first number plots 1 (_QiShu) and an even one plots 0 (_OuShu), so 7 gives 1 and
		/// 4 gives 0.
		/// </summary>
		private List<SChartResultData> DanShuang(List<zenleNo.Classs.CLottDataItem> sourceData)
		{
			List<SChartResultData> list = new List<SChartResultData>();
			string text = zalvaVia.App.IndexTrendProject.AnalyPositionItem.Name.ToString();
			foreach (zenleNo.Classs.CLottDataItem dataItem in sourceData)
			{
				int num = (dataItem.LottNumb.First<int>() % 2 != 0) ? 1 : 0;
				list.Add(new SChartResultData
				{
					XLabel = dataItem.LottIssue,
					YValue = num,
					YLabel = ((num > 0) ? zalvaVia.ClassTypes.PK10.FormatData.OddEven._QiShu.Value(44) : zalvaVia.ClassTypes.PK10.FormatData.OddEven._OuShu.Value(45))
				});
			}
			return list;
		}

		private List<SChartResultData> ZhiHe(List<zenleNo.Classs.CLottDataItem> sourceData)
		{
			List<SChartResultData> list = new List<SChartResultData>();
			string text = zalvaVia.App.IndexTrendProject.AnalyPositionItem.Name.ToString();
			foreach (zenleNo.Classs.CLottDataItem dataItem in sourceData)
			{
				// The test is a substring search for the decimal text of the first number inside
				// the _ZhiHeZhi string. A first number of 3 is checked as "3".
				int num = zalvaVia.ClassTypes.PK10.FormatData.ComboNumber._ZhiHeZhi.Value(46).Contains(dataItem.LottNumb.First<int>().ToString()) ? 1 : 0;
				list.Add(new SChartResultData
				{
					XLabel = dataItem.LottIssue,
					YValue = num,
					YLabel = ((num > 0) ? zalvaVia.ClassTypes.PK10.FormatData.ComboNumber._ZhiShu.Value(47) : zalvaVia.ClassTypes.PK10.FormatData.ComboNumber._FeiZhiShu.Value(48))
				});
			}
			return list;
		}

		/// <summary>
		/// Plots the first number modulo 3, so 8 gives 2. Values fall in 0 to 2 for non-negative
		/// numbers.
		/// </summary>
		private List<SChartResultData> LouSou(List<zenleNo.Classs.CLottDataItem> sourceData)
		{
			List<SChartResultData> list = new List<SChartResultData>();
			int divisor = 3;
			int remainder = 0;
			foreach (zenleNo.Classs.CLottDataItem dataItem in sourceData)
			{
				remainder = dataItem.LottNumb.First<int>() % divisor;
				list.Add(new SChartResultData
				{
					XLabel = dataItem.LottIssue,
					YValue = remainder,
					YLabel = remainder.ToString()
				});
			}
			return list;
		}

		/// <summary>
		/// The divisor is 4 when the name holds the _3_1_9 text and 5 otherwise, since the second
		/// branch keeps the starting value. A first number of 9 plots 1 with divisor 4 and 4 with
		/// divisor 5.
		/// </summary>
		private List<SChartResultData> RuShou(List<zenleNo.Classs.CLottDataItem> sourceData)
		{
			int v = 5;
			string text = zalvaVia.App.IndexTrendProject.AnalyPositionItem.Name.ToString();
			if (text.Contains(zalvaVia.ClassTypes.PK10.FormatData.BigIssue._3_1_9.Value(49)))
			{
				v = 4;
			}
			else if (text.Contains(zalvaVia.ClassTypes.PK10.FormatData.BigIssue._4_1_9.Value(50)))
			{
				v = 5;
			}
			List<SChartResultData> list = new List<SChartResultData>();
			int num = 0;
			foreach (zenleNo.Classs.CLottDataItem dataItem in sourceData)
			{
				num = dataItem.LottNumb.First<int>() % v;
				list.Add(new SChartResultData
				{
					XLabel = dataItem.LottIssue,
					YValue = num,
					YLabel = num.ToString()
				});
			}
			return list;
		}

		/// <summary>
		/// Plots the sum of all kept numbers. This is the same series the first GuanYaZouHuo branch
		/// gives.
		/// </summary>
		private List<SChartResultData> HeZhi(List<zenleNo.Classs.CLottDataItem> sourceData)
		{
			return (from a in sourceData
			select new
			{
				a = a,
				val = a.LottNumb.Sum()
			} into a
			select new SChartResultData
			{
				XLabel = a.a.LottIssue,
				YValue = a.val,
				YLabel = a.val.ToString()
			}).ToList<SChartResultData>();
		}

		private List<SChartResultData> HeWei(List<zenleNo.Classs.CLottDataItem> sourceData)
		{
			return (from a in sourceData
			select new
			{
				a = a,
				val = int.Parse(a.LottNumb.Sum().ToString().Last<char>().ToString())
			} into a
			select new SChartResultData
			{
				XLabel = a.a.LottIssue,
				YValue = a.val,
				YLabel = a.val.ToString()
			}).ToList<SChartResultData>();
		}

		/// <summary>
		/// Compares the first two kept numbers, so each draw needs at least two of them or indexing
		/// throws.
		/// </summary>
		private List<SChartResultData> LongHu(List<zenleNo.Classs.CLottDataItem> sourceData)
		{
			List<SChartResultData> list = new List<SChartResultData>();
			int value = 0;
			string yLabel;
			foreach (zenleNo.Classs.CLottDataItem dataItem in sourceData)
			{
				int first = dataItem.LottNumb[0];
				int second = dataItem.LottNumb[1];
				// Only a strictly greater first number plots 1 with the _Long label. A tie such as
				// 4 and 4 falls to 0 with _Hu.
				if (first > second)
				{
					value = 1;
					yLabel = zalvaVia.ClassTypes.PK10.FormatData.DragonTiger._Long.Value(51);
				}
				else
				{
					value = 0;
					yLabel = zalvaVia.ClassTypes.PK10.FormatData.DragonTiger._Hu.Value(52);
				}
				list.Add(new SChartResultData
				{
					XLabel = dataItem.LottIssue,
					YValue = value,
					YLabel = yLabel
				});
			}
			return list;
		}
	}
}
