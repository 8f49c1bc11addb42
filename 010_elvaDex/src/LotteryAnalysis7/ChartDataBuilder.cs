/*
 * Builds the rows of a three-position analysis chart and stores them under the given chart key.
 * For every draw, each of ten fixed triples of positions is reduced to how many distinct values it
 * holds minus one (0, 1 or 2). That value and the triple's previous counter row go to
 * ChartHelper.UpdateMissCounts, whose returned row is kept in that triple's history list. After
 * the per-draw rows come five fixed rows: either cloned from the stored list or built as
 * placeholders. Three summary rows reduce each history list per column. The stored list for the
 * chart is then cleared and refilled in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zalvaVia;
using zenleNo.SSC.Classs;
using zenleNo.Classs;
using zenleNo.SSC.Enums;
using LottoChartTools;

namespace LotteryAnalysis7
{
    /// <summary>
    /// Keeps no fields; every call works only on its arguments and on the shared App.AllSeeProject
    /// store.
    /// </summary>
    internal class ChartDataBuilder
    {
        /// <summary>
        /// The chart value is used only as the key into App.AllSeeProject.AnalyDataDic, which is
        /// both read (the reuse branch) and overwritten (at the end), so the read must happen
        /// before the clear.
        /// </summary>
        internal void BuildChartData(EChoiceAnalyChart chart, List<CLottDataItem> dataItems)
        {
            // One label per possible value of crossNumb; its index in this list is the crossNumb
            // value 0, 1 or 2, so there must be exactly three entries in this order.
            List<string> crossLabels = new List<string>()
            {
                "0跨",
                "1跨",
                "2跨",
            };
            // Rows are added in display order: one per data item, then five fixed rows, then three
            // summary rows.
            List<CThreeForm> FormList = new List<CThreeForm>();
            CThreeForm FormItem = new CThreeForm();

            // Each of these ten lists holds the counter history of one position triple. The
            // three-zero seed row exists only so the first draw has a "previous" row to pass to
            // UpdateMissCounts; it is removed after the loop.
            List<int[]> ForwardLista = new List<int[]>() { new int[3] };
            List<int[]> ForwardListb = new List<int[]>() { new int[3] };
            List<int[]> ForwardListc = new List<int[]>() { new int[3] };
            List<int[]> ForwardListd = new List<int[]>() { new int[3] };
            List<int[]> ForwardListe = new List<int[]>() { new int[3] };
            List<int[]> ForwardListf = new List<int[]>() { new int[3] };
            List<int[]> ForwardListg = new List<int[]>() { new int[3] };
            List<int[]> ForwardListh = new List<int[]>() { new int[3] };
            List<int[]> ForwardListi = new List<int[]>() { new int[3] };
            List<int[]> ForwardListj = new List<int[]>() { new int[3] };

            // Holds the row most recently returned by UpdateMissCounts before it is appended to a
            // history list.
            int[] ForwardList = new int[] { };
            ChartBindData chartBindData = new ChartBindData();

            int crossNumb;

            foreach (var item in dataItems)
            {
                FormItem = new CThreeForm();
                // The display row for this draw comes from the item itself; the other arguments
                // are passed through unchanged.
                FormItem.LottNumb = ChartHelper.BuildNumberRowWithSeparator(item, 7, false, null);

                // Positions are 1-based, hence position - 1; LottNumb needs at least five values.
                // Example: values 3,3,7 give distinct {3,7}, count 2, crossNumb 1; 5,5,5 give 0;
                // 1,4,9 give 2.
                crossNumb = new int[] { 1, 2, 3 }.Select(position => item.LottNumb[position - 1]).Distinct().Count() - 1;
                // ToArray hands UpdateMissCounts a copy of the last stored row, so the row already
                // kept in the history is not the array passed in. The returned row becomes the new
                // last row, and chartBindData is this draw's cell for column 123.
                ForwardList = ChartHelper.UpdateMissCounts(crossLabels, ForwardLista.Last().ToArray(), crossNumb, out chartBindData);
                ForwardLista.Add(ForwardList);
                FormItem.Form123 = chartBindData;

                // The remaining triples repeat the same three steps. Each triple must read and
                // append to its own list, and the Form property must match the positions used, or
                // one column's history would feed another.
                crossNumb = new int[] { 2, 3, 4 }.Select(position => item.LottNumb[position - 1]).Distinct().Count() - 1;
                ForwardList = ChartHelper.UpdateMissCounts(crossLabels, ForwardListb.Last().ToArray(), crossNumb, out chartBindData);
                ForwardListb.Add(ForwardList);
                FormItem.Form234 = chartBindData;

                crossNumb = new int[] { 3, 4, 5 }.Select(position => item.LottNumb[position - 1]).Distinct().Count() - 1;
                ForwardList = ChartHelper.UpdateMissCounts(crossLabels, ForwardListc.Last().ToArray(), crossNumb, out chartBindData);
                ForwardListc.Add(ForwardList);
                FormItem.Form345 = chartBindData;

                crossNumb = new int[] { 1, 2, 4 }.Select(position => item.LottNumb[position - 1]).Distinct().Count() - 1;
                ForwardList = ChartHelper.UpdateMissCounts(crossLabels, ForwardListd.Last().ToArray(), crossNumb, out chartBindData);
                ForwardListd.Add(ForwardList);
                FormItem.Form124 = chartBindData;

                crossNumb = new int[] { 1, 2, 5 }.Select(position => item.LottNumb[position - 1]).Distinct().Count() - 1;
                ForwardList = ChartHelper.UpdateMissCounts(crossLabels, ForwardListe.Last().ToArray(), crossNumb, out chartBindData);
                ForwardListe.Add(ForwardList);
                FormItem.Form125 = chartBindData;

                crossNumb = new int[] { 1, 3, 4 }.Select(position => item.LottNumb[position - 1]).Distinct().Count() - 1;
                ForwardList = ChartHelper.UpdateMissCounts(crossLabels, ForwardListf.Last().ToArray(), crossNumb, out chartBindData);
                ForwardListf.Add(ForwardList);
                FormItem.Form134 = chartBindData;

                crossNumb = new int[] { 1, 3, 5 }.Select(position => item.LottNumb[position - 1]).Distinct().Count() - 1;
                ForwardList = ChartHelper.UpdateMissCounts(crossLabels, ForwardListg.Last().ToArray(), crossNumb, out chartBindData);
                ForwardListg.Add(ForwardList);
                FormItem.Form135 = chartBindData;

                crossNumb = new int[] { 1, 4, 5 }.Select(position => item.LottNumb[position - 1]).Distinct().Count() - 1;
                ForwardList = ChartHelper.UpdateMissCounts(crossLabels, ForwardListh.Last().ToArray(), crossNumb, out chartBindData);
                ForwardListh.Add(ForwardList);
                FormItem.Form145 = chartBindData;

                crossNumb = new int[] { 2, 3, 5 }.Select(position => item.LottNumb[position - 1]).Distinct().Count() - 1;
                ForwardList = ChartHelper.UpdateMissCounts(crossLabels, ForwardListi.Last().ToArray(), crossNumb, out chartBindData);
                ForwardListi.Add(ForwardList);
                FormItem.Form235 = chartBindData;

                crossNumb = new int[] { 2, 4, 5 }.Select(position => item.LottNumb[position - 1]).Distinct().Count() - 1;
                ForwardList = ChartHelper.UpdateMissCounts(crossLabels, ForwardListj.Last().ToArray(), crossNumb, out chartBindData);
                ForwardListj.Add(ForwardList);
                FormItem.Form245 = chartBindData;

                FormList.Add(FormItem);
            }

            // Dropping the seed leaves exactly one row per data item, so the summary reductions
            // below see only real draws. With no data items, each list ends up empty here.
            ForwardLista.RemoveAt(0);
            ForwardListb.RemoveAt(0);
            ForwardListc.RemoveAt(0);
            ForwardListd.RemoveAt(0);
            ForwardListe.RemoveAt(0);
            ForwardListf.RemoveAt(0);
            ForwardListg.RemoveAt(0);
            ForwardListh.RemoveAt(0);
            ForwardListi.RemoveAt(0);
            ForwardListj.RemoveAt(0);


            // Reuse needs at least eight stored rows: the five fixed rows followed by the three
            // summary rows that this method last wrote at the end of the list.
            if (App.AllSeeProject.IsUserRecord && App.AllSeeProject.AnalyDataDic[chart].Count >= 8)
            {
                // Takes the five rows just before the last three. Example: with 20 stored rows, i
                // runs from 12 to 16, which are rows 13 to 17.
                for (int i = App.AllSeeProject.AnalyDataDic[chart].Count - 8; i < App.AllSeeProject.AnalyDataDic[chart].Count - 3; i++)
                {
                    // Each reused row is cloned, so the new list holds its own objects rather than
                    // the ones that are about to be cleared out of the stored list.
                    FormList.Add((CThreeForm)((CThreeForm)(App.AllSeeProject.AnalyDataDic[chart][i])).Clone());
                }
            }
            else
            {

                // Text for the five placeholder rows, used in list order by the loop index.
                List<string> lottNumb = new List<string>
                {
                    "百位",
                    "十位",
                    "个位",
                    "千位",
                    "万位",
                };

                // After the first pass, Take(3) leaves {0,1,2}, and later passes keep those same
                // three values, so all five rows get identical points.
                List<int> basics = new List<int> { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };

                for (int i = 0; i < 5; i++)
                {
                    FormItem = new CThreeForm();
                    FormItem.LottNumb = new ChartLottNumber { Nmuber = $"基本位({lottNumb[i]})", IsMerge = true };
                    basics = basics.Take(3).ToList();
                    // Every one of the ten columns gets the same point set built from those three
                    // values.
                    FormItem.Form123 = ChartHelper.BuildIssuePoints(basics, true);
                    FormItem.Form234 = ChartHelper.BuildIssuePoints(basics, true);
                    FormItem.Form345 = ChartHelper.BuildIssuePoints(basics, true);
                    FormItem.Form124 = ChartHelper.BuildIssuePoints(basics, true);
                    FormItem.Form125 = ChartHelper.BuildIssuePoints(basics, true);
                    FormItem.Form134 = ChartHelper.BuildIssuePoints(basics, true);
                    FormItem.Form135 = ChartHelper.BuildIssuePoints(basics, true);
                    FormItem.Form145 = ChartHelper.BuildIssuePoints(basics, true);
                    FormItem.Form235 = ChartHelper.BuildIssuePoints(basics, true);
                    FormItem.Form245 = ChartHelper.BuildIssuePoints(basics, true);
                    FormList.Add(FormItem);
                }
            }

            // Each summary row applies one ChartHelper reduction to all ten history lists, in the
            // same column order as the per-draw rows.
            FormItem = new CThreeForm();
            FormItem.LottNumb = new ChartLottNumber { Nmuber = "出现次数", IsMerge = true };
            FormItem.Form123 = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(ForwardLista));
            FormItem.Form234 = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(ForwardListb));
            FormItem.Form345 = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(ForwardListc));
            FormItem.Form124 = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(ForwardListd));
            FormItem.Form125 = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(ForwardListe));
            FormItem.Form134 = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(ForwardListf));
            FormItem.Form135 = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(ForwardListg));
            FormItem.Form145 = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(ForwardListh));
            FormItem.Form235 = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(ForwardListi));
            FormItem.Form245 = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(ForwardListj));

            FormList.Add(FormItem);

            // Same layout as the row above, but using the MaxZeroRunPerColumn reduction over each
            // history list.
            FormItem = new CThreeForm();
            FormItem.LottNumb = new ChartLottNumber { Nmuber = "最大连出", IsMerge = true };
            FormItem.Form123 = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(ForwardLista));
            FormItem.Form234 = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(ForwardListb));
            FormItem.Form345 = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(ForwardListc));
            FormItem.Form124 = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(ForwardListd));
            FormItem.Form125 = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(ForwardListe));
            FormItem.Form134 = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(ForwardListf));
            FormItem.Form135 = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(ForwardListg));
            FormItem.Form145 = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(ForwardListh));
            FormItem.Form235 = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(ForwardListi));
            FormItem.Form245 = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(ForwardListj));

            FormList.Add(FormItem);

            // The last summary row uses the MaxNonZeroPerColumn reduction. It must stay third
            // among the summary rows, because the reuse branch relies on exactly three rows
            // following the five fixed ones.
            FormItem = new CThreeForm();
            FormItem.LottNumb = new ChartLottNumber { Nmuber = "最大遗漏", IsMerge = true };

            FormItem.Form123 = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(ForwardLista));
            FormItem.Form234 = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(ForwardListb));
            FormItem.Form345 = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(ForwardListc));
            FormItem.Form124 = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(ForwardListd));
            FormItem.Form125 = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(ForwardListe));
            FormItem.Form134 = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(ForwardListf));
            FormItem.Form135 = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(ForwardListg));
            FormItem.Form145 = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(ForwardListh));
            FormItem.Form235 = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(ForwardListi));
            FormItem.Form245 = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(ForwardListj));

            FormList.Add(FormItem);

            // The existing list object is emptied and refilled in place rather than replaced, so
            // anything else holding this list sees the new rows.
            App.AllSeeProject.AnalyDataDic[chart].Clear();
            for (int i = 0; i < FormList.Count; i++)
            {
                App.AllSeeProject.AnalyDataDic[chart].Add(FormList[i]);
            }

        }
    }
}
