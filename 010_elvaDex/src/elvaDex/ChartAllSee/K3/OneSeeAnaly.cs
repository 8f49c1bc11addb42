/*
 * Builds the rows of a 快三 single-number trend chart from the first number of each draw record.
 * StartAnaly walks waitData in order and maps that number to a slot in eight attribute columns:
 * face, size, odd/even, prime/composite, mod 3, mod 4, mod 5, and span to the previous draw. For
 * each column it passes the slot and the previous miss array to AnalyHelper.SetMissList, and it
 * keeps the returned arrays as per-column histories. After the draws it appends five forecast
 * rows, either reused from the previous result or newly formatted, and then three summary rows
 * computed from those histories. The finished rows replace the contents of
 * AllSeeProject.AnalyDataDic for the chosen chart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using static zalvaVia.App;
using zenleNo.Classs;
using zenleNo.K3.Classs;
using zenleNo.K3.Enums;

namespace elvaDex.ChartAllSee.K3
{
    /// <summary>
    /// 快三单号走势图格式化
    /// </summary>
    class OneSeeAnaly
    {
        #region 快三位置===========================

        /// <summary>
        /// The attribute tells the runtime not to inline this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void StartAnaly(EChoiceAnalyChart eChoiceItem, List<CLottDataItem> waitData)
        {
            // Column labels "1" to "6" are for the face values, and "0" to "5" are for the span
            // column; the span is reduced modulo this list's count.
            List<string> lisPosit = Enumerable.Range(1, 6).Select(a => a.ToString()).ToList();
            List<string> lisBtwee = Enumerable.Range(0, 6).Select(a => a.ToString()).ToList();

            List<string> lisSize = new List<string> { "大", "小" };
            List<string> lisSingleDouble = new List<string> { "单", "双" };
            List<string> lisPrime = new List<string> { "质", "合" };
            List<string> lisOneTowThr = new List<string> { "0路", "1路", "2路" };
            List<string> lisDivisFour = new List<string> { "4余0", "4余1", "4余2", "4余3" };
            List<string> lisDivisFive = new List<string> { "5余0", "5余1", "5余2", "5余3", "5余4" };

            List<CPositionAnaly> lisItemAnaly = new List<CPositionAnaly>();
            CPositionAnaly position = new CPositionAnaly();

            // Each history list starts with one zero-filled array so the first draw has a previous
            // miss array to read. These seeds are removed after the loop so that only one array
            // per draw remains.
            List<int[]> lisPositIndex = new List<int[]> { new int[6] };
            List<int[]> lisSizeIndex = new List<int[]> { new int[2] };
            List<int[]> lisOddEvenIndex = new List<int[]> { new int[2] };
            List<int[]> lisPrimeIndex = new List<int[]> { new int[2] };
            List<int[]> lisOneTowThrIndex = new List<int[]> { new int[3] };
            List<int[]> lisDivisFourIndex = new List<int[]> { new int[4] };
            List<int[]> lisDivisFiveIndex = new List<int[]> { new int[5] };

            List<int[]> lisBtweeIndex = new List<int[]> { new int[10] };

            int[] missData = new int[0];
            // nowNumb holds the previous draw's first number for the span column and starts at 0.
            int nowNumb = 0, tempNumb;
            ChartBindData chartDataItem = new ChartBindData();

            // Values in primeMold count as 质 and all others as 合, so 1 is treated as 质 here and 4
            // and 6 as 合.
            int[] primeMold = new int[] { 1, 2, 3, 5 };

            foreach (var item in waitData)
            {
                // 新的记录所有的位置的最新
                position = new CPositionAnaly { LottNumb = AnalyHelper.GetFormatLottery(item, 7) };

                // 号码遗漏：每个位置都要取最新一次的遗漏（所以是获取上一次的遗漏再前面加0）
                tempNumb = item.LottNumb[0] - 1;
                // The face value minus one is the slot, so a first number of 4 marks slot 3,
                // labelled "4". ToArray hands the helper a copy of the last history array, which
                // keeps the stored previous row unchanged.
                missData = AnalyHelper.SetMissList(lisPosit, lisPositIndex.Last().ToArray(), tempNumb, out chartDataItem);
                lisPositIndex.Add(missData);
                position.PositonNumber = chartDataItem;

                // Values 4, 5 and 6 give slot 0 (大); 1, 2 and 3 give slot 1 (小).
                tempNumb = item.LottNumb.First() >= 4 ? 0 : 1;//大小
                missData = AnalyHelper.SetMissList(lisSize, lisSizeIndex.Last().ToArray(), tempNumb, out chartDataItem);
                lisSizeIndex.Add(missData);
                position.SizeThan = chartDataItem;

                // Odd values give slot 0 (单) and even values give slot 1 (双); for example, 4 gives
                // 1.
                tempNumb = item.LottNumb.First() % 2 == 1 ? 0 : 1;//单双
                missData = AnalyHelper.SetMissList(lisSingleDouble, lisOddEvenIndex.Last().ToArray(), tempNumb, out chartDataItem);
                lisOddEvenIndex.Add(missData);
                position.SingleDoubleThan = chartDataItem;

                // For example, 5 is in primeMold and gives slot 0, while 6 gives slot 1.
                tempNumb = primeMold.Contains(item.LottNumb.First()) ? 0 : 1;//质合
                missData = AnalyHelper.SetMissList(lisPrime, lisPrimeIndex.Last().ToArray(), tempNumb, out chartDataItem);
                lisPrimeIndex.Add(missData);
                position.PrimeNumberThan = chartDataItem;

                // The remainder is used directly as the index, so a value of 3 or 6 (remainder 0)
                // lands on the first label, "0路".
                tempNumb = item.LottNumb.First() % 3;// 012
                missData = AnalyHelper.SetMissList(lisOneTowThr, lisOneTowThrIndex.Last().ToArray(), tempNumb, out chartDataItem);
                lisOneTowThrIndex.Add(missData);
                position.OneTwoThreeRoad = chartDataItem;

                // The remainder is used directly as the index; e.g. value 4 has remainder 0 and so
                // marks "4余0".
                tempNumb = item.LottNumb.First() % 4;// 4的余数
                missData = AnalyHelper.SetMissList(lisDivisFour, lisDivisFourIndex.Last().ToArray(), tempNumb, out chartDataItem);
                lisDivisFourIndex.Add(missData);
                position.DivisFourMore = chartDataItem;

                // The remainder is the slot, so 5 marks "5余0" and 6 marks "5余1".
                tempNumb = item.LottNumb.First() % 5;// 5的余数
                missData = AnalyHelper.SetMissList(lisDivisFive, lisDivisFiveIndex.Last().ToArray(), tempNumb, out chartDataItem);
                lisDivisFiveIndex.Add(missData);
                position.DivisFiveMore = chartDataItem;

                // Span compares against the previous draw's first number; nowNumb starts at 0, so
                // the first draw's span equals its own value (e.g. first number 5 gives span 5),
                // and a first number of 6 wraps to 0, since lisBtwee holds 0 to 5.
                tempNumb = Math.Abs(nowNumb - item.LottNumb[0]) % lisBtwee.Count;// 跨度
                missData = AnalyHelper.SetMissList(lisBtwee, lisBtweeIndex.Last().ToArray(), tempNumb, out chartDataItem);
                lisBtweeIndex.Add(missData);
                position.NumberRange = chartDataItem;

                lisItemAnaly.Add(position);
                // This must run after the span is computed, because the next draw's span is
                // measured against this value.
                nowNumb = item.LottNumb[0];
            }
            // The zero seeds are dropped here, so the counts and maxima below see only real draws.
            // If waitData is empty, each history ends up empty, and the forecast and summary rows
            // are still built.
            lisPositIndex.RemoveAt(0);
            lisSizeIndex.RemoveAt(0);
            lisOddEvenIndex.RemoveAt(0);
            lisPrimeIndex.RemoveAt(0);
            lisOneTowThrIndex.RemoveAt(0);
            lisDivisFourIndex.RemoveAt(0);
            lisDivisFiveIndex.RemoveAt(0);
            lisBtweeIndex.RemoveAt(0);

            // 设置号码跳转连线
            AnalyHelper.SetChartLinePath(lisItemAnaly.Select(a => a.PositonNumber).ToArray(), 1);
            AnalyHelper.SetChartLinePath(lisItemAnaly.Select(a => a.NumberRange).ToArray(), 1);

            // 当最后一个记录存在查看是否有更新。有更新的话则使用新续的记录
            if (AllSeeProject.IsUserRecord && AllSeeProject.AnalyDataDic[eChoiceItem].Count >= 8)
            {
                // 沿用上次的预测数据
                for (int i = AllSeeProject.AnalyDataDic[eChoiceItem].Count - 8; i < AllSeeProject.AnalyDataDic[eChoiceItem].Count - 3; i++)
                {
                    // The last result ended with five forecast rows followed by three summary
                    // rows, so indices Count-8 through Count-4 are exactly those five forecast
                    // rows. This must run before the dictionary list is cleared further down. Each
                    // row goes through Clone before it is added.
                    lisItemAnaly.Add((CPositionAnaly)((CPositionAnaly)AllSeeProject.AnalyDataDic[eChoiceItem][i]).Clone());
                }
            }
            else
            {
                // 预测数据
                List<string> lisPoor = new List<string> { "五码-杀2码", "五码-杀1码", "四码-双胆杀1码", "五码-中位", "五码-杀2位" };
                // lisTemp supplies ten slots. Each column takes as many as it has labels, so size
                // takes 2, mod 3 takes 3, mod 5 takes 5, and the face and span columns take all
                // ten.
                List<int> lisTemp = new List<int> { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                // One forecast row is built per lisPoor entry, so there are five in all, matching
                // the five rows the reuse branch copies.
                for (int i = 0; i < 5; i++)
                {
                    position = new CPositionAnaly();

                    // The label is the method name followed by "预构1期", for example "五码-杀2码预构1期".
                    position.LottNumb = new ChartLottNumber { Nmuber = string.Format("{0}预构1期", lisPoor[i]), IsMerge = true };
                    position.PositonNumber = AnalyHelper.ForecastFormat(lisTemp, true);
                    position.SizeThan = AnalyHelper.ForecastFormat(lisTemp.Take(2).ToList(), true);
                    position.SingleDoubleThan = AnalyHelper.ForecastFormat(lisTemp.Take(2).ToList(), true);
                    position.PrimeNumberThan = AnalyHelper.ForecastFormat(lisTemp.Take(2).ToList(), true);
                    position.OneTwoThreeRoad = AnalyHelper.ForecastFormat(lisTemp.Take(3).ToList(), true);
                    position.DivisFourMore = AnalyHelper.ForecastFormat(lisTemp.Take(4).ToList(), true);
                    position.DivisFiveMore = AnalyHelper.ForecastFormat(lisTemp.Take(5).ToList(), true);
                    position.NumberRange = AnalyHelper.ForecastFormat(lisTemp, true);

                    lisItemAnaly.Add(position);
                }
            }

            // 出现次数
            position = new CPositionAnaly();
            position.LottNumb = new ChartLottNumber { Nmuber = "出现次数", IsMerge = true };
            // The first summary row runs GetIndexCount over each column's history and formats the
            // result through SumDataFormat.
            position.PositonNumber = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(lisPositIndex));
            position.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(lisSizeIndex));
            position.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(lisOddEvenIndex));
            position.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(lisPrimeIndex));
            position.OneTwoThreeRoad = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(lisOneTowThrIndex));
            position.DivisFourMore = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(lisDivisFourIndex));
            position.DivisFiveMore = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(lisDivisFiveIndex));

            position.NumberRange = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(lisBtweeIndex));
            lisItemAnaly.Add(position);

            position = new CPositionAnaly();
            // The second summary row uses GetMaxConnect on the same histories, one call per
            // column.
            position.LottNumb = new ChartLottNumber { Nmuber = "最大连出", IsMerge = true };
            position.PositonNumber = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(lisPositIndex));
            position.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(lisSizeIndex));
            position.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(lisOddEvenIndex));
            position.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(lisPrimeIndex));
            position.OneTwoThreeRoad = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(lisOneTowThrIndex));
            position.DivisFourMore = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(lisDivisFourIndex));
            position.DivisFiveMore = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(lisDivisFiveIndex));
            position.NumberRange = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(lisBtweeIndex));
            lisItemAnaly.Add(position);

            position = new CPositionAnaly();
            // The third summary row uses GetMaxMissing. This keeps the fixed tail of three summary
            // rows that the reuse branch relies on when it counts back eight rows.
            position.LottNumb = new ChartLottNumber { Nmuber = "最大遗漏", IsMerge = true };
            position.PositonNumber = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(lisPositIndex));
            position.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(lisSizeIndex));
            position.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(lisOddEvenIndex));
            position.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(lisPrimeIndex));
            position.OneTwoThreeRoad = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(lisOneTowThrIndex));
            position.DivisFourMore = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(lisDivisFourIndex));
            position.DivisFiveMore = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(lisDivisFiveIndex));
            position.NumberRange = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(lisBtweeIndex));
            lisItemAnaly.Add(position);

            // The existing list for this chart choice is cleared and refilled in place rather than
            // replaced by a new list. The reuse branch above has already read from it.
            AllSeeProject.AnalyDataDic[eChoiceItem].Clear();

            // The rows are added in their built order: draw rows, then five forecast rows, then
            // the three summary rows.
            for (int i = 0; i < lisItemAnaly.Count; i++)
            {
                AllSeeProject.AnalyDataDic[eChoiceItem].Add(lisItemAnaly[i]);
            }
        }

        #endregion
    }

}
