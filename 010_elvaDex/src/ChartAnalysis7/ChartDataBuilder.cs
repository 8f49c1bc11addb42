/*
 * Rebuilds the position-analysis chart for one analysis type from the draw history, using only the
 * first number of each draw. For every draw, seven feature columns are each passed through
 * ChartHelper.UpdateMissCounts together with the previous draw's count array, so each column keeps
 * a running per-label history. After the loop those histories feed three summary rows. Five extra
 * rows are placed between the draw rows and the summaries, taken either from the stored project
 * data or built as placeholders. The finished list then replaces the entries held in
 * zalvaVia.App.AllSeeProject.AnalyDataDic for analyType.
 */
using zenleNo.Classs;
using zenleNo.KL10.Classs;
using zenleNo.KL10.Enums;
using LottoChartTools;
using System.Collections.Generic;
using System.Linq;

namespace ChartAnalysis7
{
    /// <summary>
    /// 分析
    /// </summary>
    internal class ChartDataBuilder
    {
        #region 位置分析

        /// <summary>
        /// 位置分析
        /// </summary>
        /// <param name="analyType"></param>
        /// <param name="allData"></param>
        internal void RebuildAnalysisCharts(EChoiceAnalyChart analyType, List<CLottDataItem> allData)
        {
            // Labels for the position column, from "01" to "20". The index of a label is the key
            // used below, so a draw's first number must be in 1..20 or the key falls outside these
            // 20 labels.
            var showHave = Enumerable.Range(1, 20).Select(a => a.ToString().PadLeft(2, '0')).ToList();
            var showSize = new List<string>() { "大", "小" };
            var showDouble = new List<string>() { "单", "双" };
            var showPrime = new List<string>() { "质", "合" };
            var showRoad = new List<string>() { "余0", "余1", "余2" };
            var showFour = new List<string>() { "余0", "余1", "余2", "余3" };
            var showFive = new List<string>() { "余0", "余1", "余2", "余3", "余4" };
            var analyDatas = new List<CPositionAnaly>();
            var item = new CPositionAnaly();
            // Each history list starts with one all-zero array, so that Last() has a previous row
            // when the first draw is processed. These seed arrays are removed after the loop, so
            // they do not count toward the statistics.
            var laseHave = new List<int[]>() { new int[20] };
            var laseSize = new List<int[]>() { new int[2] };
            var laseDouble = new List<int[]>() { new int[2] };
            var lasePrime = new List<int[]>() { new int[2] };
            var laseRoad = new List<int[]>() { new int[3] };
            var laseFour = new List<int[]>() { new int[4] };
            var laseFive = new List<int[]>() { new int[5] };
            var tempKey = new int[] { };
            var tempData = new ChartBindData();
            // Only used for the prime/composite test on the first number.
            var api = new lanleTor.CpApi() as lanleTor.ICpApi;
            int key;
            foreach (var data in allData)
            {
                item = new CPositionAnaly();
                item.LottNumb = ChartHelper.BuildNumberRow(data, 7, true);
                // Worked example for a first number of 14: position key 13, size key 0 (14 >= 11),
                // odd/even key 1, prime key 1, mod-3 key 2, mod-4 key 2 and mod-5 key 4.
                key = data.LottNumb[0] - 1;
                // ToArray gives UpdateMissCounts a copy of the last row, so the row already stored
                // in the history is not changed when the new row is computed.
                tempKey = ChartHelper.UpdateMissCounts(showHave, laseHave.Last().ToArray(), key, out tempData);
                laseHave.Add(tempKey);
                item.PositonNumber = tempData;

                // Key 0 is the first label ("大") for numbers 11 and above. Key 1 is for numbers up
                // to 10.
                key = data.LottNumb.First() >= 11 ? 0 : 1;
                tempKey = ChartHelper.UpdateMissCounts(showSize, laseSize.Last().ToArray(), key, out tempData);
                laseSize.Add(tempKey);
                item.SizeThan = tempData;

                // Odd numbers map to key 0 ("单") and even numbers to key 1.
                key = data.LottNumb.First() % 2 == 1 ? 0 : 1;
                tempKey = ChartHelper.UpdateMissCounts(showDouble, laseDouble.Last().ToArray(), key, out tempData);
                laseDouble.Add(tempKey);
                item.SingleDoubleThan = tempData;

                key = api.IsPrimeNumber(data.LottNumb.First()) ? 0 : 1;
                tempKey = ChartHelper.UpdateMissCounts(showPrime, lasePrime.Last().ToArray(), key, out tempData);
                lasePrime.Add(tempKey);
                item.PrimeNumberThan = tempData;

                // The remainder is used directly as the index into the "余0"… labels. This is why
                // each remainder list has exactly as many labels as its divisor.
                key = data.LottNumb.First() % 3;
                tempKey = ChartHelper.UpdateMissCounts(showRoad, laseRoad.Last().ToArray(), key, out tempData);
                laseRoad.Add(tempKey);
                item.OneTwoThreeRoad = tempData;

                key = data.LottNumb.First() % 4;
                tempKey = ChartHelper.UpdateMissCounts(showFour, laseFour.Last().ToArray(), key, out tempData);
                laseFour.Add(tempKey);
                item.DivisFourMore = tempData;

                key = data.LottNumb.First() % 5;
                tempKey = ChartHelper.UpdateMissCounts(showFive, laseFive.Last().ToArray(), key, out tempData);
                laseFive.Add(tempKey);
                item.DivisFiveMore = tempData;

                analyDatas.Add(item);
            }
            //统计量分析
            laseHave.RemoveAt(0);
            // Drops the all-zero seed from each history, as is done for laseHave just above. After
            // this, each history holds one row per draw, and an empty allData leaves every history
            // empty.
            laseSize.RemoveAt(0);
            laseDouble.RemoveAt(0);
            lasePrime.RemoveAt(0);
            laseRoad.RemoveAt(0);
            laseFour.RemoveAt(0);
            laseFive.RemoveAt(0);

            // Only the position column is passed here, and it is passed before any extra or
            // summary rows are appended.
            ChartHelper.DrawChartPoints(analyDatas.Select(a => a.PositonNumber).ToArray(), 1);

            // Stored rows are reused only when user records are enabled and at least 8 entries
            // exist. These entries are read before the Clear at the end of the method, so that
            // step must stay last.
            if (zalvaVia.App.AllSeeProject.IsUserRecord && zalvaVia.App.AllSeeProject.AnalyDataDic[analyType].Count >= 8)
            {
                // Takes five entries, from Count-8 to Count-4, which skips the last three. In a
                // list that this method built, those last three are the summary rows, so the five
                // entries taken are the rows that came just before them. Example: with Count 30,
                // indexes 22 to 26 are copied.
                for (int i = zalvaVia.App.AllSeeProject.AnalyDataDic[analyType].Count - 8; i < zalvaVia.App.AllSeeProject.AnalyDataDic[analyType].Count - 3; i++)
                {
                    // Each stored entry is cast to CPositionAnaly, so an entry of any other type
                    // throws. Clones are added rather than the stored objects themselves.
                    analyDatas.Add((CPositionAnaly)((CPositionAnaly)zalvaVia.App.AllSeeProject.AnalyDataDic[analyType][i]).Clone());
                }
            }
            else
            {
                var ds = new List<string>() { "07月24日", "07月25日", "07月26日", "07月27日", "07月28日" };
                // The placeholder rows use plain index lists. Each column takes only as many
                // indexes as it has labels.
                var showHave2 = new List<int>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19 };
                for (int i = 0; i < 5; i++)
                {
                    item = new CPositionAnaly();
                    item.LottNumb = new ChartLottNumber() { Nmuber = $" {ds[i]}", IsMerge = true };
                    item.PositonNumber = ChartHelper.BuildIssuePoints(showHave2, true);
                    item.SizeThan = ChartHelper.BuildIssuePoints(showHave2.Take(2).ToList(), true);
                    item.SingleDoubleThan = ChartHelper.BuildIssuePoints(showHave2.Take(2).ToList(), true);
                    item.PrimeNumberThan = ChartHelper.BuildIssuePoints(showHave2.Take(2).ToList(), true);
                    item.OneTwoThreeRoad = ChartHelper.BuildIssuePoints(showHave2.Take(3).ToList(), true);
                    item.DivisFourMore = ChartHelper.BuildIssuePoints(showHave2.Take(4).ToList(), true);
                    item.DivisFiveMore = ChartHelper.BuildIssuePoints(showHave2.Take(5).ToList(), true);
                    analyDatas.Add(item);
                }
            }
            //添加对比数据
            item = new CPositionAnaly();
            // From this row onward, the rows are the summary rows. Each one is computed separately
            // for every feature history.
            item.LottNumb = new ChartLottNumber() { Nmuber = "总出数", IsMerge = true };
            // Counts the zero cells in each column of the history, one total per label.
            item.PositonNumber = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(laseHave));
            item.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(laseSize));
            item.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(laseDouble));
            item.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(lasePrime));
            item.OneTwoThreeRoad = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(laseRoad));
            item.DivisFourMore = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(laseFour));
            item.DivisFiveMore = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(laseFive));
            analyDatas.Add(item);

            item = new CPositionAnaly();
            item.LottNumb = new ChartLottNumber() { Nmuber = "最大遗漏", IsMerge = true };
            // For each column, this is the longest run of consecutive zero cells in the history.
            item.PositonNumber = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(laseHave));
            item.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(laseSize));
            item.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(laseDouble));
            item.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(lasePrime));
            item.OneTwoThreeRoad = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(laseRoad));
            item.DivisFourMore = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(laseFour));
            item.DivisFiveMore = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(laseFive));
            analyDatas.Add(item);

            item = new CPositionAnaly();
            item.LottNumb = new ChartLottNumber() { Nmuber = "最大遗出", IsMerge = true };
            // For each column, this is the largest non-zero cell value in the history.
            item.PositonNumber = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(laseHave));
            item.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(laseSize));
            item.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(laseDouble));
            item.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(lasePrime));
            item.OneTwoThreeRoad = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(laseRoad));
            item.DivisFourMore = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(laseFour));
            item.DivisFiveMore = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(laseFive));
            analyDatas.Add(item);

            // The existing list is cleared and refilled in place rather than replaced with a new
            // object. Any code holding a reference to this list will see the new rows.
            zalvaVia.App.AllSeeProject.AnalyDataDic[analyType].Clear();
            for (int i = 0; i < analyDatas.Count; i++)
            {
                zalvaVia.App.AllSeeProject.AnalyDataDic[analyType].Add(analyDatas[i]);
            }
        }

        #endregion
    }
}
