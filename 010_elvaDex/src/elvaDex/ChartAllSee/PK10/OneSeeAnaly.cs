/*
 * Builds the first-position analysis table for a ten-number draw chart and stores it in shared
 * project data. For each draw, the first number is mapped to a column index in eight categories.
 * AnalyHelper.SetMissList then takes the previous miss row and that index and returns a new miss
 * row plus the display cell for that draw. After the draw rows come five forecast rows, either
 * reused from the stored table or built fresh, and then three summary rows computed from the miss
 * histories. The finished list replaces the one stored under the chosen chart key in
 * App.AllSeeProject.AnalyDataDic.
 */
using zenleNo.Classs;
using zenleNo.PK10.Classs;
using zenleNo.PK10.Enums;
using zalvaVia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace elvaDex.ChartAllSee.PK10
{
    /// <summary>
    /// Keeps no state of its own; every intermediate list is local to StartAnaly, and the only
    /// shared data it touches is App.AllSeeProject.AnalyDataDic.
    /// </summary>
    class OneSeeAnaly
    {
        #region - 分析 -
        /// <summary>
        /// Produces, in order, one row per item of waitData, then five forecast rows, then the
        /// count, longest-run and longest-miss rows. The next run depends on that trailing layout
        /// of eight rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void StartAnaly(EChoiceAnalyChart eChoiceItem, List<CLottDataItem> waitData)
        {
            // Labels for the jump column, "0" to "9", matching the modulo-10 index used for
            // NumberRange.
            List<string> listOne = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();
            // Labels "01" to "10" for the position column, indexed by the first number minus one.
            List<string> listTwo = Enumerable.Range(1, 10).Select(a => a.ToString().PadLeft(2, '0')).ToList();
            List<string> listThree = new List<string>
            {
                LangText.LangDic["pkOne"],
                LangText.LangDic["pkTwo"],
            };
            List<string> listFour = new List<string>
            {
                LangText.LangDic["pkThree"],
                LangText.LangDic["pkFour"],
            };
            List<string> listFive = new List<string>
            {
                LangText.LangDic["pkFive"],
                LangText.LangDic["pkSix"],
            };
            // The three, four and five label lists share their leading keys, so remainder 0 always
            // shows under the same first label in the modulo-3, 4 and 5 columns.
            List<string> listSix = new List<string>
            {
                LangText.LangDic["pkSeven"],
                LangText.LangDic["pkEight"],
                LangText.LangDic["pkNine"],
            };
            List<string> listSeven = new List<string>
            {
                LangText.LangDic["pkSeven"],
                LangText.LangDic["pkEight"],
                LangText.LangDic["pkNine"],
                LangText.LangDic["pkTen"],
            };
            List<string> listEight = new List<string>
            {
                LangText.LangDic["pkSeven"],
                LangText.LangDic["pkEight"],
                LangText.LangDic["pkNine"],
                LangText.LangDic["pkTen"],
                LangText.LangDic["pkOleven"],
            };

            // listAnaly collects the finished rows in display order; positionAnaly is reused as
            // the row currently being filled.
            List<CPositionAnaly> listAnaly = new List<CPositionAnaly>();
            CPositionAnaly positionAnaly = new CPositionAnaly();
            // Each history starts with one all-zero row sized to its label list, so the first draw
            // has a previous row to build on. Sizes pair with labels by position, not by name:
            // listFiveMiss has 3 slots for listSix, and listEightMiss has 10 for listOne.
            List<int[]> listOneMiss = new List<int[]> { new int[10] };
            List<int[]> listTwoMiss = new List<int[]> { new int[2] };
            List<int[]> listThreeMiss = new List<int[]> { new int[2] };
            List<int[]> listFourMiss = new List<int[]> { new int[2] };
            List<int[]> listFiveMiss = new List<int[]> { new int[3] };
            List<int[]> listSixMiss = new List<int[]> { new int[4] };
            List<int[]> listSevenMiss = new List<int[]> { new int[5] };
            List<int[]> listEightMiss = new List<int[]> { new int[10] };

            int[] missing = new int[0];
            int indexOne = 0;
            ChartBindData barData = new ChartBindData();
            int missIndex;

            // Values treated as the first class in the PrimeNumberThan column; any other number
            // goes to index 1.
            int[] arrayOne = new int[5] { 1, 2, 3, 5, 7 };
            foreach (var item in waitData)
            {
                positionAnaly = new CPositionAnaly();
                positionAnaly.LottNumb = AnalyHelper.GetFormatLottery(item, 6, true);

                // The first number is taken as 1 to 10, so 1 maps to "01" at index 0 and 10 maps
                // to "10" at index 9.
                missIndex = item.LottNumb[0] - 1;
                missing = AnalyHelper.SetMissList(listTwo, listOneMiss.Last().ToArray(), missIndex, out barData);
                listOneMiss.Add(missing);
                positionAnaly.PositonNumber = barData;

                // Numbers 6 to 10 go to the first label and 1 to 5 to the second; for example 6
                // gives 0 and 5 gives 1.
                missIndex = item.LottNumb[0] >= 6 ? 0 : 1;
                missing = AnalyHelper.SetMissList(listThree, listTwoMiss.Last().ToArray(), missIndex, out barData);
                listTwoMiss.Add(missing);
                positionAnaly.SizeThan = barData;

                // An odd number such as 7 gives index 0; an even one such as 4 gives 1.
                missIndex = item.LottNumb[0] % 2 == 1 ? 0 : 1;
                missing = AnalyHelper.SetMissList(listFour, listThreeMiss.Last().ToArray(), missIndex, out barData);
                listThreeMiss.Add(missing);
                positionAnaly.SingleDoubleThan = barData;

                missIndex = arrayOne.Contains(item.LottNumb[0]) ? 0 : 1;
                missing = AnalyHelper.SetMissList(listFive, listFourMiss.Last().ToArray(), missIndex, out barData);
                listFourMiss.Add(missing);
                positionAnaly.PrimeNumberThan = barData;

                // The remainder picks among three labels; 7 gives 1, 9 gives 0 and 10 gives 1.
                missIndex = item.LottNumb[0] % 3;
                missing = AnalyHelper.SetMissList(listSix, listFiveMiss.Last().ToArray(), missIndex, out barData);
                listFiveMiss.Add(missing);
                positionAnaly.OneTwoThreeRoad = barData;

                // For 1 to 10 the remainder ranges over 0 to 3, matching the four labels; 8 gives
                // 0 and 10 gives 2.
                missIndex = item.LottNumb[0] % 4;
                missing = AnalyHelper.SetMissList(listSeven, listSixMiss.Last().ToArray(), missIndex, out barData);
                listSixMiss.Add(missing);
                positionAnaly.DivisFourMore = barData;

                // For 1 to 10 the remainder ranges over 0 to 4, matching the five labels; 10 gives
                // 0 and 7 gives 2.
                missIndex = item.LottNumb[0] % 5;
                missing = AnalyHelper.SetMissList(listEight, listSevenMiss.Last().ToArray(), missIndex, out barData);
                listSevenMiss.Add(missing);
                positionAnaly.DivisFiveMore = barData;

                // indexOne starts at 0, so the first draw's jump equals its own number; a first
                // number of 10 wraps to 0, as listOne holds 0 to 9. Later jumps are the distance
                // from the previous draw, for example 3 to 9 gives 6.
                missIndex = Math.Abs(indexOne - item.LottNumb[0]) % listOne.Count;
                missing = AnalyHelper.SetMissList(listOne, listEightMiss.Last().ToArray(), missIndex, out barData);
                listEightMiss.Add(missing);
                positionAnaly.NumberRange = barData;

                listAnaly.Add(positionAnaly);
                // Saved only after the jump is computed, so the next draw measures its distance
                // from this one.
                indexOne = item.LottNumb[0];
            }

            // Drops the all-zero seed rows so each history holds exactly one row per draw before
            // the summary rows are computed from it.
            listOneMiss.RemoveAt(0);
            listTwoMiss.RemoveAt(0);
            listThreeMiss.RemoveAt(0);
            listFourMiss.RemoveAt(0);
            listFiveMiss.RemoveAt(0);
            listSixMiss.RemoveAt(0);
            listSevenMiss.RemoveAt(0);
            listEightMiss.RemoveAt(0);

            // Line paths are set only for the position and jump columns, and only over the draw
            // rows, because the forecast and summary rows are added afterwards.
            AnalyHelper.SetChartLinePath(listAnaly.Select(a => a.PositonNumber).ToArray(), 1);
            AnalyHelper.SetChartLinePath(listAnaly.Select(a => a.NumberRange).ToArray(), 1);
            if (App.AllSeeProject.IsUserRecord && App.AllSeeProject.AnalyDataDic[eChoiceItem].Count >= 8)
            {
                for (int i = App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 8; i < App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 3; i++)
                {
                    listAnaly.Add((CPositionAnaly)((CPositionAnaly)App.AllSeeProject.AnalyDataDic[eChoiceItem][i]).Clone());
                }
            }
            else
            {
                // Base labels for the five fresh forecast rows; each one gets a fixed suffix
                // through string.Format.
                List<string> listMiss = new List<string>
                {
                    LangText.LangDic["pkOneText"],
                    LangText.LangDic["pkTwoText"],
                    LangText.LangDic["pkThreeText"],
                    LangText.LangDic["pkFourText"],
                    LangText.LangDic["pkFiveText"],
                };
                // Each column offers as many choices as it has labels: ten for position and jump,
                // two for the two-way splits, and three, four and five for the remainder columns.
                List<int> listForecast = new List<int> { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                for (int i = 0; i < 5; i++)
                {
                    positionAnaly = new CPositionAnaly();
                    positionAnaly.LottNumb = new ChartLottNumber { Nmuber = string.Format("{0}名", listMiss[i]), IsMerge = true };
                    positionAnaly.PositonNumber = AnalyHelper.ForecastFormat(listForecast, true);
                    positionAnaly.SizeThan = AnalyHelper.ForecastFormat(listForecast.Take(2).ToList(), true);
                    positionAnaly.SingleDoubleThan = AnalyHelper.ForecastFormat(listForecast.Take(2).ToList(), true);
                    positionAnaly.PrimeNumberThan = AnalyHelper.ForecastFormat(listForecast.Take(2).ToList(), true);
                    positionAnaly.OneTwoThreeRoad = AnalyHelper.ForecastFormat(listForecast.Take(3).ToList(), true);
                    positionAnaly.DivisFourMore = AnalyHelper.ForecastFormat(listForecast.Take(4).ToList(), true);
                    positionAnaly.DivisFiveMore = AnalyHelper.ForecastFormat(listForecast.Take(5).ToList(), true);
                    positionAnaly.NumberRange = AnalyHelper.ForecastFormat(listForecast, true);
                    listAnaly.Add(positionAnaly);
                }
            }

            // Summary row built from AnalyHelper.GetIndexCount over each miss history, with the
            // columns in the same order as the draw rows.
            positionAnaly = new CPositionAnaly();
            positionAnaly.LottNumb = new ChartLottNumber { Nmuber = LangText.LangDic["pkSum"], IsMerge = true };
            positionAnaly.PositonNumber = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(listOneMiss));
            positionAnaly.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(listTwoMiss));
            positionAnaly.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(listThreeMiss));
            positionAnaly.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(listFourMiss));
            positionAnaly.OneTwoThreeRoad = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(listFiveMiss));
            positionAnaly.DivisFourMore = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(listSixMiss));
            positionAnaly.DivisFiveMore = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(listSevenMiss));
            positionAnaly.NumberRange = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(listEightMiss));
            listAnaly.Add(positionAnaly);

            // Second summary row, using AnalyHelper.GetMaxConnect over the same histories.
            positionAnaly = new CPositionAnaly();
            positionAnaly.LottNumb = new ChartLottNumber { Nmuber = LangText.LangDic["pkMaxContinue"], IsMerge = true };
            positionAnaly.PositonNumber = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(listOneMiss));
            positionAnaly.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(listTwoMiss));
            positionAnaly.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(listThreeMiss));
            positionAnaly.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(listFourMiss));
            positionAnaly.OneTwoThreeRoad = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(listFiveMiss));
            positionAnaly.DivisFourMore = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(listSixMiss));
            positionAnaly.DivisFiveMore = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(listSevenMiss));
            positionAnaly.NumberRange = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(listEightMiss));
            listAnaly.Add(positionAnaly);

            positionAnaly = new CPositionAnaly();
            positionAnaly.LottNumb = new ChartLottNumber { Nmuber = LangText.LangDic["pkMaxMiss"], IsMerge = true };
            positionAnaly.PositonNumber = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(listOneMiss));
            positionAnaly.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(listTwoMiss));
            positionAnaly.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(listThreeMiss));
            positionAnaly.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(listFourMiss));
            positionAnaly.OneTwoThreeRoad = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(listFiveMiss));
            positionAnaly.DivisFourMore = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(listSixMiss));
            positionAnaly.DivisFiveMore = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(listSevenMiss));
            positionAnaly.NumberRange = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(listEightMiss));
            listAnaly.Add(positionAnaly);

            // Replaces the stored list in place rather than assigning a new one, so any holder of
            // that list sees the new rows.
            App.AllSeeProject.AnalyDataDic[eChoiceItem].Clear();
            for (int i = 0; i < listAnaly.Count; i++)
            {
                App.AllSeeProject.AnalyDataDic[eChoiceItem].Add(listAnaly[i]);
            }
        }
        #endregion
    }
}
