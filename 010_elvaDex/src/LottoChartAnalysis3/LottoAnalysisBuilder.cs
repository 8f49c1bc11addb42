/*
 * Builds the rows of a lottery trend chart from a list of draws and stores them in the project's
 * analysis data for the chosen chart. For each draw it keeps five running histories of per-column
 * counts, each row derived from the previous one: the twenty numbers, a threshold split, parity, a
 * prime split and the last digit of the sum. After the draw rows it adds five rows, either copied
 * from the previously stored data or generated as placeholders. It then adds three summary rows
 * computed from the histories and replaces the stored list with the result.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using zalvaVia;
using zenleNo.Classs;
using zenleNo.KL10.Classs;
using zenleNo.KL10.Enums;
using LottoChartTools;

namespace LottoChartAnalysis3
{
    internal class LottoAnalysisBuilder
    {
        /// <summary>
        /// 转换数据--通用处理
        /// </summary>
        /// <param name="choiceAnalyChart"></param>
        /// <param name="lists"></param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal void BuildChartData(EChoiceAnalyChart choiceAnalyChart, List<CLottDataItem> lists)
        {
            // Column headers for each group: the twenty numbers as two-digit strings, the ten
            // sum-tail digits, and four columns each for the threshold, parity and prime groups.
            List<String> numberHead = Enumerable.Range(1, 20).Select(m => m.ToString().PadLeft(2, '0')).ToList();
            List<String> shead = Enumerable.Range(0, 10).Select(m => m.ToString()).ToList();
            List<String> ndhead = new List<string> { "1-10", "11-20", "21-30", "31-38" };
            List<String> odhead = new List<string> { "奇数0", "奇数1", "奇数2", "奇数3" };
            List<String> qsHead = new List<string> { "质数0", "质数1", "质数2", "质数3" };
            List<CFitsAnaly> newAnaly = new List<CFitsAnaly>();
            CFitsAnaly fitsAnaly = new CFitsAnaly();
            // Each history starts with one all-zero row, so the first draw has a previous row to
            // build on. That seed row is removed after the loop.
            List<Int32[]> numberMiss = new List<Int32[]> { new Int32[20] };
            List<Int32[]> insTial = new List<Int32[]> { new Int32[10] };
            List<Int32[]> oneSizeThan = new List<Int32[]> { new Int32[4] };
            List<Int32[]> piThan = new List<Int32[]> { new Int32[4] };
            List<Int32[]> singDouceThan = new List<Int32[]> { new Int32[4] };
            var dh5 = new Int32[] { };
            ChartBindData charBindDate = new ChartBindData();
            foreach (var item in lists)
            {
                fitsAnaly = new CFitsAnaly();
                fitsAnaly.LottNumb = ChartHelper.BuildNumberRow(item, 7, true);
                // The previous row is passed through ToArray, which gives the helper a copy, so
                // the stored history row is never changed. Draw numbers are shifted down by one so
                // that number 1 maps to column 0.
                dh5 = ChartHelper.UpdateNumberMissCounts(numberHead, numberMiss.Last().ToArray(), item.LottNumb.Select(m => m - 1).ToList(), out charBindDate);
                numberMiss.Add(dh5);
                fitsAnaly.LottNumbHash = charBindDate;

                // Each trend value chooses the column to update in the matching four-column group.
                // The same variables are reused for every group, so each result must be stored
                // before the next call.
                Int32 bg6g = ChartHelper.GetThresholdTrend(item.LottNumb, 10);

                dh5 = ChartHelper.UpdateMissCounts(ndhead, oneSizeThan.Last().ToArray(), bg6g, out charBindDate);
                oneSizeThan.Add(dh5);
                fitsAnaly.SizeThan = charBindDate;

                bg6g = ChartHelper.GetParityTrend(item.LottNumb);

                dh5 = ChartHelper.UpdateMissCounts(odhead, singDouceThan.Last().ToArray(), bg6g, out charBindDate);
                singDouceThan.Add(dh5);
                fitsAnaly.SingleDoubleThan = charBindDate;

                bg6g = ChartHelper.GetBinaryTrend(item.LottNumb);

                dh5 = ChartHelper.UpdateMissCounts(qsHead, piThan.Last().ToArray(), bg6g, out charBindDate);
                piThan.Add(dh5);
                fitsAnaly.PrimeNumberThan = charBindDate;

                // The column is the last decimal digit of the draw's sum. For example, numbers
                // summing to 87 give the string "87", whose last character '7' selects column 7.
                bg6g = Int32.Parse(item.LottNumb.Sum().ToString().Last<Char>().ToString());
                dh5 = ChartHelper.UpdateMissCounts(shead, insTial.Last().ToArray(), bg6g, out charBindDate);
                insTial.Add(dh5);
                fitsAnaly.SumTial = charBindDate;

                newAnaly.Add(fitsAnaly);
            }

            // Dropping the seed rows here keeps their zeros out of the summary statistics below.
            numberMiss.RemoveAt(0);
            insTial.RemoveAt(0);
            oneSizeThan.RemoveAt(0);
            piThan.RemoveAt(0);
            singDouceThan.RemoveAt(0);
            ChartHelper.DrawChartPoints(newAnaly.Select(m => m.SumTial).ToArray(), 1);
            // A rebuild stores five extra rows and then three summary rows at the end of the list.
            // With at least eight stored entries, indexes Count-8 to Count-4 are the five extra
            // rows from the previous build.
            if (App.AllSeeProject.IsUserRecord && App.AllSeeProject.AnalyDataDic[choiceAnalyChart].Count >= 8)
            {
                for (Int32 index = App.AllSeeProject.AnalyDataDic[choiceAnalyChart].Count - 8; index < App.AllSeeProject.AnalyDataDic[choiceAnalyChart].Count - 3; index++)
                {
                    // The rows are cloned before the stored list is cleared further down.
                    newAnaly.Add((CFitsAnaly)((CFitsAnaly)App.AllSeeProject.AnalyDataDic[choiceAnalyChart][index]).Clone());
                }
            }
            else
            {
                List<String> codHead = new List<string> { "冷数", "温热", "热数", "过热", "最热" };
                List<Int32> luDhs = new List<Int32> { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                // Five labelled placeholder rows. The 10-wide groups get points for values 0 to 9,
                // and the 4-wide groups get the first four values.
                for (Int32 index = 0; index < 5; index++)
                {
                    fitsAnaly = new CFitsAnaly();
                    fitsAnaly.LottNumb = new ChartLottNumber { Nmuber = String.Format("○{0}○", codHead[index]), IsMerge = true };
                    fitsAnaly.LottNumbHash = ChartHelper.BuildIssuePoints(luDhs, true);
                    fitsAnaly.SumTial = ChartHelper.BuildIssuePoints(luDhs, true);
                    fitsAnaly.SizeThan = ChartHelper.BuildIssuePoints(luDhs.Take(4).ToList(), true);
                    fitsAnaly.SingleDoubleThan = ChartHelper.BuildIssuePoints(luDhs.Take(4).ToList(), true);
                    fitsAnaly.PrimeNumberThan = ChartHelper.BuildIssuePoints(luDhs.Take(4).ToList(), true);
                    newAnaly.Add(fitsAnaly);
                }
            }
            // The first summary row is computed per column from each history with
            // CountZerosPerColumn.
            fitsAnaly = new CFitsAnaly();
            fitsAnaly.LottNumb = new ChartLottNumber { Nmuber = "重复最多", IsMerge = true };
            fitsAnaly.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(numberMiss));
            fitsAnaly.SumTial = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(insTial));
            fitsAnaly.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(oneSizeThan));
            fitsAnaly.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(singDouceThan));
            fitsAnaly.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(piThan));
            newAnaly.Add(fitsAnaly);

            // The second summary row uses MaxZeroRunPerColumn on the same histories.
            fitsAnaly = new CFitsAnaly();
            fitsAnaly.LottNumb = new ChartLottNumber { Nmuber = "连续最大", IsMerge = true };
            fitsAnaly.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(numberMiss));
            fitsAnaly.SumTial = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(insTial));
            fitsAnaly.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(oneSizeThan));
            fitsAnaly.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(singDouceThan));
            fitsAnaly.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(piThan));
            newAnaly.Add(fitsAnaly);

            // The third summary row uses MaxNonZeroPerColumn on the same histories.
            fitsAnaly = new CFitsAnaly();
            fitsAnaly.LottNumb = new ChartLottNumber { Nmuber = "匹配最正", IsMerge = true };
            fitsAnaly.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(numberMiss));
            fitsAnaly.SumTial = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(insTial));
            fitsAnaly.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(oneSizeThan));
            fitsAnaly.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(singDouceThan));
            fitsAnaly.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(piThan));
            newAnaly.Add(fitsAnaly);

            // The stored list is cleared only after the cloning above, because the clones are read
            // from this same list.
            App.AllSeeProject.AnalyDataDic[choiceAnalyChart].Clear();

            for (Int32 index = 0; index < newAnaly.Count; index++)
            {
                App.AllSeeProject.AnalyDataDic[choiceAnalyChart].Add(newAnaly[index]);
            }
        }
    }
}
