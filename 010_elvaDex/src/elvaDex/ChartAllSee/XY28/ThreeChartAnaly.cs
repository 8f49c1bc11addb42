/*
 * Builds the rows of a trend chart for the chosen item and stores them in
 * App.AllSeeProject.AnalyDataDic. Each draw yields one row holding its formatted numbers, a hash
 * of all its digits, and a miss list for each of the first three digits. Four running lists carry
 * each column's state from draw to draw, and every step reads the previous array. After the draw
 * rows come five reused or forecast rows, then three summary rows built from the running lists,
 * and the stored list is then refilled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static zalvaVia.App;
using zalvaVia;
using zenleNo.Classs;
using zenleNo.XY28.Classs;
using zenleNo.XY28.Enums;

namespace elvaDex.ChartAllSee.XY28
{
    /// <summary>
    /// 走势图
    /// </summary>
    class ThreeChartAnaly
    {
        /// <summary>
        /// Each item's LottNumb needs at least three entries, because positions 0, 1 and 2 are
        /// read.
        /// </summary>
        internal void StartAnaly(EChoiceAnalyChart eChoiceItem, List<CLottDataItem> waitData)
        {
            var result = new List<CThreeChartAnaly>();
            var otherItem = new CThreeChartAnaly();
            var number = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();
            // Each list is seeded with one all-zero array, so the first draw has a previous row
            // for Last() to return.
            var hashListA = new List<int[]>() { new int[10] };
            var hashListB = new List<int[]>() { new int[10] };
            var hashListC = new List<int[]>() { new int[10] };
            var hashListD = new List<int[]>() { new int[10] };
            var tempList2 = new int[10];
            ChartBindData lst;

            foreach (var item in waitData) //基本走势矩阵
            {
                otherItem =  new CThreeChartAnaly();
                //开奖号码
                otherItem.LottNumb = AnalyHelper.GetFormatLottery(item, 7, false, null);
                //总和
                tempList2 = AnalyHelper.SetLottNumbHash(number, hashListA.Last().ToArray()
                          , item.LottNumb.Select(a => a).ToList(), out lst);

                hashListA.Add(tempList2);
                otherItem.LottNumbHash = lst;
                //A码
                var aNumb = item.LottNumb[0];
                tempList2 = AnalyHelper.SetMissList(number, hashListB.Last().ToArray(), aNumb, out lst);
                hashListB.Add(tempList2);
                otherItem.NumbersA = lst;
                //B码
                var bNumb = item.LottNumb[1];
                tempList2 = AnalyHelper.SetMissList(number, hashListC.Last().ToArray(), bNumb, out lst);
                hashListC.Add(tempList2);
                otherItem.NumbersB = lst;
                //C码
                var cNumb = item.LottNumb[2];
                tempList2 = AnalyHelper.SetMissList(number, hashListD.Last().ToArray(), cNumb, out lst);
                hashListD.Add(tempList2);
                otherItem.NumbersC = lst;

                result.Add(otherItem);
            }

            // The seed rows are dropped so the summaries count only real draws; 30 draws leave 31
            // arrays, and 30 after removal. With no draws the lists become empty.
            hashListA.RemoveAt(0);
            hashListB.RemoveAt(0);
            hashListC.RemoveAt(0);
            hashListD.RemoveAt(0);

            //直线走势
            AnalyHelper.SetChartLinePath(result.Select(a => a.NumbersA).ToArray(), 1);//A码
            AnalyHelper.SetChartLinePath(result.Select(a => a.NumbersB).ToArray(), 1);//B码
            AnalyHelper.SetChartLinePath(result.Select(a => a.NumbersC).ToArray(), 1);//C码

            // When user records are on and at least eight rows are stored, the five rows sitting
            // just before the last three are reused. The bounds skip exactly the three summary
            // rows that this method appends at the end.
            if (App.AllSeeProject.IsUserRecord && App.AllSeeProject.AnalyDataDic[eChoiceItem].Count >= 8)
            {
                // With 40 stored rows this copies indices 32 to 36.
                for (int i = App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 8; i < App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 3; i++)
                {
                    // The rows are cloned because the stored list is cleared further down, and the
                    // new rows must not share objects with the old ones.
                    result.Add((App.AllSeeProject.AnalyDataDic[eChoiceItem][i] as CThreeChartAnaly).Clone() as CThreeChartAnaly);
                }
            }
            else
            {
                // Otherwise five labelled forecast rows are built, the same count as the reused
                // branch adds.
                var yushu1 = new List<string> { "除3余0", "除3余1", "除3余2", "除4余0", "除4余1" };
                var yushu2 = new List<int> { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                for (int i = 0; i < 5; i++)
                {
                    otherItem = new CThreeChartAnaly();
                    otherItem.LottNumb = new ChartLottNumber() { Nmuber = string.Format("{0}", yushu1[i]), IsMerge = true };
                    otherItem.LottNumbHash = AnalyHelper.ForecastFormat(yushu2, true);
                    otherItem.NumbersA = AnalyHelper.ForecastFormat(yushu2, true);
                    otherItem.NumbersB = AnalyHelper.ForecastFormat(yushu2, true);
                    otherItem.NumbersC = AnalyHelper.ForecastFormat(yushu2, true);
                    result.Add(otherItem);
                }
            }

            // There are three summary rows in this order: appearance counts, longest consecutive
            // run, and longest miss.
            otherItem = new CThreeChartAnaly();
            otherItem.LottNumb = new ChartLottNumber() { Nmuber = "出现期数", IsMerge = true };
            otherItem.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(hashListA));
            otherItem.NumbersA = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(hashListB));
            otherItem.NumbersB = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(hashListC));
            otherItem.NumbersC = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(hashListD));
            result.Add(otherItem);

            otherItem = new CThreeChartAnaly();
            otherItem.LottNumb = new ChartLottNumber() { Nmuber = "最大连现", IsMerge = true };
            otherItem.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(hashListA));
            otherItem.NumbersA = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(hashListB));
            otherItem.NumbersB = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(hashListC));
            otherItem.NumbersC = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(hashListD));
            result.Add(otherItem);

            otherItem = new CThreeChartAnaly();
            otherItem.LottNumb = new ChartLottNumber() { Nmuber = "最大遗漏", IsMerge = true };
            otherItem.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(hashListA));
            otherItem.NumbersA = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(hashListB));
            otherItem.NumbersB = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(hashListC));
            otherItem.NumbersC = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(hashListD));
            result.Add(otherItem);

            // The existing list is cleared and refilled in place rather than replaced, so any
            // holder of that list instance sees the new rows.
            App.AllSeeProject.AnalyDataDic[eChoiceItem].Clear();
            for (int i = 0; i < result.Count; i++)
                App.AllSeeProject.AnalyDataDic[eChoiceItem].Add(result[i]);
        }


    }
}
