/*
 * Builds the per-position analysis table for one chart type from a list of draws, using only the
 * first number of each draw. For each draw it assigns that digit to a category in eight
 * classifications, and passes each one with the previous row of counts to
 * ChartHelper.UpdateMissCounts, which returns the next row and the cell data for display. After
 * the loop it adds five rows that are either placeholders or copied from the table already stored.
 * It then adds three summary rows computed from the accumulated count rows. Finally it replaces
 * the stored list for that chart type with the new one.
 */
namespace LotteryAnalysis
{
    using LottoChartTools;
    using zalvaVia;
    using zenleNo.Classs;
    using zenleNo.SSL.Classs;
    using zenleNo.SSL.Enums;
    using Patterns;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Stateless builder: the result goes into App.AllSeeProject.AnalyDataDic rather than being
    /// returned or kept on the instance.
    /// </summary>
    internal class LotteryChartBuilder
    {
        /// <summary>
        /// The stored list for chartType is read in the else branch before it is cleared near the
        /// end, so that clear must stay after the copy step.
        /// </summary>
        internal void UpdateAnalyData(EChoiceAnalyChart chartType, List<CLottDataItem> lottDataItems)
        {
            // Ten labels for digits 0 to 9, one column per possible value of the first number.
            List<string> digitLabels = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();
            // Also ten labels, because the distance between two digits in 0 to 9 can only be 0 to
            // 9.
            List<string> distanceLabels = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();
            // Each label list has one entry per category that its classification can produce: two
            // each for size, odd/even and the prime set, then three, four and five for the mod 3,
            // mod 4 and mod 5 splits.
            List<string> composeSoundString0 = new List<string> { TextResources.e9BdBjhMTt(226), TextResources.e9BdBjhMTt(232) };
            List<string> composeSoundString1 = new List<string> { TextResources.e9BdBjhMTt(1510), TextResources.e9BdBjhMTt(1516) };
            List<string> composeSoundString2 = new List<string> { TextResources.e9BdBjhMTt(250), TextResources.e9BdBjhMTt(256) };
            List<string> composeSoundString3 = new List<string> { TextResources.e9BdBjhMTt(1364), TextResources.e9BdBjhMTt(1370), TextResources.e9BdBjhMTt(1376), };
            List<string> composeSoundString4 = new List<string> { TextResources.e9BdBjhMTt(1364), TextResources.e9BdBjhMTt(1370), TextResources.e9BdBjhMTt(1376), TextResources.e9BdBjhMTt(1382) };
            List<string> composeSoundString5 = new List<string> { TextResources.e9BdBjhMTt(1364), TextResources.e9BdBjhMTt(1370), TextResources.e9BdBjhMTt(1376), TextResources.e9BdBjhMTt(1382), TextResources.e9BdBjhMTt(1388) };
            List<CPositionAnaly> analyData = new List<CPositionAnaly>();
            CPositionAnaly positionAnaly = new CPositionAnaly();
            // Each row list starts with one all-zero row whose width matches its label list, so
            // the first draw has a previous row to build on; these seed rows are removed after the
            // loop.
            List<int[]> positionRows = new List<int[]> { new int[10] };
            List<int[]> sizeRows = new List<int[]> { new int[2] };
            List<int[]> singleDoubleRows = new List<int[]> { new int[2] };
            List<int[]> primeRows = new List<int[]> { new int[2] };
            List<int[]> roadRows = new List<int[]> { new int[3] };
            List<int[]> divisFourRows = new List<int[]> { new int[4] };
            List<int[]> divisFiveRows = new List<int[]> { new int[5] };
            List<int[]> rangeRows = new List<int[]> { new int[10] };
            int[] missRow = new int[0];
            int previousDigit = 0;
            ChartBindData bindData = new ChartBindData();
            int category;
            // Digits in this set go to category 0 in the prime classification and all other digits
            // go to category 1.
            int[] primeNumbers = new int[] { 1, 2, 3, 5, 7 };
            foreach (CLottDataItem item in lottDataItems)
            {
                positionAnaly = new CPositionAnaly();
                positionAnaly.LottNumb = ChartHelper.BuildNumberRowWithSeparator(item, 7, false, null);
                // Only the first number of each draw is classified; the other numbers are used
                // only in the display row built above.
                category = item.LottNumb[0];
                // ToArray hands the helper a new array rather than the stored previous row, so the
                // helper cannot change rows already in the list.
                missRow = ChartHelper.UpdateMissCounts(digitLabels, positionRows.Last<int[]>().ToArray<int>(), category, out bindData);
                positionRows.Add(missRow);
                positionAnaly.PositonNumber = bindData;
                // Worked example for digit 7: size gives 0 (7 >= 5), odd/even gives 0, prime gives
                // 0, mod 3 gives 1, mod 4 gives 3 and mod 5 gives 2, and each result picks a
                // column in its own row list.
                category = item.LottNumb.First<int>() >= 5 ? 0 : 1;
                missRow = ChartHelper.UpdateMissCounts(composeSoundString0, sizeRows.Last<int[]>().ToArray<int>(), category, out bindData);
                sizeRows.Add(missRow);
                positionAnaly.SizeThan = bindData;
                category = (item.LottNumb.First<int>() % 2) == 1 ? 0 : 1;
                missRow = ChartHelper.UpdateMissCounts(composeSoundString1, singleDoubleRows.Last<int[]>().ToArray<int>(), category, out bindData);
                singleDoubleRows.Add(missRow);
                positionAnaly.SingleDoubleThan = bindData;
                category = primeNumbers.Contains<int>(item.LottNumb.First<int>()) ? 0 : 1;
                missRow = ChartHelper.UpdateMissCounts(composeSoundString2, primeRows.Last<int[]>().ToArray<int>(), category, out bindData);
                primeRows.Add(missRow);
                positionAnaly.PrimeNumberThan = bindData;
                category = item.LottNumb.First<int>() % 3;
                missRow = ChartHelper.UpdateMissCounts(composeSoundString3, roadRows.Last<int[]>().ToArray<int>(), category, out bindData);
                roadRows.Add(missRow);
                positionAnaly.OneTwoThreeRoad = bindData;
                category = item.LottNumb.First<int>() % 4;
                missRow = ChartHelper.UpdateMissCounts(composeSoundString4, divisFourRows.Last<int[]>().ToArray<int>(), category, out bindData);
                divisFourRows.Add(missRow);
                positionAnaly.DivisFourMore = bindData;
                category = item.LottNumb.First<int>() % 5;
                missRow = ChartHelper.UpdateMissCounts(composeSoundString5, divisFiveRows.Last<int[]>().ToArray<int>(), category, out bindData);
                divisFiveRows.Add(missRow);
                positionAnaly.DivisFiveMore = bindData;
                // Distance from the previous draw's first digit, so previous 2 and current 7 give
                // column 5; because previousDigit starts at 0, the first draw's distance equals
                // its own digit.
                category = Math.Abs(previousDigit - item.LottNumb[0]);
                missRow = ChartHelper.UpdateMissCounts(distanceLabels, rangeRows.Last<int[]>().ToArray<int>(), category, out bindData);
                rangeRows.Add(missRow);
                positionAnaly.NumberRange = bindData;
                analyData.Add(positionAnaly);
                // Updated only after the distance is computed, so the comparison always uses the
                // previous draw.
                previousDigit = item.LottNumb[0];
            }
            // Dropping the seed rows leaves one row per draw for the summary statistics; with an
            // empty input every row list ends up empty.
            positionRows.RemoveAt(0);
            sizeRows.RemoveAt(0);
            singleDoubleRows.RemoveAt(0);
            primeRows.RemoveAt(0);
            roadRows.RemoveAt(0);
            divisFourRows.RemoveAt(0);
            divisFiveRows.RemoveAt(0);
            rangeRows.RemoveAt(0);
            // The position column and the distance column are the two series passed to
            // DrawChartPoints; the other classifications are not.
            ChartBindData[] timeValues0 = analyData.Select<CPositionAnaly, ChartBindData>(a => a.PositonNumber).ToArray<ChartBindData>();
            ChartHelper.DrawChartPoints(timeValues0, 1);
            ChartBindData[] timeValues1 = analyData.Select<CPositionAnaly, ChartBindData>(a => a.NumberRange).ToArray<ChartBindData>();
            ChartHelper.DrawChartPoints(timeValues1, 1);
            // At least eight stored entries are needed so that the copy loop below starts at a
            // non-negative index.
            if (!App.AllSeeProject.IsUserRecord || (App.AllSeeProject.AnalyDataDic[(Enum) chartType].Count < 8))
            {
                // Five position names, one placeholder row for each.
                List<string> positionNames = new List<string> { TextResources.e9BdBjhMTt(1196), TextResources.e9BdBjhMTt(1202), TextResources.e9BdBjhMTt(1208), TextResources.e9BdBjhMTt(1214), TextResources.e9BdBjhMTt(1220) };
                List<int> forecastNumbers = new List<int> { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                // Each placeholder row's column counts match the category counts above: 10, 2, 2,
                // 2, 3, 4, 5 and 10.
                for (int i = 0; i < 5; i++)
                {
                    positionAnaly = new CPositionAnaly();
                    positionAnaly.LottNumb = new ChartLottNumber { Nmuber = string.Format(TextResources.e9BdBjhMTt(1226), positionNames[i]),
                        IsMerge = true };
                    positionAnaly.PositonNumber = ChartHelper.BuildIssuePoints(forecastNumbers, true);
                    positionAnaly.SizeThan = ChartHelper.BuildIssuePoints(forecastNumbers.Take<int>(2).ToList<int>(), true);
                    positionAnaly.SingleDoubleThan = ChartHelper.BuildIssuePoints(forecastNumbers.Take<int>(2).ToList<int>(), true);
                    positionAnaly.PrimeNumberThan = ChartHelper.BuildIssuePoints(forecastNumbers.Take<int>(2).ToList<int>(), true);
                    positionAnaly.OneTwoThreeRoad = ChartHelper.BuildIssuePoints(forecastNumbers.Take<int>(3).ToList<int>(), true);
                    positionAnaly.DivisFourMore = ChartHelper.BuildIssuePoints(forecastNumbers.Take<int>(4).ToList<int>(), true);
                    positionAnaly.DivisFiveMore = ChartHelper.BuildIssuePoints(forecastNumbers.Take<int>(5).ToList<int>(), true);
                    positionAnaly.NumberRange = ChartHelper.BuildIssuePoints(forecastNumbers, true);
                    analyData.Add(positionAnaly);
                }
            }
            else
            {
                // If the stored list was written by this method, it ends with five of these rows
                // followed by three summary rows. Starting at Count - 8 and stopping before Count
                // - 3 copies the five and skips the old summaries. For example, Count 20 copies
                // indices 12 through 16.
                int index = App.AllSeeProject.AnalyDataDic[(Enum) chartType].Count - 8;
                while (index < (App.AllSeeProject.AnalyDataDic[(Enum) chartType].Count - 3))
                {
                    // What is added is each entry's Clone result, not the stored object itself.
                    analyData.Add((CPositionAnaly) ((CPositionAnaly) App.AllSeeProject.AnalyDataDic[(Enum) chartType][index]).Clone());
                    index++;
                }
            }
            // The first of three summary rows appended after the draws and the five extra rows,
            // built by CountZerosPerColumn over each row list.
            positionAnaly = new CPositionAnaly();
            positionAnaly.LottNumb = new ChartLottNumber { Nmuber = TextResources.e9BdBjhMTt(1244), 
                IsMerge = true };
            positionAnaly.PositonNumber = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(positionRows));
            positionAnaly.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(sizeRows));
            positionAnaly.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(singleDoubleRows));
            positionAnaly.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(primeRows));
            positionAnaly.OneTwoThreeRoad = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(roadRows));
            positionAnaly.DivisFourMore = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(divisFourRows));
            positionAnaly.DivisFiveMore = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(divisFiveRows));
            positionAnaly.NumberRange = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(rangeRows));
            analyData.Add(positionAnaly);
            // Second summary row, built by MaxZeroRunPerColumn over the same row lists.
            positionAnaly = new CPositionAnaly();
            positionAnaly.LottNumb = new ChartLottNumber { Nmuber = TextResources.e9BdBjhMTt(1260), 
                IsMerge = true };
            positionAnaly.PositonNumber = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(positionRows));
            positionAnaly.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(sizeRows));
            positionAnaly.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(singleDoubleRows));
            positionAnaly.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(primeRows));
            positionAnaly.OneTwoThreeRoad = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(roadRows));
            positionAnaly.DivisFourMore = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(divisFourRows));
            positionAnaly.DivisFiveMore = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(divisFiveRows));
            positionAnaly.NumberRange = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(rangeRows));
            analyData.Add(positionAnaly);
            // Third summary row, built by MaxNonZeroPerColumn over each row list.
            positionAnaly = new CPositionAnaly();
            positionAnaly.LottNumb = new ChartLottNumber { Nmuber = TextResources.e9BdBjhMTt(1276), 
                IsMerge = true };
            positionAnaly.PositonNumber = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(positionRows));
            positionAnaly.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(sizeRows));
            positionAnaly.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(singleDoubleRows));
            positionAnaly.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(primeRows));
            positionAnaly.OneTwoThreeRoad = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(roadRows));
            positionAnaly.DivisFourMore = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(divisFourRows));
            positionAnaly.DivisFiveMore = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(divisFiveRows));
            positionAnaly.NumberRange = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(rangeRows));
            analyData.Add(positionAnaly);
            // The stored list is emptied and refilled in place with the new rows in order, so any
            // code holding this same list object sees the new contents.
            App.AllSeeProject.AnalyDataDic[(Enum) chartType].Clear();
            for (int j = 0; j < analyData.Count<CPositionAnaly>(); j++)
            {
                App.AllSeeProject.AnalyDataDic[(Enum) chartType].Add(analyData[j]);
            }
        }
    }
}
