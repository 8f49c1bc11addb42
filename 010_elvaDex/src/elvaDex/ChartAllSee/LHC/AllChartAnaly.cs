/*
 * Builds the rows of a number-distribution trend chart for draws whose numbers run 1 to 49, and
 * stores them in the shared cache for the chosen chart. Each draw becomes one row. Its
 * distribution cells are derived from the previous row's per-number counters, so the rows form a
 * chain that starts from an all-zero seed. After the draw rows come five forecast rows, either
 * blank or cloned from the prior cache, and then three summary rows computed over the whole chain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zalvaVia;
using zenleNo.Classs;
using zenleNo.LHC.Classs;
using zenleNo.LHC.Enums;
using lanleTor;

namespace elvaDex.ChartAllSee.LHC
{
    class AllChartAnaly
    {
        /// <summary>
        /// 用于生成号码分布走势数据
        /// </summary>
        /// <param name="waitData"></param>
        internal void StartAnaly(EChoiceAnalyChart eChoiceItem, List<CLottDataItem> waitData)
        {
            #region -处理开奖数据-
            var analyData = new List<CAllChart>();
            var item = new CAllChart();
            //所有开奖归类球hash
            var allNumbHash = Enumerable.Range(1, 49).Select(a => a.ToString().PadLeft(2,'0')).ToList();
            var alltHashNumb = new List<int[]>() { new int[49] };
            int[] indexNumb = new int[0];
            ChartBindData bind = new ChartBindData();

            foreach (var draw in waitData)
            {
                item = new CAllChart();
                item.LottNumb = (ChartLottNumber)AnalyHelper.GetFormatLottery(draw, 7, true);
                //处理特码，屏蔽特码式样
                string[] nubeSplit = item.LottNumb.Nmuber.Split(',');
                // When the formatted string has seven or more parts, the first six are kept and
                // the last part is joined with a hash, so "01,02,03,04,05,06,07" becomes
                // "01,02,03,04,05,06#07".
                if (nubeSplit.Length >= 7)
                    item.LottNumb.Nmuber = string.Join(",", nubeSplit.Take(6)) + "#" + nubeSplit.Last();
                //处理正选号码正态
                indexNumb = AnalyHelper.SetLottNumbHash(allNumbHash, alltHashNumb.Last().ToArray(), draw.LottNumb.Select(a=>(a - 1)).ToList(), out bind);
                alltHashNumb.Add(indexNumb);
                item.LottNumbHash = bind;
                analyData.Add(item);
            }
            #endregion

            #region -统计正态、遗漏、连出-
            // Drops the zero seed so the summary rows below are computed over real draws only.
            alltHashNumb.RemoveAt(0);
            // This method's cached output ends with five forecast rows and three summary rows.
            // With at least eight cached rows, indexes Count-8 to Count-4 are therefore the
            // previous forecast rows, and these are cloned and kept in place of blank ones.
            if (App.AllSeeProject.IsUserRecord && App.AllSeeProject.AnalyDataDic[eChoiceItem].Count >= 8)
            {
                for (int i = App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 8; i < App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 3; i++)
                    analyData.Add((CAllChart)((CAllChart)App.AllSeeProject.AnalyDataDic[eChoiceItem][i]).Clone());
            }
            else
            {
                var forecastDis = new List<string>() { "单注", "两注", "三注", "四注", "五注" };
                // The forecast rows get one cell per number, 0 to 48.
                var allSizeList = Enumerable.Range(0, allNumbHash.Count).Select(a=>a).ToList();
                for (int i = 0; i < 5; i++)
                {
                    item = new CAllChart();
                    item.LottNumb = new ChartLottNumber() { Nmuber = string.Format("{0}注", forecastDis[i]), IsMerge = true };
                    item.LottNumbHash = AnalyHelper.ForecastFormat(allSizeList, true);
                    analyData.Add(item);
                }
            }
            item = new CAllChart();
            item.LottNumb = new ChartLottNumber() { Nmuber = "出现次数", IsMerge = true };
            item.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(alltHashNumb));
            analyData.Add(item);
            item = new CAllChart();
            item.LottNumb = new ChartLottNumber() { Nmuber = "最大连出", IsMerge = true };
            item.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(alltHashNumb));
            analyData.Add(item);
            item = new CAllChart();
            item.LottNumb = new ChartLottNumber() { Nmuber = "最大遗漏", IsMerge = true };
            item.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(alltHashNumb));
            analyData.Add(item);
            #endregion

            //移除所有的走势图缓存数据
            App.AllSeeProject.AnalyDataDic[eChoiceItem].Clear();
            for (int i = 0; i < analyData.Count; i++)
                App.AllSeeProject.AnalyDataDic[eChoiceItem].Add(analyData[i]);
        }
    }
}
