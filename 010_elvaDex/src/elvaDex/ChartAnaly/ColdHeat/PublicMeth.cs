/*
 * Counts how often each number appears in a window of past lottery draws, at the positions picked
 * in the cold/heat settings, and returns those counts as chart data. The window holds sumDataCount
 * draws and ends delayDataCount draws before the newest. Counts are sorted ascending only for the
 * ColdHeat sort option, and any exception yields a generic error result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zalvaVia;
using zenleNo.Enums;
using zalvaVia.ClassTypes;
using zenleNo.Classs;
using elvaDex.FunHelper;

namespace elvaDex.ChartAnaly.ColdHeat
{
    /// <summary>
    /// 冷热对比分析
    /// </summary>
    class PublicMeth
    {

        /// <summary>
        /// 开始分析
        /// </summary>
        internal SChartAnalyResult Start()
        {
            // With no selected position there is nothing to count, so the method returns an error
            // before touching draw data.
            if (App.ColdHeatProject.AnalyPositionItems == null || App.ColdHeatProject.AnalyPositionItems.Count <= 0)
            {
                return new SChartAnalyResult { Error = "当前未选择分析位置，请点击基础配置-按钮进行分析位置设置" };
            }
            try
            {
                // Each selected item can expand to several positions, so they are flattened into
                // one list.
                var posList = App.ColdHeatProject.AnalyPositionItems.Select(a => a.ToAnalyPosition()).SelectMany(a => a).Select(a => a).ToList();
                var sumDataCount = App.ColdHeatProject.SumDataCount;//汇总数据期数
                var delayDataCount = App.ColdHeatProject.DelayDataCount;//延迟数据期数
                // Example: 100 draws, sum 30, delay 5 gives start 65, so draws 65–94 are analysed
                // and the newest 5 skipped.
                var sumStartIndex = App.AppCoreProject.LotteryData.Count - (sumDataCount + delayDataCount);//汇总起始行
                var lottList = App.AppCoreProject.LotteryData.GetRange(sumStartIndex, sumDataCount);//获取待分析数据
                var resultData = lottList.FormatLottData(posList);
                var startIssue = resultData.First().LottIssue;
                var lastIssue = resultData.Last().LottIssue;
                var dictGameTypeGroup = FunHelper.FunHelper.GetGameTypeGroupInfo(App.AppCoreProject.GameTypeGroup);//取游戏玩法组信息
                 
                for (int i = 0; i < resultData.Count; i++)
                {
                    foreach (var lt in resultData[i].LottNumb)
                    {
                        // The dictionary indexer throws if a drawn number is not one of its keys;
                        // the catch below returns the generic error.
                        dictGameTypeGroup[lt]++;
                    }
                }
                
                var sRetnData = new List<SChartResultData>();

                foreach (KeyValuePair<int, int> kvp in dictGameTypeGroup)
                {
                    sRetnData.Add(new SChartResultData { XLabel = kvp.Key.ToString(), YValue = kvp.Value, YLabel = kvp.Value.ToString() });
                }
                switch (App.ColdHeatProject.DataSort)
                {
                    case EDataSost.ColdHeat:
                        // Any other DataSort keeps the dictionary's enumeration order.
                        sRetnData = sRetnData.OrderBy(a => a.YValue).ToList();
                        break;
                }
                
                // The title strips "号码" from each position name and appends it once at the end.
                return new SChartAnalyResult
                {
                    Title = (string.Join("、", App.ColdHeatProject.AnalyPositionItems.Select(a => a.ToDescription()))).Replace("号码","") + "号码",
                    StartIssue = startIssue,
                    LastIssue = lastIssue,
                    AnalyDataCount = resultData.Count,
                    ResultData = sRetnData,
                    Error = null
                };
                
            }
            catch (Exception ex)
            {
                // The exception detail is discarded; callers only see that an error occurred.
                return new SChartAnalyResult { Error = "分析过程出错" };
            }
        }
    }
}
