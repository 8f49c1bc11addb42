/*
 * Builds the rows of an analysis chart for one chart choice from a list of draws and writes them
 * into the shared AllSeeProject.AnalyDataDic entry for that choice. For each draw it derives three
 * arrays: positions over 20 number names, a three-way first-versus-last comparison, and the last
 * digit of the sum over 10 names. Each array is built from the previous draw's array, so the lists
 * form running histories. After the draws come five forecast rows, then three summary rows
 * computed from those histories.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using static zalvaVia.App;
using zenleNo.Classs;
using zenleNo.KL10.Classs;
using zenleNo.KL10.Enums;
using elvaDex.ChartAllSee.KL10;

namespace elvaDex.ChartAllSee.KL10
{
    class AllSeeAnaly
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void StartAnaly(EChoiceAnalyChart eChoiceItem, List<CLottDataItem> waitData)
        {

            List<string> HashingName = Enumerable.Range(1, 20).Select(a => a.ToString().PadLeft(2, '0')).ToList();
            List<string> StrikeName = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();
            List<string> HundredName = new List<string> { "A", "B", "C" };

            List<CAllSeeAnaly> tempData = new List<CAllSeeAnaly>();
            CAllSeeAnaly tempItem = new CAllSeeAnaly();

            // Each history is seeded with an all-zero row whose width matches its name list (20,
            // 10, 3), so the first draw's Last() call has a previous row; the seeds are removed
            // after the loop.
            List<int[]> temp波石碼 = new List<int[]> { new int[20] };
            List<int[]> temp波奇碼 = new List<int[]> { new int[10] };
            List<int[]> templog碼 = new List<int[]> { new int[3] };
            int[] temp冰存 = new int[0];

            ChartBindData tempItem波石碼 = new ChartBindData();

            int tempIndex;

            foreach (var item in waitData)
            {
                tempItem = new CAllSeeAnaly();
                tempItem.LottNumb = item.GetFormatLottery(7, true);

                // Draw numbers are shifted to zero-based indexes, so number 1 maps to
                // HashingName[0], "01".
                temp冰存 = HashingName.SetLottNumbHash(temp波石碼.Last().ToArray(), item.LottNumb.Select(a => a - 1).ToList(), out tempItem波石碼);
                temp波石碼.Add(temp冰存);
                tempItem.LottNumbHash = tempItem波石碼;

                tempIndex = GetLongHuNumber(item.LottNumb);

                temp冰存 = HundredName.SetMissList(templog碼.Last().ToArray(), tempIndex, out tempItem波石碼);
                templog碼.Add(temp冰存);
                tempItem.LongHu = tempItem波石碼;

                // Takes the last decimal digit of the sum, e.g. sum 87 gives "87", then '7', then
                // index 7 in StrikeName; a sum of 0 gives index 0.
                tempIndex = int.Parse(item.LottNumb.Sum().ToString().Last().ToString());
                temp冰存 = StrikeName.SetMissList(temp波奇碼.Last().ToArray(), tempIndex, out tempItem波石碼);
                temp波奇碼.Add(temp冰存);
                tempItem.SumTial = tempItem波石碼;

                tempData.Add(tempItem);
            }

            // Dropping the seeds keeps the summary rows below limited to real draws.
            temp波石碼.RemoveAt(0);
            temp波奇碼.RemoveAt(0);
            templog碼.RemoveAt(0);
            tempData.Select(a => a.SumTial).ToArray().SetChartLinePath(1);

            // The stored list ends with five forecast rows followed by three summary rows, as
            // built below. With Count 13, indexes 5 to 9 are cloned, so the previous forecast rows
            // are reused and the summary rows are skipped.
            if (zalvaVia.App.AllSeeProject.IsUserRecord && zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceItem].Count >= 8)
            {
                for (int i = zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 8; i < zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 3; i++)
                {
                    tempData.Add((CAllSeeAnaly)((CAllSeeAnaly)zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceItem][i]).Clone());
                }
            }
            else
            {
                // Without a reusable record, five placeholder forecast rows are added with full
                // index lists of 20, 10 and 2 entries.
                List<string> insertName = new List<string>();
                insertName.Add($"正一"); insertName.Add($"正二"); insertName.Add($"正三"); insertName.Add($"正四"); insertName.Add($"正五");

                List<int> temperstVar2 = new List<int>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19 };
                for (int i = 0; i < 5; i++)
                {
                    tempItem = new CAllSeeAnaly();
                    tempItem.LottNumb = new ChartLottNumber { Nmuber = $"{insertName[i]}", IsMerge = true };
                    tempItem.LottNumbHash = temperstVar2.ForecastFormat(true);
                    tempItem.SumTial = temperstVar2.Take(10).ToList().ForecastFormat(true);
                    tempItem.LongHu = temperstVar2.Take(2).ToList().ForecastFormat(true);
                    tempData.Add(tempItem);
                }
            }

            // The three summary rows are built from the seed-free histories, in the same column
            // order as the draw rows.
            tempItem = new CAllSeeAnaly();
            tempItem.LottNumb = new ChartLottNumber { Nmuber = $"开出概率", IsMerge = true };
            tempItem.LottNumbHash = temp波石碼.GetIndexCount().SumDataFormat();
            tempItem.SumTial = temp波奇碼.GetIndexCount().SumDataFormat();
            tempItem.LongHu = templog碼.GetIndexCount().SumDataFormat();
            tempData.Add(tempItem);

            tempItem = new CAllSeeAnaly();
            tempItem.LottNumb = new ChartLottNumber { Nmuber = $"最大连续", IsMerge = true };
            tempItem.LottNumbHash = temp波石碼.GetMaxConnect().SumDataFormat();
            tempItem.SumTial = temp波奇碼.GetMaxConnect().SumDataFormat();
            tempItem.LongHu = templog碼.GetMaxConnect().SumDataFormat();
            tempData.Add(tempItem);

            tempItem = new CAllSeeAnaly();
            tempItem.LottNumb = new ChartLottNumber { Nmuber = $"最大遗漏", IsMerge = true };
            tempItem.LottNumbHash = temp波石碼.GetMaxMissing().SumDataFormat();
            tempItem.SumTial = temp波奇碼.GetMaxMissing().SumDataFormat();
            tempItem.LongHu = templog碼.GetMaxMissing().SumDataFormat();
            tempData.Add(tempItem);

            // The entry's existing list is cleared and refilled rather than replaced, so any
            // holder of that same list object sees the new rows.
            zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceItem].Clear();
            for (int i = 0; i < tempData.Count; i++)
            {
                zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceItem].Add(tempData[i]);
            }
        }

        /// <summary>
        /// Returns 0 when the first number is greater than the last, 1 when it is smaller, and 2
        /// when they are equal; e.g. [5, …, 12] gives 1. A single-element list gives 2, and an
        /// empty list makes First() throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int GetLongHuNumber(List<int> lottNumb)
        {
            // Every branch below assigns the result, so -1 is never returned.
            int returnValue = -1;
            if (lottNumb.First() > lottNumb.Last())
            {
                returnValue = 0;
            }
            else if (lottNumb.First() < lottNumb.Last())
            {
                returnValue = 1;
            }
            else
            {
                returnValue = 2;
            }
            return returnValue;
        }

    }
}
