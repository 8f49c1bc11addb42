/*
 * Builds the analysis rows for one chart choice from a list of draws and stores them in the shared
 * AnalyDataDic entry for that chart. Each draw becomes one CFitsAnaly row. Its cells come from
 * ChartHelper miss-count updates, and each update is fed the previous row's counts for its group,
 * so the result depends on the order of lstSource. Five header rows follow the draw rows: they are
 * either copied from the entry's previous contents or built as placeholders. Three summary rows
 * computed over the miss-count histories come last, and the finished list replaces the entry's old
 * contents.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using zenleNo.PK10.Enums;
using LottoChartTools;

namespace LottoAnalysis2
{
    /// <summary>
    /// 北京赛车所有的分析图的分析数据
    /// </summary>
    class AnalysisChartBuilder
    {
        /// <summary>
        /// Always clears and refills AnalyDataDic[eChart], and in the header branch reads it first.
        /// An empty lstSource skips the per-draw loop and leaves every miss-count history empty for
        /// the summary helpers.
        /// </summary>
        internal void BuildAnalysisData(EChoiceAnalyChart eChart, List<zenleNo.Classs.CLottDataItem> lstSource)
        {
            // 执行数据分析的过程 
            ////////////////////////////////////////////////////////////////
            List<string> lstLeft1 = Enumerable.Range(1, 10).Select(a => a.ToString().PadLeft(2, '0')).ToList();
            List<string> lstLeft2 = Enumerable.Range(1, 9).Select(a => a.ToString()).ToList();
            List<string> lstLeft3 = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();
            List<string> lstLeft4 = new List<string>() {
                Patterns.TextResources.GetString(1522), Patterns.TextResources.GetString(1532), Patterns.TextResources.GetString(1542), Patterns.TextResources.GetString(1552),
            };
            List<string> lstLeft5 = new List<string>() {
                Patterns.TextResources.GetString(1522), Patterns.TextResources.GetString(1532), Patterns.TextResources.GetString(1542), Patterns.TextResources.GetString(1552),
            };
            List<string> lstLeft6 = new List<string>() {
                Patterns.TextResources.GetString(1522), Patterns.TextResources.GetString(1532), Patterns.TextResources.GetString(1542), Patterns.TextResources.GetString(1552)
            };
            // Numbers counted by the prime group; 1 is included along with 2, 3, 5 and 7.
            int[] primeNumber = new[] { 1, 2, 3, 5, 7 };
            List<zenleNo.PK10.Classs.CFitsAnaly> lstCFitsAnaly = new List<zenleNo.PK10.Classs.CFitsAnaly>();
            zenleNo.PK10.Classs.CFitsAnaly tempFitsNumber = new zenleNo.PK10.Classs.CFitsAnaly();
            // Each history starts with one all-zero row, so Last() has a previous row on the first
            // draw. The seed is removed after the loop. Widths are 10 for numbers, spacing and sum
            // tail, and 4 for the three count groups.
            List<int[]> tempInts_Left1 = new List<int[]>() { new int[10] };
            List<int[]> tempInts_Left2 = new List<int[]>() { new int[10] };
            List<int[]> tempInts_Left3 = new List<int[]>() { new int[10] };
            List<int[]> tempInts_Left4 = new List<int[]>() { new int[4] };
            List<int[]> tempInts_Left5 = new List<int[]>() { new int[4] };
            List<int[]> tempInts_Left6 = new List<int[]>() { new int[4] };
            List<int[]> tempInts_Left7 = new List<int[]>() { new int[3] };
            int[] tempTotalInts = new int[] { };
            zenleNo.Classs.ChartBindData tempHashBindData = new zenleNo.Classs.ChartBindData();
            ////////////////////////////////////////////////////////////////
            foreach (var lottItem in lstSource)
            {
                // 执行数据的分析
                tempFitsNumber = new zenleNo.PK10.Classs.CFitsAnaly();
                tempFitsNumber.LottNumb = ChartHelper.BuildNumberRow(lottItem, 6, true);
                // ToArray hands the helper a copy of the previous row, not the array stored in the
                // history. The drawn numbers are shifted down by one, so a draw of 1, 5, 10 is
                // passed as 0, 4, 9. The returned counts become the next history row, and the out
                // value becomes this row's cell data.
                tempTotalInts = ChartHelper.UpdateMissCountsForNumbers(lstLeft1, tempInts_Left1.Last().ToArray(), lottItem.LottNumb.Select(v => v - 1).ToList(), out tempHashBindData);
                tempInts_Left1.Add(tempTotalInts); tempFitsNumber.LottNumbHash = tempHashBindData;
                // Count of drawn numbers that are 6 or more; for a draw of 2, 6, 9 this is 2.
                int tempTotalInt = lottItem.LottNumb.FindAll(a => a >= 6).Count;
                tempTotalInts = ChartHelper.UpdateMissCounts(lstLeft4, tempInts_Left4.Last().ToArray(), tempTotalInt, out tempHashBindData);
                tempInts_Left4.Add(tempTotalInts); tempFitsNumber.SizeThan = tempHashBindData;
                // Count of odd numbers; 2, 6, 9 gives 1.
                tempTotalInt = lottItem.LottNumb.FindAll(a => a % 2 == 1).Count;
                tempTotalInts = ChartHelper.UpdateMissCounts(lstLeft5, tempInts_Left5.Last().ToArray(), tempTotalInt, out tempHashBindData);
                tempInts_Left5.Add(tempTotalInts); tempFitsNumber.SingleDoubleThan = tempHashBindData;
                // Count of numbers found in primeNumber; 2, 6, 9 gives 1, from the 2 alone.
                tempTotalInt = lottItem.LottNumb.FindAll(v => primeNumber.Contains(v)).Count;
                tempTotalInts = ChartHelper.UpdateMissCounts(lstLeft6, tempInts_Left6.Last().ToArray(), tempTotalInt, out tempHashBindData);
                tempInts_Left6.Add(tempTotalInts); tempFitsNumber.PrimeNumberThan = tempHashBindData;
                // Gap between the largest and smallest numbers with both ends excluded: 2, 6, 9
                // gives 9 - 2 - 1 = 6. Max and Min throw InvalidOperationException if a draw has
                // no numbers.
                tempTotalInt = lottItem.LottNumb.Max() - lottItem.LottNumb.Min() - 1;
                tempTotalInts = ChartHelper.UpdateMissCounts(lstLeft2, tempInts_Left2.Last().ToArray(), tempTotalInt, out tempHashBindData);
                tempInts_Left2.Add(tempTotalInts); tempFitsNumber.Spacing = tempHashBindData;
                // Last decimal digit of the sum, read from its string form: 2 + 6 + 9 = 17, whose
                // last character '7' parses to 7.
                tempTotalInt = int.Parse(lottItem.LottNumb.Sum().ToString().Last().ToString());
                tempTotalInts = ChartHelper.UpdateMissCounts(lstLeft3, tempInts_Left3.Last().ToArray(), tempTotalInt, out tempHashBindData);
                tempInts_Left3.Add(tempTotalInts); tempFitsNumber.SumTial = tempHashBindData;
                lstCFitsAnaly.Add(tempFitsNumber);
            }
            // Drops the all-zero seed rows, so the summary rows below see exactly one history row
            // per draw.
            tempInts_Left1.RemoveAt(0); tempInts_Left2.RemoveAt(0); tempInts_Left3.RemoveAt(0);
            tempInts_Left4.RemoveAt(0); tempInts_Left5.RemoveAt(0); tempInts_Left6.RemoveAt(0); tempInts_Left7.RemoveAt(0);
            // Runs after the loop, so every draw row's spacing and sum-tail cells exist when they
            // are passed in.
            ChartHelper.DrawChartPoints((from v in lstCFitsAnaly select v.Spacing).ToArray(), 2);
            ChartHelper.DrawChartPoints((from v in lstCFitsAnaly select v.SumTial).ToArray(), 1);
            ////////////////////////////////////////////////////////////////
            // 查看分析头部的内容 做个大概的参考
            if(zalvaVia.App.AllSeeProject.IsUserRecord && zalvaVia.App.AllSeeProject.AnalyDataDic[eChart].Count >= 8)
            {
                // When this method last filled the entry, its tail is five header rows followed by
                // three summary rows. This range takes the five and skips the three. With Count
                // 20, i runs from 12 to 16.
                for (int i = zalvaVia.App.AllSeeProject.AnalyDataDic[eChart].Count - 8;
                    i < zalvaVia.App.AllSeeProject.AnalyDataDic[eChart].Count - 3; i++)
                {
                    // The rows are read here, before the entry is cleared at the end of the
                    // method. Reading them after that Clear would find an empty list.
                    lstCFitsAnaly.Add((zenleNo.PK10.Classs.CFitsAnaly)((zenleNo.PK10.Classs.CFitsAnaly)zalvaVia.App.AllSeeProject.AnalyDataDic[eChart][i]).Clone());
                }
            }
            else
            {
                // Placeholder header rows, one per resource string. Each is labelled by formatting
                // resource 1226 with that string.
                List<string> lstResult = new List<string>() { Patterns.TextResources.GetString(1196), Patterns.TextResources.GetString(1202), Patterns.TextResources.GetString(1208), Patterns.TextResources.GetString(1214), Patterns.TextResources.GetString(1220) };
                List<int> lstIndex = new List<int>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                for (int i = 0; i < 5; i++)
                {
                    tempFitsNumber = new zenleNo.PK10.Classs.CFitsAnaly();
                    tempFitsNumber.LottNumb = new zenleNo.Classs.ChartLottNumber() { Nmuber = string.Format(Patterns.TextResources.GetString(1226), lstResult[i]), IsMerge = true };
                    tempFitsNumber.LottNumbHash = ChartHelper.BuildIssuePoints(lstIndex, true);
                    tempFitsNumber.Spacing = ChartHelper.BuildIssuePoints(lstIndex, true);
                    tempFitsNumber.SumTial = ChartHelper.BuildIssuePoints(lstIndex, true);
                    // The three four-column groups get indices 0 to 3, matching their four labels.
                    // The number, spacing and sum-tail cells above get 0 to 9.
                    tempFitsNumber.SizeThan = ChartHelper.BuildIssuePoints(lstIndex.Take(4).ToList(), true);
                    tempFitsNumber.SingleDoubleThan = ChartHelper.BuildIssuePoints(lstIndex.Take(4).ToList(), true);
                    tempFitsNumber.PrimeNumberThan = ChartHelper.BuildIssuePoints(lstIndex.Take(4).ToList(), true);
                    lstCFitsAnaly.Add(tempFitsNumber);
                }
            }
            ////////////////////////////////////////////////////////////////
            // 添加平均值分析结果
            tempFitsNumber = new zenleNo.PK10.Classs.CFitsAnaly();
            // First summary row: CountZerosPerColumn applied to each group's miss-count history,
            // with the result turned into text cells.
            tempFitsNumber.LottNumb = new zenleNo.Classs.ChartLottNumber() { Nmuber = Patterns.TextResources.GetString(1244), IsMerge = true };
            tempFitsNumber.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(tempInts_Left1));
            tempFitsNumber.Spacing = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(tempInts_Left2));
            tempFitsNumber.SumTial = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(tempInts_Left3));
            tempFitsNumber.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(tempInts_Left4));
            tempFitsNumber.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(tempInts_Left5));
            tempFitsNumber.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(tempInts_Left6));
            lstCFitsAnaly.Add(tempFitsNumber);
            // Second summary row, built the same way from MaxZeroRunPerColumn.
            tempFitsNumber = new zenleNo.PK10.Classs.CFitsAnaly();
            tempFitsNumber.LottNumb = new zenleNo.Classs.ChartLottNumber() { Nmuber = Patterns.TextResources.GetString(1260), IsMerge = true };
            tempFitsNumber.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(tempInts_Left1));
            tempFitsNumber.Spacing = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(tempInts_Left2));
            tempFitsNumber.SumTial = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(tempInts_Left3));
            tempFitsNumber.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(tempInts_Left4));
            tempFitsNumber.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(tempInts_Left5));
            tempFitsNumber.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(tempInts_Left6));
            lstCFitsAnaly.Add(tempFitsNumber);
            // Third summary row, from MaxNonZeroPerColumn over the same histories.
            tempFitsNumber = new zenleNo.PK10.Classs.CFitsAnaly();
            tempFitsNumber.LottNumb = new zenleNo.Classs.ChartLottNumber() { Nmuber = Patterns.TextResources.GetString(1276), IsMerge = true };
            tempFitsNumber.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(tempInts_Left1));
            tempFitsNumber.Spacing = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(tempInts_Left2));
            tempFitsNumber.SumTial = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(tempInts_Left3));
            tempFitsNumber.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(tempInts_Left4));
            tempFitsNumber.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(tempInts_Left5));
            tempFitsNumber.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(tempInts_Left6));
            lstCFitsAnaly.Add(tempFitsNumber);
            ////////////////////////////////////////////////////////////////
            // 重写添加到总的数据库当中去
            zalvaVia.App.AllSeeProject.AnalyDataDic[eChart].Clear();
            // The entry was emptied just above and is refilled in order: one row per draw, then
            // five header rows, then three summary rows. This is the tail layout the header branch
            // relies on at the next call.
            for (int i = 0; i < lstCFitsAnaly.Count; i++)
            {
                zalvaVia.App.AllSeeProject.AnalyDataDic[eChart].Add(lstCFitsAnaly[i]);
            }
        }
    }
};
