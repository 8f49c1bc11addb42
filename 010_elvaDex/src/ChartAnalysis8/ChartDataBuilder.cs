/*
 * Builds the analysis table for one chart from a list of draws and stores it in
 * App.AllSeeProject.AnalyDataDic[chart], replacing what was there. Each draw becomes one row with
 * three bound cells: the drawn numbers, the draw's trend (first number against last) and the last
 * digit of its sum. Each cell has its own running history of per-column counts, where every new
 * array is derived from the previous one. After the draw rows come five fixed rows and three
 * summary rows computed from those histories.
 */
namespace ChartAnalysis8 {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;


    #region


    using LottoChartTools;

    using zalvaVia;
    using zenleNo.KL10.Classs;

    using zenleNo.KL10.Enums;
    using zenleNo.Classs;
    #endregion


    internal class ChartDataBuilder
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void BuildChartData(EChoiceAnalyChart chart, List<CLottDataItem> lottDataItems)
        {
            // Column labels for the numbers 1 to 20, zero-padded to two characters, so 7 becomes
            // "07".
            List<string> numberLabels = Enumerable.Range(1, 20).Select(number => number.ToString().PadLeft(2, '0')).ToList();
            List<string> sumTailLabels = Enumerable.Range(0, 10).Select(number => number.ToString()).ToList();

            List<string> trendLabels = new List<string>() { "龙", "虎", "和" };

            List<CAllSeeAnaly> rows = new List<CAllSeeAnaly>();
            CAllSeeAnaly row = new CAllSeeAnaly();

            // Each history starts with one all-zero array so that Last() has a previous row when
            // the first draw is handled.
            List<int[]> numberMissRows = new List<int[]>() { new int[20] };
            List<int[]> sumTailMissRows = new List<int[]>() { new int[10] };
            List<int[]> trendMissRows = new List<int[]>() { new int[3] };

            int[] missCounts = new int[0];
            ChartBindData bindData = new ChartBindData();
            int value;

            foreach (CLottDataItem item in lottDataItems)
            {
                row = new CAllSeeAnaly();
                row.LottNumb = ChartHelper.BuildNumberRow(item, 7, true);

                // Drawn numbers are shifted down by one so that 1..20 index columns 0..19 of
                // numberLabels.
                missCounts = ChartHelper.UpdateMultiMissCounts(numberLabels, numberMissRows.Last().ToArray(), item.LottNumb.Select(number => number - 1).ToList(), out bindData);
                numberMissRows.Add(missCounts);
                row.LottNumbHash = bindData;

                // The result 0, 1 or 2 is used as the index into trendLabels.
                value = GetTrendDirection(item.LottNumb);
                missCounts = ChartHelper.UpdateMissCounts(trendLabels, trendMissRows.Last().ToArray(), value, out bindData);
                trendMissRows.Add(missCounts);

                row.LongHu = bindData;

                // Takes the last decimal digit of the sum as a column index 0..9; a sum of 137
                // gives 7.
                value = int.Parse(item.LottNumb.Sum().ToString().Last().ToString());
                missCounts = ChartHelper.UpdateMissCounts(sumTailLabels, sumTailMissRows.Last().ToArray(), value, out bindData);
                sumTailMissRows.Add(missCounts);

                row.SumTial = bindData;

                rows.Add(row);
            }

            //好以后清除空出的第一组数据
            numberMissRows.RemoveAt(0);
            // Like the number history just above, the seed arrays are dropped so the summary rows
            // count real draws only; with no draws all three histories end up empty.
            sumTailMissRows.RemoveAt(0);
            trendMissRows.RemoveAt(0);


            //4.设置标准走势图
            ChartHelper.DrawChartPoints(rows.Select(analy => analy.SumTial).ToArray(), 1);

            //5. 拼接固定数据
            //5.1 拼接游戏统计数据
            if (App.AllSeeProject.IsUserRecord &&
                App.AllSeeProject.AnalyDataDic[chart].Count >= 8)
            {
                // In the layout this method writes, a saved table ends with five fixed rows
                // followed by three summary rows. With Count = 30 this copies indices 22 to 26,
                // which are the previous fixed rows.
                for (int index = App.AllSeeProject.AnalyDataDic[chart].Count - 8; index < App.AllSeeProject.AnalyDataDic[chart].Count - 3; index++)
                {
                    // Copies are added because the stored list is cleared before the new rows are
                    // written back.
                    rows.Add((CAllSeeAnaly)((CAllSeeAnaly)App.AllSeeProject.AnalyDataDic[chart][index]).Clone());
                }
            }
            else
            {
                // Without a usable saved record, five placeholder rows are built, one per position
                // label.
                List<string> positionLabels = new List<string>() { "01", "02", "03", "04", "05" };
                List<int> digits = new List<int>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                for (int position = 0; position < 5; position++)
                {
                    row = new CAllSeeAnaly();
                    row.LottNumb = new ChartLottNumber()
                    {
                        //第 x 号码统计
                        Nmuber = $"第 {positionLabels[position]} 号码统计",
                        IsMerge = true
                    };
                    row.LottNumbHash = ChartHelper.BuildIssuePoints(digits, true);
                    row.SumTial = ChartHelper.BuildIssuePoints(digits, true);
                    // The trend cell gets only the digits 0 and 1.
                    row.LongHu = ChartHelper.BuildIssuePoints(digits.Take(2).ToList(), true);
                    rows.Add(row);
                }
            }

            //统计数据
            row = new CAllSeeAnaly();
            row.LottNumb = new ChartLottNumber()
            {
                Nmuber = "统计数据",
                IsMerge = true
            };
            // Each summary row passes the three histories through the matching ChartHelper
            // per-column function and turns the results into text cells.
            row.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(numberMissRows));
            row.SumTial = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(sumTailMissRows));
            row.LongHu = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(trendMissRows));
            rows.Add(row);

            //遗漏统计
            row = new CAllSeeAnaly();
            row.LottNumb = new ChartLottNumber()
            {
                Nmuber = "遗漏统计",
                IsMerge = true
            };
            row.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(numberMissRows));
            row.SumTial = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(sumTailMissRows));
            row.LongHu = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(trendMissRows));
            rows.Add(row);

            //最大遗漏
            row = new CAllSeeAnaly();
            row.LottNumb = new ChartLottNumber()
            {
                Nmuber = "最大遗漏",
                IsMerge = true
            };
            row.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(numberMissRows));
            row.SumTial = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(sumTailMissRows));
            row.LongHu = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(trendMissRows));
            rows.Add(row);

            //添加数据
            App.AllSeeProject.AnalyDataDic[chart].Clear();
            // This runs after the saved rows were read above, so clearing the stored list first
            // does not lose the cloned fixed rows.
            for (int index = 0; index < rows.Count; index++)
            {
                App.AllSeeProject.AnalyDataDic[chart].Add(rows[index]);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int GetTrendDirection(List<int> numbers)
        {
            // Returns 0 when the first number is larger than the last, 1 when it is smaller and 2
            // when they are equal. For [3, 9, 5] the result is 1. An empty list throws at First().
            int direction = -1;
            if (numbers.First() > numbers.Last())
            {
                direction = 0;
            }
            else if (numbers.First() < numbers.Last())
            {
                direction = 1;
            }
            else
            {
                direction = 2;
            }
            return direction;
        }
    }
}
