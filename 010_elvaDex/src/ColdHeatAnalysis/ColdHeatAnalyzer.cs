/*
 * Counts how often each number appears at the configured ball positions over a window of past
 * draws. Position settings and draw history come from shared application state. The window skips
 * the newest delayed draws, and each draw is cut down to the chosen positions. The counts become
 * chart points, optionally sorted by count, and are returned with the window's first and last
 * issues and a title. Failures come back as an error code in the result rather than as an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ColdHeatAnalysis
{
    // 冷热分析方法集合类
    internal class ColdHeatAnalyzer
    {
        /// <summary>
        /// 获取分析结果
        /// </summary>
        /// <returns>当获取数据失败时可通过返回的错误类型判断错误类型</returns>
        internal zalvaVia.ClassTypes.SChartAnalyResult BuildAnalysis()
        {
            zalvaVia.ClassTypes.SChartAnalyResult returnValue;
            // With no positions configured there is nothing to count, so a position-setting
            // warning is returned instead.
            if (zalvaVia.App.ColdHeatProject.AnalyPositionItems != null && zalvaVia.App.ColdHeatProject.AnalyPositionItems.Count > 0)
            {
                // The window starts at Count − SumDataCount − DelayDataCount: with 100 draws, 30
                // summed and 5 delayed, it covers indices 65–94. A negative start throws and lands
                // in the catch below, as does an empty window (First throws) or a number that has
                // no bucket.
                try
                {
                    // 获取分析位置
                    var analyPosition = zalvaVia.App.ColdHeatProject.AnalyPositionItems.Select(a => a.ToAnalyPosition()).SelectMany(a => a, (a, b) => b).ToList();
                    // 选取开奖数据（去除延迟期数）
                    var lottData = zalvaVia.App.AppCoreProject.LotteryData.GetRange(zalvaVia.App.AppCoreProject.LotteryData.Count - zalvaVia.App.ColdHeatProject.SumDataCount - zalvaVia.App.ColdHeatProject.DelayDataCount, zalvaVia.App.ColdHeatProject.SumDataCount);
                    // 处理为需要的分析
                    List<zenleNo.Classs.CLottDataItem> lottDataAnaly = LotteryUtilities.LotteryExtensions.ProjectNumbers(lottData, analyPosition);
                    // 起始期数
                    var startIssue = (string)lottDataAnaly.First().LottIssue;
                    // 结束期数
                    var lastIssue = (string)lottDataAnaly.Last().LottIssue;
                    // 分析数据
                    Dictionary<int, int> analyData = NumberBuckets.NumberBucketFactory.CreateBuckets(zalvaVia.App.AppCoreProject.GameTypeGroup);
                    for (int i = 0; i < lottDataAnaly.Count; i++)
                    {
                        foreach (var it in lottDataAnaly[i].LottNumb)
                        {
                            // Each occurrence adds one to that number's bucket; buckets are
                            // created up front per game type group, so numbers never drawn still
                            // appear as zero-count points.
                            analyData[it] += 1;
                        }
                    }
                    // 输出结果到图表数据集
                    List<zalvaVia.ClassTypes.SChartResultData> chartData = new List<zalvaVia.ClassTypes.SChartResultData>();
                    foreach (var it in analyData)
                    {
                        chartData.Add(new zalvaVia.ClassTypes.SChartResultData()
                        {
                            XLabel = it.Key.ToString(),
                            YValue = it.Value,
                            YLabel = it.Value.ToString(),
                        });
                    }
                    // OrderBy and OrderByDescending are stable, so numbers with equal counts keep
                    // bucket order; None keeps bucket order entirely.
                    switch (zalvaVia.App.ColdHeatProject.DataSort)
                    {
                        case zenleNo.Enums.EDataSost.None:
                            break;
                        case zenleNo.Enums.EDataSost.Descending:
                            chartData = chartData.OrderByDescending(a => a.YValue).ToList();
                            break;
                        case zenleNo.Enums.EDataSost.Ascending:
                            chartData = chartData.OrderBy(a => a.YValue).ToList();
                            break;
                    }
                    // The title joins the position descriptions with 、, strips 第 and appends a
                    // fixed suffix.
                    returnValue = new zalvaVia.ClassTypes.SChartAnalyResult()
                    {
                        Title = string.Join("、", zalvaVia.App.ColdHeatProject.AnalyPositionItems.Select(a => a.ToDescription())).Replace("第", "") + "球出현次數",
                        StartIssue = startIssue,
                        LastIssue = lastIssue,
                        AnalyDataCount = lottDataAnaly.Count,
                        ResultData = chartData,
                        Error = null,
                    };
                }
                catch (Exception)
                {
                    // Any exception during calculation becomes the calculation-failed error, with
                    // no chart fields filled.
                    returnValue = new zalvaVia.ClassTypes.SChartAnalyResult() { Error = zalvaVia.ErrorInfo.EAEO_66ColdCalcFailed };
                }
            }
            else
            {
                returnValue = new zalvaVia.ClassTypes.SChartAnalyResult() { Error = zalvaVia.ErrorInfo.EAEO_49WarnColdSetPos };
            }
            return returnValue;
        }

    }
}
