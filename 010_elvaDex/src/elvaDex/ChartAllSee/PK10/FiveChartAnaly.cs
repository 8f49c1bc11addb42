/*
 * Builds the rows of a five-position trend chart from a list of draws and stores them in the
 * shared analysis dictionary. For each draw, the first five drawn numbers each update their own
 * miss-count history (A to E) through AnalyHelper.SetMissList, giving one chart row per draw. Line
 * paths are then computed per position across all draw rows. Five forecast rows follow, either
 * copied from the previously stored result or freshly formatted. Three summary rows derived from
 * the histories come last, and the whole list replaces AllSeeProject.AnalyDataDic[eChoiceItem],
 * which the next run reads back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using zenleNo.Classs;
using zenleNo.PK10.Enums;
using zenleNo.PK10.Classs;
using static zalvaVia.App;

namespace elvaDex.ChartAllSee.PK10
{
    class FiveChartAnaly
    { 
        /// <summary>
        /// Needs AnalyDataDic to already hold a list for eChoiceItem, because that entry is read
        /// and cleared without a key check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void StartAnaly(EChoiceAnalyChart eChoiceItem, List<CLottDataItem> waitData)
        {
            var analyChartData = new List<CFiveChart>();
            var lottData = new CFiveChart();

            // Column labels "01" to "10"; only their count sizes the miss rows here, and they are
            // passed on to SetMissList.
            List<string> numCol = Enumerable.Range(1, 10).Select(a => a.ToString().PadLeft(2, '0')).ToList();
            List<int[]> isNoNumListA = new List<int[]>() { new int[numCol.Count] };
            List<int[]> isNoNumListB = new List<int[]>() { new int[numCol.Count] };
            List<int[]> isNoNumListC = new List<int[]>() { new int[numCol.Count] };
            List<int[]> isNoNumListD = new List<int[]>() { new int[numCol.Count] };
            List<int[]> isNoNumListE = new List<int[]>() { new int[numCol.Count] };
            var isNoNumList = new int[numCol.Count];

            var chartData = new ChartBindData();
            int num = 0;
            foreach (var item in waitData)
            {
                // A new instance per draw, so every row added to analyChartData is a separate
                // object.
                lottData = new CFiveChart();
                lottData.LottNumb = item.GetFormatLottery(6, true);

                // Converts the 1-based drawn number to a 0-based column, e.g. number 7 becomes
                // index 6; numbers outside 1–10 would fall outside the row.
                num = item.LottNumb[0] - 1;
                // ToArray hands SetMissList a copy of the previous row, so the row already stored
                // in the history is not the array passed in.
                isNoNumList = AnalyHelper.SetMissList(numCol, isNoNumListA.Last().ToArray(), num, out chartData);
                isNoNumListA.Add(isNoNumList);
                lottData.NumbersA = chartData;

                num = item.LottNumb[1] - 1;
                isNoNumList = AnalyHelper.SetMissList(numCol, isNoNumListB.Last().ToArray(), num, out chartData);
                isNoNumListB.Add(isNoNumList);
                lottData.NumbersB = chartData;

                num = item.LottNumb[2] - 1;
                isNoNumList = AnalyHelper.SetMissList(numCol, isNoNumListC.Last().ToArray(), num, out chartData);
                isNoNumListC.Add(isNoNumList);
                lottData.NumbersC = chartData;

                num = item.LottNumb[3] - 1;
                isNoNumList = AnalyHelper.SetMissList(numCol, isNoNumListD.Last().ToArray(), num, out chartData);
                isNoNumListD.Add(isNoNumList);
                lottData.NumbersD = chartData;

                num = item.LottNumb[4] - 1;
                isNoNumList = AnalyHelper.SetMissList(numCol, isNoNumListE.Last().ToArray(), num, out chartData);
                isNoNumListE.Add(isNoNumList);
                lottData.NumbersE = chartData;

                analyChartData.Add(lottData);
            }

            // Drops the seed rows so the summary statistics below cover only real draws.
            isNoNumListA.RemoveAt(0);
            isNoNumListB.RemoveAt(0);
            isNoNumListC.RemoveAt(0);
            isNoNumListD.RemoveAt(0);
            isNoNumListE.RemoveAt(0);

            // Runs only after all draw rows exist, since each path spans one position's cells over
            // every draw.
            AnalyHelper.SetChartLinePath(analyChartData.Select(a => a.NumbersA).ToArray(), 1);
            AnalyHelper.SetChartLinePath(analyChartData.Select(a => a.NumbersB).ToArray(), 1);
            AnalyHelper.SetChartLinePath(analyChartData.Select(a => a.NumbersC).ToArray(), 1);
            AnalyHelper.SetChartLinePath(analyChartData.Select(a => a.NumbersD).ToArray(), 1);
            AnalyHelper.SetChartLinePath(analyChartData.Select(a => a.NumbersE).ToArray(), 1);

            //用户记录有则覆盖，无则计算
            if (AllSeeProject.IsUserRecord && AllSeeProject.AnalyDataDic[eChoiceItem].Count >= 8)
            {
                // Takes five items ending three before the end, e.g. with Count 20 it copies
                // indices 12–16. The last eight items this method stores are five forecast rows
                // followed by the three summary rows, so this picks up the previous forecasts and
                // skips the summaries. The check Count >= 8 keeps the start index from going
                // negative.
                for (int i = AllSeeProject.AnalyDataDic[eChoiceItem].Count - 8; i < AllSeeProject.AnalyDataDic[eChoiceItem].Count - 3; i++)
                {
                    // Clones are added so the stored objects are not shared with the new list that
                    // replaces them at the end.
                    analyChartData.Add((CFiveChart)((CFiveChart)AllSeeProject.AnalyDataDic[eChoiceItem][i]).Clone());
                }
            }
            else
            {
                // Ordinal labels used in the row captions, giving "冠一预测" through "冠五预测".
                List<string> forNumList = new List<string>() { "一", "二", "三", "四", "五" };
                List<int> forPreData = new List<int>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                // Exactly five forecast rows, matching the five-row window copied in the other
                // branch.
                for (int i = 0; i < 5; i++)
                {
                    lottData = new CFiveChart();
                    lottData.LottNumb = new ChartLottNumber { Nmuber = string.Format("冠{0}预测", forNumList[i]), IsMerge = true };
                    lottData.NumbersA = AnalyHelper.ForecastFormat(forPreData, true);
                    lottData.NumbersB = AnalyHelper.ForecastFormat(forPreData, true);
                    lottData.NumbersC = AnalyHelper.ForecastFormat(forPreData, true);
                    lottData.NumbersD = AnalyHelper.ForecastFormat(forPreData, true);
                    lottData.NumbersE = AnalyHelper.ForecastFormat(forPreData, true);
                    analyChartData.Add(lottData);
                }
            }

            // The three summary rows each feed the A–E histories (seed removed) through a
            // different AnalyHelper statistic and SumDataFormat.
            lottData = new CFiveChart();
            lottData.LottNumb = new ChartLottNumber { Nmuber = "冷热码和", IsMerge = true };
            lottData.NumbersA = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(isNoNumListA));
            lottData.NumbersB = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(isNoNumListB));
            lottData.NumbersC = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(isNoNumListC));
            lottData.NumbersD = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(isNoNumListD));
            lottData.NumbersE = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(isNoNumListE));
            analyChartData.Add(lottData);

            lottData = new CFiveChart();
            lottData.LottNumb = new ChartLottNumber { Nmuber = "最大连码", IsMerge = true };
            lottData.NumbersA = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(isNoNumListA));
            lottData.NumbersB = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(isNoNumListB));
            lottData.NumbersC = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(isNoNumListC));
            lottData.NumbersD = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(isNoNumListD));
            lottData.NumbersE = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(isNoNumListE));
            analyChartData.Add(lottData);

            lottData = new CFiveChart();
            lottData.LottNumb = new ChartLottNumber { Nmuber = "最大遗漏", IsMerge = true };
            lottData.NumbersA = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(isNoNumListA));
            lottData.NumbersB = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(isNoNumListB));
            lottData.NumbersC = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(isNoNumListC));
            lottData.NumbersD = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(isNoNumListD));
            lottData.NumbersE = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(isNoNumListE));
            analyChartData.Add(lottData);

            // Clearing happens only after the stored forecasts were read above; the same list
            // object is refilled rather than replaced, so code holding a reference to it sees the
            // new rows.
            AllSeeProject.AnalyDataDic[eChoiceItem].Clear();
            for (int i = 0; i < analyChartData.Count; i++)
            {
                AllSeeProject.AnalyDataDic[eChoiceItem].Add(analyChartData[i]);
            }
        }
    }
}
