/*
 * Builds the row list for a five-position chart from a run of draws and stores it under the chosen
 * chart key in the application's analysis dictionary. BuildChartData walks the draws once. It
 * feeds each of the first five drawn numbers into that position's history of ten-slot rows through
 * ChartHelper.UpdateMissCounts, and keeps the bound point data it returns on a CFiveChart row.
 * After the draw rows come five extra rows, either copied from the stored list or freshly built,
 * and then three summary rows computed from the five histories. The stored list is cleared and
 * refilled only at the very end, after its old rows have been read.
 */
using zenleNo.Classs;
using zenleNo.PK10.Classs;
using zenleNo.PK10.Enums;
using LottoChartTools;
using System;
using System.Collections.Generic;
using System.Linq;
using ChartAnalysis5;

namespace ChartAnalysis5
{
    internal class ChartDataBuilder
    {
        /// <summary>
        /// echoice selects which stored list is read and replaced. Each draw in atData needs at
        /// least five numbers, each from 1 to 10, because each one becomes a zero-based index into
        /// ten-slot rows.
        /// </summary>
        internal void BuildChartData(EChoiceAnalyChart echoice, List<CLottDataItem> atData)
        {
            List<CFiveChart> five = new List<CFiveChart>();
            CFiveChart item = new CFiveChart();
            // Labels for the ten slots, zero-padded to two characters: 1 becomes "01" and 10 stays
            // "10".
            List<string> onums = Enumerable.Range(1, 10).Select(a => a.ToString().PadLeft(2, '0')).ToList();
            //10
            List<int[]> pthishis = new List<int[]>() { new int[10] };
            List<int[]> sthishis = new List<int[]>() { new int[10] };
            List<int[]> tthishis = new List<int[]>() { new int[10] };
            List<int[]> fthishis = new List<int[]>() { new int[10] };
            List<int[]> fivthis = new List<int[]>() { new int[10] };
            int[] natnum = new int[10];
            ChartBindData tpres = new ChartBindData();

            int index;
            // Each draw is handled in order. For position k, the draw's k-th number minus one
            // picks the slot, so a drawn 7 selects slot 6. The returned row is appended to that
            // position's history, so row n is always derived from row n-1. Each history list was
            // seeded with one all-zero row, which gives Last() a predecessor for the first draw.
            foreach (var dataitem in atData)
            {
                item = new CFiveChart();
                item.LottNumb = ChartHelper.BuildNumberRow(dataitem, 6, true);
                //1
                index = dataitem.LottNumb[0] - 1;
                // ToArray hands the helper a new array, so the stored previous row stays unchanged
                // whatever the helper does to its argument.
                natnum = ChartHelper.UpdateMissCounts(onums, pthishis.Last().ToArray(), index, out tpres);
                pthishis.Add(natnum);
                item.NumbersA = tpres;
                //2
                index = dataitem.LottNumb[1] - 1;
                natnum = ChartHelper.UpdateMissCounts(onums, sthishis.Last().ToArray(), index, out tpres);
                sthishis.Add(natnum);
                item.NumbersB = tpres;
                //3
                index = dataitem.LottNumb[2] - 1;
                natnum = ChartHelper.UpdateMissCounts(onums, tthishis.Last().ToArray(), index, out tpres);
                tthishis.Add(natnum);
                item.NumbersC = tpres;
                //4
                index = dataitem.LottNumb[3] - 1;
                natnum = ChartHelper.UpdateMissCounts(onums, fthishis.Last().ToArray(), index, out tpres);
                fthishis.Add(natnum);
                item.NumbersD = tpres;
                //5
                index = dataitem.LottNumb[4] - 1;
                natnum = ChartHelper.UpdateMissCounts(onums, fivthis.Last().ToArray(), index, out tpres);
                fivthis.Add(natnum);
                item.NumbersE = tpres;

                five.Add(item);
            }
            // Dropping the seed rows leaves exactly one history row per draw, so the summary rows
            // below see real draws only; with no draws every history ends up empty.
            pthishis.RemoveAt(0);
            sthishis.RemoveAt(0);
            tthishis.RemoveAt(0);
            fthishis.RemoveAt(0);
            fivthis.RemoveAt(0);

            // Each call gets one position's points across the draw rows only, in draw order,
            // because the extra and summary rows have not been appended yet.
            ChartHelper.DrawChartPoints(five.Select(a => a.NumbersA).ToArray(), 1);
            ChartHelper.DrawChartPoints(five.Select(b => b.NumbersB).ToArray(), 1);
            ChartHelper.DrawChartPoints(five.Select(c => c.NumbersC).ToArray(), 1);
            ChartHelper.DrawChartPoints(five.Select(d => d.NumbersD).ToArray(), 1);
            ChartHelper.DrawChartPoints(five.Select(e => e.NumbersE).ToArray(), 1);

            // Requiring at least 8 entries keeps the starting index Count-8 from going negative.
            if (zalvaVia.App.AllSeeProject.IsUserRecord && zalvaVia.App.AllSeeProject.AnalyDataDic[echoice].Count >= 8)
            {
                // Reads indexes Count-8 through Count-4, which is five rows; with Count 20 that is
                // rows 12 to 16. When the list was last written by this method, these are the five
                // extra rows that came just before its three summary rows.
                for (int i = zalvaVia.App.AllSeeProject.AnalyDataDic[echoice].Count - 8; i < zalvaVia.App.AllSeeProject.AnalyDataDic[echoice].Count - 3; i++)
                {
                    // This read must happen before the stored list is cleared at the end of the
                    // method.
                    five.Add((CFiveChart)((CFiveChart)zalvaVia.App.AllSeeProject.AnalyDataDic[echoice][i]).Clone());
                }
            }
            else
            {
                List<string> BallName = new List<string> { "Yy45zBIbs7TF", "uAWYKKITTcYXFvCsmJ", "DvsqOUWCfT5IYKs3o", "HwsEqapA7", "LEzq7G2Ort7uOsDa3" };
                List<int> onumss = new List<int> { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                // Builds five placeholder rows, one per label, each with points over slots 0 to 9
                // for all five positions; i advances at the end of the body.
                for (int i = 0; i < 5;)
                {
                    item = new CFiveChart();
                    item.LottNumb = new ChartLottNumber { Nmuber = String.Format("-{0}-2", BallName[i]), IsMerge = true };
                    item.NumbersA = ChartHelper.BuildIssuePoints(onumss, true);
                    item.NumbersB = ChartHelper.BuildIssuePoints(onumss, true);
                    item.NumbersC = ChartHelper.BuildIssuePoints(onumss, true);
                    item.NumbersD = ChartHelper.BuildIssuePoints(onumss, true);
                    item.NumbersE = ChartHelper.BuildIssuePoints(onumss, true);
                    five.Add(item);
                    ++i;
                }
            }

            // Three summary rows follow. Each applies one ChartHelper statistic to every
            // position's history and turns the results into text points, and their order fixes the
            // last three rows of the stored list.
            item = new CFiveChart();
            item.LottNumb = new ChartLottNumber { Nmuber = "rLCxxvN81w", IsMerge = true };
            item.NumbersA = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(pthishis));
            item.NumbersB = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(sthishis));
            item.NumbersC = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(tthishis));
            item.NumbersD = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(fthishis));
            item.NumbersE = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(fivthis));
            five.Add(item);

            item = new CFiveChart();
            item.LottNumb = new ChartLottNumber { Nmuber = "V067NZXMLq", IsMerge = true };
            item.NumbersA = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(pthishis));
            item.NumbersB = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(sthishis));
            item.NumbersC = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(tthishis));
            item.NumbersD = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(fthishis));
            item.NumbersE = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(fivthis));
            five.Add(item);

            item = new CFiveChart();
            item.LottNumb = new ChartLottNumber { Nmuber = "10q4uLOBguHwb80oN", IsMerge = true };
            item.NumbersA = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(pthishis));
            item.NumbersB = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(sthishis));
            item.NumbersC = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(tthishis));
            item.NumbersD = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(fthishis));
            item.NumbersE = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(fivthis));
            five.Add(item);

            // The same list instance is emptied and refilled rather than replaced, so any code
            // holding a reference to it sees the new rows.
            zalvaVia.App.AllSeeProject.AnalyDataDic[echoice].Clear();
            for (int i = 0; i < five.Count; i++)
            {
                zalvaVia.App.AllSeeProject.AnalyDataDic[echoice].Add(five[i]);
            }
        }
    }
}
