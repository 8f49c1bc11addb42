/*
 * Builds the rows of an analysis chart from a list of draws and stores them under one chart
 * choice. For each draw it computes several category keys: the drawn numbers, how many are 5 or
 * more, how many are odd, how many are in primeNumber, the span, the last digit of the sum, and
 * the distinct-number count. Each key goes to an AnalyHelper call together with the previous row's
 * index array, and the call returns the next array plus the cell value for the row. After the draw
 * rows come five reused or forecast rows, then the Sum, MaxC and MaxM rows built from the index
 * histories. These rows then replace the stored list.
 */
using zenleNo.Classs;
using zenleNo.SSC.Classs;
using zenleNo.SSC.Enums;
using zalvaVia;
using zenleNo;
using System;
using System.Collections.Generic;
using System.Linq;

namespace elvaDex.ChartAllSee.SSC
{
    internal class ThreeSeeAnaly
    {
        /// <summary>
        /// 合数/质数:奇数/偶数:大数/小数:跨度/和尾/组合数
        /// </summary>
        internal void StartAnaly(EChoiceAnalyChart eChoiceItem, List<CLottDataItem> waitData)
        {
            // Ten labels, 0 to 9, give ten columns. spaceTial serves both the span and the
            // sum-tail categories, because both keys fall in that range.
            List<string> lottNumb = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();
            List<string> spaceTial = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();
            // The number of entries in each label list sets that category's column count: four for
            // the three count categories and three for threeForm. The forecast rows below use the
            // same widths.
            List<string> sizeThan = new List<string>() { "1000~1999", "1500~1599", "1400~1499", "1300~1399" };
            List<string> singleDoubleThan = new List<string>() { "1000~1999", "1500~1599", "1400~1499", "1300~1399" };
            List<string> primeNumberThan = new List<string>() { "1000~1999", "1500~1599", "1400~1499", "1300~1399" };
            List<string> threeForm = new List<string>() { "2030~2050", "1030~1040", "0030~0060" };

            int[] primeNumber = new int[] { 1, 2, 3, 5, 7 };
            // Membership test against the primeNumber array. A number counts here only if it
            // appears in that array.
            Func<int, bool> isPrimeNumber = (int a) => primeNumber.Contains(a);
            List<CFitsAnaly> newData = new List<CFitsAnaly>();
            CFitsAnaly cur = new CFitsAnaly();

            // Each history starts with one all-zero array as wide as its label list, so the first
            // draw's .Last() call has a previous row to build on. That seed is removed after the
            // loop.
            List<int[]> nlottNumbIndexList = new List<int[]> { new int[lottNumb.Count] };
            List<int[]> nSizeThanIndexList = new List<int[]> { new int[sizeThan.Count] };
            List<int[]> nsingleDoubleThanIndexList = new List<int[]> { new int[singleDoubleThan.Count] };
            List<int[]> nprimeNumberThanIndexList = new List<int[]> { new int[primeNumberThan.Count] };
            List<int[]> nspacingIndexList = new List<int[]> { new int[spaceTial.Count] };
            List<int[]> nsumTialIndexList = new List<int[]> { new int[spaceTial.Count] };
            List<int[]> nthreeFormIndexList = new List<int[]> { new int[threeForm.Count] };
            int[] tempIndex = new int[0];
            ChartBindData nvalue = new ChartBindData();
            int hashKey;
            foreach (CLottDataItem item in waitData)
            {
                cur = new CFitsAnaly() { LottNumb = AnalyHelper.GetFormatLottery(item, 7, false, null) };
                // Each call receives .ToArray(), a fresh copy of the last history entry, so the
                // helper never works on the stored entry itself. It returns the new array and sets
                // nvalue as the cell for this row.
                tempIndex = AnalyHelper.SetLottNumbHash(lottNumb, nlottNumbIndexList.Last().ToArray(), item.LottNumb, out nvalue);
                nlottNumbIndexList.Add(tempIndex);
                cur.LottNumbHash = nvalue;
                // The key is a count, not a value. For the draw 3, 7, 1, only 7 is 5 or more, so
                // the key is 1.
                hashKey = item.LottNumb.FindAll(a => a >= 5).Count;
                tempIndex = AnalyHelper.SetMissList(sizeThan, nSizeThanIndexList.Last().ToArray(), hashKey, out nvalue);
                nSizeThanIndexList.Add(tempIndex);
                cur.SizeThan = nvalue;
                hashKey = item.LottNumb.FindAll(a => a % 2 == 1).Count;
                tempIndex = AnalyHelper.SetMissList(singleDoubleThan, nsingleDoubleThanIndexList.Last().ToArray(), hashKey, out nvalue);
                nsingleDoubleThanIndexList.Add(tempIndex);
                cur.SingleDoubleThan = nvalue;
                hashKey = item.LottNumb.FindAll(a => isPrimeNumber(a)).Count;
                tempIndex = AnalyHelper.SetMissList(primeNumberThan, nprimeNumberThanIndexList.Last().ToArray(), hashKey, out nvalue);
                nprimeNumberThanIndexList.Add(tempIndex);
                cur.PrimeNumberThan = nvalue;
                // Span example: for 3, 7, 1 the key is 7 - 1 = 6.
                hashKey = item.LottNumb.Max() - item.LottNumb.Min();
                tempIndex = AnalyHelper.SetMissList(spaceTial, nspacingIndexList.Last().ToArray(), hashKey, out nvalue);
                nspacingIndexList.Add(tempIndex);
                cur.Spacing = nvalue;
                // The key is the last decimal digit of the sum. For 3, 7, 1 the sum is 11, the
                // string "11" ends in '1', so the key is 1.
                hashKey = int.Parse(item.LottNumb.Sum().ToString().Last().ToString());
                tempIndex = AnalyHelper.SetMissList(spaceTial, nsumTialIndexList.Last().ToArray(), hashKey, out nvalue);
                nsumTialIndexList.Add(tempIndex);
                cur.SumTial = nvalue;
                // The key is the distinct count minus one. For 3, 3, 1 there are two distinct
                // values, so the key is 1, which selects threeForm's second column.
                hashKey = item.LottNumb.Distinct().Count() - 1;
                tempIndex = AnalyHelper.SetMissList(threeForm, nthreeFormIndexList.Last().ToArray(), hashKey, out nvalue);
                nthreeFormIndexList.Add(tempIndex);
                cur.ThreeForm = nvalue;
                newData.Add(cur);
            }
            // This drops each seed array, leaving one history entry per draw in waitData order for
            // the summary rows below.
            nlottNumbIndexList.RemoveAt(0);
            nspacingIndexList.RemoveAt(0);
            nsumTialIndexList.RemoveAt(0);
            nSizeThanIndexList.RemoveAt(0);
            nsingleDoubleThanIndexList.RemoveAt(0);
            nprimeNumberThanIndexList.RemoveAt(0);
            nthreeFormIndexList.RemoveAt(0);
            // Only the span and sum-tail cells get a line path, and only over the draw rows, since
            // the extra rows are added afterwards.
            AnalyHelper.SetChartLinePath(newData.Select(a => a.Spacing).ToArray(), 1);
            AnalyHelper.SetChartLinePath(newData.Select(a => a.SumTial).ToArray(), 1);
            // The stored list is read here, before it is cleared further down. When it holds at
            // least 8 rows, the five rows at Count-8 through Count-4 are cloned. For example, with
            // 20 rows that is indices 12 to 16, the five rows just before the last three rows.
            if (App.AllSeeProject.IsUserRecord && App.AllSeeProject.AnalyDataDic[eChoiceItem].Count >= 8)
            {
                for (int i = App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 8; i < App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 3; i++)
                {
                    // Clone gives the new list objects separate from the ones about to be removed
                    // by Clear.
                    newData.Add((CFitsAnaly)((CFitsAnaly)App.AllSeeProject.AnalyDataDic[eChoiceItem][i]).Clone());
                }
            }
            else
            {
                // Without reuse, five labelled forecast rows are built. Each category gets
                // ForecastFormat over as many values from 0 to 9 as it has columns: 10, 4 or 3.
                List<string> parRangeList = new List<string>() { "斜率", "ABC", "区上", "区中", "区下" };
                List<int> parNumberRange = new List<int>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                for (int i = 0; i < 5; i++)
                {
                    cur = new CFitsAnaly();
                    cur.LottNumb = new ChartLottNumber() { Nmuber = string.Format("{0}", parRangeList[i]), IsMerge = true };
                    cur.LottNumbHash = AnalyHelper.ForecastFormat(parNumberRange, true);
                    cur.Spacing = AnalyHelper.ForecastFormat(parNumberRange, true);
                    cur.SumTial = AnalyHelper.ForecastFormat(parNumberRange, true);
                    cur.SizeThan = AnalyHelper.ForecastFormat(parNumberRange.Take(4).ToList(), true);
                    cur.SingleDoubleThan = AnalyHelper.ForecastFormat(parNumberRange.Take(4).ToList(), true);
                    cur.PrimeNumberThan = AnalyHelper.ForecastFormat(parNumberRange.Take(4).ToList(), true);
                    cur.ThreeForm = AnalyHelper.ForecastFormat(parNumberRange.Take(3).ToList(), true);
                    newData.Add(cur);
                }
            }
            // The Sum, MaxC and MaxM rows differ only in the helper applied to each per-draw
            // history: GetIndexCount, GetMaxConnect or GetMaxMissing. Each result is then
            // formatted by SumDataFormat.
            cur = new CFitsAnaly();
            cur.LottNumb = new ChartLottNumber() { Nmuber = "Sum", IsMerge = true };
            cur.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(nlottNumbIndexList));
            cur.Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(nspacingIndexList));
            cur.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(nsumTialIndexList));
            cur.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(nSizeThanIndexList));
            cur.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(nsingleDoubleThanIndexList));
            cur.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(nprimeNumberThanIndexList));
            cur.ThreeForm = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(nthreeFormIndexList));
            newData.Add(cur);
            cur = new CFitsAnaly();
            cur.LottNumb = new ChartLottNumber() { Nmuber = "MaxC", IsMerge = true };
            cur.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(nlottNumbIndexList));
            cur.Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(nspacingIndexList));
            cur.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(nsumTialIndexList));
            cur.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(nSizeThanIndexList));
            cur.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(nsingleDoubleThanIndexList));
            cur.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(nprimeNumberThanIndexList));
            cur.ThreeForm = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(nthreeFormIndexList));
            newData.Add(cur);
            cur = new CFitsAnaly();
            cur.LottNumb = new ChartLottNumber() { Nmuber = "MaxM", IsMerge = true };
            cur.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(nlottNumbIndexList));
            cur.Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(nspacingIndexList));
            cur.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(nsumTialIndexList));
            cur.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(nSizeThanIndexList));
            cur.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(nsingleDoubleThanIndexList));
            cur.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(nprimeNumberThanIndexList));
            cur.ThreeForm = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(nthreeFormIndexList));
            newData.Add(cur);
            // The existing list is cleared and refilled rather than swapped for newData, so any
            // holder of that list instance sees the new rows.
            App.AllSeeProject.AnalyDataDic[eChoiceItem].Clear();

            for (int i = 0; i < newData.Count; i++)
            {
                App.AllSeeProject.AnalyDataDic[eChoiceItem].Add(newData[i]);
            }
        }
    }
}
