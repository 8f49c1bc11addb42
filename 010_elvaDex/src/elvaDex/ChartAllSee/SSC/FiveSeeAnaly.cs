/*
 * Builds the rows of a digit-trend chart from a list of draws and stores them in
 * AllSeeProject.AnalyDataDic under the chosen chart. For each draw it fills six columns: per-digit
 * misses, and the counts of big, odd and "prime" digits, spacing and sum tail, each as a miss
 * array. Each array is chained from the previous draw's array. Five forecast rows and three
 * summary rows (occurrences, longest run, longest miss) are then appended, and the stored list is
 * replaced.
 */
#pragma warning disable CS0466, CS0467
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using static zalvaVia.App;
using zenleNo.Classs;
using zenleNo.SSC.Classs;
using zenleNo.SSC.Enums;

namespace elvaDex.ChartAllSee.SSC
{
    internal class FiveSeeAnaly
    {
        /// <summary>
        /// Result layout is one row per draw, then five forecast rows, then three summary rows; the
        /// reuse branch below relies on this order from the previous run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void StartAnaly(EChoiceAnalyChart eChoiceItem, List<CLottDataItem> waitData)
        {
            // Both lists hold the digits "0" to "9": baseSource labels the per-digit columns,
            // temp_1 labels the spacing and sum-tail columns.
            List<string> baseSource = Enumerable.Range(0, 10).Select((int a) => a.ToString()).ToList();
            List<string> temp_1 = Enumerable.Range(0, 10).Select((int a) => a.ToString()).ToList();
            // Digits counted in the "prime" column; 1 is included here.
            int[] primeNumber = new int[5]
            {
                1,
                2,
                3,
                5,
                7
            };
            // Six labels, 0 to 5, for the count columns, which record how many digits of a draw
            // fall in a group.
            List<string> targetItem_2 = new List<string>
            {
                "0",
                "1",
                "2",
                "3",
                "4",
                "5"
            };
            List<string> targetItem_3 = new List<string>
            {
                "0",
                "1",
                "2",
                "3",
                "4",
                "5"
            };
            List<string> targetItem_4 = new List<string>
            {
                "0",
                "1",
                "2",
                "3",
                "4",
                "5"
            };
            List<CFitsAnaly> fitsResult = new List<CFitsAnaly>();
            CFitsAnaly data = new CFitsAnaly();
            // Each f5 list keeps one miss array per draw and starts with an all-zero row, so the
            // first draw has a previous row to build on; rows hold 10 values for digits, spacing
            // and sum tail, and 6 for the counts.
            List<int[]> f5_6 = new List<int[]>
            {
                new int[10]
            };
            List<int[]> f5_7 = new List<int[]>
            {
                new int[10]
            };
            List<int[]> f5_8 = new List<int[]>
            {
                new int[10]
            };
            List<int[]> f5_9 = new List<int[]>
            {
                new int[6]
            };
            List<int[]> f5_10 = new List<int[]>
            {
                new int[6]
            };
            List<int[]> f5_11 = new List<int[]>
            {
                new int[6]
            };
            int[] missInfo = new int[0];
            ChartBindData data2 = new ChartBindData();
            foreach (CLottDataItem item in waitData)
            {
                data = new CFitsAnaly();
                data.LottNumb = AnalyHelper.GetFormatLottery(item, 7);
                // ToArray hands the helper a copy of the last row, so the new row is built without
                // altering the stored history.
                missInfo = AnalyHelper.SetLottNumbHash(baseSource, f5_6.Last().ToArray(), item.LottNumb, out data2);
                f5_6.Add(missInfo);
                data.LottNumbHash = data2;
                // Counts digits of 5 or more, e.g. 3,8,1,9,4 gives 3 (8, 9 and 5-or-more check on
                // 4 fails), choosing bucket "3".
                int count = item.LottNumb.FindAll((int a) => a >= 5).Count;
                missInfo = AnalyHelper.SetMissList(targetItem_3, f5_9.Last().ToArray(), count, out data2);
                f5_9.Add(missInfo);
                data.SizeThan = data2;
                count = item.LottNumb.FindAll((int a) => a % 2 == 1).Count;
                missInfo = AnalyHelper.SetMissList(targetItem_4, f5_10.Last().ToArray(), count, out data2);
                f5_10.Add(missInfo);
                data.SingleDoubleThan = data2;
                count = item.LottNumb.FindAll((int a) => primeNumber.Contains(a)).Count;
                missInfo = AnalyHelper.SetMissList(targetItem_2, f5_11.Last().ToArray(), count, out data2);
                f5_11.Add(missInfo);
                data.PrimeNumberThan = data2;
                // Spacing is max minus min, e.g. 3,8,1,9,4 gives 9-1 = 8, so it always falls in
                // the ten buckets 0 to 9.
                count = item.LottNumb.Max() - item.LottNumb.Min();
                missInfo = AnalyHelper.SetMissList(temp_1, f5_7.Last().ToArray(), count, out data2);
                f5_7.Add(missInfo);
                data.Spacing = data2;
                // Sum tail is the last decimal digit of the sum: 3+8+1+9+4 = 25, whose last
                // character '5' parses to 5.
                count = int.Parse(item.LottNumb.Sum().ToString().Last().ToString());
                missInfo = AnalyHelper.SetMissList(temp_1, f5_8.Last().ToArray(), count, out data2);
                f5_8.Add(missInfo);
                data.SumTial = data2;
                fitsResult.Add(data);
            }
            // Drops the seed rows so each history has exactly one row per draw and the summary
            // rows below do not count them.
            f5_6.RemoveAt(0);
            f5_7.RemoveAt(0);
            f5_8.RemoveAt(0);
            f5_9.RemoveAt(0);
            f5_10.RemoveAt(0);
            f5_11.RemoveAt(0);
            // Only spacing and sum tail get line paths drawn between rows.
            AnalyHelper.SetChartLinePath(fitsResult.Select((CFitsAnaly a) => a.Spacing).ToArray(), 1);
            AnalyHelper.SetChartLinePath(fitsResult.Select((CFitsAnaly a) => a.SumTial).ToArray(), 1);
            // With at least 8 stored rows from a previous run, the five forecast rows are reused
            // instead of rebuilt.
            if (AllSeeProject.IsUserRecord && AllSeeProject.AnalyDataDic[eChoiceItem].Count >= 8)
            {
                // Stored rows end with five forecast rows and then three summary rows, so for a
                // count of 20 this copies indices 12 to 16. It must run before the list is cleared
                // at the end.
                for (int t = AllSeeProject.AnalyDataDic[eChoiceItem].Count - 8; t < AllSeeProject.AnalyDataDic[eChoiceItem].Count - 3; t++)
                {
                    fitsResult.Add((CFitsAnaly)((CFitsAnaly)AllSeeProject.AnalyDataDic[eChoiceItem][t]).Clone());
                }
            }
            else
            {
                // Labels for the thousands, hundreds, tens and units sum trends and the spacing
                // trend.
                List<string> s_1 = new List<string>
                {
                    "千位[{0}]和值走势",
                    "百位[{0}]和值走势",
                    "十位[{0}]和值走势",
                    "个位[{0}]和值走势",
                    "跨度走势"
                };
                List<int> temp_2 = new List<int>
                {
                    0,
                    1,
                    2,
                    3,
                    4,
                    5,
                    6,
                    7,
                    8,
                    9
                };
                // Builds five placeholder forecast rows, each offering every candidate value per
                // column.
                for (int i = 0; i < 5; i++)
                {
                    data = new CFitsAnaly();
                    data.LottNumb = new ChartLottNumber
                    {
                        Nmuber = string.Format("{0} 5期走势预测", s_1[i]),
                        IsMerge = true
                    };
                    // Ten-bucket columns list all values 0 to 9.
                    data.LottNumbHash = AnalyHelper.ForecastFormat(temp_2, true);
                    data.Spacing = AnalyHelper.ForecastFormat(temp_2, true);
                    data.SumTial = AnalyHelper.ForecastFormat(temp_2, true);
                    // Six-bucket columns take only 0 to 5 to match their count ranges.
                    data.SizeThan = AnalyHelper.ForecastFormat((from a in temp_2
                                                                select a).Take(6).ToList(), true);
                    data.SingleDoubleThan = AnalyHelper.ForecastFormat((from a in temp_2
                                                                        select a).Take(6).ToList(), true);
                    data.PrimeNumberThan = AnalyHelper.ForecastFormat((from a in temp_2
                                                                       select a).Take(6).ToList(), true);
                    fitsResult.Add(data);
                }
            }
            // First summary row: how often each value occurred across the per-draw histories.
            data = new CFitsAnaly();
            data.LottNumb = new ChartLottNumber
            {
                Nmuber = "出现次数",
                IsMerge = true
            };
            data.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(f5_6));
            data.Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(f5_7));
            data.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(f5_8));
            data.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(f5_9));
            data.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(f5_10));
            data.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(f5_11));
            fitsResult.Add(data);
            // Second summary row: longest run of consecutive draws per value.
            data = new CFitsAnaly();
            data.LottNumb = new ChartLottNumber
            {
                Nmuber = "最大连出",
                IsMerge = true
            };
            data.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(f5_6));
            data.Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(f5_7));
            data.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(f5_8));
            data.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(f5_9));
            data.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(f5_10));
            data.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(f5_11));
            fitsResult.Add(data);
            // Third summary row: longest miss streak per value.
            data = new CFitsAnaly();
            data.LottNumb = new ChartLottNumber
            {
                Nmuber = "最大遗漏",
                IsMerge = true
            };
            data.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(f5_6));
            data.Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(f5_7));
            data.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(f5_8));
            data.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(f5_9));
            data.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(f5_10));
            data.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(f5_11));
            fitsResult.Add(data);
            // Replaces the stored rows in place, giving the draws, five forecast rows and three
            // summary rows that the next run's reuse branch reads.
            AllSeeProject.AnalyDataDic[eChoiceItem].Clear();
            int k;
            for (k = 0; k < fitsResult.Count; k++)
            {
                AllSeeProject.AnalyDataDic[eChoiceItem].Add(fitsResult[k]);
            }
        }
    }
}
