/*
 * Builds the rows of a chart for the first drawn number of each draw in waitData, then stores them
 * in AllSeeProject.AnalyDataDic under the chosen chart. For each draw, one index per section is
 * derived from that number: its position, size, odd/even, prime/composite, and its remainder by 3,
 * 4 and 5. Each index goes to AnalyHelper.SetMissList along with the previous row of that
 * section's history list, so every row is built from the one before it. After the draw rows come
 * five forecast rows and then three summary rows that are computed from the seven history lists.
 */
using zenleNo.Classs;
using zenleNo.KL10.Classs;
using zenleNo.KL10.Enums;
using static zalvaVia.App;
using lanleTor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace elvaDex.ChartAllSee.KL10
{
    /// <summary>
    /// Keeps no state between calls; all results go into AllSeeProject.AnalyDataDic.
    /// </summary>
    internal class OneSeeAnaly
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void StartAnaly(EChoiceAnalyChart eChoiceItem, List<CLottDataItem> waitData)
        {
            #region 注册变量

            // Twenty position labels, "01" to "20", with one column for each possible first
            // number.
            var ranking = Enumerable.ToList(Enumerable.Select(Enumerable.Range(1, 20), (Func<int, string>)((a) => a.ToString().PadLeft(2, '0'))));
            var fivePair = new List<string>() { "大", "小" };
            var fiveTrueFalse = new List<string>() { "奇", "偶" };
            var comparison = new List<string>() { "质", "合" };
            // The label counts of the three remainder sections match the divisor used for each: 3,
            // 4 and 5 labels.
            var aee = new List<string>() { "路", "红", "绿" };
            var aef = new List<string>() { "路", "红", "绿", "蓝" };
            var aeg = new List<string>() { "路", "红", "绿", "蓝", "橙" };
            #endregion
            // Collects the rows in display order: draw rows, then forecast rows, then summary
            // rows.
            var analyItem = new List<CPositionAnaly>();
            var analyItemd = new CPositionAnaly();

            //数据格式

            var missingList = new List<int[]>() { new int[20] };
            var missingList2 = new List<int[]>() { new int[2] };
            var missingList3 = new List<int[]>() { new int[2] };
            var missingList4 = new List<int[]>() { new int[2] };
            var missingList5 = new List<int[]>() { new int[3] };
            var missingList6 = new List<int[]>() { new int[4] };
            var missingList7 = new List<int[]>() { new int[5] };

            var temp = new int[0];
            var chartData = new ChartBindData();
            var cpApi = new CpApi();
            // Holds the column index picked for the current section, reused for each of the seven
            // sections.
            int awe;
            foreach (var aei in waitData)
            {
                analyItemd = new CPositionAnaly();

                analyItemd.LottNumb = AnalyHelper.GetFormatLottery(aei, 7, true);

                // Maps a first number of 1 to 20 onto the column indexes 0 to 19; for example, 15
                // selects column 14, labelled "15".
                awe = aei.LottNumb[0] - 1;
                temp = AnalyHelper.SetMissList(ranking, Enumerable.ToArray(Enumerable.Last(missingList)), awe, out chartData);
                missingList.Add(temp);
                analyItemd.PositonNumber = chartData;

                //大小
                awe = Enumerable.First(aei.LottNumb) >= 11 ? 0 : 1;
                temp = AnalyHelper.SetMissList(fivePair, Enumerable.ToArray(Enumerable.Last(missingList2)), awe, out chartData);
                missingList2.Add(temp);
                analyItemd.SizeThan = chartData;

                //单双
                awe = Enumerable.First(aei.LottNumb) % 2 == 1 ? 0 : 1;
                temp = AnalyHelper.SetMissList(fiveTrueFalse, Enumerable.ToArray(Enumerable.Last(missingList3)), awe, out chartData);
                missingList3.Add(temp);
                analyItemd.SingleDoubleThan = chartData;

                //质合
                awe = cpApi.IsPrimeNumber(Enumerable.First(aei.LottNumb)) ? 0 : 1;
                temp = AnalyHelper.SetMissList(comparison, Enumerable.ToArray(Enumerable.Last(missingList4)), awe, out chartData);
                missingList4.Add(temp);
                analyItemd.PrimeNumberThan = chartData;

                // The remainder is used directly as the column; for 15 the three remainder
                // sections pick columns 0, 3 and 0.
                awe = Enumerable.First(aei.LottNumb) % 3;
                temp = AnalyHelper.SetMissList(aee, Enumerable.ToArray(Enumerable.Last(missingList5)), awe, out chartData);
                missingList5.Add(temp);
                analyItemd.OneTwoThreeRoad = chartData;

                awe = Enumerable.First(aei.LottNumb) % 4;
                temp = AnalyHelper.SetMissList(aef, Enumerable.ToArray(Enumerable.Last(missingList6)), awe, out chartData);
                missingList6.Add(temp);
                analyItemd.DivisFourMore = chartData;

                awe = Enumerable.First(aei.LottNumb) % 5;
                temp = AnalyHelper.SetMissList(aeg, Enumerable.ToArray(Enumerable.Last(missingList7)), awe, out chartData);
                missingList7.Add(temp);
                analyItemd.DivisFiveMore = chartData;

                analyItem.Add(analyItemd);
            }

            // Drops the seed rows so that the summary statistics cover only real draws.
            missingList.RemoveAt(0);
            missingList2.RemoveAt(0);
            missingList3.RemoveAt(0);
            missingList4.RemoveAt(0);
            missingList5.RemoveAt(0);
            missingList6.RemoveAt(0);
            missingList7.RemoveAt(0);
            // Runs on the draw rows only, before any forecast or summary rows are appended.
            AnalyHelper.SetChartLinePath(analyItem.Select(d => d.PositonNumber).ToArray(), 1);

            #region 我的数据 8行

            // Reads the stored list before it is cleared at the end of this method. When that list
            // was last filled here, its last three entries are summary rows and the five before
            // them are forecast rows. The loop copies those five; for a count of 20 it copies
            // indexes 12 to 16.
            if (AllSeeProject.IsUserRecord && AllSeeProject.AnalyDataDic[eChoiceItem].Count >= 8)
            {
                for (var i = AllSeeProject.AnalyDataDic[eChoiceItem].Count - 8; i < AllSeeProject.AnalyDataDic[eChoiceItem].Count - 3; i++)
                {
                    // Clones each row, because the stored list is cleared and refilled below.
                    analyItem.Add((CPositionAnaly)((CPositionAnaly)AllSeeProject.AnalyDataDic[eChoiceItem][i]).Clone());
                }

            }
            else
            {
                // Without a usable stored record, five new forecast rows are built instead, each
                // labelled with one of these names plus a forecast suffix.
                var forecastDataParise = new List<string>() { "甲", "乙", "丙", "丁", "戊" };
                // Column indexes 0 to 19. Take(n) gives each section as many indexes as it has
                // labels, for example 2 for size and 5 for the remainder by 5.
                var pNubmer = new List<int>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19 };
                for (var i = 0; i < 5; i++)
                {
                    analyItemd = new CPositionAnaly();

                    analyItemd.LottNumb = new ChartLottNumber() { Nmuber = string.Format("{0}(预测)", forecastDataParise[i]), IsMerge = true };
                    analyItemd.PositonNumber = AnalyHelper.ForecastFormat(pNubmer, true);
                    analyItemd.SizeThan = AnalyHelper.ForecastFormat(Enumerable.Take(pNubmer, 2).ToList(), true);
                    analyItemd.SingleDoubleThan = AnalyHelper.ForecastFormat(Enumerable.Take(pNubmer, 2).ToList(), true);
                    analyItemd.PrimeNumberThan = AnalyHelper.ForecastFormat(Enumerable.Take(pNubmer, 2).ToList(), true);
                    analyItemd.OneTwoThreeRoad = AnalyHelper.ForecastFormat(Enumerable.Take(pNubmer, 3).ToList(), true);
                    analyItemd.DivisFourMore = AnalyHelper.ForecastFormat(Enumerable.Take(pNubmer, 4).ToList(), true);
                    analyItemd.DivisFiveMore = AnalyHelper.ForecastFormat(Enumerable.Take(pNubmer, 5).ToList(), true);

                    analyItem.Add(analyItemd);
                }

            }

            #endregion

            #region 总数

            // The three summary rows use the same seven history lists, each passed through a
            // different AnalyHelper statistic and then formatted by SumDataFormat.
            analyItemd = new CPositionAnaly();

            analyItemd.LottNumb = new ChartLottNumber() { Nmuber = "总数", IsMerge = true };
            analyItemd.PositonNumber = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(missingList));
            analyItemd.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(missingList2));
            analyItemd.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(missingList3));
            analyItemd.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(missingList4));
            analyItemd.OneTwoThreeRoad = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(missingList5));
            analyItemd.DivisFourMore = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(missingList6));
            analyItemd.DivisFiveMore = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(missingList7));

            analyItem.Add(analyItemd);
            #endregion

            #region 最大连出

            // Maximum consecutive row, computed per section by GetMaxConnect.
            analyItemd = new CPositionAnaly();

            analyItemd.LottNumb = new ChartLottNumber() { Nmuber = "最大连出", IsMerge = true };
            analyItemd.PositonNumber = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(missingList));
            analyItemd.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(missingList2));
            analyItemd.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(missingList3));
            analyItemd.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(missingList4));
            analyItemd.OneTwoThreeRoad = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(missingList5));
            analyItemd.DivisFourMore = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(missingList6));
            analyItemd.DivisFiveMore = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(missingList7));

            analyItem.Add(analyItemd);
            #endregion

            #region 最大遗漏

            // Maximum missing row, computed per section by GetMaxMissing.
            analyItemd = new CPositionAnaly();

            analyItemd.LottNumb = new ChartLottNumber() { Nmuber = "最大遗漏", IsMerge = true };
            analyItemd.PositonNumber = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(missingList));
            analyItemd.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(missingList2));
            analyItemd.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(missingList3));
            analyItemd.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(missingList4));
            analyItemd.OneTwoThreeRoad = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(missingList5));
            analyItemd.DivisFourMore = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(missingList6));
            analyItemd.DivisFiveMore = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(missingList7));

            analyItem.Add(analyItemd);
            #endregion

            // Refills the existing list object in place rather than swapping in a new one, so
            // anything already holding a reference to it sees the new rows. The next call reads
            // the forecast rows back from this list at the check above.
            AllSeeProject.AnalyDataDic[eChoiceItem].Clear();
            for (var i = 0; i < analyItem.Count; i++)
            {
                AllSeeProject.AnalyDataDic[eChoiceItem].Add(analyItem[i]);
            }
        }
    }
}
