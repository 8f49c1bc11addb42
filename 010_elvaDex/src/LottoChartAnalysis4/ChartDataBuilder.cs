/*
 * Turns a list of draws into the rows of a single-position analysis chart and stores them under
 * the given chart type in the project's analysis data. For each draw, the first number is
 * classified eight ways: the digit itself, big/small, odd/even, prime/composite, remainders by 3,
 * 4 and 5, and its distance from the previous draw's first number. Each classification and the
 * previous miss-count array go to ChartHelper.UpdateMissCounts, which yields the row's cell data
 * and a new array appended to that category's history. After the draw rows come five summary rows,
 * either cloned from the stored data or built fresh, then three statistic rows reduced from the
 * histories. Finally the stored list for the chart type is cleared and refilled with every row in
 * order.
 */
#pragma warning disable 1591

namespace LottoChartAnalysis4
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::zalvaVia;
    using global::zenleNo.Classs;
    using global::zenleNo.SSC.Classs;
    using global::LottoChartTools;

    /// <summary>
    /// Holds no fields; every working list lives inside BuildAnalysisData, so each call starts from
    /// scratch.
    /// </summary>
    internal class ChartDataBuilder
    {
        /// <summary>
        /// Treats the order of items as the timeline for miss counting and distances, and reads
        /// App.AllSeeProject.AnalyDataDic[chartType] before overwriting it, so the reuse branch
        /// sees the previous result.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void BuildAnalysisData(global::zenleNo.SSC.Enums.EChoiceAnalyChart chartType, List<global::zenleNo.Classs.CLottDataItem> items)
        {
            /// <summary>
            /// 位置
            /// </summary>
            var positionLabels = Enumerable.Range(0, 10).Select(n => n.ToString()).ToList();

            /// <summary>
            /// 位置范围
            /// </summary>
            var rangeLabels = Enumerable.Range(0, 10).Select(n => n.ToString()).ToList();

            /// <summary>
            /// 大小
            /// </summary>
            List<string> sizeLabels = new List<string> { "大", "小" };

            /// <summary>
            /// 单双
            /// </summary>
            List<string> oddEvenLabels = new List<string> { "单", "双" };

            /// <summary>
            /// 质合
            /// </summary>
            List<string> primeLabels = new List<string> { "质", "合" };

            /// <summary>
            /// 012路
            /// </summary>
            List<string> roadLabels = new List<string> { "0余数", "1余数", "2余数" };

            /// <summary>
            /// 除四余
            /// </summary>
            List<string> modFourLabels = new List<string> { "0余数", "1余数", "2余数", "3余数" };

            /// <summary>
            /// 除五余
            /// </summary>
            List<string> modFiveLabels = new List<string> { "0余数", "1余数", "2余数", "3余数", "4余数" };

            // Draw rows are added first, then summary and statistic rows; this order is the order
            // written to the stored list.
            List<CPositionAnaly> rows = new List<CPositionAnaly>();
            CPositionAnaly row = new CPositionAnaly();

            // Each history starts with a zeroed array so the first draw has a previous state to
            // update; the seed is removed after the loop so each history holds one array per draw,
            // aligned with rows.
            List<int[]> positionMiss = new List<int[]> { new int[10] }; //位置
            List<int[]> sizeMiss = new List<int[]> { new int[2] }; //大小
            List<int[]> oddEvenMiss = new List<int[]> { new int[2] }; //单双
            List<int[]> primeMiss = new List<int[]> { new int[2] }; //质合
            List<int[]> roadMiss = new List<int[]> { new int[3] }; //012路
            List<int[]> modFourMiss = new List<int[]> { new int[4] }; //除四余
            List<int[]> modFiveMiss = new List<int[]> { new int[5] }; //除五余
            List<int[]> rangeMiss = new List<int[]> { new int[10] }; //位置范围

            int[] missCounts = new int[0];
            // Starts at 0, so the first draw's distance is its own first number, e.g. a first
            // number of 7 gives distance 7.
            int previousNumber = 0;

            var bindData = new ChartBindData();
            var value = 0;
            // Numbers counted as 质 here; 1 is included, so 0, 4, 6, 8 and 9 fall into 合.
            int[] primes = new int[5] { 1, 2, 3, 5, 7 };

            foreach (var item in items)
            {
                row = new CPositionAnaly();
                row.LottNumb = ChartHelper.BuildNumberRowWithSeparator(item, 7, false, null);
                // Only the first number of each draw is analysed; every category below uses it.
                value = item.LottNumb[0];

                // Last().ToArray() hands the helper a fresh copy, so the array already stored in
                // the history is not changed by the update.
                missCounts = ChartHelper.UpdateMissCounts(positionLabels, positionMiss.Last().ToArray(), value, out bindData);
                positionMiss.Add(missCounts);
                row.PositonNumber = bindData;

                // Index 0 matches the first label, so 5–9 map to 大 and lower values to 小. Example
                // for 7: size 0 (大), 7 % 2 == 1 gives 单, 7 is in primes so 质, and its remainders
                // are 1, 3 and 2 for 3, 4 and 5.
                value = item.LottNumb.First() >= 5 ? 0 : 1;
                missCounts = ChartHelper.UpdateMissCounts(sizeLabels, sizeMiss.Last().ToArray(), value, out bindData);
                sizeMiss.Add(missCounts);
                row.SizeThan = bindData;

                value = item.LottNumb.First() % 2 == 1 ? 0 : 1;
                missCounts = ChartHelper.UpdateMissCounts(oddEvenLabels, oddEvenMiss.Last().ToArray(), value, out bindData);
                oddEvenMiss.Add(missCounts);
                row.SingleDoubleThan = bindData;

                value = primes.Contains(item.LottNumb.First()) ? 0 : 1;
                missCounts = ChartHelper.UpdateMissCounts(primeLabels, primeMiss.Last().ToArray(), value, out bindData);
                primeMiss.Add(missCounts);
                row.PrimeNumberThan = bindData;

                value = item.LottNumb.First() % 3;
                missCounts = ChartHelper.UpdateMissCounts(roadLabels, roadMiss.Last().ToArray(), value, out bindData);
                roadMiss.Add(missCounts);
                row.OneTwoThreeRoad = bindData;

                value = item.LottNumb.First() % 4;
                missCounts = ChartHelper.UpdateMissCounts(modFourLabels, modFourMiss.Last().ToArray(), value, out bindData);
                modFourMiss.Add(missCounts);
                row.DivisFourMore = bindData;

                value = item.LottNumb.First() % 5;
                missCounts = ChartHelper.UpdateMissCounts(modFiveLabels, modFiveMiss.Last().ToArray(), value, out bindData);
                modFiveMiss.Add(missCounts);
                row.DivisFiveMore = bindData;

                // Example: previous first number 7 and current 3 give distance 4.
                value = Math.Abs(previousNumber - item.LottNumb[0]);
                missCounts = ChartHelper.UpdateMissCounts(rangeLabels, rangeMiss.Last().ToArray(), value, out bindData);
                rangeMiss.Add(missCounts);
                row.NumberRange = bindData;

                rows.Add(row);
                // Updated only after the distance is computed, so each distance compares with the
                // previous draw and not the current one.
                previousNumber = item.LottNumb[0];
            }

            // Drops the seed arrays; with an empty items list every history ends up empty.
            positionMiss.RemoveAt(0);
            sizeMiss.RemoveAt(0);
            oddEvenMiss.RemoveAt(0);
            primeMiss.RemoveAt(0);
            roadMiss.RemoveAt(0);
            modFourMiss.RemoveAt(0);
            modFiveMiss.RemoveAt(0);
            rangeMiss.RemoveAt(0);

            // Only the position and distance columns get chart points, and only the draw rows take
            // part, since summary and statistic rows are added later.
            ChartHelper.DrawChartPoints(rows.Select(r => r.PositonNumber).ToArray(), 1);
            ChartHelper.DrawChartPoints(rows.Select(r => r.NumberRange).ToArray(), 1);

            // Reuse needs at least eight stored rows, because the range taken below is five rows
            // ending three before the end. In a list built by this method those are the five
            // summary rows that precede the three statistic rows.
            if (App.AllSeeProject.IsUserRecord && App.AllSeeProject.AnalyDataDic[chartType].Count >= 8)
            {
                for (int i = App.AllSeeProject.AnalyDataDic[chartType].Count - 8; i < App.AllSeeProject.AnalyDataDic[chartType].Count - 3; i++)
                {
                    // Adds clones of the stored rows instead of the stored objects themselves.
                    rows.Add((CPositionAnaly)((CPositionAnaly)App.AllSeeProject.AnalyDataDic[chartType][i]).Clone());
                }
            }
            else
            {
                // One title per summary row; each row's label becomes 迄今十期{title}遗漏 with IsMerge
                // set.
                List<string> titles = new List<string>() { "定位大小", "定位龙虎", "定位单双", "定位质合", "定位012路" };
                List<int> digits = new List<int> { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };

                for (int i = 0; i < 5; i++)
                {
                    row = new CPositionAnaly();
                    row.LottNumb = new ChartLottNumber() { Nmuber = string.Format("迄今十期{0}遗漏", titles[i]), IsMerge = true };
                    // Each column gets issue points for as many indices as that column has labels:
                    // 10 for the digit and distance columns, and 2, 2, 2, 3, 4 and 5 for the
                    // others.
                    row.PositonNumber = ChartHelper.BuildIssuePoints(digits, true);
                    row.SizeThan = ChartHelper.BuildIssuePoints(digits.Take(2).ToList(), true);
                    row.SingleDoubleThan = ChartHelper.BuildIssuePoints(digits.Take(2).ToList(), true);
                    row.PrimeNumberThan = ChartHelper.BuildIssuePoints(digits.Take(2).ToList(), true);
                    row.OneTwoThreeRoad = ChartHelper.BuildIssuePoints(digits.Take(3).ToList(), true);
                    row.DivisFourMore = ChartHelper.BuildIssuePoints(digits.Take(4).ToList(), true);
                    row.DivisFiveMore = ChartHelper.BuildIssuePoints(digits.Take(5).ToList(), true);
                    row.NumberRange = ChartHelper.BuildIssuePoints(digits, true);
                    rows.Add(row);
                }
            }            

            // Each of the three statistic rows applies one ChartHelper reduction to every category
            // history, giving one text cell per label; they rely on the seeds having been removed
            // so only real draws are counted.
            row = new CPositionAnaly();
            row.LottNumb = new ChartLottNumber() { Nmuber = "一次遗漏", IsMerge = true };
            row.PositonNumber = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(positionMiss));
            row.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(sizeMiss));
            row.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(oddEvenMiss));
            row.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(primeMiss));
            row.OneTwoThreeRoad = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(roadMiss));
            row.DivisFourMore = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(modFourMiss));
            row.DivisFiveMore = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(modFiveMiss));
            row.NumberRange = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(rangeMiss));
            rows.Add(row);

            row = new CPositionAnaly();
            row.LottNumb = new ChartLottNumber() { Nmuber = "平均遗漏", IsMerge = true };
            // Same layout as the row above, but the cells come from MaxZeroRunPerColumn.
            row.PositonNumber = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(positionMiss));
            row.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(sizeMiss));
            row.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(oddEvenMiss));
            row.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(primeMiss));
            row.OneTwoThreeRoad = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(roadMiss));
            row.DivisFourMore = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(modFourMiss));
            row.DivisFiveMore = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(modFiveMiss));
            row.NumberRange = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(rangeMiss));
            rows.Add(row);

            row = new CPositionAnaly();
            row.LottNumb = new ChartLottNumber() { Nmuber = "最大遗漏", IsMerge = true };
            // Same layout again, with cells from MaxNonZeroPerColumn.
            row.PositonNumber = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(positionMiss));
            row.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(sizeMiss));
            row.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(oddEvenMiss));
            row.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(primeMiss));
            row.OneTwoThreeRoad = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(roadMiss));
            row.DivisFourMore = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(modFourMiss));
            row.DivisFiveMore = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(modFiveMiss));
            row.NumberRange = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(rangeMiss));
            rows.Add(row);

            // Clearing happens only after the reuse branch above has read the old rows; moving it
            // earlier would leave fewer than eight rows and always take the fresh-summary branch.
            App.AllSeeProject.AnalyDataDic[chartType].Clear();

            for (int i = 0; i < rows.Count; i++)
            {
                App.AllSeeProject.AnalyDataDic[chartType].Add(rows[i]);
            }
        }
    }
}
#pragma warning restore 1591
