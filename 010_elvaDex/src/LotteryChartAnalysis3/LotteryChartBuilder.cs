/*
 * Builds the rows of an analysis chart from a list of lottery draws and stores them in the shared
 * App.AllSeeProject.AnalyDataDic under the chosen chart type. For each draw it derives seven
 * values (the numbers themselves, count of numbers ≥5, odd count, count in the prime list, max
 * minus min, last digit of the sum, distinct count minus one). Each value goes through a
 * ChartHelper call that also takes the previous row of a running matrix for that value. After the
 * draws, it appends five indicator rows (reused or rebuilt) and three summary rows computed from
 * those matrices. Finally it replaces the stored list for the chart type.
 */
using zenleNo.Classs;
using zenleNo.SSL.Classs;
using zenleNo.SSL.Enums;
using zalvaVia;
using LottoChartTools;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace LotteryChartAnalysis3
{
    /// <summary>
    /// 分析图表
    /// </summary>
    class LotteryChartBuilder
    {

        /// <summary>
        /// 计算分析数据
        /// </summary>
        internal void CalculateAnalysisData(EChoiceAnalyChart chartType, List<CLottDataItem> lottData)
        {
            // 尾数
            List<string> i = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();
            // 间隔值与和尾数
            List<string> o = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();
            // 大小值
            List<string> s = new List<string> { "早", "后", "", "" };
            // 单双值
            List<string> @as = new List<string> { "早", "后", "", "" };
            // 质合值
            List<string> by = new List<string> { "早", "后", "", "" };
            // 形态值
            List<string> @do = new List<string> { "合", "质", "" };

            // Each matrix below starts with one all-zero seed row so the first draw's .Last() call
            // has a previous row; the width of each seed matches the label list it is paired with
            // (10, 4 or 3 columns).
            List<CFitsAnaly> @if = new List<CFitsAnaly>();
            CFitsAnaly @in = new CFitsAnaly();
            List<int[]> @is = new List<int[]> { new int[10] };
            List<int[]> on = new List<int[]> { new int[10] };
            List<int[]> @or = new List<int[]> { new int[10] };
            List<int[]> @add = new List<int[]> { new int[4] };
            List<int[]> @and = new List<int[]> { new int[4] };
            List<int[]> aoq = new List<int[]> { new int[4] };
            List<int[]> aor = new List<int[]> { new int[3] };
            int[] aos = new int[0];
            ChartBindData aot = new ChartBindData();

            // Used only by the count on the prime-value line below; 1 is listed here.
            var primeNumber = new int[] { 1, 2, 3, 5, 7 };//质数

            int aou;
            foreach (var aow in lottData)
            {
                // A new row object per draw, so each added row is a separate instance.
                @in = new CFitsAnaly();
                // 开奖号码
                @in.LottNumb = ChartHelper.BuildNumberRowWithSeparator(aow, 7, false, null);
                // 尾数
                aos = ChartHelper.UpdateNumberMissCounts(i, @is.Last().ToArray(), aow.LottNumb, out aot);
                @is.Add(aos);
                @in.LottNumbHash = aot;
                // 大小值
                aou = aow.LottNumb.FindAll(a => a >= 5).Count;
                aos = ChartHelper.UpdateMissCounts(s, @add.Last().ToArray(), aou, out aot);
                @add.Add(aos);
                @in.SizeThan = aot;

                // 单双值
                aou = aow.LottNumb.FindAll(a => a % 2 == 1).Count;
                aos = ChartHelper.UpdateMissCounts(@as, @and.Last().ToArray(), aou, out aot);
                @and.Add(aos);
                @in.SingleDoubleThan = aot;

                // 质合值
                aou = aow.LottNumb.FindAll(a => primeNumber.Contains(a)).Count;
                aos = ChartHelper.UpdateMissCounts(by, aoq.Last().ToArray(), aou, out aot);
                aoq.Add(aos);
                @in.PrimeNumberThan = aot;
                // 间隔值
                aou = aow.LottNumb.Max() - aow.LottNumb.Min();
                aos = ChartHelper.UpdateMissCounts(o, on.Last().ToArray(), aou, out aot);
                on.Add(aos);
                @in.Spacing = aot;

                // 和尾数
                aou = int.Parse(aow.LottNumb.Sum().ToString().Last().ToString());
                aos = ChartHelper.UpdateMissCounts(o, @or.Last().ToArray(), aou, out aot);
                @or.Add(aos);
                @in.SumTial = aot;

                // 形态值
                aou = aow.LottNumb.Distinct().Count() - 1;
                aos = ChartHelper.UpdateMissCounts(@do, aor.Last().ToArray(), aou, out aot);
                aor.Add(aos);
                @in.ThreeForm = aot;

                @if.Add(@in);
            }

            // 0记录不好计算
            @is.RemoveAt(0);
            on.RemoveAt(0);
            @or.RemoveAt(0);
            @add.RemoveAt(0);
            @and.RemoveAt(0);
            aoq.RemoveAt(0);
            aor.RemoveAt(0);

            ChartHelper.DrawChartPoints(@if.Select(a => a.Spacing).ToArray(), 1);
            ChartHelper.DrawChartPoints(@if.Select(a => a.SumTial).ToArray(), 1);

            // In a list last written by this method, the final eight entries are five indicator
            // rows followed by three summary rows, so the range Count−8 to Count−4 (e.g. Count 20
            // gives indices 12–16) picks the five indicator rows. They are cloned before the
            // stored list is cleared further down; copying after the clear would find nothing.
            if (App.AllSeeProject.IsUserRecord && App.AllSeeProject.AnalyDataDic[chartType].Count >= 8)
            {
                for (int apa = App.AllSeeProject.AnalyDataDic[chartType].Count - 8; apa < App.AllSeeProject.AnalyDataDic[chartType].Count - 3; apa++)
                {
                    @if.Add((CFitsAnaly)((CFitsAnaly)App.AllSeeProject.AnalyDataDic[chartType][apa]).Clone());
                }
            }
            else
            {
                // 指标
                var apb = new List<string> { "冷", "热", "正", "斜", "边" };

                // Column lists are cut to 4 or 3 entries for the size, odd, prime and form
                // columns, matching their label lists.
                var apc = new List<int> { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                for (int apd = 0; apd < 5; apd++)
                {
                    @in = new CFitsAnaly();
                    // Row label is "和值" followed by one of the five indicator names.
                    @in.LottNumb = new ChartLottNumber { Nmuber = $"和值{apb[apd]}", IsMerge = true };
                    @in.LottNumbHash = ChartHelper.BuildIssuePoints(apc, true);
                    @in.Spacing = ChartHelper.BuildIssuePoints(apc, true);
                    @in.SumTial = ChartHelper.BuildIssuePoints(apc, true);
                    @in.SizeThan = ChartHelper.BuildIssuePoints(apc.Take(4).ToList(), true);
                    @in.SingleDoubleThan = ChartHelper.BuildIssuePoints(apc.Take(4).ToList(), true);
                    @in.PrimeNumberThan = ChartHelper.BuildIssuePoints(apc.Take(4).ToList(), true);
                    @in.ThreeForm = ChartHelper.BuildIssuePoints(apc.Take(3).ToList(), true);

                    @if.Add(@in);
                }
            }

            // The three rows below are each filled by one ChartHelper function applied to all
            // seven matrices, in the same column order as the draw rows.
            @in = new CFitsAnaly();
            @in.LottNumb = new ChartLottNumber { Nmuber = "遗漏和值", IsMerge = true };
            @in.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(@is));
            @in.Spacing = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(on));
            @in.SumTial = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(@or));
            @in.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(@add));
            @in.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(@and));
            @in.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(aoq));
            @in.ThreeForm = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(aor));
            @if.Add(@in);

            @in = new CFitsAnaly();
            @in.LottNumb = new ChartLottNumber { Nmuber = "平均值", IsMerge = true };
            @in.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(@is));
            @in.Spacing = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(on));
            @in.SumTial = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(@or));
            @in.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(@add));
            @in.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(@and));
            @in.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(aoq));
            @in.ThreeForm = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(aor));
            @if.Add(@in);

            @in = new CFitsAnaly();
            @in.LottNumb = new ChartLottNumber { Nmuber = "最大值", IsMerge = true };
            @in.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(@is));
            @in.Spacing = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(on));
            @in.SumTial = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(@or));
            @in.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(@add));
            @in.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(@and));
            @in.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(aoq));
            @in.ThreeForm = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(aor));
            @if.Add(@in);

            // Clearing and refilling keeps the same list instance in the dictionary, holding draw
            // rows, then five indicator rows, then three summary rows, in that order.
            zalvaVia.App.AllSeeProject.AnalyDataDic[chartType].Clear();
            for (int ape = 0; ape < @if.Count; ape++)
            {
                zalvaVia.App.AllSeeProject.AnalyDataDic[chartType].Add(@if[ape]);
            }
        }
    }
}
