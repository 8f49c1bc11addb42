/*
 * Builds the rows for one analysis chart from a list of draws and stores them in the project's
 * analysis data under the given chart type. Each draw's numbers become six derived values: the
 * numbers themselves, a count of numbers of at least 6, an odd count, a count from primeNumber,
 * the span, and the last digit of the sum. Each value is passed to AnalyHelper along with the
 * previous draw's row, so draws are processed in list order and each step builds on the one
 * before. After the draw rows come five forecast rows and three summary rows.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using zenleNo.C11X5.Classs;
using zenleNo.C11X5.Enums;
using zenleNo.Classs;
using elvaDex.ChartAllSee;

namespace LotteryChartAnalysis6
{
    internal class AnalysisChartBuilder
    {
        /// <summary>
        /// Replaces the stored list for chartType in place. Any holder of that same list sees the
        /// new rows.
        /// </summary>
        internal void BuildAnalysisCharts(EChoiceAnalyChart chartType, List<CLottDataItem> lottDatas)
        {
            var primeNumber = new int[] { 1, 2, 3, 5, 7, 11 };
            // Column labels: c1s runs "01" to "11", c2s runs "1" to "10" and c3s runs "0" to "9".
            var c1s = Enumerable.ToList(Enumerable.Select(Enumerable.Range(1, 11), a => a.ToString().PadLeft(2, '0')));
            var c2s = Enumerable.ToList(Enumerable.Select(Enumerable.Range(1, 10), a => a.ToString()));
            var c3s = Enumerable.ToList(Enumerable.Select(Enumerable.Range(0, 10), a => a.ToString()));
            var c4s = new List<string> { "大数", "大数 02", "大数 04", "大数 06", "大数 08" };
            var c5s = new List<string> { "大数", "大数 02", "大数 04", "大数 06", "大数 08" };
            var c6s = new List<string> { "大数", "大数 02", "大数 04", "大数 06", "大数 08" };
            var rtns = new List<CFitsAnaly>();
            var ins = new CFitsAnaly();
            // Each history list is seeded with one all-zero row sized to its column count. This
            // lets Enumerable.Last return a previous row for the first draw.
            var codeFrist = new List<int[]> { new int[11] };
            var codeSecond = new List<int[]> { new int[11] };
            var codeThree = new List<int[]> { new int[10] };
            var code3f = new List<int[]> { new int[5] };
            var code4f = new List<int[]> { new int[5] };
            var code5f = new List<int[]> { new int[5] };
            var code6f = new List<int[]> { new int[4] };
            var code = new int[0];
            var sum = 0;
            var chbind = new ChartBindData();
            // An empty LottNumb makes Enumerable.Max and Min below throw
            // InvalidOperationException.
            foreach (var item in lottDatas)
            {
                ins = new CFitsAnaly();
                ins.LottNumb = AnalyHelper.GetFormatLottery(item, 6, true);
                // Numbers are shifted to zero-based indexes into c1s, so 7 becomes index 6, which
                // is the "07" column.
                code = AnalyHelper.SetLottNumbHash(c1s, Enumerable.ToArray(Enumerable.Last(codeFrist)), Enumerable.ToList(Enumerable.Select(item.LottNumb, a => a - 1)), out chbind);
                codeFrist.Add(code);
                ins.LottNumbHash = chbind;
                // For the draw {2,6,9,11,3}, this count is 2. Only 6 and 9 reach 6, and 11 is
                // counted by the greater-than check too, so the result is 3. The odd count is 3
                // (9, 11, 3), and the primeNumber count is 3 (2, 11, 3).
                sum = item.LottNumb.FindAll(a => a >= 6).Count;
                code = AnalyHelper.SetMissList(c4s, Enumerable.ToArray(Enumerable.Last(code3f)), sum, out chbind);
                code3f.Add(code);
                ins.SizeThan = chbind;
                sum = item.LottNumb.FindAll(a => a % 2 == 1).Count;
                code = AnalyHelper.SetMissList(c5s, Enumerable.ToArray(Enumerable.Last(code4f)), sum, out chbind);
                code4f.Add(code);
                ins.SingleDoubleThan = chbind;
                sum = item.LottNumb.FindAll(a => primeNumber.Contains(a)).Count;
                code = AnalyHelper.SetMissList(c6s, Enumerable.ToArray(Enumerable.Last(code5f)), sum, out chbind);
                code5f.Add(code);
                ins.PrimeNumberThan = chbind;
                // Span minus one. For {2,6,9,11,3} this gives 11 - 2 - 1 = 8.
                sum = Enumerable.Max(item.LottNumb) - Enumerable.Min(item.LottNumb) - 1;
                code = AnalyHelper.SetMissList(c2s, Enumerable.ToArray(Enumerable.Last(codeSecond)), sum, out chbind);
                codeSecond.Add(code);
                ins.Spacing = chbind;
                // Takes the last decimal digit of the sum. For {2,6,9,11,3} the sum is 31, so the
                // value is 1.
                sum = int.Parse(Enumerable.Last(Enumerable.Sum(item.LottNumb).ToString()).ToString());
                code = AnalyHelper.SetMissList(c3s, Enumerable.ToArray(Enumerable.Last(codeThree)), sum, out chbind);
                codeThree.Add(code);
                ins.SumTial = chbind;
                rtns.Add(ins);
            }
            // Drops the zero seed rows so that only one row per draw remains for the summary
            // helpers.
            codeFrist.RemoveAt(0);
            codeSecond.RemoveAt(0);
            codeThree.RemoveAt(0);
            code3f.RemoveAt(0);
            code4f.RemoveAt(0);
            code5f.RemoveAt(0);
            code6f.RemoveAt(0);
            // This runs before any forecast or summary rows are appended, so only the per-draw
            // rows are passed.
            AnalyHelper.SetChartLinePath(Enumerable.ToArray(Enumerable.Select(rtns, a => a.Spacing)), 2);
            AnalyHelper.SetChartLinePath(Enumerable.ToArray(Enumerable.Select(rtns, a => a.SumTial)), 1);
            // This reads the stored list before the Clear further down. If the list was last
            // filled by this method, the entries from Count-8 to Count-4 are its five forecast
            // rows, placed just before its three summary rows. Those five rows are cloned and
            // carried over.
            if (zalvaVia.App.AllSeeProject.IsUserRecord && zalvaVia.App.AllSeeProject.AnalyDataDic[chartType].Count >= 8)
            {
                for (var i = zalvaVia.App.AllSeeProject.AnalyDataDic[chartType].Count - 8; i < zalvaVia.App.AllSeeProject.AnalyDataDic[chartType].Count - 8 + 5; i++)
                {
                    rtns.Add((CFitsAnaly)((CFitsAnaly)zalvaVia.App.AllSeeProject.AnalyDataDic[chartType][i]).Clone());
                }
            }
            else
            {
                // Without a stored record, five placeholder rows are built instead. The wide
                // columns get values 0 to 9, and the three ratio columns get only 0 to 3.
                var data = new List<string> { "热门一键", "绝杀定胜", "心水一拖一", "一拖二二拖二", "一拖三二拖三" };
                var initDatas = new List<int> { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                for (var i = 0; i < 5; i++)
                {
                    ins = new CFitsAnaly();
                    ins.LottNumb = new ChartLottNumber { Nmuber = string.Format("{0}熱門參考，歷史平均資料參考。", data[i]), IsMerge = true };
                    ins.LottNumbHash = AnalyHelper.ForecastFormat(initDatas, true);
                    ins.Spacing = AnalyHelper.ForecastFormat(initDatas, true);
                    ins.SumTial = AnalyHelper.ForecastFormat(initDatas, true);
                    ins.SizeThan = AnalyHelper.ForecastFormat(Enumerable.ToList(Enumerable.Take(initDatas, 4)), true);
                    ins.SingleDoubleThan = AnalyHelper.ForecastFormat(Enumerable.ToList(Enumerable.Take(initDatas, 4)), true);
                    ins.PrimeNumberThan = AnalyHelper.ForecastFormat(Enumerable.ToList(Enumerable.Take(initDatas, 4)), true);
                    rtns.Add(ins);
                }
            }
            // Three summary rows follow. Each applies one aggregate helper (GetIndexCount,
            // GetMaxConnect, then GetMaxMissing) to every history list, and each result is
            // formatted by SumDataFormat.
            ins = new CFitsAnaly();
            ins.LottNumb = new ChartLottNumber { Nmuber = "双数参考，历史平均资料参考。", IsMerge = true };
            ins.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(codeFrist));
            ins.Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(codeSecond));
            ins.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(codeThree));
            ins.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(code3f));
            ins.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(code4f));
            ins.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(code5f));
            rtns.Add(ins);
            ins = new CFitsAnaly();
            ins.LottNumb = new ChartLottNumber { Nmuber = "叁零参考，历史平均资料参考。", IsMerge = true };
            ins.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(codeFrist));
            ins.Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(codeSecond));
            ins.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(codeThree));
            ins.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(code3f));
            ins.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(code4f));
            ins.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(code5f));
            rtns.Add(ins);
            ins = new CFitsAnaly();
            ins.LottNumb = new ChartLottNumber { Nmuber = "陆零参考，历史平均资料参考。", IsMerge = true };
            ins.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(codeFrist));
            ins.Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(codeSecond));
            ins.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(codeThree));
            ins.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(code3f));
            ins.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(code4f));
            ins.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(code5f));
            rtns.Add(ins);
            // The list is cleared and refilled rather than replaced, which keeps the same list
            // instance in AnalyDataDic.
            zalvaVia.App.AllSeeProject.AnalyDataDic[chartType].Clear();
            for (var j = 0; j < rtns.Count; j++)
            {
                zalvaVia.App.AllSeeProject.AnalyDataDic[chartType].Add(rtns[j]);
            }
        }
    }
}
