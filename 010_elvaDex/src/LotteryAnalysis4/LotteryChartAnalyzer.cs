/*
 * Builds the rows of a lottery trend chart and stores them in the shared project data under the
 * chosen chart type. For each draw, BuildAnalysisData works out six features: the digits
 * themselves, a size group, an odd/even group, a group from ClassifyDigitPattern, the span and the
 * last digit of the sum. It passes each one to ChartHelper with the previous draw's counter array,
 * which returns the next array and the cell data for the row. Each feature keeps its own history
 * of arrays. After the draw rows come five recent-period rows and then three summary rows built
 * from those histories. The result replaces what was stored before.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Controls;
using zalvaVia;
using zenleNo;
using zenleNo.Classs;
using zenleNo.SSC.Classs;
using zenleNo.SSC.Enums;
using LottoChartTools;
using Patterns;

namespace LotteryAnalysis4
{
    internal class LotteryChartAnalyzer
    {
        #region 分析
        /// <summary>
        /// 分析
        /// </summary>
        /// <param name="inChoiceItem"></param>
        /// <param name="inLotts"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void BuildAnalysisData(EChoiceAnalyChart inChoiceItem, List<CLottDataItem> inLotts)
        { 
              // Column labels set how many counters each feature keeps: ten for digits, span and
              // sum tail, four for the grouped features.
              List<string> posName = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();
            List<string> hashName = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();
            List<string> sizeName = new List<string>() { "下大", "上大", "上小", "下小" };
            List<string> sinDouName = new List<string>() { "下双", "上双", "上单", "下单" };
            List<string> priName = new List<string>() { "下质", "上质", "上合", "下合" };
            List<CFitsAnaly> Fitsds = new List<CFitsAnaly>();
            CFitsAnaly analy = new CFitsAnaly();
            // Each history starts with one all-zero array, so the first draw has a previous state
            // to build on; this seed is removed after the loop.
            List<int[]> lastPos = new List<int[]>() { new int[10] };
            List<int[]> lastHash = new List<int[]>() { new int[10] };
            List<int[]> lastSpaSum = new List<int[]>() { new int[10] };
            List<int[]> lastSize = new List<int[]>() { new int[4] };
            List<int[]> lastSinDou = new List<int[]>() { new int[4] };
            List<int[]> lastPrime = new List<int[]>() { new int[4] };
            int[] firstArr = new int[0];
            ChartBindData bindData = new ChartBindData();
            int lastVal;
            foreach (CLottDataItem lottItem in inLotts)
            {
                analy = new CFitsAnaly();

                analy.LottNumb = ChartHelper.BuildNumberRowWithSeparator(lottItem, 7, false, null);

                // ToArray on Last() hands the helper a new array, so the stored history entry
                // cannot be changed through the argument.
                firstArr = ChartHelper.UpdateNumberMissCounts(posName, lastPos.Last().ToArray(), lottItem.LottNumb, out bindData);
                lastPos.Add(firstArr);
                analy.LottNumbHash = bindData;

                lastVal = ChartHelper.GetThresholdTrend(lottItem.LottNumb, 4);
                firstArr = ChartHelper.UpdateMissCounts(sizeName, lastSize.Last().ToArray(), lastVal, out bindData);
                lastSize.Add(firstArr);
                analy.SizeThan = bindData;

                lastVal = ChartHelper.GetParityTrend(lottItem.LottNumb);
                firstArr = ChartHelper.UpdateMissCounts(sinDouName, lastSinDou.Last().ToArray(), lastVal, out bindData);
                lastSinDou.Add(firstArr);
                analy.SingleDoubleThan = bindData;

                lastVal = ClassifyDigitPattern(lottItem.LottNumb);
                firstArr = ChartHelper.UpdateMissCounts(priName, lastPrime.Last().ToArray(), lastVal, out bindData);
                lastPrime.Add(firstArr);
                analy.PrimeNumberThan = bindData;

                // The span picks one of the ten columns, e.g. digits 1, 5, 9 give 9 − 1 = 8.
                lastVal = lottItem.LottNumb.Max() - lottItem.LottNumb.Min();
                firstArr = ChartHelper.UpdateMissCounts(hashName, lastHash.Last().ToArray(), lastVal, out bindData);
                lastHash.Add(firstArr);
                analy.Spacing = bindData;

                // Keeps only the last decimal digit of the sum by taking the last character of its
                // string form, e.g. a sum of 23 gives "23", then '3', then 3.
                lastVal = int.Parse(lottItem.LottNumb.Sum().ToString().Last().ToString());
                firstArr = ChartHelper.UpdateMissCounts(hashName, lastSpaSum.Last().ToArray(), lastVal, out bindData);
                lastSpaSum.Add(firstArr);
                analy.SumTial = bindData;

                Fitsds.Add(analy);
            }
            // Drops the seed arrays so the summary rows count only real draws.
            lastPos.RemoveAt(0);
            lastHash.RemoveAt(0);
            lastSpaSum.RemoveAt(0);
            lastSize.RemoveAt(0);
            lastSinDou.RemoveAt(0);
            lastPrime.RemoveAt(0);

            // Only the span and sum-tail columns get chart points.
            ChartHelper.DrawChartPoints(Fitsds.Select(a => a.Spacing).ToArray(), 1);
            ChartHelper.DrawChartPoints(Fitsds.Select(a => a.SumTial).ToArray(), 1);

            // Reusing the stored rows needs at least eight of them, because the copy range starts
            // eight from the end.
            if (App.AllSeeProject.IsUserRecord && App.AllSeeProject.AnalyDataDic[inChoiceItem].Count()>=8)
            {
                // Copies the five rows just before the last three. For example, with 20 stored
                // rows, i runs from 12 to 16. They are cloned because the list they come from is
                // cleared further down.
                for (int i = App.AllSeeProject.AnalyDataDic[inChoiceItem].Count() - 8; i < (App.AllSeeProject.AnalyDataDic[inChoiceItem].Count() - 3); i++)
                {
                    Fitsds.Add((CFitsAnaly)((CFitsAnaly)App.AllSeeProject.AnalyDataDic[inChoiceItem][i]).Clone());
                } 
            }
            else
            {
                // When there are no stored rows to reuse, five labelled placeholder rows are made
                // instead, with ten points for the digit-based columns and four for the grouped
                // ones.
                List<string> itemNmb = new List<string>() { "一", "二", "三", "四", "五" };
                List<int> nowfds = new List<int>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                for (int i = 0; i < 5; i++)
                {
                    analy = new CFitsAnaly();
                    analy.LottNumb = new ChartLottNumber() { Nmuber = $"近{itemNmb[i]}期", IsMerge = true };
                    analy.LottNumbHash = ChartHelper.BuildIssuePoints(nowfds, true);
                    analy.Spacing = ChartHelper.BuildIssuePoints(nowfds, true);
                    analy.SumTial = ChartHelper.BuildIssuePoints(nowfds, true);
                    analy.SizeThan = ChartHelper.BuildIssuePoints(nowfds.Take(4).ToList(), true);
                    analy.SingleDoubleThan = ChartHelper.BuildIssuePoints(nowfds.Take(4).ToList(), true);
                    analy.PrimeNumberThan = ChartHelper.BuildIssuePoints(nowfds.Take(4).ToList(), true);
                    Fitsds.Add(analy);
                }
            }

            // The three summary rows read the trimmed histories column by column. This row counts
            // zeros, the next takes the longest run of zeros, and the last takes the largest
            // non-zero value.
            analy = new CFitsAnaly();
            analy.LottNumb = new ChartLottNumber() { Nmuber = "中期走向", IsMerge = true };
            analy.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(lastPos));
            analy.Spacing = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(lastHash));
            analy.SumTial = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(lastSpaSum));
            analy.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(lastSize));
            analy.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(lastSinDou));
            analy.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(lastPrime));
            Fitsds.Add(analy);

            analy = new CFitsAnaly();
            analy.LottNumb = new ChartLottNumber() { Nmuber = "中期回补", IsMerge = true };
            analy.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(lastPos));
            analy.Spacing = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(lastHash));
            analy.SumTial = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(lastSpaSum));
            analy.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(lastSize));
            analy.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(lastSinDou));
            analy.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(lastPrime));
            Fitsds.Add(analy);

            analy = new CFitsAnaly();
            analy.LottNumb = new ChartLottNumber() { Nmuber = "遗漏走向", IsMerge = true };
            analy.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(lastPos));
            analy.Spacing = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(lastHash));
            analy.SumTial = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(lastSpaSum));
            analy.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(lastSize));
            analy.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(lastSinDou));
            analy.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(lastPrime));
            Fitsds.Add(analy);

            // Clearing has to come after the clone loop above, which reads from this same list.
            App.AllSeeProject.AnalyDataDic[inChoiceItem].Clear();
            for (int i = 0; i < Fitsds.Count; i++)
            {
                App.AllSeeProject.AnalyDataDic[inChoiceItem].Add(Fitsds[i]);
            }
        }

        /// <summary>
        /// Marks each number with 1 if its text appears in resource string 938 and 0 otherwise. The
        /// pattern is then turned into one of the four column indexes used for priName in
        /// BuildAnalysisData.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int ClassifyDigitPattern(List<int> lottNumArr)
        {
            // Stays −1 when no branch matches, for example when exactly one flag is set but the
            // first two numbers are both flagged or both unflagged.
            int sum = -1;
            int[] arr= lottNumArr.Select(a => { return TextResources.GetString(938).Contains(a.ToString()) ? 1 : 0; }).ToArray();
            // A flag total of exactly two gives 0, whichever positions are flagged.
            if (arr.Sum() == 2)
            {
                sum = 0;
            }
            else if (arr.Sum() == 0)
            {
                sum = 3;
            }  
            else if ((arr[0] == 1 && arr[1] == 0))
            {
                sum = 1;
            } 
            else  if ((arr[0] == 0 && arr[1] == 1))
            {
                sum = 2;
            } 
            return sum;
        }
        #endregion 分析
    }
}
