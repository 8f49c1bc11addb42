/*
 * Builds the data series for one trend chart from recent lottery draws, as picked by the current
 * analysis item of the index trend menu. BuildChartResult reads shared state from zalvaVia.App,
 * cuts a window of draws, and passes the result of ProjectNumbersAndTrimIssue to one Get…Data
 * helper chosen by the item's group. Each helper turns every draw into one SChartResultData point,
 * with the issue as XLabel, a number as YValue and a text as YLabel, in the same order as the
 * draws. Several helpers read the analysis item name again from App to pick a variant, so that
 * state must not change while a chart is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zalvaVia.ClassTypes;
using zenleNo.PK10.Enums;
using zenleNo.Structs;
using zenleNo.Classs;
using PublicExtendedFun = zalvaVia.PublicExtendedFun;
using zalvaVia;
using lanleTor;
using LotteryUtilities;


namespace Pk10TrendCharts
{
	internal class TrendChartBuilder
	{
		/// <summary>
		/// Returns the chart title, the first and last issue of the window and the point list, with
		/// Error set to null.
		/// </summary>
		internal SChartAnalyResult BuildChartResult ()
		{
			List<int> analyPosition;
			int startIndex;
			string startIssue = "", lastIssue = "";
			List<zalvaVia.ClassTypes.SChartResultData> rdExtract;
			List<zenleNo.Classs.CLottDataItem> LData;

			// Both casts need App to hold these exact types, or they throw InvalidCastException.
			MenuIndexTrend indexTrend = (MenuIndexTrend)zalvaVia.App.IndexTrendProject;
			AppCore appCore = (AppCore)zalvaVia.App.AppCoreProject;

			var analyItem = indexTrend.AnalyPositionItem;
			analyPosition = PublicExtendedFun.ToAnalyPosition (analyItem.Name);

			// The window ends DelayDataCount items before the end of the data. For example, with
			// 100 draws, SumDataCount 30 and DelayDataCount 5, startIndex is 65 and the range
			// covers items 65 to 94. GetRange throws if the data holds fewer than SumDataCount +
			// DelayDataCount items.
			startIndex = appCore.LotteryData.Count - (indexTrend.SumDataCount + indexTrend.DelayDataCount);
			LData = LotteryExtensions.ProjectNumbersAndTrimIssue (appCore.LotteryData.GetRange (startIndex, indexTrend.SumDataCount), analyPosition, 7);
			// First and Last throw if SumDataCount is 0, because LData is then empty.
			startIssue = LData.First ().LottIssue;
			lastIssue = LData.Last ().LottIssue;
			rdExtract = new List<zalvaVia.ClassTypes.SChartResultData> ();

			var groupItem = analyItem.GroupItem;

			switch ((EChoiceItemList_Group)groupItem.GroupName) {
				case EChoiceItemList_Group.号码:
					rdExtract = GetFirstNumberData (LData);
					break;
				case EChoiceItemList_Group.大小:
					rdExtract = GetBigSmallData (LData);
					break;
				case EChoiceItemList_Group.单双:
					rdExtract = GetOddEvenData (LData);
					break;
				case EChoiceItemList_Group.质合:
					rdExtract = GetPrimeCompositeData (LData);
					break;
				case EChoiceItemList_Group.龙虎:
					rdExtract = GetDragonTigerData (LData);
					break;
				case EChoiceItemList_Group.外部:
					rdExtract = GetSumVariantData (LData);
					break;
				// The 形态 groups, and any group not listed, leave rdExtract as the empty list made
				// above, so the chart gets no points.
				case EChoiceItemList_Group.形态1:
				case EChoiceItemList_Group.形态2:
				case EChoiceItemList_Group.形态3:
				case EChoiceItemList_Group.形态4:
				case EChoiceItemList_Group.形态5:
				case EChoiceItemList_Group.形态6:
				case EChoiceItemList_Group.形态7:
				case EChoiceItemList_Group.形态8:
				case EChoiceItemList_Group.形态9:
				case EChoiceItemList_Group.形态10:
				case EChoiceItemList_Group.形态11:
				case EChoiceItemList_Group.形态12:
				case EChoiceItemList_Group.形态13:
				case EChoiceItemList_Group.形态14:
					break;
				case EChoiceItemList_Group.三等分:
					rdExtract = GetModThreeData (LData);
					break;
				case EChoiceItemList_Group.余数:
					rdExtract = GetModData (LData);
					break;
				case EChoiceItemList_Group.和值:
					rdExtract = GetSumData (LData);
					break;
				case EChoiceItemList_Group.尾数:
					rdExtract = GetSumTailData (LData);
					break;
				default:
					break;
			}

			SChartAnalyResult result = new SChartAnalyResult ();
			result.Title = PublicExtendedFun.ToDescription (analyItem.Name);
			result.StartIssue = startIssue;
			result.LastIssue = lastIssue;
			result.ResultData = rdExtract;

			result.Error = null;

			return result;
		}

		/// <summary>
		/// Chooses the variant from the analysis item name. The first test excludes names with the
		/// full-width "（和值）", so names such as "大小（和值）" reach the later branches. If a name matches
		/// no branch, the list is empty.
		/// </summary>
		private List<zalvaVia.ClassTypes.SChartResultData> GetSumVariantData (List<CLottDataItem> data)
		{
			List<zalvaVia.ClassTypes.SChartResultData> ret = new List<zalvaVia.ClassTypes.SChartResultData> ();
			string analy = zalvaVia.App.IndexTrendProject.AnalyPositionItem.Name.ToString ();
			if (analy.Contains ("和值") && !analy.Contains ("（和值）")) {
				ret = data.Select (i => new { name = i, val = i.LottNumb.Sum () }).Select (a => new zalvaVia.ClassTypes.SChartResultData () { XLabel = a.name.LottIssue, YValue = a.val, YLabel = a.val.ToString () }).ToList ();
			} else if (analy.Contains ("大小（和值）")) {
				foreach (CLottDataItem item in data) {
					// A draw with a sum of 12 or more gets 1 and "大". A sum of 11 gets 0 and "小".
					int v = item.LottNumb.Sum () >= 12 ? 1 : (0);
					var a = new zalvaVia.ClassTypes.SChartResultData () { XLabel = item.LottIssue, YValue = v, YLabel = v <= 0 ? "小" : "大" };
					ret.Add (a);
				}
			} else if (analy.Contains ("单双（和值）")) {
				foreach (CLottDataItem item in data) {
					int v = item.LottNumb.Sum () % 2 == 0 ? 0 : 1;
					var a = new zalvaVia.ClassTypes.SChartResultData () { XLabel = item.LottIssue, YValue = v, YLabel = v <= 0 ? "双" : "单" };
					ret.Add (a);
				}
			} else if (analy.Contains ("质合（和值）")) {
				// IsPrimeNumber decides the label: true gives 1 and "质", false gives 0 and "合".
				lanleTor.ICpApi iCpApi = new CpApi ();
				foreach (CLottDataItem item in data) {
					int v = iCpApi.IsPrimeNumber (item.LottNumb.Sum ()) ? 1 : (0);
					var a = new zalvaVia.ClassTypes.SChartResultData () { XLabel = item.LottIssue, YValue = v, YLabel = v <= 0 ? "合" : "质" };
					ret.Add (a);
				}
			}
			return ret;
		}

		private List<zalvaVia.ClassTypes.SChartResultData> GetFirstNumberData (List<CLottDataItem> data)
		{
			// Only LottNumb[0] is charted, so every projected item must hold at least one number.
			return data.Select (a => new zalvaVia.ClassTypes.SChartResultData () { XLabel = a.LottIssue, YValue = a.LottNumb [0], YLabel = a.LottNumb [0].ToString () }).ToList ();
		}

		private List<zalvaVia.ClassTypes.SChartResultData> GetBigSmallData (List<CLottDataItem> data)
		{
			List<zalvaVia.ClassTypes.SChartResultData> ret = new List<zalvaVia.ClassTypes.SChartResultData> ();
			string analy = zalvaVia.App.IndexTrendProject.AnalyPositionItem.Name.ToString ();
			foreach (CLottDataItem item in data) {
				// Values below 6 give 0 and "小". For example, 5 gives "小" and 6 gives "大".
				int v = item.LottNumb [0] < 6 ? 0 : 1;
				var a = new zalvaVia.ClassTypes.SChartResultData () { XLabel = item.LottIssue, YValue = v, YLabel = v <= 0 ? "小" : "大" };
				ret.Add (a);
			}
			return ret;
		}

		private List<zalvaVia.ClassTypes.SChartResultData> GetOddEvenData (List<CLottDataItem> data)
		{
			List<zalvaVia.ClassTypes.SChartResultData> ret = new List<zalvaVia.ClassTypes.SChartResultData> ();
			string analy = zalvaVia.App.IndexTrendProject.AnalyPositionItem.Name.ToString ();
			foreach (CLottDataItem item in data) {
				// Even values give 0 and "双", odd values give 1 and "单". For example, 7 gives 1
				// and "单".
				int v = item.LottNumb [0] % 2 == 0 ? 0 : 1;
				var a = new zalvaVia.ClassTypes.SChartResultData () { XLabel = item.LottIssue, YValue = v, YLabel = v <= 0 ? "双" : "单" };
				ret.Add (a);
			}
			return ret;
		}

		private List<zalvaVia.ClassTypes.SChartResultData> GetPrimeCompositeData (List<CLottDataItem> data)
		{
			List<zalvaVia.ClassTypes.SChartResultData> ret = new List<zalvaVia.ClassTypes.SChartResultData> ();
			string analy = zalvaVia.App.IndexTrendProject.AnalyPositionItem.Name.ToString ();
			lanleTor.ICpApi iCpApi = new CpApi ();
			foreach (CLottDataItem item in data) {
				int v = iCpApi.IsPrimeNumber (item.LottNumb [0]) ? 1 : (0);
				var a = new zalvaVia.ClassTypes.SChartResultData () { XLabel = item.LottIssue, YValue = v, YLabel = v <= 0 ? "合" : "质" };
				ret.Add (a);
			}
			return ret;
		}

		private List<zalvaVia.ClassTypes.SChartResultData> GetModThreeData (List<CLottDataItem> data)
		{
			List<zalvaVia.ClassTypes.SChartResultData> ret = new List<zalvaVia.ClassTypes.SChartResultData> ();
			int m = 3;       // 三等分

			int v = 0;
			foreach (CLottDataItem item in data) {
				// The remainder is 0, 1 or 2 for non-negative numbers. For example, 8 % 3 is 2.
				v = item.LottNumb [0] % m;
				var a = new zalvaVia.ClassTypes.SChartResultData () { XLabel = item.LottIssue, YValue = v, YLabel = v.ToString () };
				ret.Add (a);
			}
			return ret;
		}

		private List<zalvaVia.ClassTypes.SChartResultData> GetModData (List<CLottDataItem> data)
		{
			// "四" is tested first, so a name holding both characters uses 4. Any other name keeps
			// 5. For example, 13 % 4 gives 1.
			int m = 5;
			string analy = zalvaVia.App.IndexTrendProject.AnalyPositionItem.Name.ToString ();
			if (analy.Contains ("四")) {
				m = 4;
			} else if (analy.Contains ("五")) {
				m = 5;
			}

			List<zalvaVia.ClassTypes.SChartResultData> ret = new List<zalvaVia.ClassTypes.SChartResultData> ();

			int v = 0;
			foreach (CLottDataItem item in data) {
				v = item.LottNumb [0] % m;
				var a = new zalvaVia.ClassTypes.SChartResultData () { XLabel = item.LottIssue, YValue = v, YLabel = v.ToString () };
				ret.Add (a);
			}
			return ret;
		}

		private List<zalvaVia.ClassTypes.SChartResultData> GetSumData (List<CLottDataItem> data)
		{
			return data.Select (i => new { name = i, val = i.LottNumb.Sum () }).Select (a => new zalvaVia.ClassTypes.SChartResultData () { XLabel = a.name.LottIssue, YValue = a.val, YLabel = a.val.ToString () }).ToList ();
		}

		private List<zalvaVia.ClassTypes.SChartResultData> GetSumTailData (List<CLottDataItem> data)
		{
			// Takes the last decimal digit of the sum through its text form. For example, a sum of
			// 23 gives "23", then '3', then 3, the same as 23 % 10.
			return data.Select (i => new { name = i, val = Int32.Parse (i.LottNumb.Sum ().ToString ().Last ().ToString ()) }).Select (a => new zalvaVia.ClassTypes.SChartResultData () { XLabel = a.name.LottIssue, YValue = a.val, YLabel = a.val.ToString () }).ToList ();
		}

		/// <summary>
		/// Compares the first two projected numbers, so each item must hold at least two.
		/// </summary>
		private List<zalvaVia.ClassTypes.SChartResultData> GetDragonTigerData (List<CLottDataItem> data)
		{
			List<zalvaVia.ClassTypes.SChartResultData> ret = new List<zalvaVia.ClassTypes.SChartResultData> ();
			int qu = 0;
			foreach (CLottDataItem item in data) {
				int v1 = item.LottNumb [0];
				int v2 = item.LottNumb [1];
				string labelVal;
				// Only a strictly larger first number gives "龙" and 1. Equal numbers fall to "虎"
				// and 0.
				if (v1 > v2) {
					qu = 1;
					labelVal = "龙";
				} else {
					qu = 0;
					labelVal = "虎";
				}
				var a = new zalvaVia.ClassTypes.SChartResultData () { XLabel = item.LottIssue, YValue = qu, YLabel = labelVal };
				ret.Add (a);
			}
			return ret;
		}
	}
}
