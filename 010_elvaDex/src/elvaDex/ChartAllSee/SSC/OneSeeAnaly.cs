/*
 * Builds the single-digit analysis table for one chart choice from a list of draws, using only the
 * first digit of each draw. For each draw it sorts that digit into eight categories. For each
 * category, SetMissList takes the previous counter row and the chosen index and returns a new
 * counter row plus a bindable cell. After the draw rows it appends five forecast rows, either
 * copied from the previously stored table or built fresh, and then three summary rows computed
 * from the counter rows. The finished list replaces the contents of AllSeeProject.AnalyDataDic for
 * the given choice.
 */
using zenleNo.Classs;
using zenleNo.SSC.Classs;
using zenleNo.SSC.Enums;
using static zalvaVia.App;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Runtime.CompilerServices;

namespace elvaDex.ChartAllSee.SSC
{
    internal class OneSeeAnaly
    {
        /// <summary>
        /// Reads the stored list for eChoiceItem before clearing it at the end, so forecast rows
        /// copied from it come from the previous run. The method returns nothing and only updates
        /// that shared list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void StartAnaly(EChoiceAnalyChart eChoiceItem, List<CLottDataItem> waitData)
        {
            //重新设置数据
            var vLPosition = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();
            var vLNumberRange = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();
            var vLSizeDefine = new List<string> { "太大", "太小" };
            var vLSingleDefine = new List<string> { "单和值", "双和值" };
            var vLPrimeDefine = new List<string> { "质和值", "合和值" };
            var vLOneTwoRoadDefine = new List<string> { "路长", "路1", "路2" };
            var vLDivisFourDefine = new List<string> { "路长", "路1", "路2", "路3" };
            var vLDivisFiveDefine = new List<string> { "路长", "路1", "路2", "路3", "路4" };
            var vChartData = new List<CPositionAnaly>();
            var checkData = new CPositionAnaly();
            // Each counter list starts with one all-zero row as wide as its label list (10, 2, 2,
            // 2, 3, 4, 5, 10), so Last() has a row to build on for the first draw. The seed row is
            // removed after the loop.
            var allBind_Position = new List<int[]> { new int[10] };
            var allBind_Size = new List<int[]> { new int[2] };
            var allBind_SingleDouble = new List<int[]> { new int[2] };
            var allBind_PrimeDefine = new List<int[]> { new int[2] };
            var allBind_OneTwoRoad = new List<int[]> { new int[3] };
            var allBind_DivisFourMore = new List<int[]> { new int[4] };
            var allBind_DivisFiveMore = new List<int[]> { new int[5] };
            var allBind_Range = new List<int[]> { new int[10] };
            var sendData = new int[0];
            // Starts at 0, so the first draw's range equals its own first digit; a first digit of
            // 6 gives range 6.
            var lastNo = 0;
            var chartBind = new ChartBindData();
            var intNo = 0;
            //质数
            var intPrimeList = new int[] { 1, 2, 3, 5, 7 };

            #region 添加个案数据

            // Each draw adds one row to every counter list and one CPositionAnaly to vChartData,
            // which keeps the counter lists aligned with the draw rows.
            foreach (var itemLott in waitData)
            {
                checkData = new CPositionAnaly();

                checkData.LottNumb = itemLott.GetFormatLottery(7, false, null);
                intNo = itemLott.LottNumb[0];
                // A copy of the previous counter row is passed in with the hit index, and the
                // returned array becomes the next row. Each row therefore builds on all earlier
                // ones, and the draws must stay in their given order.
                sendData = vLPosition.SetMissList(allBind_Position.Last().ToArray(), intNo, out chartBind);
                allBind_Position.Add(sendData);
                checkData.PositonNumber = chartBind;

                // Worked example for a first digit of 7: size index 0 (7 >= 5), odd/even index 0,
                // prime-list index 0, mod 3 gives 1, mod 4 gives 3, mod 5 gives 2. Each index
                // stays below the width of its label list.
                intNo = (itemLott.LottNumb.First() >= 5) ? 0 : 1;
                sendData = vLSizeDefine.SetMissList(allBind_Size.Last().ToArray(), intNo, out chartBind);
                allBind_Size.Add(sendData);
                checkData.SizeThan = chartBind;

                intNo = (itemLott.LottNumb.First() % 2 == 1) ? 0 : 1;
                sendData = vLSingleDefine.SetMissList(allBind_SingleDouble.Last().ToArray(), intNo, out chartBind);
                allBind_SingleDouble.Add(sendData);
                checkData.SingleDoubleThan = chartBind;

                // Digits found in intPrimeList pick index 0; 0, 4, 6, 8 and 9 pick index 1.
                intNo = (intPrimeList.Contains(itemLott.LottNumb.First())) ? 0 : 1;
                sendData = vLPrimeDefine.SetMissList(allBind_PrimeDefine.Last().ToArray(), intNo, out chartBind);
                allBind_PrimeDefine.Add(sendData);
                checkData.PrimeNumberThan = chartBind;

                intNo = itemLott.LottNumb.First() % 3;
                sendData = vLOneTwoRoadDefine.SetMissList(allBind_OneTwoRoad.Last().ToArray(), intNo, out chartBind);
                allBind_OneTwoRoad.Add(sendData);
                checkData.OneTwoThreeRoad = chartBind;

                intNo = itemLott.LottNumb.First() % 4;
                sendData = vLDivisFourDefine.SetMissList(allBind_DivisFourMore.Last().ToArray(), intNo, out chartBind);
                allBind_DivisFourMore.Add(sendData);
                checkData.DivisFourMore = chartBind;

                intNo = itemLott.LottNumb.First() % 5;
                sendData = vLDivisFiveDefine.SetMissList(allBind_DivisFiveMore.Last().ToArray(), intNo, out chartBind);
                allBind_DivisFiveMore.Add(sendData);
                checkData.DivisFiveMore = chartBind;

                // Distance between consecutive first digits, which is 0 to 9 for digits and so
                // fits the ten range labels; a previous 3 and a current 8 give 5.
                intNo = Math.Abs(lastNo - itemLott.LottNumb[0]);
                sendData = vLNumberRange.SetMissList(allBind_Range.Last().ToArray(), intNo, out chartBind);
                allBind_Range.Add(sendData);
                checkData.NumberRange = chartBind;

                vChartData.Add(checkData);

                // Updated only after the range is computed, so the range always compares with the
                // draw before.
                lastNo = itemLott.LottNumb[0];
            }
            //移除第一个空数据
            allBind_Position.RemoveAt(0);
            // With an empty waitData these removals leave every counter list empty, and vChartData
            // holds no draw rows.
            allBind_Size.RemoveAt(0);
            allBind_SingleDouble.RemoveAt(0);
            allBind_PrimeDefine.RemoveAt(0);
            allBind_OneTwoRoad.RemoveAt(0);
            allBind_DivisFourMore.RemoveAt(0);
            allBind_DivisFiveMore.RemoveAt(0);
            allBind_Range.RemoveAt(0);

            //初始化数据
            vChartData.Select(a => a.PositonNumber).ToArray().SetChartLinePath(1);
            vChartData.Select(a => a.NumberRange).ToArray().SetChartLinePath(1);

            #endregion 添加个案数据

            // Reuse needs at least eight stored rows: five forecast rows plus the three summary
            // rows this method appends at the end.
            if (AllSeeProject.IsUserRecord &&
                AllSeeProject.AnalyDataDic[eChoiceItem].Count >= 8)
            {
                // The index runs from Count-8 to Count-4, five rows in all. With 20 stored rows
                // that is 12 through 16, which skips the final three summary rows.
                for (var index = AllSeeProject.AnalyDataDic[eChoiceItem].Count - 8;
                    index < AllSeeProject.AnalyDataDic[eChoiceItem].Count - 3;
                    index++)
                {
                    // Cloned so the new table holds its own instances before the stored list is
                    // cleared and refilled below.
                    vChartData.Add((CPositionAnaly)((CPositionAnaly)AllSeeProject.AnalyDataDic[eChoiceItem][index]).Clone());
                }
            }
            else
            {
                // Five labels, one for each forecast row the loop below builds.
                var vLPre = new List<string>() { "四星前二预测", "四星前三预测", "五星前二预测", "五星前三预测", "五星前四预测" };
                var vLPreNumb = new List<int>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };

                for (var index = 0; index < 5; index++)
                {
                    checkData = new CPositionAnaly();
                    checkData.LottNumb = new ChartLottNumber()
                    {
                        Nmuber = string.Format("{0}", vLPre[index]),
                        IsMerge = true
                    };
                    // Each forecast cell gets as many candidate values as its column has options,
                    // taken from the front of 0 to 9: ten for position and range, two, three, four
                    // or five for the others.
                    checkData.PositonNumber = vLPreNumb.ForecastFormat(true);
                    checkData.SizeThan = vLPreNumb.Take(2).ToList().ForecastFormat(true);
                    checkData.SingleDoubleThan = vLPreNumb.Take(2).ToList().ForecastFormat(true);
                    checkData.PrimeNumberThan = vLPreNumb.Take(2).ToList().ForecastFormat(true);
                    checkData.OneTwoThreeRoad = vLPreNumb.Take(3).ToList().ForecastFormat(true);
                    checkData.DivisFourMore = vLPreNumb.Take(4).ToList().ForecastFormat(true);
                    checkData.DivisFiveMore = vLPreNumb.Take(5).ToList().ForecastFormat(true);
                    checkData.NumberRange = vLPreNumb.ForecastFormat(true);
                    vChartData.Add(checkData);
                }
            }

            // Summary rows reduce each counter list, now without its seed row, to one cell per
            // column, in the same column order as the draw rows.
            checkData = new CPositionAnaly();
            checkData.LottNumb = new ChartLottNumber() { Nmuber = "出现次数", IsMerge = true };
            checkData.PositonNumber = allBind_Position.GetIndexCount().SumDataFormat();
            checkData.SizeThan = allBind_Size.GetIndexCount().SumDataFormat();
            checkData.SingleDoubleThan = allBind_SingleDouble.GetIndexCount().SumDataFormat();
            checkData.PrimeNumberThan = allBind_PrimeDefine.GetIndexCount().SumDataFormat();
            checkData.OneTwoThreeRoad = allBind_OneTwoRoad.GetIndexCount().SumDataFormat();
            checkData.DivisFourMore = allBind_DivisFourMore.GetIndexCount().SumDataFormat();
            checkData.DivisFiveMore = allBind_DivisFiveMore.GetIndexCount().SumDataFormat();
            checkData.NumberRange = allBind_Range.GetIndexCount().SumDataFormat();
            vChartData.Add(checkData);

            checkData = new CPositionAnaly();
            checkData.LottNumb = new ChartLottNumber() { Nmuber = "最大连出", IsMerge = true };
            checkData.PositonNumber = allBind_Position.GetMaxConnect().SumDataFormat();
            checkData.SizeThan = allBind_Size.GetMaxConnect().SumDataFormat();
            checkData.SingleDoubleThan = allBind_SingleDouble.GetMaxConnect().SumDataFormat();
            checkData.PrimeNumberThan = allBind_PrimeDefine.GetMaxConnect().SumDataFormat();
            checkData.OneTwoThreeRoad = allBind_OneTwoRoad.GetMaxConnect().SumDataFormat();
            checkData.DivisFourMore = allBind_DivisFourMore.GetMaxConnect().SumDataFormat();
            checkData.DivisFiveMore = allBind_DivisFiveMore.GetMaxConnect().SumDataFormat();
            checkData.NumberRange = allBind_Range.GetMaxConnect().SumDataFormat();
            vChartData.Add(checkData);

            // Same column layout as the two summary rows above, using GetMaxMissing on each
            // counter list.
            checkData = new CPositionAnaly();
            checkData.LottNumb = new ChartLottNumber() { Nmuber = "最大遗漏", IsMerge = true };
            checkData.PositonNumber = allBind_Position.GetMaxMissing().SumDataFormat();
            checkData.SizeThan = allBind_Size.GetMaxMissing().SumDataFormat();
            checkData.SingleDoubleThan = allBind_SingleDouble.GetMaxMissing().SumDataFormat();
            checkData.PrimeNumberThan = allBind_PrimeDefine.GetMaxMissing().SumDataFormat();
            checkData.OneTwoThreeRoad = allBind_OneTwoRoad.GetMaxMissing().SumDataFormat();
            checkData.DivisFourMore = allBind_DivisFourMore.GetMaxMissing().SumDataFormat();
            checkData.DivisFiveMore = allBind_DivisFiveMore.GetMaxMissing().SumDataFormat();
            checkData.NumberRange = allBind_Range.GetMaxMissing().SumDataFormat();
            vChartData.Add(checkData);

            // The list is cleared and refilled in place rather than replaced, so the same list
            // object stays in the dictionary. The reuse step above must read from it before this
            // clear. The final order is draw rows, five forecast rows, then the three summary
            // rows.
            AllSeeProject.AnalyDataDic[eChoiceItem].Clear();
            for (var index = 0; index < vChartData.Count; index++)
            {
                AllSeeProject.AnalyDataDic[eChoiceItem].Add(vChartData[index]);
            }
        }
    }
}
