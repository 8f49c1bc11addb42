/*
 * Builds the rows of a chart table for one analysis choice from a list of draws, then stores them
 * in the shared project dictionary. StartAnaly walks the draws in order. For each feature it
 * passes the previous row of counters to an AnalyHelper call, which returns the next row plus a
 * ChartBindData cell, so each list becomes a running history. Five forecast rows follow the draw
 * rows, either cloned from the stored list or newly built with ForecastFormat. Three summary rows
 * computed from the histories come last. The list in AnalyDataDic is cleared and refilled only
 * after any clones have been read from it.
 */
namespace elvaDex.ChartAllSee.C11X5
{
    using zenleNo.C11X5.Classs;
    using zenleNo.C11X5.Enums;
    using zenleNo.Classs;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;

    internal class ThreeSeeAnaly
    {
        /// <summary>
        /// Expects every item's LottNumb to be non-empty, since Max and Min throw on an empty
        /// sequence. The stored list ends up as one row per draw, then five forecast rows, then
        /// three summary rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void StartAnaly(EChoiceAnalyChart eChoiceItem, List<CLottDataItem> waitData)
        {
            // The third ratio cell (PrimeNumberThan) counts how many drawn values appear in this
            // list, tested with Contains against the values exactly as listed.
            int[] primesNumber = new int [] { 1, 2, 3, 5, 7, 11 };
            // Eleven column labels for the number hash, zero-padded to two digits, e.g. 1 becomes
            // "01" and 11 stays "11".
            List<string> numberNames = Enumerable.Range(1, 11).Select<int, string>(n => n.ToString().PadLeft(2, '0')).ToList<string>();
            List<string> spacingNames = Enumerable.Range(1, 10).Select<int, string>(n => n.ToString()).ToList<string>();
            // Labels for the last digit of a draw's sum, 0 through 9.
            List<string> sumTialNames = Enumerable.Range(0, 10).Select<int, string>(n => n.ToString()).ToList<string>();
            List<string> missAllName = new List<string> { "热次数", "温次数", "冷次数", "热出" };
            List<string> missSizeName = new List<string> { "热次数", "温次数", "冷次数", "热出" };
            List<string> missSingDouName = new List<string> { "热次数", "温次数", "冷次数", "热出" };
            List<CFitsAnaly> results = new List<CFitsAnaly>();
            CFitsAnaly fitsFormat = new CFitsAnaly();
            // Each history starts with one all-zero row so the first draw has a previous row to
            // build on; these seed rows are removed after the loop.
            List<int[]> numberRows = new List<int[]> { new int[11] };
            List<int[]> spacingRows = new List<int[]> { new int[10] };
            List<int[]> sumTialRows = new List<int[]> { new int[10] };
            List<int[]> missSizeCount = new List<int[]> { new int[4] };
            List<int[]> missSingDouCount = new List<int[]> { new int[4] };
            List<int[]> missPrimeCount = new List<int[]> { new int[4] };
            List<int[]> missSpaceCount = new List<int[]> { new int[3] };
            int[] banlanceAvalible = new int[0];
            ChartBindData chartBind = new ChartBindData();
            foreach (CLottDataItem item in waitData)
            {
                fitsFormat = new CFitsAnaly { LottNumb = AnalyHelper.GetFormatLottery(item, 6, true) };
                // Draw values are shifted down by one to zero-based columns, e.g. 1, 5, 11 become
                // 0, 4, 10. ToArray hands the helper a copy of the previous row, not the stored
                // array itself.
                banlanceAvalible = AnalyHelper.SetLottNumbHash(numberNames, numberRows.Last<int[]>().ToArray<int>(), item.LottNumb.Select<int, int>(n => n - 1).ToList<int>(), out chartBind);
                numberRows.Add(banlanceAvalible);
                fitsFormat.LottNumbHash = chartBind;
                // Counts drawn values of 6 or more, e.g. 2, 6, 9 gives 2.
                banlanceAvalible = AnalyHelper.SetMissList(missAllName, missSizeCount.Last<int[]>().ToArray<int>(), item.LottNumb.FindAll(n => (n >= 6)).Count, out chartBind);
                missSizeCount.Add(banlanceAvalible);
                fitsFormat.SizeThan = chartBind;
                // Counts odd values, e.g. 3, 4, 7 gives 2.
                banlanceAvalible = AnalyHelper.SetMissList(missSizeName, missSingDouCount.Last<int[]>().ToArray<int>(), item.LottNumb.FindAll(n => (n % 2 == 1)).Count, out chartBind);
                missSingDouCount.Add(banlanceAvalible);
                fitsFormat.SingleDoubleThan = chartBind;
                banlanceAvalible = AnalyHelper.SetMissList(missSingDouName, missPrimeCount.Last<int[]>().ToArray<int>(), item.LottNumb.FindAll(n => primesNumber.Contains<int>(n)).Count, out chartBind);
                missPrimeCount.Add(banlanceAvalible);
                fitsFormat.PrimeNumberThan = chartBind;
                // Spacing is the gap strictly between the extremes, e.g. max 11 and min 3 give 7.
                banlanceAvalible = AnalyHelper.SetMissList(spacingNames, spacingRows.Last<int[]>().ToArray<int>(), (item.LottNumb.Max() - item.LottNumb.Min()) - 1, out chartBind);
                spacingRows.Add(banlanceAvalible);
                fitsFormat.Spacing = chartBind;
                // Takes the last decimal digit of the sum, e.g. values summing to 47 give 7.
                banlanceAvalible = AnalyHelper.SetMissList(sumTialNames, sumTialRows.Last<int[]>().ToArray<int>(), int.Parse(item.LottNumb.Sum().ToString().Last<char>().ToString()), out chartBind);
                sumTialRows.Add(banlanceAvalible);
                fitsFormat.SumTial = chartBind;
                results.Add(fitsFormat);
            }
            // After the seed rows are dropped, row i of each history lines up with results[i].
            numberRows.RemoveAt(0);
            spacingRows.RemoveAt(0);
            sumTialRows.RemoveAt(0);
            missSizeCount.RemoveAt(0);
            missSingDouCount.RemoveAt(0);
            missPrimeCount.RemoveAt(0);
            missSpaceCount.RemoveAt(0);
            AnalyHelper.SetChartLinePath(results.Select<CFitsAnaly, ChartBindData>(n => n.Spacing).ToArray<ChartBindData>(), 2);
            AnalyHelper.SetChartLinePath(results.Select<CFitsAnaly, ChartBindData>(n => n.SumTial).ToArray<ChartBindData>(), 1);
            // Reuse needs at least 8 stored rows, enough to cover five forecast rows and three
            // summary rows.
            if (zalvaVia.App.AllSeeProject.IsUserRecord && (zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceItem].Count >= 8))
            {
                // Reads the five rows that sit just before the last three. For example, with 30
                // stored rows, i runs from 22 to 26.
                for (int i = zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 8; i < (zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 3); i++)
                {
                    // Clone gives the new results their own objects rather than the instances held
                    // in the list that is cleared below.
                    results.Add((CFitsAnaly)((CFitsAnaly)zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceItem][i]).Clone());
                }
            }
            else
            {
                List<string> nms = new List<string> { "热号", "三胆", "四胆", "五胆", "六胆" };
                List<int> indexs = new List<int> { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                // Forecast rows take the first ten indices for the number hash, spacing and sum
                // tail, and the first four for the three ratio cells.
                for (int j = 0; j < 5; j++)
                {
                    fitsFormat = new CFitsAnaly
                    {
                        LottNumb = new ChartLottNumber { Nmuber = string.Format("{0}", nms[j]), IsMerge = true },
                        LottNumbHash = AnalyHelper.ForecastFormat(indexs, true),
                        Spacing = AnalyHelper.ForecastFormat(indexs, true),
                        SumTial = AnalyHelper.ForecastFormat(indexs, true),
                        SizeThan = AnalyHelper.ForecastFormat(indexs.Take<int>(4).ToList<int>(), true),
                        SingleDoubleThan = AnalyHelper.ForecastFormat(indexs.Take<int>(4).ToList<int>(), true),
                        PrimeNumberThan = AnalyHelper.ForecastFormat(indexs.Take<int>(4).ToList<int>(), true)
                    };
                    results.Add(fitsFormat);
                }
            }
            // The three summary rows each apply one AnalyHelper aggregate (GetIndexCount,
            // GetMaxConnect, GetMaxMissing) to every history over all draws.
            fitsFormat = new CFitsAnaly
            {
                LottNumb = new ChartLottNumber { Nmuber = "次", IsMerge = true },
                LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(numberRows)),
                Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(spacingRows)),
                SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(sumTialRows)),
                SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(missSizeCount)),
                SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(missSingDouCount)),
                PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(missPrimeCount))
            };
            results.Add(fitsFormat);
            fitsFormat = new CFitsAnaly
            {
                LottNumb = new ChartLottNumber { Nmuber = "最热", IsMerge = true },
                LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(numberRows)),
                Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(spacingRows)),
                SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(sumTialRows)),
                SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(missSizeCount)),
                SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(missSingDouCount)),
                PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(missPrimeCount))
            };
            results.Add(fitsFormat);
            fitsFormat = new CFitsAnaly
            {
                LottNumb = new ChartLottNumber { Nmuber = "最冷", IsMerge = true },
                LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(numberRows)),
                Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(spacingRows)),
                SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(sumTialRows)),
                SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(missSizeCount)),
                SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(missSingDouCount)),
                PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(missPrimeCount))
            };
            results.Add(fitsFormat);
            // This must run after the clone loop above, which reads from this same list. The
            // existing list instance is emptied and refilled rather than replaced.
            zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceItem].Clear();
            for (int k = 0; k < results.Count; k++)
            {
                zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceItem].Add(results[k]);
            }
        }
    }
}
