/*
 * Builds one chart series for the index-trend view from the recent lottery draws. Start takes a
 * window of draws ending before the latest few, formats it for the chosen analysis position, then
 * picks one of nine mapper methods by the selected item's group. Each mapper turns every draw into
 * one point: the issue is the X label, and a derived number and its label are the Y. Most mappers
 * read only the first number of the draw, HeZhi and HeWei use the sum of all numbers, and LongHu
 * compares the first two.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zenleNo.Classs;
using zalvaVia;
using zalvaVia.ClassTypes;
using zenleNo.Structs;
using lanleTor;
using zenleNo.KL10.Enums;

namespace elvaDex.ChartAnaly.IndexTrend
{
  internal class KL10
  {
    /// <summary>
    /// The title, issue range and points all come from the shared App.IndexTrendProject settings,
    /// so those settings must be set before calling.
    /// </summary>
    internal SChartAnalyResult Start()
    {
      // 获取大方向（用来过滤数据）
      var bigDir = PublicExtendedFun.ToAnalyPosition(App.IndexTrendProject.AnalyPositionItem.Name);
      // 开始处理开始位置
      var startIndex = App.AppCoreProject.LotteryData.Count - (App.IndexTrendProject.SumDataCount + App.IndexTrendProject.DelayDataCount);
      // 获取近期总和数据
      var sumLottData = ExtendedFun.FormatLottData(App.AppCoreProject.LotteryData.GetRange(startIndex, App.IndexTrendProject.SumDataCount), bigDir, 7);
      // 开始期
      var startIssue = sumLottData.First().LottIssue;
      // 结束期
      var lastIssue = sumLottData.Last().LottIssue;
      // 返回的数据
      var resultTable = new List<SChartResultData>();
      // 开始验证分析位置
      switch ((EChoiceItemList_Group)App.IndexTrendProject.AnalyPositionItem.GroupItem.GroupName)
      {
        // If the group matches none of these cases, resultTable stays the empty list created
        // above, and the result still carries the title and issue range.
        case EChoiceItemList_Group.DinWeiDan:
          resultTable = DinWeiDan(sumLottData);
          break;
        case EChoiceItemList_Group.DaXiao:
          resultTable = DaXiao(sumLottData);
          break;
        case EChoiceItemList_Group.DanShuang:
          resultTable = DanShuang(sumLottData);
          break;
        case EChoiceItemList_Group.ZhiHe:
          resultTable = ZhiHe(sumLottData);
          break;
        case EChoiceItemList_Group.LouSou:
          resultTable = LouSou(sumLottData);
          break;
        case EChoiceItemList_Group.RuShou:
          resultTable = RuShou(sumLottData);
          break;
        case EChoiceItemList_Group.HeZhi:
          resultTable = HeZhi(sumLottData);
          break;
        case EChoiceItemList_Group.HeWei:
          resultTable = HeWei(sumLottData);
          break;
        case EChoiceItemList_Group.LongHu:
          resultTable = LongHu(sumLottData);
          break;
      }

      // 分析返回结果集
      var result = new SChartAnalyResult();
      result.Title = App.IndexTrendProject.AnalyPositionItem.Name.ToDescription();
      result.StartIssue = startIssue;
      result.LastIssue = lastIssue;
      result.ResultData = resultTable;
      result.Error = null;
      return result;
    }
    private List<SChartResultData> DinWeiDan(List<CLottDataItem> sourceData)
    {
      // Plots the first number itself, so the Y range is the range of that number.
      return sourceData.Select(i => new SChartResultData()
      {
        XLabel = i.LottIssue,
        YValue = i.LottNumb[0],
        YLabel = i.LottNumb[0].ToString()
      }).ToList();
    }
    private List<SChartResultData> DaXiao(List<CLottDataItem> sourceData)
    {
      var table = new List<SChartResultData>();
      foreach (var item in sourceData)
      {
        // The first number splits at 11: 10 gives 0 with the label "小", and 11 gives 1 with the
        // label "大".
        var yValue = item.LottNumb.First() < 11 ? 0 : 1;
        table.Add(new SChartResultData()
        {
          XLabel = item.LottIssue,
          YValue = yValue,
          YLabel = yValue <= 0 ? "小" : "大"
        });
      }
      return table;
    }
    private List<SChartResultData> DanShuang(List<CLottDataItem> sourceData)
    {
      var table = new List<SChartResultData>();
      foreach (var item in sourceData)
      {
        // Even numbers give 0 ("双") and odd numbers give 1 ("单"); for example, 7 gives 1.
        var yValue = item.LottNumb.First() % 2 == 0 ? 0 : 1;
        table.Add(new SChartResultData()
        {
          XLabel = item.LottIssue,
          YValue = yValue,
          YLabel = yValue <= 0 ? "双" : "单"
        });
      }
      return table;
    }
    private List<SChartResultData> ZhiHe(List<CLottDataItem> sourceData)
    {
      var table = new List<SChartResultData>();
      ICpApi api = new CpApi();
      foreach (var item in sourceData)
      {
        // A prime first number gives 1 ("质"); any other number gives 0 ("合").
        var yValue = api.IsPrimeNumber(item.LottNumb.First()) ? 1 : 0;
        table.Add(new SChartResultData()
        {
          XLabel = item.LottIssue,
          YValue = yValue,
          YLabel = yValue <= 0 ? "合" : "质"
        });
      }
      return table;
    }
    private List<SChartResultData> LouSou(List<CLottDataItem> sourceData)
    {
      var table = new List<SChartResultData>();
      var x = 3;
      var yValue = 0;
      foreach (var item in sourceData)
      {
        // The remainder by 3 is always 0, 1 or 2; for example, 7 gives 1.
        yValue = item.LottNumb.First() % x;
        table.Add(new SChartResultData()
        {
          XLabel = item.LottIssue,
          YValue = yValue,
          YLabel = yValue.ToString()
        });
      }
      return table;
    }
    private List<SChartResultData> RuShou(List<CLottDataItem> sourceData)
    {
      // The divisor is 5 unless the item name contains "RuSi", which gives 4; for example, 9 then
      // gives 1 instead of 4.
      var x = 5;
      var type = App.IndexTrendProject.AnalyPositionItem.Name.ToString();
      if (type.Contains("RuSi"))
        x = 4;
      else if (type.Contains("RuWu"))
        x = 5;

      var table = new List<SChartResultData>();
      var yValue = 0;
      foreach (var item in sourceData)
      {
        yValue = item.LottNumb.First() % x;
        table.Add(new SChartResultData()
        {
          XLabel = item.LottIssue,
          YValue = yValue,
          YLabel = yValue.ToString()
        });
      }
      return table;
    }
    private List<SChartResultData> HeZhi(List<CLottDataItem> sourceData)
    {
      // The Y value is the sum of every number in the draw, so its range grows with the count of
      // numbers.
      return sourceData.Select(a => new
      {
        item = a,
        val = a.LottNumb.Sum()
      }).Select(a => new SChartResultData()
      {
        XLabel = a.item.LottIssue,
        YValue = a.val,
        YLabel = a.val.ToString()
      }).ToList();
    }
    private List<SChartResultData> HeWei(List<CLottDataItem> sourceData)
    {
      return sourceData.Select(a => new
      {
        item = a,
        val = int.Parse(a.LottNumb.Sum().ToString().Last().ToString())
      }).Select(a => new SChartResultData()
      {
        XLabel = a.item.LottIssue,
        YValue = a.val,
        YLabel = a.val.ToString()
      }).ToList();
    }
    private List<SChartResultData> LongHu(List<CLottDataItem> sourceData)
    {
      var table = new List<SChartResultData>();
      // These two are set again on every pass of the loop, so no value carries over between draws.
      var yValue = 0;
      string yLabel = string.Empty;
      foreach (var item in sourceData)
      {
        var x1 = item.LottNumb[0];
        var x2 = item.LottNumb[1];
        // A tie between the first two numbers falls to 0 ("虎"), like any case where the first is
        // smaller.
        if (x1 > x2)
        {
          yValue = 1;
          yLabel = "龙";
        }
        else 
        {
          yValue = 0;
          yLabel = "虎";
        }
        table.Add(new SChartResultData()
        {
          XLabel = item.LottIssue,
          YValue = yValue,
          YLabel = yLabel
        });
      }
      return table;
    }
  }
}
