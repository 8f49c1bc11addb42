/*
 * Builds the rows of a position analysis chart from a list of draws and stores them in the shared
 * analysis table for the given chart. For each draw it takes the first number and maps it to one
 * column in each of eight categories: the number itself, size, parity, prime, remainders by 3, 4
 * and 5, and the jump from the previous draw. For each category, ChartHelper updates a running
 * miss array, and every step is kept in a history list. Five middle rows follow the draw rows,
 * either cloned from the table's previous contents or freshly built, and then three summary rows
 * computed from the histories. Finally the chart's table is cleared and refilled, so its old rows
 * must be read before that point.
 */
using zalvaVia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using zenleNo.Classs;
using zenleNo.PK10.Classs;
using zenleNo.PK10.Enums;
using LottoChartTools;
namespace PositionAnalysis
{
    /// <summary>
    /// Holds no fields; each call works on local lists plus the shared App.AllSeeProject table.
    /// </summary>
    internal class PositionAnalysisBuilder
    {
        /// <summary>
        /// Items are processed in list order, and the order matters because each category's miss
        /// array and the jump both build on the previous draw. Only the first number of each draw
        /// is analysed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void BuildPositionAnalysis(EChoiceAnalyChart chart, List<CLottDataItem> items)
        {
            // One column per possible jump; for numbers 1 to 10 the largest jump is 9, so "0" to
            // "9" covers them.
            var rangeLabels = Enumerable.Range(0, 10).Select((int a) => a.ToString()).ToList<string>();
            // Gives "01" to "10"; PadLeft turns 1 into "01".
            var positionLabels = Enumerable.Range(1, 10).Select((int a) => a.ToString().PadLeft(2, '0')).ToList<string>();
            // Label order fixes the index meaning: index 0 is "大" here, and the same 0/1 order is
            // used for the parity and prime lists below.
            List<string> sizeLabels = new List<string>
            {
                "大",
                "小"
            };
            List<string> parityLabels = new List<string>
            {
                "单",
                "双"
            };
            List<string> primeLabels = new List<string>
            {
                "质",
                "合"
            };
            // The label at position i is remainder i, so the remainders computed in the loop are
            // used directly as column indexes.
            List<string> mod3Labels = new List<string>
            {
                "0",
                "1",
                "2"
            };
            List<string> mod4Labels = new List<string>
            {
                "0",
                "1",
                "2",
                "3"
            };
            List<string> mod5Labels = new List<string>
            {
                "0",
                "1",
                "2",
                "3",
                "4"
            };
            List<CPositionAnaly> rows = new List<CPositionAnaly>();
            CPositionAnaly row = new CPositionAnaly();
            // Each history starts with an all-zero array, so Last() has something to build on for
            // the first draw. Each array is as wide as its category's label list.
            var positionMisses = new List<int[]>
            {
                new int[10]
            };
            var sizeMisses = new List<int[]>
            {
                new int[2]
            };
            var parityMisses = new List<int[]>
            {
                new int[2]
            };
            var primeMisses = new List<int[]>
            {
                new int[2]
            };
            var mod3Misses = new List<int[]>
            {
                new int[3]
            };
            var mod4Misses = new List<int[]>
            {
                new int[4]
            };
            var mod5Misses = new List<int[]>
            {
                new int[5]
            };
            var rangeMisses = new List<int[]>
            {
                new int[10]
            };
            int[] counts = new int[0];
            // Zero means no draw has been seen yet, which the jump calculation checks for.
            int previousNumber = 0;
            ChartBindData bindData = new ChartBindData();
            //并加载数据
            foreach (CLottDataItem item in items)
            {
                row = new CPositionAnaly();
                row.LottNumb = ChartHelper.BuildNumberRow(item, 6, true);
                // Number 1 maps to column 0 and 10 to column 9; a number outside 1 to 10 would
                // fall outside the ten position columns.
                int index = item.LottNumb[0] - 1;
                // ToArray passes a copy, so the array already stored in the history stays as
                // recorded whatever the helper does with its argument.
                counts = ChartHelper.UpdateMissCounts(positionLabels, positionMisses.Last().ToArray(), index, out bindData);
                positionMisses.Add(counts);
                row.PositonNumber = bindData;
                // Numbers 6 and up go to "大" at index 0, so 6 gives 0 and 5 gives 1.
                index = (int)(item.LottNumb[0] >= 6 ? 0 : 1);
                counts = ChartHelper.UpdateMissCounts(sizeLabels, sizeMisses.Last().ToArray(), index, out bindData);
                sizeMisses.Add(counts);
                row.SizeThan = bindData;
                // Odd numbers go to index 0, for example 7 gives 0 and 4 gives 1.
                index = (int)(item.LottNumb[0] % 2 == 1 ? 0 : 1);
                counts = ChartHelper.UpdateMissCounts(parityLabels, parityMisses.Last().ToArray(), index, out bindData);
                parityMisses.Add(counts);
                row.SingleDoubleThan = bindData;
                // The set includes 1, so number 1 lands at index 0 together with 2, 3, 5 and 7,
                // while 4, 6, 8, 9 and 10 land at index 1.
                int[] primes = new int[]
                {
                    1,
                    2,
                    3,
                    5,
                    7
                };
                index = (int)(primes.Contains(item.LottNumb[0]) ? 0 : 1);
                counts = ChartHelper.UpdateMissCounts(primeLabels, primeMisses.Last().ToArray(), index, out bindData);
                primeMisses.Add(counts);
                row.PrimeNumberThan = bindData;
                // For example, 10 gives remainder 1 and 9 gives 0.
                index = (int)(item.LottNumb[0] % 3);
                counts = ChartHelper.UpdateMissCounts(mod3Labels, mod3Misses.Last().ToArray(), index, out bindData);
                mod3Misses.Add(counts);
                row.OneTwoThreeRoad = bindData;
                // For example, 10 gives 2 and 8 gives 0.
                index = (int)(item.LottNumb[0] % 4);
                counts = ChartHelper.UpdateMissCounts(mod4Labels, mod4Misses.Last().ToArray(), index, out bindData);
                mod4Misses.Add(counts);
                row.DivisFourMore = bindData;
                // For example, 10 gives 0 and 7 gives 2.
                index = (int)(item.LottNumb[0] % 5);
                counts = ChartHelper.UpdateMissCounts(mod5Labels, mod5Misses.Last().ToArray(), index, out bindData);
                mod5Misses.Add(counts);
                row.DivisFiveMore = bindData;
                // The jump is the distance from the previous draw. For example, 7 followed by 3
                // gives 4. Because previousNumber starts at 0, meaning no previous draw, the first
                // draw's jump is 0.
                index = previousNumber == 0 ? 0 : Math.Abs(previousNumber - item.LottNumb[0]);
                // A number repeated from the previous draw also gives jump 0, so column "0" mixes
                // first draws and repeats.
                counts = ChartHelper.UpdateMissCounts(rangeLabels, rangeMisses.Last().ToArray(), index, out bindData);
                rangeMisses.Add(counts);
                row.NumberRange = bindData;
                rows.Add(row);
                // Set only after the row is finished, so the next draw's jump is measured against
                // this one.
                previousNumber = item.LottNumb[0];
            }
            // Dropping the seed arrays leaves exactly one array per draw in each history, so the
            // summary rows cover draws only.
            positionMisses.RemoveAt(0);
            sizeMisses.RemoveAt(0);
            parityMisses.RemoveAt(0);
            primeMisses.RemoveAt(0);
            mod3Misses.RemoveAt(0);
            mod4Misses.RemoveAt(0);
            mod5Misses.RemoveAt(0);
            rangeMisses.RemoveAt(0);
            // Runs before any middle or summary rows are added, so only draw rows get points, and
            // only the position and jump columns.
            ChartHelper.DrawChartPoints(rows.Select((CPositionAnaly a) => a.PositonNumber).ToArray<ChartBindData>(), 1);
            ChartHelper.DrawChartPoints(rows.Select((CPositionAnaly a) => a.NumberRange).ToArray<ChartBindData>(), 1);
            if (App.AllSeeProject.IsUserRecord && App.AllSeeProject.AnalyDataDic[chart].Count >= 8)
            {
                // With 20 stored rows this copies indices 12 to 16. If the table was last written
                // by this method, its last eight rows are five middle rows followed by three
                // summary rows, so this range takes the middle rows and skips the summaries.
                // Clones keep the new list from sharing objects with the old table.
                for (int recordIndex = App.AllSeeProject.AnalyDataDic[chart].Count - 8; recordIndex < App.AllSeeProject.AnalyDataDic[chart].Count - 3; recordIndex++)
                {
                    rows.Add((CPositionAnaly)((CPositionAnaly)App.AllSeeProject.AnalyDataDic[chart][recordIndex]).Clone());
                }
            }
            else
            {
                // Used only to label the five freshly built middle rows.
                List<string> positionNames = new List<string>
                {
                    "冠军",
                    "亚军",
                    "第三名",
                    "第四名",
                    "第五名"
                };
                List<int> digits = new List<int>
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
                for (int positionIndex = 0; positionIndex < 5; positionIndex++)
                {
                    row = new CPositionAnaly();
                    // The single argument fills both {0} slots, so each label contains the
                    // position name twice.
                    row.LottNumb = new ChartLottNumber
                    {
                        Nmuber = string.Format("首一{0}尾一{0}", positionNames[positionIndex]),
                        IsMerge = true
                    };
                    // The Take counts match the label widths of each category: 2 for size, parity
                    // and prime, then 3, 4 and 5 for the remainders, and all ten for number and
                    // jump.
                    row.PositonNumber = ChartHelper.BuildIssuePoints(digits, true);
                    row.SizeThan = ChartHelper.BuildIssuePoints(digits.Take(2).ToList<int>(), true);
                    row.SingleDoubleThan = ChartHelper.BuildIssuePoints(digits.Take(2).ToList<int>(), true);
                    row.PrimeNumberThan = ChartHelper.BuildIssuePoints(digits.Take(2).ToList<int>(), true);
                    row.OneTwoThreeRoad = ChartHelper.BuildIssuePoints(digits.Take(3).ToList<int>(), true);
                    row.DivisFourMore = ChartHelper.BuildIssuePoints(digits.Take(4).ToList<int>(), true);
                    row.DivisFiveMore = ChartHelper.BuildIssuePoints(digits.Take(5).ToList<int>(), true);
                    row.NumberRange = ChartHelper.BuildIssuePoints(digits, true);
                    rows.Add(row);
                }
            }
            // Each of the three summary rows passes every category's history to a different
            // column-wise ChartHelper function and turns the result into text points. When items
            // is empty, these histories are empty.
            row = new CPositionAnaly
            {
                LottNumb = new ChartLottNumber
                {
                    Nmuber = "首一尾一",
                    IsMerge = true
                },
                PositonNumber = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(positionMisses)),
                SizeThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(sizeMisses)),
                SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(parityMisses)),
                PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(primeMisses)),
                OneTwoThreeRoad = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(mod3Misses)),
                DivisFourMore = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(mod4Misses)),
                DivisFiveMore = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(mod5Misses)),
                NumberRange = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(rangeMisses))
            };
            rows.Add(row);
            row = new CPositionAnaly
            {
                LottNumb = new ChartLottNumber
                {
                    Nmuber = "冠亚军龙头虎尾",
                    IsMerge = true
                },
                PositonNumber = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(positionMisses)),
                SizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(sizeMisses)),
                SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(parityMisses)),
                PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(primeMisses)),
                OneTwoThreeRoad = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(mod3Misses)),
                DivisFourMore = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(mod4Misses)),
                DivisFiveMore = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(mod5Misses)),
                NumberRange = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(rangeMisses))
            };
            rows.Add(row);
            row = new CPositionAnaly
            {
                LottNumb = new ChartLottNumber
                {
                    Nmuber = "后5",
                    IsMerge = true
                },
                PositonNumber = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(positionMisses)),
                SizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(sizeMisses)),
                SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(parityMisses)),
                PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(primeMisses)),
                OneTwoThreeRoad = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(mod3Misses)),
                DivisFourMore = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(mod4Misses)),
                DivisFiveMore = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(mod5Misses)),
                NumberRange = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(rangeMisses))
            };
            rows.Add(row);
            // Clearing comes after the clone loop has read the old rows; clearing earlier would
            // leave nothing to copy. Refilling by Add keeps the same list instance in the
            // dictionary.
            App.AllSeeProject.AnalyDataDic[chart].Clear();
            for (int rowIndex = 0; rowIndex < rows.Count; rowIndex++)
            {
                App.AllSeeProject.AnalyDataDic[chart].Add(rows[rowIndex]);
            }
        }
    }
}
