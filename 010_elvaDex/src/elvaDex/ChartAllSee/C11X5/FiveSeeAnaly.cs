/*
 * Builds the chart table for five-number draws under one chart choice. Each draw in waitData
 * becomes an entry with cells for its numbers, its count of numbers 6 and up, its odd count, its
 * count from primeNumber, its span and its sum tail. Each of these columns keeps its own chain of
 * running rows, and each new row is derived by AnalyHelper from the previous one. After the draws
 * come five forecast entries, then three summary entries computed from those chains. The finished
 * list replaces the stored list for eChoiceItem in AllSeeProject.AnalyDataDic.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using static zalvaVia.App;
using zenleNo.Classs;
using zenleNo.C11X5.Classs;
using zenleNo.C11X5.Enums;

namespace elvaDex.ChartAllSee.C11X5
{
    internal class FiveSeeAnaly
    {
        /// <summary>
        /// Fills AllSeeProject.AnalyDataDic[eChoiceItem], which must already hold a list. When the
        /// user-record branch runs, it reads that list's previous contents before they are cleared
        /// at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void StartAnaly(EChoiceAnalyChart eChoiceItem, List<CLottDataItem> waitData)
        {
            // Labels are "01" to "11", one per possible draw number.
            var numberLabels = Enumerable.ToList(Enumerable.Select(Enumerable.Range(1, 11), a => a.ToString().PadLeft(2, '0')));
            var spacingLabels = Enumerable.ToList(Enumerable.Select(Enumerable.Range(1, 10), a => a.ToString()));
            var sumTailLabels = Enumerable.ToList(Enumerable.Select(Enumerable.Range(0, 10), a => a.ToString()));
            // The three count columns use identical range labels but separate list instances. Each
            // count of 0 to 5 goes through its own list.
            var missYs01 = new List<string> { "0:3", "4:6", "7:9", "10:12", "13:15", "16:99" };
            var missYs02 = new List<string> { "0:3", "4:6", "7:9", "10:12", "13:15", "16:99" };
            var missYs03 = new List<string> { "0:3", "4:6", "7:9", "10:12", "13:15", "16:99" };
            var defaultList = new List<CFitsAnaly>();
            var cfitsAnaly = new CFitsAnaly();
            // Each chain starts with one all-zero row so that Enumerable.Last has a previous row
            // for the first draw. The six-entry seeds match the six count ranges, and the sum-tail
            // seed matches its ten labels.
            var numberRows = new List<int[]> { new int[11] };
            var spacingRows = new List<int[]> { new int[11] };
            var sumTailRows = new List<int[]> { new int[10] };
            var bigCountRows = new List<int[]> { new int[6] };
            var oddCountRows = new List<int[]> { new int[6] };
            var primeCountRows = new List<int[]> { new int[6] };
            var missRow = new int[0];
            var chartBindData = new ChartBindData();
            var primeNumber = new[] { 1, 2, 3, 5, 7, 11 };
            foreach (var cLottDataItem in waitData)
            {
                // A new instance is needed for every draw; reusing one would make every entry in
                // defaultList refer to the same object.
                cfitsAnaly = new CFitsAnaly();
                // The draw's own number cell is built by AnalyHelper.GetFormatLottery.
                cfitsAnaly.LottNumb = AnalyHelper.GetFormatLottery(cLottDataItem, 6, true);
                // Draw numbers 1 to 11 are shifted to indexes 0 to 10 to line up with the 11
                // entries of numberLabels.
                missRow = AnalyHelper.SetLottNumbHash(numberLabels, Enumerable.Last(numberRows).ToArray(), Enumerable.ToList(Enumerable.Select(cLottDataItem.LottNumb, a => a - 1)), out chartBindData);
                numberRows.Add(missRow);
                cfitsAnaly.LottNumbHash = chartBindData;
                // Five numbers give a count from 0 to 5, so the value lands in one of the six
                // missYs01 ranges.
                var bigCount = cLottDataItem.LottNumb.FindAll(a => a >= 6).Count;
                // ToArray hands the helper a copy of the previous row, so the row already stored
                // in the chain is left as it was.
                missRow = AnalyHelper.SetMissList(missYs01, Enumerable.Last(bigCountRows).ToArray(), bigCount, out chartBindData);
                bigCountRows.Add(missRow);
                cfitsAnaly.SizeThan = chartBindData;
                var oddCount = cLottDataItem.LottNumb.FindAll(a => a % 2 == 1).Count;
                missRow = AnalyHelper.SetMissList(missYs02, Enumerable.Last(oddCountRows).ToArray(), oddCount, out chartBindData);
                oddCountRows.Add(missRow);
                cfitsAnaly.SingleDoubleThan = chartBindData;
                // Counts how many of the five numbers appear in primeNumber, again giving 0 to 5.
                var primeCount = cLottDataItem.LottNumb.FindAll(a => Enumerable.Contains(primeNumber, a)).Count;
                missRow = AnalyHelper.SetMissList(missYs03, Enumerable.Last(primeCountRows).ToArray(), primeCount, out chartBindData);
                primeCountRows.Add(missRow);
                cfitsAnaly.PrimeNumberThan = chartBindData;
                // Span minus one. For 02 03 05 08 11 it is 11-2-1 = 8. Five distinct numbers from
                // 1 to 11 give values from 3 to 9, within the 10 entries of spacingLabels.
                var spacing = Enumerable.Max(cLottDataItem.LottNumb) - Enumerable.Min(cLottDataItem.LottNumb) - 1;
                missRow = AnalyHelper.SetMissList(spacingLabels, Enumerable.Last(spacingRows).ToArray(), spacing, out chartBindData);
                spacingRows.Add(missRow);
                cfitsAnaly.Spacing = chartBindData;
                // Last digit of the sum. For 2+3+5+8+11 = 29 it is 9, so the value always falls in
                // 0 to 9, matching sumTailLabels.
                var sumTail = Convert.ToInt32(Enumerable.Last(Enumerable.Sum(cLottDataItem.LottNumb).ToString()).ToString());
                missRow = AnalyHelper.SetMissList(sumTailLabels, Enumerable.Last(sumTailRows).ToArray(), sumTail, out chartBindData);
                sumTailRows.Add(missRow);
                cfitsAnaly.SumTial = chartBindData;
                defaultList.Add(cfitsAnaly);
            }
            // The seed rows are removed so that the summary entries see only rows produced from
            // real draws, one row per draw. With empty waitData, every chain ends up empty.
            numberRows.RemoveAt(0);
            spacingRows.RemoveAt(0);
            sumTailRows.RemoveAt(0);
            bigCountRows.RemoveAt(0);
            oddCountRows.RemoveAt(0);
            primeCountRows.RemoveAt(0);
            // Line paths are set only on the span and sum-tail columns. At this point defaultList
            // holds only the draw entries, so the forecast and summary entries are left out.
            AnalyHelper.SetChartLinePath(Enumerable.ToArray(Enumerable.Select(defaultList, a => a.Spacing)), 2);
            AnalyHelper.SetChartLinePath(Enumerable.ToArray(Enumerable.Select(defaultList, a => a.SumTial)), 1);
            // When the user-record branch is taken and the stored list has at least eight entries,
            // forecast entries are copied from it rather than rebuilt. This method itself stores
            // five forecast entries followed by three summaries after the draws.
            if (AllSeeProject.IsUserRecord && AllSeeProject.AnalyDataDic[eChoiceItem].Count >= 8)
            {
                // Takes the five entries that precede the last three. For a stored count of 20,
                // index runs from 12 to 16. Each is cloned, so the new list does not share those
                // entries with the list about to be cleared.
                for (var index = AllSeeProject.AnalyDataDic[eChoiceItem].Count - 8; index < AllSeeProject.AnalyDataDic[eChoiceItem].Count - 3; ++index)
                    defaultList.Add((CFitsAnaly)((CFitsAnaly)AllSeeProject.AnalyDataDic[eChoiceItem][index]).Clone());
            }
            else
            {
                // The fallback builds five forecast entries, one for each position label, with a
                // merged number cell.
                var positionNames = new List<string> { "第一位", "第二位", "第三位", "第四位", "第五位" };
                var forecastNumbers = new List<int> { 0,1,2,3,4,5,6,7,8,9 };
                for (var index = 0; index < 5; ++index)
                {
                    cfitsAnaly = new CFitsAnaly();
                    cfitsAnaly.LottNumb = new ChartLottNumber
                    {
                        Nmuber = string.Format("{0} 推荐 ", positionNames[index]),
                        IsMerge = true
                    };
                    cfitsAnaly.LottNumbHash = AnalyHelper.ForecastFormat(forecastNumbers, true);
                    cfitsAnaly.Spacing = AnalyHelper.ForecastFormat(forecastNumbers, true);
                    cfitsAnaly.SumTial = AnalyHelper.ForecastFormat(forecastNumbers, true);
                    // The three count columns get only the first six values, 0 to 5, matching
                    // their six ranges. The other columns get all ten values.
                    cfitsAnaly.SizeThan = AnalyHelper.ForecastFormat(Enumerable.ToList(Enumerable.Take(forecastNumbers, 6)), true);
                    cfitsAnaly.SingleDoubleThan = AnalyHelper.ForecastFormat(Enumerable.ToList(Enumerable.Take(forecastNumbers, 6)), true);
                    cfitsAnaly.PrimeNumberThan = AnalyHelper.ForecastFormat(Enumerable.ToList(Enumerable.Take(forecastNumbers, 6)), true);
                    defaultList.Add(cfitsAnaly);
                }
            }
            // Three summary entries follow. Each fills every column from the matching chain of
            // running rows, through a different AnalyHelper function.
            cfitsAnaly = new CFitsAnaly();
            cfitsAnaly.LottNumb = new ChartLottNumber
            {
                Nmuber = "2 连 平均",
                IsMerge = true
            };
            cfitsAnaly.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(numberRows));
            cfitsAnaly.Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(spacingRows));
            cfitsAnaly.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(sumTailRows));
            cfitsAnaly.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(bigCountRows));
            cfitsAnaly.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(oddCountRows));
            cfitsAnaly.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(primeCountRows));
            defaultList.Add(cfitsAnaly);
            cfitsAnaly = new CFitsAnaly();
            cfitsAnaly.LottNumb = new ChartLottNumber
            {
                Nmuber = "2 连 最大",
                IsMerge = true
            };
            cfitsAnaly.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(numberRows));
            cfitsAnaly.Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(spacingRows));
            cfitsAnaly.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(sumTailRows));
            cfitsAnaly.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(bigCountRows));
            cfitsAnaly.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(oddCountRows));
            cfitsAnaly.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(primeCountRows));
            defaultList.Add(cfitsAnaly);
            cfitsAnaly = new CFitsAnaly();
            cfitsAnaly.LottNumb = new ChartLottNumber
            {
                Nmuber = "3 开 最大",
                IsMerge = true
            };
            cfitsAnaly.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(numberRows));
            cfitsAnaly.Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(spacingRows));
            cfitsAnaly.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(sumTailRows));
            cfitsAnaly.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(bigCountRows));
            cfitsAnaly.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(oddCountRows));
            cfitsAnaly.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(primeCountRows));
            defaultList.Add(cfitsAnaly);
            // The list is cleared and refilled rather than replaced, so any code holding this same
            // list object sees the new contents. The order of entries is draws first, then five
            // forecast entries, then three summaries.
            AllSeeProject.AnalyDataDic[eChoiceItem].Clear();
            for (var index = 0; index < defaultList.Count; ++index)
                AllSeeProject.AnalyDataDic[eChoiceItem].Add(defaultList[index]);
        }
    }
}
