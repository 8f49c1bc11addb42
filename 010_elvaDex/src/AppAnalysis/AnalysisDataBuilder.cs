/*
 * Builds the rows of an analysis chart for one chart kind from a list of draw results, and stores
 * them in the application's shared analysis data. Each draw becomes one row with seven statistics:
 * number positions, a count of high numbers, a count of odd numbers, a count of members of a fixed
 * set, spread, sum tail digit and form by distinct count. For each statistic, ChartHelper takes
 * the previous draw's miss-count array and returns both the next array and the chart cell. After
 * the draw rows come five rows, either copied from the previously stored list or built as
 * placeholders, then three summary rows computed from the collected miss-count arrays. The stored
 * list for the chart kind is replaced only at the end, after the old rows have been read.
 */
using zalvaVia;
using zenleNo;
using zenleNo.Classs;
using zenleNo.K3.Classs;
using zenleNo.K3.Classs.InitData;
using zenleNo.K3.Enums;
using LottoChartTools;
using Patterns;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AppAnalysis
{
    /// <summary>
    /// Holds no state of its own; its one method reads and rewrites the AnalyDataDic entry for the
    /// given chart kind, so that entry is expected to exist before the call.
    /// </summary>
    class AnalysisDataBuilder
    {
        /// <summary>
        /// 实战分析图参加统计数据
        /// </summary>
        /// <param name="chartKind">图表的种类</param>
        /// <param name="dateItems">开奖数据集合</param>
        internal void BuildAnalyData(EChoiceAnalyChart chartKind, List<CLottDataItem> dateItems)
        {
            // primeNumber serves only as a membership set for one per-draw count; the label lists
            // set each statistic's columns: six for numbers, six for spread, ten for sum tail,
            // four for each count statistic and three for forms.
            int[] primeNumber = new int[] { 1, 2, 3, 5 }; //质数
            List<string> numLables1 = Enumerable.Range(1, 6).Select(a => a.ToString()).ToList();
            List<string> numLables2 = Enumerable.Range(0, 6).Select(a => a.ToString()).ToList();
            List<string> numLables3 = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();
            List<string> numLables4 = new List<string> { TextResources.GetString(1522), TextResources.GetString(1532), TextResources.GetString(1542), TextResources.GetString(1552) };
            List<string> numLables5 = new List<string> { TextResources.GetString(1522), TextResources.GetString(1532), TextResources.GetString(1542), TextResources.GetString(1552) };
            List<string> numLables6 = new List<string> { TextResources.GetString(1522), TextResources.GetString(1532), TextResources.GetString(1542), TextResources.GetString(1552) };
            List<string> fitsNameStr = new List<string> { TextResources.GetString(1052), TextResources.GetString(1060), TextResources.GetString(1068) };

            List<CFitsAnaly> anDta = new List<CFitsAnaly>();
            CFitsAnaly analyDta = new CFitsAnaly();
            // Each history list starts with one all-zero array that acts as the previous draw for
            // the first item; every draw then appends one array, building a per-draw history for
            // each statistic.
            List<int[]> numLabesHash1 = new List<int[]> { new int[6] };
            List<int[]> numLabesHash2 = new List<int[]> { new int[10] };
            List<int[]> numLabesHash3 = new List<int[]> { new int[10] };
            List<int[]> numLabesHash4 = new List<int[]> { new int[4] };
            List<int[]> numLabesHash5 = new List<int[]> { new int[4] };
            List<int[]> numLabesHash6 = new List<int[]> { new int[4] };
            List<int[]> numLabesHash7 = new List<int[]> { new int[3] };
            int[] hashMeagNum = new int[0];
            int totalCount = 0;
            ChartBindData numMeag = new ChartBindData();

            foreach (CLottDataItem item in dateItems)
            {
                analyDta = new CFitsAnaly();

                analyDta.LottNumb = ChartHelper.BuildNumberRowWithSeparator(item, 7, false, null);
                // Numbers are shifted down by one, so value 1 maps to index 0 of the labels
                // "1".."6"; Last().ToArray() passes a copy, so the stored previous array is not
                // changed by the helper.
                hashMeagNum = ChartHelper.UpdateNumberMissCounts(numLables1, numLabesHash1.Last().ToArray(), item.LottNumb.Select(a => a - 1).ToList(), out numMeag);
                numLabesHash1.Add(hashMeagNum);
                analyDta.LottNumbHash = numMeag;

                // The count of numbers that are 4 or higher becomes the column index, e.g. draw 2,
                // 4, 6 gives 2.
                totalCount = item.LottNumb.FindAll(a => a >= 4).Count();
                hashMeagNum = ChartHelper.UpdateMissCounts(numLables4, numLabesHash4.Last().ToArray(), totalCount, out numMeag);
                numLabesHash4.Add(hashMeagNum);
                analyDta.SizeThan = numMeag;

                // Counts odd numbers, e.g. draw 1, 4, 5 gives 2.
                totalCount = item.LottNumb.FindAll(a => a % 2 == 1).Count();
                hashMeagNum = ChartHelper.UpdateMissCounts(numLables5, numLabesHash5.Last().ToArray(), totalCount, out numMeag);
                numLabesHash5.Add(hashMeagNum);
                analyDta.SingleDoubleThan = numMeag;

                // Counts numbers found in primeNumber, e.g. draw 1, 3, 6 gives 2.
                totalCount = item.LottNumb.FindAll(a => primeNumber.Contains(a)).Count();
                hashMeagNum = ChartHelper.UpdateMissCounts(numLables6, numLabesHash6.Last().ToArray(), totalCount, out numMeag);
                numLabesHash6.Add(hashMeagNum);
                analyDta.PrimeNumberThan = numMeag;

                // Max and Min throw on an empty sequence, so each item must carry at least one
                // number; e.g. draw 2, 4, 6 gives spread 6 - 2 = 4.
                totalCount = item.LottNumb.Max() - item.LottNumb.Min();
                hashMeagNum = ChartHelper.UpdateMissCounts(numLables2, numLabesHash2.Last().ToArray(), totalCount, out numMeag);
                numLabesHash2.Add(hashMeagNum);
                analyDta.Spacing = numMeag;

                // Takes the last decimal digit of the sum, e.g. 3 + 5 + 6 = 14, then "14", then
                // '4', giving 4, which keeps the index within 0..9.
                totalCount = int.Parse(item.LottNumb.Sum().ToString().Last().ToString());
                hashMeagNum = ChartHelper.UpdateMissCounts(numLables3, numLabesHash3.Last().ToArray(), totalCount, out numMeag);
                numLabesHash3.Add(hashMeagNum);
                analyDta.SumTial = numMeag;

                // Distinct values minus one select one of three form labels: draw 3, 3, 3 gives 0,
                // draw 2, 2, 5 gives 1 and draw 1, 3, 6 gives 2.
                totalCount = item.LottNumb.Distinct().Count() - 1;
                hashMeagNum = ChartHelper.UpdateMissCounts(fitsNameStr, numLabesHash7.Last().ToArray(), totalCount, out numMeag);
                numLabesHash7.Add(hashMeagNum);
                analyDta.ThreeForm = numMeag;

                anDta.Add(analyDta);
            }
            // Drops the seed arrays, so each history holds exactly one array per draw and the
            // summary helpers see only real draws.
            numLabesHash1.RemoveAt(0);
            numLabesHash2.RemoveAt(0);
            numLabesHash3.RemoveAt(0);
            numLabesHash4.RemoveAt(0);
            numLabesHash5.RemoveAt(0);
            numLabesHash6.RemoveAt(0);
            numLabesHash7.RemoveAt(0);

            // Runs only on the spread and sum tail cells of the draw rows, because the copied or
            // placeholder rows and the summary rows are appended after this point.
            ChartHelper.DrawChartPoints(anDta.Select(a => a.Spacing).ToArray(), 1);
            ChartHelper.DrawChartPoints(anDta.Select(a => a.SumTial).ToArray(), 1);

            // A stored list written by this method ends with five rows followed by three summary
            // rows, so with at least eight entries the slice from Count - 8 to Count - 4 takes
            // those five rows. For example, with 20 entries, i runs from 12 to 16.
            if (zalvaVia.App.AllSeeProject.IsUserRecord && zalvaVia.App.AllSeeProject.AnalyDataDic[chartKind].Count >= 8)
            {
                for (int i = zalvaVia.App.AllSeeProject.AnalyDataDic[chartKind].Count - 8; i < zalvaVia.App.AllSeeProject.AnalyDataDic[chartKind].Count - 3; i++)
                {
                    // The rows are copied through Clone instead of being added as the same
                    // objects, and they are taken before the stored list is cleared below.
                    anDta.Add((CFitsAnaly)((CFitsAnaly)zalvaVia.App.AllSeeProject.AnalyDataDic[chartKind][i]).Clone());
                }
            }
            else
            {
                // Otherwise five placeholder rows are added, each labelled by formatting resource
                // 1226 with one changeList entry. Their points come from the digits 0..9, cut to
                // each column's width: four for the count statistics, three for form and all ten
                // for the rest.
                List<string> changeList = new List<string> { TextResources.GetString(1196), TextResources.GetString(1202), TextResources.GetString(1208), TextResources.GetString(1214), TextResources.GetString(1220) };
                List<int> pingjunzhiHash = new List<int> { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                for (int i = 0; i < 5; i++)
                {
                    analyDta = new CFitsAnaly();
                    analyDta.LottNumb = new ChartLottNumber { Nmuber = string.Format(TextResources.GetString(1226), changeList[i]), IsMerge = true, };
                    analyDta.LottNumbHash = ChartHelper.BuildIssuePoints(pingjunzhiHash, true);
                    analyDta.Spacing = ChartHelper.BuildIssuePoints(pingjunzhiHash, true);
                    analyDta.SumTial = ChartHelper.BuildIssuePoints(pingjunzhiHash, true);
                    analyDta.SizeThan = ChartHelper.BuildIssuePoints(pingjunzhiHash.Take(4).ToList(), true);
                    analyDta.SingleDoubleThan = ChartHelper.BuildIssuePoints(pingjunzhiHash.Take(4).ToList(), true);
                    analyDta.PrimeNumberThan = ChartHelper.BuildIssuePoints(pingjunzhiHash.Take(4).ToList(), true);
                    analyDta.ThreeForm = ChartHelper.BuildIssuePoints(pingjunzhiHash.Take(3).ToList(), true);
                    anDta.Add(analyDta);
                }
            }
            // Three summary rows follow, one for each ChartHelper statistic, each computed column
            // by column over all seven histories; these are the three rows that the Count - 3
            // bound skips on a later call.
            analyDta = new CFitsAnaly();
            analyDta.LottNumb = new ChartLottNumber { Nmuber = TextResources.GetString(1244), IsMerge = true };
            analyDta.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(numLabesHash1));
            analyDta.Spacing = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(numLabesHash2));
            analyDta.SumTial = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(numLabesHash3));
            analyDta.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(numLabesHash4));
            analyDta.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(numLabesHash5));
            analyDta.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(numLabesHash6));
            analyDta.ThreeForm = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(numLabesHash7));
            anDta.Add(analyDta);

            analyDta = new CFitsAnaly();
            analyDta.LottNumb = new ChartLottNumber { Nmuber = TextResources.GetString(1260), IsMerge = true };
            analyDta.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(numLabesHash1));
            analyDta.Spacing = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(numLabesHash2));
            analyDta.SumTial = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(numLabesHash3));
            analyDta.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(numLabesHash4));
            analyDta.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(numLabesHash5));
            analyDta.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(numLabesHash6));
            analyDta.ThreeForm = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(numLabesHash7));
            anDta.Add(analyDta);

            analyDta = new CFitsAnaly();
            analyDta.LottNumb = new ChartLottNumber { Nmuber = TextResources.GetString(1276), IsMerge = true };
            analyDta.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(numLabesHash1));
            analyDta.Spacing = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(numLabesHash2));
            analyDta.SumTial = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(numLabesHash3));
            analyDta.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(numLabesHash4));
            analyDta.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(numLabesHash5));
            analyDta.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(numLabesHash6));
            analyDta.ThreeForm = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(numLabesHash7));
            anDta.Add(analyDta);

            // The list is cleared only here, after the stored rows were read above. It is refilled
            // in place rather than replaced, so any holder of this same list object sees the new
            // rows.
            zalvaVia.App.AllSeeProject.AnalyDataDic[chartKind].Clear();
            for (int i = 0; i < anDta.Count; i++)
            {
                zalvaVia.App.AllSeeProject.AnalyDataDic[chartKind].Add(anDta[i]);
            }
        }
    }
}
