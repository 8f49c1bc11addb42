/*
 * Builds the rows of a chart analysis table from a list of draws and stores them in the shared
 * zalvaVia.App.AllSeeProject.AnalyDataDic entry for the given chart. For each draw it works out
 * six values: the numbers shifted to start at zero, three ChartHelper trend values, the spread and
 * the last digit of the sum. Each value goes, with the previous counter row for its measure, to a
 * ChartHelper update method, and every returned counter array is kept in a history list for that
 * measure. After the loop it appends five history rows, then three summary rows computed from
 * those histories, and finally replaces the stored rows with the new list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace K3Analysis
{
    class ComboAnalysisBuilder
    {
        /// <summary>
        /// Both reads and writes AnalyDataDic[chart], so that entry must already exist; its old
        /// rows are read for the history block before they are cleared at the end.
        /// </summary>
        internal void BuildAnalysisData(zenleNo.K3.Enums.EChoiceAnalyChart chart, List<zenleNo.Classs.CLottDataItem> lottData)
        {
            // These label lists hold "1" to "6", "0" to "5" and "0" to "9"; together with the
            // fixed lists below, they are the column sets handed to the ChartHelper update calls.
            List<string> list1 = Enumerable.Range(1, 6).Select(i => i.ToString()).ToList();
            List<string> list2 = Enumerable.Range(0, 6).Select(i => i.ToString()).ToList();
            List<string> list3 = Enumerable.Range(0, 10).Select(i => i.ToString()).ToList();
            List<string> list4 = new List<string> { "小", "A4", "小3+", "小4+" };
            List<string> list5 = new List<string> { "A5", "A6", "A7", "A8" };
            List<string> list6 = new List<string> { "A9", "质", "质3+", "质4+" };
            List<zenleNo.K3.Classs.CFitsAnaly> qrtsuoperData = new List<zenleNo.K3.Classs.CFitsAnaly>();
            zenleNo.K3.Classs.CFitsAnaly badData = new zenleNo.K3.Classs.CFitsAnaly();
            // Each history list starts with one all-zero seed array, so on the first draw Last()
            // already has a previous counter row to build on.
            List<int[]> lllop4HashV =new List<int[]>{ new int[6] };
            List<int[]> lllop51HashV = new List<int[]> { new int[10] };
            List<int[]> lllop52HashV = new List<int[]> { new int[10] };
            List<int[]> lllop6HashV = new List<int[]> { new int[4] };
            List<int[]> lllop7HashV = new List<int[]> { new int[4] };
            List<int[]> lllop8HashV = new List<int[]> { new int[4] };
            int[] iOperHash = new int[0];
            zenleNo.Classs.ChartBindData hashResult = new zenleNo.Classs.ChartBindData();
            int sumtial;
            foreach (var item in lottData)
            {

                badData = new zenleNo.K3.Classs.CFitsAnaly();
                badData.LottNumb = LottoChartTools.ChartHelper.BuildNumberRowWithSeparator(item, 7, false, null);
                // Each drawn number is lowered by one, so 1 becomes 0 and 6 becomes 5. ToArray on
                // the last row hands the helper a new array rather than the stored one, so earlier
                // history rows stay as they were.
                iOperHash = LottoChartTools.ChartHelper.UpdateMultiMissCounts(list1, lllop4HashV.Last().ToArray(), item.LottNumb.Select(i => i - 1).ToList(), out hashResult);
                lllop4HashV.Add(iOperHash);
                badData.LottNumbHash = hashResult;
                // The same pattern repeats for each measure: compute one int, pass it with a copy
                // of that measure's last counter row, store the returned row, and keep the chart
                // value in the matching field.
                sumtial = LottoChartTools.ChartHelper.GetThresholdTrend(item.LottNumb, 3);
                iOperHash = LottoChartTools.ChartHelper.UpdateMissCounts(list4, lllop6HashV.Last().ToArray(), sumtial, out hashResult);
                lllop6HashV.Add(iOperHash);
                badData.SizeThan = hashResult;
                sumtial = LottoChartTools.ChartHelper.GetParityTrend(item.LottNumb);
                iOperHash = LottoChartTools.ChartHelper.UpdateMissCounts(list5, lllop7HashV.Last().ToArray(), sumtial, out hashResult);
                lllop7HashV.Add(iOperHash);
                badData.SingleDoubleThan = hashResult;
                sumtial = LottoChartTools.ChartHelper.GetBinaryTrend(item.LottNumb);
                iOperHash = LottoChartTools.ChartHelper.UpdateMissCounts(list6, lllop8HashV.Last().ToArray(), sumtial, out hashResult);
                lllop8HashV.Add(iOperHash);
                badData.PrimeNumberThan = hashResult;
                // Spread of the draw, for example numbers 2, 3 and 6 give 6 - 2 = 4.
                sumtial = item.LottNumb.Max() - item.LottNumb.Min();
                iOperHash = LottoChartTools.ChartHelper.UpdateMissCounts(list2, lllop51HashV.Last().ToArray(), sumtial, out hashResult);
                lllop51HashV.Add(iOperHash);
                badData.Spacing = hashResult;
                // Last decimal digit of the sum, taken through its string form: 4 + 5 + 6 = 15,
                // "15" ends in '5', so the value is 5.
                sumtial = int.Parse(item.LottNumb.Sum().ToString().Last().ToString());
                iOperHash = LottoChartTools.ChartHelper.UpdateMissCounts(list3, lllop52HashV.Last().ToArray(), sumtial, out hashResult);
                lllop52HashV.Add(iOperHash);
                badData.SumTial = hashResult;
                qrtsuoperData.Add(badData);
            }
            // Dropping the seed arrays leaves exactly one counter row per draw, so the summary
            // rows below count only real draws.
            lllop4HashV.RemoveAt(0);
            lllop51HashV.RemoveAt(0);
            lllop52HashV.RemoveAt(0);
            lllop6HashV.RemoveAt(0);
            lllop7HashV.RemoveAt(0);
            lllop8HashV.RemoveAt(0);


            // DrawChartPoints is run only on the Spacing and SumTial columns, after all draw rows
            // are built.
            LottoChartTools.ChartHelper.DrawChartPoints(qrtsuoperData.Select(i => i.Spacing).ToArray(), 1);
            LottoChartTools.ChartHelper.DrawChartPoints(qrtsuoperData.Select(i => i.SumTial).ToArray(), 1);

            // The stored list normally ends with five history rows followed by three summary rows.
            // With at least eight rows, the loop copies indices Count-8 to Count-4; for example,
            // Count 20 copies rows 12 to 16. That reuses the previous history rows and skips the
            // old summary rows.
            if (zalvaVia.App.AllSeeProject.IsUserRecord && zalvaVia.App.AllSeeProject.AnalyDataDic[chart].Count >= 8)
            {
                for (int i = zalvaVia.App.AllSeeProject.AnalyDataDic[chart].Count - 8; i < zalvaVia.App.AllSeeProject.AnalyDataDic[chart].Count - 3; i++)
                {
                    // Clone gives the new list its own objects, copied before the stored list is
                    // cleared further down.
                    qrtsuoperData.Add((zenleNo.K3.Classs.CFitsAnaly)((zenleNo.K3.Classs.CFitsAnaly)zalvaVia.App.AllSeeProject.AnalyDataDic[chart][i]).Clone());
                }
            }
            else
            {
                // Without reusable rows, builds five placeholder rows, one for each label in
                // list7.
                List<string> list7 = new List<string> { "小:", "大:", "奇:", "偶:", "质:" };
                List<int> list8 = new List<int> { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                for (int i = 0; i < 5; i++)
                {

                    badData = new zenleNo.K3.Classs.CFitsAnaly();
                    badData.LottNumb = new zenleNo.Classs.ChartLottNumber { Nmuber = $"历史：{list7[i]}", IsMerge = true };
                    // The columns with ten values get all ten entries of list8, and the columns
                    // with four values get only its first four.
                    badData.LottNumbHash = LottoChartTools.ChartHelper.BuildIssuePoints(list8, true);
                    badData.Spacing = LottoChartTools.ChartHelper.BuildIssuePoints(list8, true);
                    badData.SumTial = LottoChartTools.ChartHelper.BuildIssuePoints(list8, true);
                    badData.SizeThan = LottoChartTools.ChartHelper.BuildIssuePoints(list8.Take(4).ToList(), true);
                    badData.SingleDoubleThan = LottoChartTools.ChartHelper.BuildIssuePoints(list8.Take(4).ToList(), true);
                    badData.PrimeNumberThan = LottoChartTools.ChartHelper.BuildIssuePoints(list8.Take(4).ToList(), true);
                    qrtsuoperData.Add(badData);
                }
            }



            // Each summary row applies one ChartHelper reduction to every counter history, with
            // one column group per measure, and puts the text points in the matching field.
            badData = new zenleNo.K3.Classs.CFitsAnaly();
            badData.LottNumb = new zenleNo.Classs.ChartLottNumber { Nmuber = "基数:", IsMerge = true };
            badData.LottNumbHash = LottoChartTools.ChartHelper.BuildTextPoints(LottoChartTools.ChartHelper.CountZerosPerColumn(lllop4HashV));
            badData.Spacing = LottoChartTools.ChartHelper.BuildTextPoints(LottoChartTools.ChartHelper.CountZerosPerColumn(lllop51HashV));
            badData.SumTial = LottoChartTools.ChartHelper.BuildTextPoints(LottoChartTools.ChartHelper.CountZerosPerColumn(lllop52HashV));
            badData.SizeThan = LottoChartTools.ChartHelper.BuildTextPoints(LottoChartTools.ChartHelper.CountZerosPerColumn(lllop6HashV));
            badData.SingleDoubleThan = LottoChartTools.ChartHelper.BuildTextPoints(LottoChartTools.ChartHelper.CountZerosPerColumn(lllop7HashV));
            badData.PrimeNumberThan = LottoChartTools.ChartHelper.BuildTextPoints(LottoChartTools.ChartHelper.CountZerosPerColumn(lllop8HashV));
            qrtsuoperData.Add(badData);

            // Same layout as the row above, using MaxZeroRunPerColumn.
            badData = new zenleNo.K3.Classs.CFitsAnaly();
            badData.LottNumb = new zenleNo.Classs.ChartLottNumber { Nmuber = "偶数:", IsMerge = true };
            badData.LottNumbHash = LottoChartTools.ChartHelper.BuildTextPoints(LottoChartTools.ChartHelper.MaxZeroRunPerColumn(lllop4HashV));
            badData.Spacing = LottoChartTools.ChartHelper.BuildTextPoints(LottoChartTools.ChartHelper.MaxZeroRunPerColumn(lllop51HashV));
            badData.SumTial = LottoChartTools.ChartHelper.BuildTextPoints(LottoChartTools.ChartHelper.MaxZeroRunPerColumn(lllop52HashV));
            badData.SizeThan = LottoChartTools.ChartHelper.BuildTextPoints(LottoChartTools.ChartHelper.MaxZeroRunPerColumn(lllop6HashV));
            badData.SingleDoubleThan = LottoChartTools.ChartHelper.BuildTextPoints(LottoChartTools.ChartHelper.MaxZeroRunPerColumn(lllop7HashV));
            badData.PrimeNumberThan = LottoChartTools.ChartHelper.BuildTextPoints(LottoChartTools.ChartHelper.MaxZeroRunPerColumn(lllop8HashV));
            qrtsuoperData.Add(badData);

            // Same layout again, using MaxNonZeroPerColumn.
            badData = new zenleNo.K3.Classs.CFitsAnaly();
            badData.LottNumb = new zenleNo.Classs.ChartLottNumber { Nmuber = "本次:", IsMerge = true };
            badData.LottNumbHash = LottoChartTools.ChartHelper.BuildTextPoints(LottoChartTools.ChartHelper.MaxNonZeroPerColumn(lllop4HashV));
            badData.Spacing = LottoChartTools.ChartHelper.BuildTextPoints(LottoChartTools.ChartHelper.MaxNonZeroPerColumn(lllop51HashV));
            badData.SumTial = LottoChartTools.ChartHelper.BuildTextPoints(LottoChartTools.ChartHelper.MaxNonZeroPerColumn(lllop52HashV));
            badData.SizeThan = LottoChartTools.ChartHelper.BuildTextPoints(LottoChartTools.ChartHelper.MaxNonZeroPerColumn(lllop6HashV));
            badData.SingleDoubleThan = LottoChartTools.ChartHelper.BuildTextPoints(LottoChartTools.ChartHelper.MaxNonZeroPerColumn(lllop7HashV));
            badData.PrimeNumberThan = LottoChartTools.ChartHelper.BuildTextPoints(LottoChartTools.ChartHelper.MaxNonZeroPerColumn(lllop8HashV));
            qrtsuoperData.Add(badData);

            // Clears and refills the existing list instead of assigning a new one, so anything
            // holding this list object sees the new rows. This must come after the cloning above,
            // which reads the old rows.
            zalvaVia.App.AllSeeProject.AnalyDataDic[chart].Clear();
            for (int i = 0; i < qrtsuoperData.Count; i++)
            {
                zalvaVia.App.AllSeeProject.AnalyDataDic[chart].Add(qrtsuoperData[i]);
            }
        }
    }
}
