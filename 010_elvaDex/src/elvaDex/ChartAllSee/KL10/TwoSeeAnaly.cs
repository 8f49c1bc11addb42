/*
 * Turns a sequence of draw records into the rows of a trend chart and stores them under the chosen
 * chart key in App.AllSeeProject.AnalyDataDic. StartAnaly walks the draws in order and fills five
 * columns per row: the number hash, size, single/double, prime and sum tail. Each helper is fed
 * the previous draw's index array, so every row builds on the one before. After the draw rows it
 * appends five forecast rows, either cloned from the stored data or made fresh, then three summary
 * rows computed from the per-column index histories. Finally it replaces the stored list with the
 * result.
 */
using zenleNo.Classs;
using zenleNo.KL10.Classs;
using zenleNo.KL10.Enums;
using zalvaVia;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;

namespace elvaDex.ChartAllSee.KL10
{
    /// <summary>
    /// Holds no state of its own; all work happens in StartAnaly with local lists.
    /// </summary>
    class TwoSeeAnaly
    {
        /// <summary>
        /// Overwrites the entries under eChoiceItem. When IsUserRecord is set it first reads that
        /// same list, so the stored rows must be read before they are cleared.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void StartAnaly(EChoiceAnalyChart eChoiceItem,List<CLottDataItem> waitData)
        {
            // Twenty two-digit labels: 1 becomes "01", 9 becomes "09", and 10 stays "10", up to
            // "20". Its count sizes the number hash arrays.
            List<string> SignList = Enumerable.Range(1, 20).Select(a => a <= 9 ? a.ToString().PadLeft(2, '0') : a.ToString()).ToList();
            // Ten labels, "0" to "9", one per possible last digit of a draw's sum.
            List<string> SignSizeList = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();

            // These three lists have four entries each. Their counts size the matching index
            // arrays below and match the Take(4) used for the forecast rows.
            List<string> ListHash = new List<string>() {"0 1", "1 2", "2 3", "3 3" };
            List<string> ListSingleDoubleThan = new List<string>() { "0 4", "1 1", "2 3", "3 2" };
            List<string> ListPrimeNumberThan = new List<string>() { "0 4", "1 2", "2 3", "3 1" };
            List<CFitsAnaly> zListChartBindData = new List<CFitsAnaly>();
            CFitsAnaly zChartBindData = new CFitsAnaly();

            // Each history starts with one all-zero array so the first draw has a previous state
            // to read through Last(). The seed is removed after the loop.
            List<int[]> ListHashIndex = new List<int[]>() { new int[SignList.Count] };
            List<int[]> ListSumtialHashIndex = new List<int[]>() { new int[SignSizeList.Count] };
            List<int[]> ListSizeThanIndex = new List<int[]>() { new int[ListHash.Count] };
            List<int[]> ListSingleDoubleThanIndex = new List<int[]>() { new int[ListSingleDoubleThan.Count] };
            List<int[]> ListPrimeNumberThanIndex = new List<int[]>() { new int[ListPrimeNumberThan.Count] };

            int[] HashIndexArray = new int[0];
            ChartBindData zHashIndexChart = new ChartBindData();
            int SizeNumberHash = 0;

            foreach (CLottDataItem LottInfo in waitData)
            {
                zChartBindData = new CFitsAnaly();
                zChartBindData.LottNumb = AnalyHelper.GetFormatLottery(LottInfo, 7, true);

                // Numbers are shifted to zero-based positions, so a drawn 7 maps to index 6, the
                // label "07". ToArray copies the previous array, so the helper cannot change the
                // stored history entry.
                HashIndexArray = AnalyHelper.SetLottNumbHash(SignList,ListHashIndex.Last().ToArray(), LottInfo.LottNumb.Select(a=>a-1).ToList(),out zHashIndexChart);
                ListHashIndex.Add(HashIndexArray);
                zChartBindData.LottNumbHash = zHashIndexChart;
                // SizeNumberHash is reused for every column, so it must be set just before its own
                // SetMissList call.
                SizeNumberHash = AnalyHelper.GetTwoSizeNumber(LottInfo.LottNumb, 10);

                HashIndexArray = AnalyHelper.SetMissList(ListHash, ListSizeThanIndex.Last().ToArray(), SizeNumberHash,out zHashIndexChart);
                ListSizeThanIndex.Add(HashIndexArray);
                zChartBindData.SizeThan = zHashIndexChart;

                SizeNumberHash = AnalyHelper.GetTwoSingleDoubleNumber(LottInfo.LottNumb);
                HashIndexArray = AnalyHelper.SetMissList(ListSingleDoubleThan, ListSingleDoubleThanIndex.Last().ToArray(), SizeNumberHash,out zHashIndexChart);
                ListSingleDoubleThanIndex.Add(HashIndexArray);
                zChartBindData.SingleDoubleThan = zHashIndexChart;

                SizeNumberHash = AnalyHelper.GetTwoPrimeNumberNumber(LottInfo.LottNumb);
                HashIndexArray = AnalyHelper.SetMissList(ListPrimeNumberThan, ListPrimeNumberThanIndex.Last().ToArray(), SizeNumberHash,out zHashIndexChart);
                ListPrimeNumberThanIndex.Add(HashIndexArray);
                zChartBindData.PrimeNumberThan = zHashIndexChart;

                // Takes the last decimal digit of the sum as text. A sum of 137 gives "137", last
                // char '7', value 7, which indexes SignSizeList.
                SizeNumberHash = int.Parse(LottInfo.LottNumb.Sum().ToString().Last().ToString());
                HashIndexArray = AnalyHelper.SetMissList(SignSizeList, ListSumtialHashIndex.Last().ToArray(), SizeNumberHash, out zHashIndexChart);
                ListSumtialHashIndex.Add(HashIndexArray);
                zChartBindData.SumTial = zHashIndexChart;

                zListChartBindData.Add(zChartBindData);
            }

            // Dropping the seed leaves exactly one array per draw, in draw order. With no draws,
            // every history ends up empty.
            ListHashIndex.RemoveAt(0);
            ListSumtialHashIndex.RemoveAt(0);
            ListSizeThanIndex.RemoveAt(0);
            ListSingleDoubleThanIndex.RemoveAt(0);
            ListPrimeNumberThanIndex.RemoveAt(0);

            // Only the SumTial column gets a line path, and it covers just the draw rows added so
            // far.
            AnalyHelper.SetChartLinePath(zListChartBindData.Select(a => a.SumTial).ToArray(), 1);
            // Requiring Count >= 8 keeps the loop's start index, Count-8, from going negative.
            if (App.AllSeeProject.IsUserRecord && App.AllSeeProject.AnalyDataDic[eChoiceItem].Count >= 8)
            {
                // With Count 12 the loop runs for i = 4 to 8, five rows, and leaves out the last
                // three. When the stored list was written by this method, those three are the
                // summary rows and the five before them are the forecast rows.
                for (int i = App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 8; i < App.AllSeeProject.AnalyDataDic[eChoiceItem].Count-3; i++)
                {
                    // Clone keeps the new rows separate from the stored ones, which are cleared
                    // further down.
                    zListChartBindData.Add((CFitsAnaly)((CFitsAnaly)App.AllSeeProject.AnalyDataDic[eChoiceItem][i]).Clone());
                }
            }
            else
            {
                List<string> MergeRedOdd = new List<string>() { "全部", "红色", "绿色", "蓝色","黑红蓝" };
                List<int> ForecastIndex = Enumerable.Range(0, 10).ToList();
                // Five placeholder rows are built, one per label in MergeRedOdd, each with IsMerge
                // set.
                for (int i = 0; i < 5; i++)
                {
                    zChartBindData = new CFitsAnaly();
                    zChartBindData.LottNumb = new ChartLottNumber() { Nmuber = string.Format("{0}", MergeRedOdd[i]), IsMerge = true };
                    zChartBindData.LottNumbHash = AnalyHelper.ForecastFormat(ForecastIndex, true);
                    zChartBindData.SumTial = AnalyHelper.ForecastFormat(ForecastIndex, true);
                    zChartBindData.SizeThan = AnalyHelper.ForecastFormat(ForecastIndex.Take(4).ToList(), true);
                    zChartBindData.SingleDoubleThan = AnalyHelper.ForecastFormat(ForecastIndex.Take(4).ToList(), true);
                    zChartBindData.PrimeNumberThan = AnalyHelper.ForecastFormat(ForecastIndex.Take(4).ToList(), true);
                    zListChartBindData.Add(zChartBindData);
                }
            }

            // Each of the three summary rows applies one helper to all five histories, so every
            // column's value comes from the same set of draws.
            zChartBindData = new CFitsAnaly();
            zChartBindData.LottNumb = new ChartLottNumber() { Nmuber= "走势和值", IsMerge = true };
            zChartBindData.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(ListHashIndex));
            zChartBindData.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(ListSumtialHashIndex));
            zChartBindData.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(ListSizeThanIndex));
            zChartBindData.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(ListSingleDoubleThanIndex));
            zChartBindData.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(ListPrimeNumberThanIndex));
            zListChartBindData.Add(zChartBindData);

            zChartBindData = new CFitsAnaly();
            zChartBindData.LottNumb = new ChartLottNumber() { Nmuber = "最大连出", IsMerge = true };
            zChartBindData.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(ListHashIndex));
            zChartBindData.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(ListSumtialHashIndex));
            zChartBindData.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(ListSizeThanIndex));
            zChartBindData.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(ListSingleDoubleThanIndex));
            zChartBindData.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(ListPrimeNumberThanIndex));
            zListChartBindData.Add(zChartBindData);


            zChartBindData = new CFitsAnaly();
            zChartBindData.LottNumb = new ChartLottNumber() { Nmuber = "最大遗漏", IsMerge = true };
            zChartBindData.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(ListHashIndex));
            zChartBindData.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(ListSumtialHashIndex));
            zChartBindData.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(ListSizeThanIndex));
            zChartBindData.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(ListSingleDoubleThanIndex));
            zChartBindData.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(ListPrimeNumberThanIndex));
            zListChartBindData.Add(zChartBindData);


            // Clearing happens only after the clone loop above has read the old entries. Moving it
            // earlier would leave nothing to copy.
            App.AllSeeProject.AnalyDataDic[eChoiceItem].Clear();
            for (int i = 0; i < zListChartBindData.Count; i++)
            {
                App.AllSeeProject.AnalyDataDic[eChoiceItem].Add(zListChartBindData[i]);
            }
        }

    }
}
