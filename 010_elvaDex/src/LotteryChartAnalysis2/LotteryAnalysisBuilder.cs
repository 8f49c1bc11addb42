/*
 * Builds the horizontal analysis chart rows for one analysis choice from a list of draw items and
 * stores them in the project's analysis dictionary. For each draw, six column groups are computed:
 * the drawn numbers, the size, parity and prime ratios, the spacing and the sum tail. Each group
 * is passed, with the previous row of miss counts, to an extension method, which returns the next
 * miss row and the cell data for that column. After the per-draw rows come five merge rows, either
 * cloned from the stored list or built blank. Three summary rows follow, each reducing every
 * column of the collected miss rows. The finished list then replaces the dictionary entry for
 * emAnaly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zenleNo.Classs;
using LottoChartTools;
using zenleNo.C11X5.Classs;
using zenleNo.C11X5.Enums;
using zalvaVia;

namespace LotteryChartAnalysis2
{
    class LotteryAnalysisBuilder
    {
        #region
        /// <summary>
        /// 分化横版数据
        /// </summary>
        internal void BuildChartData(EChoiceAnalyChart emAnaly, List<CLottDataItem> lottDataItems)
        {
            // Column headers for the number group are 01 to 11 with two digits, so eleven columns;
            // the miss arrays below are sized to match each header list.
            List<string> numberTexts = Enumerable.Range(1, 11).Select(a => a.ToString().PadLeft(2, '0')).ToList();
            List<string> spacingTexts = Enumerable.Range(1, 10).Select(a => a.ToString()).ToList();
            List<string> sumTailTexts = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();
            List<string> sizeRatioTexts = new List<string>(){"020", "04", "060", "080"};
            List<string> parityRatioTexts = new List<string>(){"100", "120", "140", "160"};
            List<string> primeRatioTexts = new List<string>(){"180", "02", "220", "240"};
            List<CFitsAnaly> analyList = new List<CFitsAnaly>();
            CFitsAnaly analy = new CFitsAnaly();

            // Each miss list starts with one all-zero row so that Last() has a previous row for
            // the first draw.
            List<int[]> numberMissList = new List<int[]>(){new int[11]};
            List<int[]> spacingMissList = new List<int[]>(){new int[10]};
            List<int[]> sumTailMissList = new List<int[]>(){new int[10]};
            List<int[]> sizeMissList = new List<int[]>(){new int[4]};
            List<int[]> primeMissList = new List<int[]>(){new int[4]};
            List<int[]> parityMissList = new List<int[]>(){new int[4]};
            int[] missCounts = new int[] { };
            ChartBindData bindData = new ChartBindData();
            int value;

            foreach (var item in lottDataItems)
            {
                // A new CFitsAnaly per draw keeps each draw's row independent.
                analy = new CFitsAnaly();
                analy.LottNumb = item.BuildNumberRow(6, true);
                // Drawn numbers are shifted down by one to become zero-based column indexes, so 01
                // maps to column 0 and 11 maps to column 10.
                missCounts = numberTexts.pVokseAYWx(numberMissList.Last().ToArray(), item.LottNumb.Select(d => d - 1).ToList(), out bindData);
                numberMissList.Add(missCounts);
                analy.LottNumbHash = bindData;


                value = item.LottNumb.GetThresholdTrend(5);
                missCounts = sizeRatioTexts.UpdateMissCounts(sizeMissList.Last().ToArray(), value, out bindData);
                sizeMissList.Add(missCounts);
                analy.SizeThan = bindData;

                value = item.LottNumb.GetParityTrend();
                missCounts = parityRatioTexts.UpdateMissCounts(parityMissList.Last().ToArray(), value, out bindData);
                parityMissList.Add(missCounts);
                analy.SingleDoubleThan = bindData;

                value = item.LottNumb.GetBinaryTrend();
                missCounts = primeRatioTexts.UpdateMissCounts(primeMissList.Last().ToArray(), value, out bindData);
                primeMissList.Add(missCounts);
                analy.PrimeNumberThan = bindData;

                // Spacing is the gap between the highest and lowest number less one; for the draw
                // 2, 5, 9 this gives 9 - 2 - 1 = 6.
                value = item.LottNumb.Max() - item.LottNumb.Min() - 1;
                missCounts = spacingTexts.UpdateMissCounts(spacingMissList.Last().ToArray(), value, out bindData);
                spacingMissList.Add(missCounts);
                analy.Spacing = bindData;

                // Takes the last decimal digit of the sum as text, so a sum of 27 gives 7, which
                // lies within the ten sumTail columns 0 to 9.
                value = int.Parse(item.LottNumb.Sum().ToString().Last().ToString());
                missCounts = sumTailTexts.UpdateMissCounts(sumTailMissList.Last().ToArray(), value, out bindData);
                sumTailMissList.Add(missCounts);
                analy.SumTial = bindData;

                analyList.Add(analy);
            }


            // Drops the seed zero row so the summary rows below only reduce rows that came from
            // real draws.
            numberMissList.RemoveAt(0);
            spacingMissList.RemoveAt(0);
            sumTailMissList.RemoveAt(0);
            sizeMissList.RemoveAt(0);
            primeMissList.RemoveAt(0);
            parityMissList.RemoveAt(0);

            // Only the spacing and sum tail cells are passed to DrawChartPoints, and only the
            // per-draw rows, because the merge and summary rows are added later.
            analyList.Select(a => (ChartBindData)a.Spacing).ToArray().DrawChartPoints(2);
            analyList.Select(a => (ChartBindData)a.SumTial).ToArray().DrawChartPoints(1);

            // With a user record and at least eight stored rows, the five rows from Count - 8 to
            // Count - 4 are reused. When the stored list was last filled by this method, those are
            // its five merge rows, since its last three rows are the summary rows. For example,
            // Count 12 copies indexes 4 to 8.
            if (App.AllSeeProject.IsUserRecord
                && App.AllSeeProject.AnalyDataDic[emAnaly].Count >= 8)
            {
                //统计表，班分析数据合并
                for (int i = App.AllSeeProject.AnalyDataDic[emAnaly].Count - 8; i < App.AllSeeProject.AnalyDataDic[emAnaly].Count - 3; i++)
                    analyList.Add((CFitsAnaly)((CFitsAnaly)App.AllSeeProject.AnalyDataDic[emAnaly][i]).Clone());
            }
            else
            {
                List<string> mergeTexts = new List<string>() { "2连和", "3连和", "4连和", "5连和", "6连和" } ;
                List<int> digits = new List<int>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                for (int i = 0; i < 5; i++)
                {
                    analy = new CFitsAnaly();
                    analy.LottNumb = new ChartLottNumber() { Nmuber = string.Format("{0}连", mergeTexts[i]), IsMerge = true };
                    // The number, spacing and sum tail groups get ten blank points each.
                    analy.LottNumbHash = digits.BuildIssuePoints(true);
                    analy.Spacing = digits.BuildIssuePoints(true);
                    analy.SumTial = digits.BuildIssuePoints(true);
                    // The three ratio groups get four points each, matching their four header
                    // texts.
                    analy.SizeThan = digits.Take(4).ToList().BuildIssuePoints(true);
                    analy.SingleDoubleThan = digits.Take(4).ToList().BuildIssuePoints(true);
                    analy.PrimeNumberThan = digits.Take(4).ToList().BuildIssuePoints(true);
                    analyList.Add(analy);
                }
            }

            //平均值
            analy = new CFitsAnaly();
            analy.LottNumb = new ChartLottNumber() { Nmuber = "平均值", IsMerge = true };
            // Each summary row fills all six groups by applying one column-wise reduction to the
            // miss rows, then converting the result into text cells.
            analy.LottNumbHash = numberMissList.CountZerosPerColumn().BuildTextPoints();
            analy.Spacing = spacingMissList.CountZerosPerColumn().BuildTextPoints();
            analy.SumTial = sumTailMissList.CountZerosPerColumn().BuildTextPoints();
            analy.SizeThan = sizeMissList.CountZerosPerColumn().BuildTextPoints(); 
            analy.SingleDoubleThan = parityMissList.CountZerosPerColumn().BuildTextPoints();
            analy.PrimeNumberThan = primeMissList.CountZerosPerColumn().BuildTextPoints();
            analyList.Add(analy);

             //合值均值
             analy = new CFitsAnaly( );
             analy.LottNumb = new ChartLottNumber() { Nmuber = "合值均值", IsMerge = true };
            analy.LottNumbHash = numberMissList.MaxZeroRunPerColumn().BuildTextPoints();
             analy.Spacing = spacingMissList.MaxZeroRunPerColumn().BuildTextPoints();
             analy.SumTial = sumTailMissList.MaxZeroRunPerColumn().BuildTextPoints();
            analy.SizeThan = sizeMissList.MaxZeroRunPerColumn().BuildTextPoints();
            analy.SingleDoubleThan = parityMissList.MaxZeroRunPerColumn().BuildTextPoints();
            analy.PrimeNumberThan = primeMissList.MaxZeroRunPerColumn().BuildTextPoints();
             analyList.Add(analy);

             // 中位数
             analy = new CFitsAnaly();
            analy.LottNumb = new ChartLottNumber() { Nmuber = "中位数", IsMerge = true };
            analy.LottNumbHash = numberMissList.MaxNonZeroPerColumn().BuildTextPoints();
            analy.Spacing = spacingMissList.MaxNonZeroPerColumn().BuildTextPoints();
            analy.SumTial = sumTailMissList.MaxNonZeroPerColumn().BuildTextPoints();
            analy.SizeThan = sizeMissList.MaxNonZeroPerColumn().BuildTextPoints();
            analy.SingleDoubleThan = parityMissList.MaxNonZeroPerColumn().BuildTextPoints();
            analy.PrimeNumberThan = primeMissList.MaxNonZeroPerColumn().BuildTextPoints();
            analyList.Add(analy);


            // The existing list is cleared and refilled instead of being replaced. This has to
            // come after the cloning above, which reads from this same list.
            App.AllSeeProject.AnalyDataDic[emAnaly].Clear();
            for (int i = 0; i < analyList.Count; i++)
            {
                App.AllSeeProject.AnalyDataDic[emAnaly].Add(analyList[i]);
            }
        }
        #endregion
    }
}
