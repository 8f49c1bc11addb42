/*
 * Builds trend-chart rows for draws made of the digits 0 to 9 and stores them in the shared cache
 * for the chosen chart. Each draw row has six columns: digit distribution, the big-small, odd-even
 * and prime-composite ratios, span, and sum tail. Every column keeps its own chain of counter
 * rows, started from an all-zero seed. For each draw, a copy of the column's last row goes to
 * AnalyHelper and the result is appended, so the order of waitData affects every value. Five
 * forecast rows and three summary rows over these chains follow the draw rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zalvaVia;
using zenleNo.Classs;
using zenleNo.SSL.Classs;
using zenleNo.SSL.Enums;
using lanleTor;
using zenleNo;

namespace elvaDex.ChartAllSee.SSL
{
    class TwoSeeAnaly
    {
        /// <summary>
        /// 用于生成和值、跨度走势数据
        /// </summary>
        /// <param name="waitData"></param>
        internal void StartAnaly(EChoiceAnalyChart eChoiceItem, List<CLottDataItem> waitData)
        {
            //所有开奖归类球hash
            var allSizeHash = Enumerable.Range(0, 10).Select(x => x.ToString()).ToList();
            // Span and sum tail share these labels "0" to "9". Each value computed below is passed
            // as the category position within them.
            var allCountHash = Enumerable.Range(0, 10).Select(x => x.ToString()).ToList();
            //项目相关统计(大小比、奇偶比、质合比)
            var majorClassif = new List<string>() { "0:4", "1:3", "2:2", "3:1" };
            var singleDoubleClassif = new List<string>() { "0:4", "1:3", "2:2", "3:1" };
            var primeClassif = new List<string>() { "0:4", "1:3", "2:2", "3:1" };
            //最后整理数据汇总成分析model
            var analyData = new List<CFitsAnaly>();
            var item = new CFitsAnaly();
            //统计遗漏值
            var alltHashNumb = new List<int[]>() { new int[10] };
            var alltJumpNumb = new List<int[]>() { new int[10] };
            var alltSumTial = new List<int[]>() { new int[10] };
            var majorClassifNumb = new List<int[]>() { new int[4] };
            var singleDoubleClassifNumb = new List<int[]>() { new int[4] };
            var primeClassifNumb = new List<int[]>() { new int[4] };
            int[] indexNumb = new int[0];
            ChartBindData bind = new ChartBindData();
            // Reused within one draw for the category value of each column in turn.
            int a = 0;

            foreach (var draw in waitData)
            {
                item = new CFitsAnaly();
                // Each draw row's cells are filled column by column from the same draw, and every
                // column appends exactly one counter row, so all six chains stay the same length
                // as the draw rows.
                item.LottNumb = (ChartLottNumber)AnalyHelper.GetFormatLottery(draw, 7);
                //处理号码分布模型数据
                indexNumb = AnalyHelper.SetLottNumbHash(allSizeHash, alltHashNumb.Last().ToArray(), draw.LottNumb, out bind);
                alltHashNumb.Add(indexNumb);
                item.LottNumbHash = bind;

                //项
                //处理项大小模型数据
                a = AnalyHelper.GetTwoSizeNumber(draw.LottNumb, 4);
                indexNumb = AnalyHelper.SetMissList(majorClassif, majorClassifNumb.Last().ToArray(), a, out bind);
                majorClassifNumb.Add(indexNumb);
                item.SizeThan = bind;

                //项奇偶模型数据
                a = AnalyHelper.GetTwoSingleDoubleNumber(draw.LottNumb);
                indexNumb = AnalyHelper.SetMissList(singleDoubleClassif, singleDoubleClassifNumb.Last().ToArray(), a, out bind);
                singleDoubleClassifNumb.Add(indexNumb);
                item.SingleDoubleThan = bind;

                //项质合模型数据
                a = AnalyHelper.GetTwoPrimeNumberNumber(draw.LottNumb);
                indexNumb = AnalyHelper.SetMissList(primeClassif, primeClassifNumb.Last().ToArray(), a, out bind);
                primeClassifNumb.Add(indexNumb);
                item.PrimeNumberThan = bind;

                //处理跨度模型数据
                a = draw.LottNumb.Max() - draw.LottNumb.Min();
                indexNumb = AnalyHelper.SetMissList(allCountHash, alltJumpNumb.Last().ToArray(), a, out bind);
                alltJumpNumb.Add(indexNumb);
                item.Spacing = bind;

                //处理和尾模型数据
                a = int.Parse(draw.LottNumb.Sum().ToString().Last().ToString());
                indexNumb = AnalyHelper.SetMissList(allCountHash, alltSumTial.Last().ToArray(), a, out bind);
                alltSumTial.Add(indexNumb);
                item.SumTial = bind;

                analyData.Add(item);
            }
            #region

            // All six seeds are removed so that the summary rows below count only real draws.
            alltHashNumb.RemoveAt(0);
            alltJumpNumb.RemoveAt(0);
            alltSumTial.RemoveAt(0);
            majorClassifNumb.RemoveAt(0);
            singleDoubleClassifNumb.RemoveAt(0);
            primeClassifNumb.RemoveAt(0);
            // These run before the forecast and summary rows are appended, so line paths are set
            // across the draw rows only.
            AnalyHelper.SetChartLinePath(analyData.Select(x => x.Spacing).ToArray(), 1);
            AnalyHelper.SetChartLinePath(analyData.Select(x => x.SumTial).ToArray(), 1);

            // Cached rows from this method end with five forecast rows and three summary rows, so
            // indexes Count-8 to Count-4 are the previous forecast rows. They are cloned and
            // reused in place of blank ones.
            if (App.AllSeeProject.IsUserRecord && App.AllSeeProject.AnalyDataDic[eChoiceItem].Count >= 8)
            {
                for (int i = App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 8; i < App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 3; i++)
                {
                    analyData.Add((CFitsAnaly)((CFitsAnaly)App.AllSeeProject.AnalyDataDic[eChoiceItem][i]).Clone());
                }
            }
            else
            {
                var forecastDis = new List<string>() {"单注", "两注", "三注", "四注", "五注" };
                // Ten cells go to the digit, span and sum-tail columns. The first four values, 0
                // to 3, go to the three ratio columns to match their four labels.
                var allSizeList = Enumerable.Range(0, 10).ToList();
                for (int i = 0; i < 5; i++)
                {
                    item = new CFitsAnaly();
                    item.LottNumb = new ChartLottNumber() { Nmuber = string.Format("{0}注", forecastDis[i]), IsMerge = true };
                    item.LottNumbHash = AnalyHelper.ForecastFormat(allSizeList, true);
                    item.Spacing = AnalyHelper.ForecastFormat(allSizeList, true);
                    item.SumTial = AnalyHelper.ForecastFormat(allSizeList, true);
                    item.SizeThan = AnalyHelper.ForecastFormat(allSizeList.Take(4).ToList(), true);
                    item.SingleDoubleThan = AnalyHelper.ForecastFormat(allSizeList.Take(4).ToList(), true);
                    item.PrimeNumberThan = AnalyHelper.ForecastFormat(allSizeList.Take(4).ToList(), true);
                    analyData.Add(item);
                }
            }

            // Each summary row applies one statistic to all six chains, in the same column order
            // as the draw rows.
            item = new CFitsAnaly();
            item.LottNumb = new ChartLottNumber() { Nmuber = "出现次数", IsMerge = true };
            item.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(alltHashNumb));
            item.Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(alltJumpNumb));
            item.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(alltSumTial));
            item.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(majorClassifNumb));
            item.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(singleDoubleClassifNumb));
            item.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(primeClassifNumb));
            analyData.Add(item);

            item = new CFitsAnaly();
            item.LottNumb = new ChartLottNumber() { Nmuber = "最大连出", IsMerge = true };
            item.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(alltHashNumb));
            item.Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(alltJumpNumb));
            item.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(alltSumTial));
            item.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(majorClassifNumb));
            item.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(singleDoubleClassifNumb));
            item.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(primeClassifNumb));
            analyData.Add(item);

            item = new CFitsAnaly();
            item.LottNumb = new ChartLottNumber() { Nmuber = "最大遗漏", IsMerge = true };
            item.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(alltHashNumb));
            item.Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(alltJumpNumb));
            item.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(alltSumTial));
            item.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(majorClassifNumb));
            item.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(singleDoubleClassifNumb));
            item.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(primeClassifNumb));
            analyData.Add(item);
            #endregion
            //移除所有的走势图缓存数据
            App.AllSeeProject.AnalyDataDic[eChoiceItem].Clear();
            for (int i = 0; i < analyData.Count; i++)
                App.AllSeeProject.AnalyDataDic[eChoiceItem].Add(analyData[i]);
        }
    }
}
