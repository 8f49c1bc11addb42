/*
 * Builds trend-chart rows for a three-number analysis of draws numbered 1 to 10. For each draw it
 * computes six per-category arrays: the number hash, the count of big numbers, the count of odd
 * numbers, the prime count, the span and the sum tail. Each new array is derived from the previous
 * draw's array. After the loop it binds line paths, then appends five forecast rows and three
 * summary rows built from the accumulated arrays. The stored list for the chosen chart is then
 * replaced, so repeated calls for the same chart overwrite earlier results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using zenleNo.Classs;
using zenleNo.PK10.Classs;
using zenleNo.PK10.Enums;
using static zalvaVia.App;

namespace elvaDex.ChartAllSee.PK10
{
    /// <summary>
    /// 三星号码分析功能
    /// </summary>
    class ThreeSeeAnaly
    {
        /// <summary>
        /// Runs in one pass: per-draw rows first, then forecast rows, then summary rows. The order
        /// matters because the forecast branch reads the stored list before it is cleared at the
        /// end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void StartAnaly(EChoiceAnalyChart eChoiceItem, List<CLottDataItem> waitData)
        {
            //号码表头
            List<string> numberTitle = Enumerable.Range(1, 10).Select(x => x.ToString().PadLeft(2, '0')).ToList();
            //跨度表头
            List<string> spacingTitle = Enumerable.Range(1, 9).Select(x => x.ToString()).ToList();
            //和值尾数表头
            List<string> sumTailTitle = Enumerable.Range(0, 10).Select(x => x.ToString()).ToList();
            // The size, odd/even and prime categories share the same four labels, one per possible
            // count from 0 to 3.
            List<string> sizeTitle = new List<string>()
            {
                fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(1522), fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(1532), fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(1542), fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(1552)
            };
            List<string> singleDoubleTitle = new List<string>()
            {
                fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(1522), fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(1532), fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(1542), fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(1552)
            };
            List<string> primeTitle = new List<string>()
            {
                fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(1522), fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(1532), fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(1542), fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(1552)
            };

            //所有分析数据
            List<CFitsAnaly> allAnalyData = new List<CFitsAnaly>();
            CFitsAnaly tempAnaly = new CFitsAnaly();

            // Each list is seeded with one all-zero array so that Last() has a predecessor for the
            // first draw. The seeds are removed after the loop so the summaries see only real
            // draws.
            List<int[]> hashNumHot = new List<int[]>() { new int[10] };//号码热度表
            List<int[]> spacing = new List<int[]>() { new int[10] };//跨度
            List<int[]> sumTial = new List<int[]>() { new int[10] };//和值尾数
            List<int[]> size = new List<int[]>() { new int[4] };//大小
            List<int[]> singleDouble = new List<int[]>() { new int[4] };//单双
            List<int[]> primeNumberMiss = new List<int[]>() { new int[4] };//质合
            int[] zeroData = new int[0];
            ChartBindData tempInner = new ChartBindData();

            // The set of numbers counted as prime here is 1, 2, 3, 5 and 7.
            int[] primeNumber = new int[] { 1, 2, 3, 5, 7 };//质数
            int count;

            foreach (CLottDataItem item in waitData)
            {
                // The formatted draw number becomes the row header for this draw.
                tempAnaly = new CFitsAnaly {
                    LottNumb = AnalyHelper.GetFormatLottery(item, 6, true)
                };
                // Numbers are shifted to zero-based column indexes (01 becomes 0, 10 becomes 9).
                // ToArray hands the helper a new array built from the previous row rather than the
                // stored row itself.
                zeroData = AnalyHelper.SetLottNumbHash(numberTitle, hashNumHot.Last().ToArray(), item.LottNumb.Select(x => x - 1).ToList(), out tempInner);
                hashNumHot.Add(zeroData);
                tempAnaly.LottNumbHash = tempInner;

                // This counts the numbers of 6 or more; for 02, 07, 10 the count is 2.
                count = item.LottNumb.FindAll(x => x >= 6).Count;
                zeroData = AnalyHelper.SetMissList(sizeTitle, size.Last().ToArray(), count, out tempInner);
                size.Add(zeroData);
                tempAnaly.SizeThan = tempInner;

                // This counts the odd numbers; for 02, 07, 10 only 07 is odd, so the count is 1.
                count = item.LottNumb.FindAll(x => (x % 2) == 1).Count;
                zeroData = AnalyHelper.SetMissList(singleDoubleTitle, singleDouble.Last().ToArray(), count, out tempInner);
                singleDouble.Add(zeroData);
                tempAnaly.SingleDoubleThan = tempInner;

                // For 02, 07, 10 the prime count is 2, from 02 and 07.
                count = item.LottNumb.FindAll(x => primeNumber.Contains(x)).Count;
                zeroData = AnalyHelper.SetMissList(primeTitle, primeNumberMiss.Last().ToArray(), count, out tempInner);
                primeNumberMiss.Add(zeroData);
                tempAnaly.PrimeNumberThan = tempInner;

                // The span is reduced by one because the span titles start at 1, so index 0 stands
                // for span 1. For 02, 07, 10 the span is 8, giving index 7, which is the title
                // "8".
                count = (item.LottNumb.Max() - item.LottNumb.Min()) - 1;
                zeroData = AnalyHelper.SetMissList(spacingTitle, spacing.Last().ToArray(), count, out tempInner);
                spacing.Add(zeroData);
                tempAnaly.Spacing = tempInner;

                // The sum tail is the last decimal digit of the sum; for 02, 07, 10 the sum is 19,
                // giving 9.
                count = int.Parse(item.LottNumb.Sum().ToString().Last().ToString());
                zeroData = AnalyHelper.SetMissList(sumTailTitle, sumTial.Last().ToArray(), count, out tempInner);
                sumTial.Add(zeroData);
                tempAnaly.SumTial = tempInner;

                allAnalyData.Add(tempAnaly);
            }
            // Drops the zero seeds added before the loop.
            hashNumHot.RemoveAt(0);
            spacing.RemoveAt(0);
            sumTial.RemoveAt(0);
            size.RemoveAt(0);
            singleDouble.RemoveAt(0);
            primeNumberMiss.RemoveAt(0);
            //为趋势图绑定线路表
            AnalyHelper.SetChartLinePath(allAnalyData.Select(x => x.Spacing).ToArray(), 2);
            AnalyHelper.SetChartLinePath(allAnalyData.Select(x => x.SumTial).ToArray(), 1);

            // 计算预测数据
            if (AllSeeProject.IsUserRecord && AllSeeProject.AnalyDataDic[eChoiceItem].Count >= 8)
            {
                // Takes indexes Count-8 to Count-4 of the stored list, which is five rows; with 40
                // stored rows that is 32 to 36. These are the rows just before the three summary
                // rows that close each stored list.
                for (int i = AllSeeProject.AnalyDataDic[eChoiceItem].Count - 8; i < AllSeeProject.AnalyDataDic[eChoiceItem].Count - 3; i++)
                {
                    // Clone is used because the stored list is cleared and refilled further down.
                    allAnalyData.Add((CFitsAnaly)((CFitsAnaly)AllSeeProject.AnalyDataDic[eChoiceItem][i]).Clone());
                }
            }
            else
            {
                // Five labels, one per forecast row, inserted into the formatted row header.
                List<string> digitNames = new List<string>
                {
                    fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(0x4ac), fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(0x4b2), fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(0x4b8), fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(0x4be), fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(0x4c4)
                };
                // Ten-column categories use all ten values, while the four-column categories take
                // only the first four.
                List<int> dataNum = new List<int> { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                for (int i = 0; i < 5; i++)
                {
                    tempAnaly = new CFitsAnaly {
                        LottNumb = new ChartLottNumber { Nmuber = string.Format(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(1226), digitNames[i]), IsMerge = true },
                        LottNumbHash = AnalyHelper.ForecastFormat(dataNum, true),
                        Spacing = AnalyHelper.ForecastFormat(dataNum, true),
                        SumTial = AnalyHelper.ForecastFormat(dataNum, true),
                        SizeThan = AnalyHelper.ForecastFormat(dataNum.Take(4).ToList(), true),
                        SingleDoubleThan = AnalyHelper.ForecastFormat(dataNum.Take(4).ToList(), true),
                        PrimeNumberThan = AnalyHelper.ForecastFormat(dataNum.Take(4).ToList(), true)
                    };
                    allAnalyData.Add(tempAnaly);
                }
            }
            // The first summary row holds per-column figures from GetIndexCount over every draw's
            // array.
            tempAnaly = new CFitsAnaly {
                LottNumb = new ChartLottNumber { Nmuber = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(1244), IsMerge = true },
                LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(hashNumHot)),
                Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(spacing)),
                SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(sumTial)),
                SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(size)),
                SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(singleDouble)),
                PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(primeNumberMiss))
            };
            allAnalyData.Add(tempAnaly);
            // The second summary row holds per-column figures from GetMaxConnect.
            tempAnaly = new CFitsAnaly {
                LottNumb = new ChartLottNumber { Nmuber = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(1260), IsMerge = true },
                LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(hashNumHot)),
                Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(spacing)),
                SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(sumTial)),
                SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(size)),
                SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(singleDouble)),
                PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(primeNumberMiss))
            };
            allAnalyData.Add(tempAnaly);
            // The third summary row holds per-column figures from GetMaxMissing.
            tempAnaly = new CFitsAnaly {
                LottNumb = new ChartLottNumber { Nmuber = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(1276), IsMerge = true },
                LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(hashNumHot)),
                Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(spacing)),
                SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(sumTial)),
                SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(size)),
                SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(singleDouble)),
                PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(primeNumberMiss))
            };
            allAnalyData.Add(tempAnaly);
            // The stored rows are replaced as a whole: draw rows, then five forecast rows, then
            // three summary rows. The next run's forecast branch relies on this layout.
            AllSeeProject.AnalyDataDic[eChoiceItem].Clear();
            foreach (CFitsAnaly analy in allAnalyData)
            {
                AllSeeProject.AnalyDataDic[eChoiceItem].Add(analy);
            }
        }
    }
}
