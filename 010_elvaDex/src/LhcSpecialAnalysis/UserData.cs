/*
 * Builds the rows of a chart from a list of draws, based only on each draw's last number, and
 * stores them in the shared AllSeeProject.AnalyDataDic entry for the given chart type. Each last
 * number is classified seven ways: into one of three string groups, by size and by parity, and by
 * the size and parity of its last digit and of its digit sum. Each choice is passed to
 * ChartHelper.UpdateMissCounts together with the previous count array, and the results are kept as
 * one history per category. After the draw rows come five rows, either copied from the entry's
 * previous contents or built as placeholders, then three summary rows derived from the seven
 * histories.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zenleNo.Classs;
using zenleNo.LHC.Classs;
using zenleNo.LHC.Enums;
using static zalvaVia.App;
using LottoChartTools;
using Patterns;

namespace LhcSpecialAnalysis
{
    /// <summary>
    /// Has no fields; all state is local to FillAnalysisData apart from the shared AllSeeProject
    /// dictionary it reads and overwrites.
    /// </summary>
    class UserData
    {
        /// <summary>
        /// Datas is walked in order, and each row's counts depend on the row before it, so the
        /// input order sets every count. The list under analyType is replaced in place, so the key
        /// must already exist in AnalyDataDic.
        /// </summary>
        internal void FillAnalysisData(EChoiceAnalyChart analyType, List<CLottDataItem> Datas)
        {
            // The three groups are compared as two-digit strings against the padded last number in
            // GetColorIndex, so their order decides which column index a number maps to.
            List<string> colorGroup0 = new List<string>() { TextResources.e9BdBjhMTt(340), TextResources.e9BdBjhMTt(348), TextResources.e9BdBjhMTt(356), TextResources.e9BdBjhMTt(364), TextResources.e9BdBjhMTt(372), TextResources.e9BdBjhMTt(380), TextResources.e9BdBjhMTt(388), TextResources.e9BdBjhMTt(396), TextResources.e9BdBjhMTt(404), TextResources.e9BdBjhMTt(412), TextResources.e9BdBjhMTt(420), TextResources.e9BdBjhMTt(428), TextResources.e9BdBjhMTt(436), TextResources.e9BdBjhMTt(444), TextResources.e9BdBjhMTt(452), TextResources.e9BdBjhMTt(460), TextResources.e9BdBjhMTt(468) };
            List<string> colorGroup1 = new List<string>() { TextResources.e9BdBjhMTt(476), TextResources.e9BdBjhMTt(484), TextResources.e9BdBjhMTt(492), TextResources.e9BdBjhMTt(500), TextResources.e9BdBjhMTt(508), TextResources.e9BdBjhMTt(516), TextResources.e9BdBjhMTt(524), TextResources.e9BdBjhMTt(532), TextResources.e9BdBjhMTt(540), TextResources.e9BdBjhMTt(548), TextResources.e9BdBjhMTt(556), TextResources.e9BdBjhMTt(564), TextResources.e9BdBjhMTt(572), TextResources.e9BdBjhMTt(580), TextResources.e9BdBjhMTt(588), TextResources.e9BdBjhMTt(596) };
            List<string> colorGroup2 = new List<string>() { TextResources.e9BdBjhMTt(604), TextResources.e9BdBjhMTt(612), TextResources.e9BdBjhMTt(620), TextResources.e9BdBjhMTt(628), TextResources.e9BdBjhMTt(636), TextResources.e9BdBjhMTt(644), TextResources.e9BdBjhMTt(652), TextResources.e9BdBjhMTt(660), TextResources.e9BdBjhMTt(668), TextResources.e9BdBjhMTt(676), TextResources.e9BdBjhMTt(684), TextResources.e9BdBjhMTt(692), TextResources.e9BdBjhMTt(700), TextResources.e9BdBjhMTt(708), TextResources.e9BdBjhMTt(716), TextResources.e9BdBjhMTt(724) };
            List<string> colorHeaders = new List<string>() { TextResources.e9BdBjhMTt(732), TextResources.e9BdBjhMTt(738), TextResources.e9BdBjhMTt(744) };
            List<string> sizeHeaders = new List<string>() { TextResources.e9BdBjhMTt(226), TextResources.e9BdBjhMTt(232) };
            List<string> parityHeaders = new List<string>() { TextResources.e9BdBjhMTt(238), TextResources.e9BdBjhMTt(244) };
            List<CFitsAnaly> rows = new List<CFitsAnaly>();
            CFitsAnaly fits = new CFitsAnaly();
            // Each history starts with one all-zero array so that the first draw has a previous
            // row to pass to .Last(); this seed is removed after the loop.
            List<int[]> colorMiss = new List<int[]>() { new int[3] };
            List<int[]> sizeMiss = new List<int[]>() { new int[2] };
            List<int[]> parityMiss = new List<int[]>() { new int[2] };
            List<int[]> tailSizeMiss = new List<int[]>() { new int[2] };
            List<int[]> tailParityMiss = new List<int[]>() { new int[2] };
            List<int[]> sumSizeMiss = new List<int[]>() { new int[2] };
            List<int[]> sumParityMiss = new List<int[]>() { new int[2] };
            int[] counts = new int[0];
            ChartBindData bindData = new ChartBindData();
            int index;
            foreach (CLottDataItem item in Datas)
            {
                fits = new CFitsAnaly();
                fits.LottNumb = ChartHelper.BuildNumberRow(item, 7, false);
                // Only the last entry of the draw's numbers is analysed; it is also written as a
                // two-digit string into NmuberSum, so 5 is shown as "05".
                int special = item.LottNumb.Last();
                fits.LottNumb.NmuberSum = special.ToString().PadLeft(2, '0');

                index = GetColorIndex(special.ToString().PadLeft(2, '0'), colorGroup0, colorGroup1, colorGroup2);
                // UpdateMissCounts receives a new copy of the previous row, made by ToArray. The
                // history therefore keeps each returned array as a separate row, and the next draw
                // reads it back through .Last().
                counts = ChartHelper.UpdateMissCounts(colorHeaders, colorMiss.Last().ToArray(), index, out bindData);
                colorMiss.Add(counts);
                fits.CodeColor = bindData;

                // Index 0 is the first header of each pair and 1 the second. For example, with 37:
                // size gives 0 (37 >= 25), parity gives 0 (odd), the tail 7 gives 0 and 0, and the
                // digit sum 10 gives 0 for size (>= 7) and 1 for parity (even).
                index = special >= 25 ? 0 : 1;
                counts = ChartHelper.UpdateMissCounts(sizeHeaders, sizeMiss.Last().ToArray(), index, out bindData);
                sizeMiss.Add(counts);
                fits.CodeSize = bindData;

                index = special % 2 == 1 ? 0 : 1;
                counts = ChartHelper.UpdateMissCounts(parityHeaders, parityMiss.Last().ToArray(), index, out bindData);
                parityMiss.Add(counts);
                fits.CodeSingleDouble = bindData;

                // The tail comes from the unpadded string, so a single-digit number such as 8 is
                // its own tail and its own digit sum.
                int tail = int.Parse(special.ToString().Last().ToString());
                index = tail >= 5 ? 0 : 1;
                counts = ChartHelper.UpdateMissCounts(sizeHeaders, tailSizeMiss.Last().ToArray(), index, out bindData);
                tailSizeMiss.Add(counts);
                fits.TailSize = bindData;

                index = tail % 2 == 1 ? 0 : 1;
                counts = ChartHelper.UpdateMissCounts(parityHeaders, tailParityMiss.Last().ToArray(), index, out bindData);
                tailParityMiss.Add(counts);
                fits.TailSingleDouble = bindData;

                // The digit sum is at most 13 for two-digit numbers, so the threshold of 7 splits
                // the sums 1–6 from 7–13.
                int digitSum = special.ToString().Select(c => int.Parse(c.ToString())).Sum();
                index = digitSum >= 7 ? 0 : 1;
                counts = ChartHelper.UpdateMissCounts(sizeHeaders, sumSizeMiss.Last().ToArray(), index, out bindData);
                sumSizeMiss.Add(counts);
                fits.SumSize = bindData;

                index = digitSum % 2 == 1 ? 0 : 1;
                counts = ChartHelper.UpdateMissCounts(parityHeaders, sumParityMiss.Last().ToArray(), index, out bindData);
                sumParityMiss.Add(counts);
                fits.SumSingleDouble = bindData;

                rows.Add(fits);
            }
            // Dropping the seed leaves exactly one history row per draw; with an empty Datas,
            // every history is empty.
            colorMiss.RemoveAt(0);
            sizeMiss.RemoveAt(0);
            parityMiss.RemoveAt(0);
            tailSizeMiss.RemoveAt(0);
            tailParityMiss.RemoveAt(0);
            sumSizeMiss.RemoveAt(0);
            sumParityMiss.RemoveAt(0);

            // The previous contents end with five rows followed by three summary rows, so indices
            // Count-8 through Count-4 are those five rows. Fewer than 8 entries, or no user
            // record, falls back to placeholders.
            if (AllSeeProject.IsUserRecord && AllSeeProject.AnalyDataDic[analyType].Count >= 8)
            {
                for (int i = AllSeeProject.AnalyDataDic[analyType].Count - 8; i < AllSeeProject.AnalyDataDic[analyType].Count - 3; i++)
                {
                    // Clone is used so that the new list holds its own copies rather than the same
                    // instances as the list that is cleared below.
                    rows.Add((CFitsAnaly)((CFitsAnaly)AllSeeProject.AnalyDataDic[analyType][i]).Clone());
                }
            }
            else
            {
                List<string> rowNames = new List<string>() { TextResources.e9BdBjhMTt(1196), TextResources.e9BdBjhMTt(1202), TextResources.e9BdBjhMTt(1208), TextResources.e9BdBjhMTt(1214), TextResources.e9BdBjhMTt(1220) };
                List<int> columns = new List<int>() { 0, 1, 2 };
                // Five placeholder rows. The first group of columns gets three points (0, 1, 2)
                // and each of the other six gets two, matching the header counts of three and two.
                for (int i = 0; i < 5; i++)
                {
                    fits = new CFitsAnaly();
                    fits.LottNumb = new ChartLottNumber() { Nmuber = string.Format(TextResources.e9BdBjhMTt(1226), rowNames[i]), IsMerge = true };
                    fits.CodeColor = ChartHelper.BuildIssuePoints(columns, true);
                    fits.CodeSize = ChartHelper.BuildIssuePoints(columns.Take(2).ToList(), true);
                    fits.CodeSingleDouble = ChartHelper.BuildIssuePoints(columns.Take(2).ToList(), true);
                    fits.TailSize = ChartHelper.BuildIssuePoints(columns.Take(2).ToList(), true);
                    fits.TailSingleDouble = ChartHelper.BuildIssuePoints(columns.Take(2).ToList(), true);
                    fits.SumSize = ChartHelper.BuildIssuePoints(columns.Take(2).ToList(), true);
                    fits.SumSingleDouble = ChartHelper.BuildIssuePoints(columns.Take(2).ToList(), true);
                    rows.Add(fits);
                }
            }

            // Three summary rows follow, each applying one ChartHelper function to all seven
            // histories in the same order as the draw rows.
            fits = new CFitsAnaly();
            fits.LottNumb = new ChartLottNumber() { Nmuber = TextResources.e9BdBjhMTt(1244), IsMerge = true };
            fits.CodeColor = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(colorMiss));
            fits.CodeSize = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(sizeMiss));
            fits.CodeSingleDouble = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(parityMiss));
            fits.TailSize = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(tailSizeMiss));
            fits.TailSingleDouble = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(tailParityMiss));
            fits.SumSize = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(sumSizeMiss));
            fits.SumSingleDouble = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(sumParityMiss));
            rows.Add(fits);

            fits = new CFitsAnaly();
            fits.LottNumb = new ChartLottNumber() { Nmuber = TextResources.e9BdBjhMTt(1260), IsMerge = true };
            fits.CodeColor = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(colorMiss));
            fits.CodeSize = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(sizeMiss));
            fits.CodeSingleDouble = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(parityMiss));
            fits.TailSize = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(tailSizeMiss));
            fits.TailSingleDouble = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(tailParityMiss));
            fits.SumSize = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(sumSizeMiss));
            fits.SumSingleDouble = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(sumParityMiss));
            rows.Add(fits);

            fits = new CFitsAnaly();
            fits.LottNumb = new ChartLottNumber() { Nmuber = TextResources.e9BdBjhMTt(1276), IsMerge = true };
            fits.CodeColor = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(colorMiss));
            fits.CodeSize = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(sizeMiss));
            fits.CodeSingleDouble = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(parityMiss));
            fits.TailSize = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(tailSizeMiss));
            fits.TailSingleDouble = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(tailParityMiss));
            fits.SumSize = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(sumSizeMiss));
            fits.SumSingleDouble = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(sumParityMiss));
            rows.Add(fits);

            // The existing list is cleared and refilled rather than replaced, so any code holding
            // a reference to that list instance sees the new rows.
            AllSeeProject.AnalyDataDic[analyType].Clear();
            for (int i = 0; i < rows.Count; i++)
            {
                AllSeeProject.AnalyDataDic[analyType].Add(rows[i]);
            }
        }

        /// <summary>
        /// Checks the groups in order, so a string present in more than one group maps to the
        /// lowest index. A string in none of them yields -1, which the caller passes to
        /// UpdateMissCounts without checking.
        /// </summary>
        private int GetColorIndex(string numb, List<string> group0, List<string> group1, List<string> group2)
        {
            if (group0.Contains(numb))
            {
                return 0;
            }
            if (group1.Contains(numb))
            {
                return 1;
            }
            if (group2.Contains(numb))
            {
                return 2;
            }
            return -1;
        }
    }
}
