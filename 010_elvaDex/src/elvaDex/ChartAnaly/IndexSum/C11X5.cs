/*
 * Builds bar-chart data showing how often draws fall into each category over a window of past
 * lottery draws. Start reads the current selection from App.IndexSumProject, cuts the window out
 * of App.AppCoreProject.LotteryData, formats it, and hands it to one counting method picked by the
 * selection's group. Each counting method tallies the draws into a fixed set of buckets and
 * returns one SChartResultData per bucket: XLabel names the bucket, and YValue and YLabel hold its
 * count. Start then optionally reorders the buckets by count and wraps them with a title and the
 * first and last issue of the window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using zalvaVia;
using zalvaVia.ClassTypes;
using lanleTor;
using zenleNo.Classs;
using zenleNo.Structs;
using zenleNo.Enums;
using zenleNo.C11X5.Enums;

namespace elvaDex.ChartAnaly.IndexSum
{
	
	/// <summary>
	/// Holds no state of its own; every method reads the shared App.IndexSumProject settings.
	/// </summary>
	internal class C11X5
	{
		/// <summary>
		/// Needs the window to hold at least one draw, because the calls to First and Last throw on
		/// an empty list; Error is always set to null.
		/// </summary>
		internal SChartAnalyResult Start()
		{
			#region getStartLastIssue			
			
			var analyPosition = PublicExtendedFun
								  .ToAnalyPosition(App.IndexSumProject
								  .AnalyPositionItem
								  .Name);
			// The window skips the newest DelayDataCount draws, e.g. 100 draws with SumDataCount
			// 30 and DelayDataCount 10 give start 60, so draws 60 to 89 are counted.
			var start = App.AppCoreProject
							 .LotteryData.Count - (App.IndexSumProject.SumDataCount + App.IndexSumProject.DelayDataCount);
			var lottData = App.AppCoreProject
							  .LotteryData
							  .GetRange(start, App.IndexSumProject.SumDataCount)
							  .FormatLottData(analyPosition, 7);
			// Issues are read after formatting, so they describe the same draws the counters see.
			var start_Issue = lottData.First().LottIssue;
			var last_Issue = lottData.Last().LottIssue;
			
			#endregion
			
		    var result = new List<SChartResultData>();
		    
		    // A group with no case here leaves result as the empty list created above.
		    switch((EChoiceItemList_Group)App.IndexSumProject
		    			 .AnalyPositionItem
		    			 .GroupItem
		    			 .GroupName)
		    {
		    		case EChoiceItemList_Group.DinWeiDan:
		    			result = DinWeiDan(lottData);
		    			break;
		    			
	    			case EChoiceItemList_Group.ZongHe:
	    				result = ZongHe(lottData);
	    				break;
	    				
	    			case EChoiceItemList_Group.DaXiao:
	    				result = DaXiao(lottData);
	    				break;
	    				
    				case EChoiceItemList_Group.DanShuang:
    					result = DanShuang(lottData);
    					break;
    					
					case EChoiceItemList_Group.ZhiHe:
						result = ZhiHe(lottData);
						break;
				
					case EChoiceItemList_Group.LouSou:
						result = LouSou(lottData);
						break;
						
					case EChoiceItemList_Group.RuShou:
						result = RuShou(lottData);
						break;
						
					case EChoiceItemList_Group.HeZhi:
						result = HeZhi(lottData);
						break;
						
					case EChoiceItemList_Group.HeWei:
						result = HeWei(lottData);
						break;
						
					case EChoiceItemList_Group.LongHu:
						result = LongHu(lottData);
						break;
		    }
		    
		    // Number order keeps the bucket order built by the counter; ColdHeat sorts ascending
		    // by count, so the least frequent bucket comes first and tied buckets keep their
		    // original order.
		    if( App.IndexSumProject.DataSort != EDataSost.Number )
		    	switch( App.IndexSumProject.DataSort ) 
		    	{
		    		case EDataSost.ColdHeat:
		    			result = result.OrderBy(value => value.YValue).ToList();
		    			break;
		    	}
		    
		    var data = new SChartAnalyResult();
		    data.Title = PublicExtendedFun.ToDescription(App.IndexSumProject.AnalyPositionItem.Name);
		    data.StartIssue = start_Issue;
		    data.LastIssue = last_Issue;
		    data.ResultData = result;
		    data.Error = null;
		    
		    return data;
		}
		
		#region General
		
		/// <summary>
		/// Reads the exact choice item rather than the group, so the same draws can be bucketed by
		/// sum size, sum parity or sum last digit; any other choice item returns an empty list.
		/// </summary>
		private List<SChartResultData> ZongHe(List<CLottDataItem> sourceData)
		{
			var ChoiceItem = (EChoiceItemList)App.IndexSumProject.AnalyPositionItem.Name;
			var data = new List<SChartResultData>();
			
			if( ChoiceItem == EChoiceItemList.ZongHe_HeDaXiao )
			{
				var da_xiao = Enumerable.Range(0, 2).Select(calc => 0).ToList();
				
				foreach(var result in sourceData)
				{
					var isM = result.LottNumb.Sum();
					// A sum of 29 or less counts as small in slot 0, e.g. 29 goes to 小 and 30 goes
					// to 大.
					var index = isM <= 29 ? 0 : 1;
     				da_xiao[index]++;
				}
				
				for(var i=0; i<da_xiao.Count; i++)
					data.Add( new SChartResultData{ XLabel = i > 0 ? "大" : "小", YValue = da_xiao[i], YLabel = da_xiao[i].ToString() } );
			}
			
			else if( ChoiceItem == EChoiceItemList.ZongHe_HeDanShuang )
			{
				var dan_shuang = Enumerable.Range(0, 2).Select(calc => 0).ToList();
				
				foreach(var result in sourceData)
				{
					// Slot 0 holds even sums and is labelled 双; odd sums go to slot 1, labelled 单.
					var index = result.LottNumb.Sum() % 2 == 0 ? 0 : 1;
	 				dan_shuang[index]++;
				}
	
				for(var i=0; i<dan_shuang.Count; i++)
					data.Add( new SChartResultData{ XLabel = i > 0 ? "单" : "双", YValue = dan_shuang[i], YLabel = dan_shuang[i].ToString() } );
				
			}
			
			else if( ChoiceItem == EChoiceItemList.ZongHe_WeiDaXiao )
			{
				
				var wei_daXiao = Enumerable.Range(0, 2).Select(calc => 0).ToList();
				
				foreach(var result in sourceData)
				{
					var sum = result.LottNumb.Sum();
					// Only the last decimal digit of the sum matters, e.g. a sum of 37 gives 7,
					// which goes to 大; 24 gives 4, which goes to 小.
					var index = int.Parse( sum.ToString().Last().ToString() ) <= 4 ? 0 : 1;
     				
     				wei_daXiao[index]++;
				}
				
				for(var i=0; i<wei_daXiao.Count; i++)
					data.Add( new SChartResultData{ XLabel = i > 0 ? "大" : "小", YValue = wei_daXiao[i], YLabel = wei_daXiao[i].ToString() } );
			}
			
		    return data;
		}
		
		/// <summary>
		/// Counts the first number of each draw into 11 slots, one for each number from 1 to 11.
		/// </summary>
		private List<SChartResultData> DinWeiDan(List<CLottDataItem> sourceData)
		{
		    var sum = Enumerable.Range(0, 11).Select(calc => 0).ToList();
		    
		    // Number n lands in slot n-1, so a first number outside 1 to 11 throws an out-of-range
		    // error.
		    for( var i=0; i<sourceData.Count; i++ )
		    	sum[sourceData[i].LottNumb[0]-1] += 1;
		    
		    var result = new List<SChartResultData>();
		    
		    for( var i=0; i<sum.Count; i++ )
		    	result.Add( new SChartResultData{XLabel = (i+1).ToString(), YValue = sum[i], YLabel = sum[i].ToString() } );
			
			
		    return result;
		}
		
		/// <summary>
		/// Buckets each draw by its first number only.
		/// </summary>
		private List<SChartResultData> DaXiao(List<CLottDataItem> sourceData)
		{
			var count = Enumerable.Range(0, 2).Select(calc => 0).ToList();
			
			var name = App.IndexSumProject.AnalyPositionItem.Name.ToString();
			
			foreach( var value in sourceData )
			{
				// 1 to 5 count as small in slot 0; anything above 5 counts as large.
				var index = value.LottNumb.First() <= 5 ? 0 : 1;
				count[index] += 1;
			}

			var result = new List<SChartResultData>();
			
			for( var i=0; i<count.Count; i++ )
				result.Add( new SChartResultData{XLabel = i > 0 ? "大" : "小", YValue = count[i], YLabel = count[i].ToString() } );
			
			return result;
		}
		
		/// <summary>
		/// Buckets each draw by the parity of its first number only.
		/// </summary>
		private List<SChartResultData> DanShuang(List<CLottDataItem> sourceData)
		{
			var count = Enumerable.Range(0, 2).Select(calc => 0).ToList();
			
			var name = App.IndexSumProject.AnalyPositionItem.Name.ToString();
			
			foreach( var value in sourceData )
			{
				// Even first numbers go to slot 0, which is labelled 双.
				var index = value.LottNumb.First() % 2 == 0 ? 0 : 1;
				count[index] += 1;
			}

			var result = new List<SChartResultData>();
			
			for( var i=0; i<count.Count; i++ )
				result.Add( new SChartResultData{XLabel = i > 0 ? "单" : "双", YValue = count[i], YLabel = count[i].ToString() } );
			
			return result;
		}
		
		private List<SChartResultData> ZhiHe(List<CLottDataItem> sourceData)
		{
			var count = Enumerable.Range(0, 2).Select(calc => 0).ToList();
			
			var name = App.IndexSumProject.AnalyPositionItem.Name.ToString();
			
			lanleTor.ICpApi cpapi = new lanleTor.CpApi();
			
			foreach( var value in sourceData )
			{
				// Slot 0 collects first numbers that CpApi reports as prime; all others go to slot
				// 1.
				var index = cpapi.IsPrimeNumber(value.LottNumb.First()) ? 0 : 1;
				count[index] += 1;
			}

			var result = new List<SChartResultData>();
			
			for( var i=0; i<count.Count; i++ )
				result.Add( new SChartResultData{XLabel = i > 0 ? "合" : "质", YValue = count[i], YLabel = count[i].ToString() } );
			
			return result;
		}
		
		/// <summary>
		/// Buckets each draw by the remainder of its first number divided by 3.
		/// </summary>
		private List<SChartResultData> LouSou(List<CLottDataItem> sourceData)
		{
			var count = Enumerable.Range(0, 3).Select(calc => 0).ToList();
			var max = 3;
			var index = 0;
			
			for( var i=0; i<sourceData.Count; i++ ) 
			{
				// For example, a first number of 8 gives remainder 2, so it is counted in the
				// bucket labelled "2".
				index = sourceData[i].LottNumb.First() % max;
		    	count[index] += 1;
			}
		    
		    var result = new List<SChartResultData>();
		    
		    for( var i=0; i<count.Count; i++ )
		    	result.Add( new SChartResultData{ XLabel = i.ToString(), YValue = count[i], YLabel = count[i].ToString() } );
			
			
		    return result;
		}
		
		/// <summary>
		/// Buckets each draw by its first number modulo 4 or 5, depending on the selected item's
		/// name.
		/// </summary>
		private List<SChartResultData> RuShou(List<CLottDataItem> sourceData)
		{
			var max = 5;
			var type = App.IndexSumProject.AnalyPositionItem.Name.ToString();
			
			// Names containing neither "RuSi" nor "RuWu" keep the default of 5.
			if( type.Contains("RuSi") ) 
				max = 4;
			
			else if( type.Contains("RuWu") )
				max = 5;
			
		    var count = Enumerable.Range(0, max).Select(calc => 0).ToList();
		    var result_index = 0;
		    
		    for( var i=0; i<sourceData.Count; i++ ) 
		    {
		    	// For example, 11 with max 4 lands in bucket 3; the same 11 with max 5 lands in
		    	// bucket 1.
		    	result_index = sourceData[i].LottNumb.First() % max;
		    	count[result_index] += 1;
		    }
		    
		    var result = new List<SChartResultData>();
		    
		    for( var i=0; i<count.Count; i++ )
		    	result.Add( new SChartResultData{ XLabel = i.ToString(), YValue = count[i], YLabel = count[i].ToString() } );
		    
		    return result;
		}
		
		private List<SChartResultData> HeZhi(List<CLottDataItem> sourceData)
		{
			// The sum itself is the array index: one slot for each sum up to that of the highest
			// numbers (11, 10, ...), so 22 slots when each draw holds two numbers, 31 for three.
			int count = sourceData.First().LottNumb.Count;
			var sum_list = new int[count * 11 - count * (count - 1) / 2 + 1];
		    int sum;
		    
		    for( var i=0; i<sourceData.Count; i++ ) 
		    {
		    	sum = sourceData[i].LottNumb.Sum();
		    	
		    	// A sum larger than the highest-number total sized above would fall outside the
		    	// array and throw.
		    	sum_list[sum] += 1;
		    }
		    
		    var result = new List<SChartResultData>();
		    
		    // Every possible sum from 0 up gets a bar, including sums that cannot occur, which
		    // simply stay at 0.
		    for( var i=0; i<sum_list.Length; i++ )
		    	result.Add( new SChartResultData{ XLabel = i.ToString(), YValue = sum_list[i], YLabel = sum_list[i].ToString() } );
		    
			
		    return result;
		}
		
		/// <summary>
		/// Buckets each draw by the last decimal digit of the sum of its numbers, in 10 slots.
		/// </summary>
		private List<SChartResultData> HeWei(List<CLottDataItem> sourceData)
		{
		    var last_list = Enumerable.Range(0, 10).Select(calc => 0).ToList();
		    int sum;
		    int last_number;
		    
		    for( var i=0; i<sourceData.Count; i++ ) 
		    {
		    	sum = sourceData[i].LottNumb.Sum();
		    	var Str = sum.ToString();
		    	// For example, a sum of 23 yields "3", so slot 3 is incremented.
		    	last_number = int.Parse(Str.Last().ToString());
		    	
		    	last_list[last_number] += 1;
		    }
		    
		    var result = new List<SChartResultData>();
		    
		    for( var i=0; i<last_list.Count; i++ )
		    	result.Add( new SChartResultData{ XLabel = i.ToString(), YValue = last_list[i], YLabel = last_list[i].ToString() } );
		    
			
		    return result;
		}
		
		/// <summary>
		/// Compares the first two numbers of each draw, so every draw must hold at least two
		/// numbers.
		/// </summary>
		private List<SChartResultData> LongHu(List<CLottDataItem> sourceData)
		{
			var long_hu = Enumerable.Range(0, 2).Select(calc => 0).ToList();
			int result;
			
			for( var i=0; i<sourceData.Count; i++ )
			{
				var first = sourceData[i].LottNumb[0];
				var end = sourceData[i].LottNumb[1];
				result = 0;
				
				// Only a strictly larger first number counts as 龙; equal numbers fall to 虎 in slot
				// 0.
				if( first > end )
					result = 1;
				
				else result = 0;
				
				long_hu[result] += 1;
			}
			
			var data = new List<SChartResultData>();
			// Indexed by slot, so slot 0 is labelled 虎 and slot 1 is labelled 龙.
			var long_hu_value = new string[] {  "虎", "龙" };
			
			for(var i=0; i < long_hu.Count; i++)
			{
				data.Add( new SChartResultData()
				          {
				        	XLabel = long_hu_value[i],
							YValue = long_hu[i],
							YLabel = long_hu[i].ToString()
				          });
			}
			
			return data;
			
		}
		
		#endregion
		
	}
	
}
