/*
 * Turns a list of draws into chart rows, one per draw, plus five forecast rows and three summary
 * rows, and stores them in App.AllSeeProject.AnalyDataDic under the chosen chart. For each draw it
 * derives seven values: the number positions, the count of numbers 4 or more, the odd count, the
 * prime count, the max-min spread, the last digit of the sum, and the distinct count minus one.
 * Each value goes through an AnalyHelper call that builds a new row from the previous row of that
 * column's history list. The finished histories then feed the three summary rows. Forecast rows
 * from the last stored run are copied before the stored list is cleared and refilled.
 */
using zalvaVia;
using zenleNo.Classs;
using zenleNo.K3.Classs;
using zenleNo.K3.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace elvaDex.ChartAllSee.K3
{
    /// <summary>
    /// Keeps no fields; every list is local to StartAnaly, and the only shared state it touches is
    /// App.AllSeeProject.AnalyDataDic.
    /// </summary>
    internal class ThreeSeeAnaly
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void StartAnaly(EChoiceAnalyChart eChoiceItem, List<CLottDataItem> waitData)
        {
            List<string> wavePalstXer = Enumerable.Range(1, 6).Select(giveSing => giveSing.ToString()).ToList();
            // Labels 0 to 5 index the spread between the largest and smallest number.
            List<string> mileyJeansLila = Enumerable.Range(0, 6).Select(portSing => portSing.ToString()).ToList();
            // Labels 0 to 9 index the last digit of the sum.
            List<string> thoseHelenMedic = Enumerable.Range(0, 10).Select(harikSing => harikSing.ToString()).ToList();
            // The next three lists hold the same four labels but are kept apart, one each for the
            // size, odd and prime counts; a count of k picks label k.
            List<string> glantMamtra = new List<string> { AppResources.hNA, AppResources.kMA, AppResources.nQA, AppResources.qUA };
            List<string> thanRomatoTased = new List<string> { AppResources.hNA, AppResources.kMA, AppResources.nQA, AppResources.qUA };
            List<string> divTartSoli = new List<string> { AppResources.hNA, AppResources.kMA, AppResources.nQA, AppResources.qUA };
            List<string> gurSonHerTial = new List<string> { AppResources.cBA, AppResources.dyA, AppResources.eEA };
            List<CFitsAnaly> moonChuXim = new List<CFitsAnaly>();
            CFitsAnaly threadWopnBest = new CFitsAnaly();

            List<int[]> geoLemonSell = new List<int[]> { new int[6] };
            List<int[]> angelLemonFav = new List<int[]> { new int[10] };
            List<int[]> iosVerKlm = new List<int[]> { new int[10] };
            List<int[]> sterTanikKitt = new List<int[]> { new int[4] };
            List<int[]> uranSusUsd = new List<int[]> { new int[4] };
            List<int[]> orgFiftyMaxi = new List<int[]> { new int[4] };
            List<int[]> ultraDogaAtomi = new List<int[]> { new int[3] };
            // Scratch values reused for every column: the returned row goes into a history list,
            // and the out value goes onto the current chart row.
            int[] jupToronto = new int[0];
            ChartBindData sidneyYugaRupee = new ChartBindData();

            // 1 is counted here along with 2, 3 and 5.
            int[] primeNumber = new int[] { 1, 2, 3, 5 };

            #region 统计位置命中号码
            foreach (var waitDay in waitData)
            {
                threadWopnBest = new CFitsAnaly();
                threadWopnBest.LottNumb = AnalyHelper.GetFormatLottery(waitDay, 7, false, null);
                jupToronto = AnalyHelper.SetLottNumbHash(wavePalstXer, geoLemonSell.Last().ToArray(), waitDay.LottNumb.Select(buyDay => buyDay - 1).ToList(), out sidneyYugaRupee);
                geoLemonSell.Add(jupToronto);
                threadWopnBest.LottNumbHash = sidneyYugaRupee;
                // For the draw {2,4,6} this gives 2 (4 and 6).
                int smallCount = waitDay.LottNumb.FindAll(waveNumb => waveNumb >= 4).Count;
                jupToronto = AnalyHelper.SetMissList(glantMamtra, orgFiftyMaxi.Last().ToArray(), smallCount, out sidneyYugaRupee);
                orgFiftyMaxi.Add(jupToronto);
                threadWopnBest.SizeThan = sidneyYugaRupee;

                // Counts odd numbers; {2,4,6} gives 0, and {1,3,5} gives 3.
                int doubleCount = waitDay.LottNumb.FindAll(waveNumb => waveNumb % 2 == 1).Count;
                jupToronto = AnalyHelper.SetMissList(thanRomatoTased, uranSusUsd.Last().ToArray(), doubleCount, out sidneyYugaRupee);
                uranSusUsd.Add(jupToronto);
                threadWopnBest.SingleDoubleThan = sidneyYugaRupee;

                // For {2,4,6} only 2 is in primeNumber, so the count is 1.
                int primeCount = waitDay.LottNumb.FindAll(wavestWop => primeNumber.Contains(wavestWop)).Count;
                jupToronto = AnalyHelper.SetMissList(divTartSoli, sterTanikKitt.Last().ToArray(), primeCount, out sidneyYugaRupee);
                sterTanikKitt.Add(jupToronto);
                threadWopnBest.PrimeNumberThan = sidneyYugaRupee;

                // For {2,4,6} the spread is 6 - 2 = 4.
                int spaceCount = waitDay.LottNumb.Max() - waitDay.LottNumb.Min();
                jupToronto = AnalyHelper.SetMissList(mileyJeansLila, angelLemonFav.Last().ToArray(), spaceCount, out sidneyYugaRupee);
                angelLemonFav.Add(jupToronto);
                threadWopnBest.Spacing = sidneyYugaRupee;

                // Takes the last character of the decimal sum, so {2,4,6} sums to 12 and gives 2.
                int sumCount = int.Parse(waitDay.LottNumb.Sum().ToString().Last().ToString());
                jupToronto = AnalyHelper.SetMissList(thoseHelenMedic, iosVerKlm.Last().ToArray(), sumCount, out sidneyYugaRupee);
                iosVerKlm.Add(jupToronto);
                threadWopnBest.SumTial = sidneyYugaRupee;

                // {5,5,5} gives 0, {5,5,6} gives 1, and {2,4,6} gives 2, matching the three
                // labels.
                int giveCount = waitDay.LottNumb.Distinct().Count() - 1;
                jupToronto = AnalyHelper.SetMissList(gurSonHerTial, ultraDogaAtomi.Last().ToArray(), giveCount, out sidneyYugaRupee);
                ultraDogaAtomi.Add(jupToronto);
                threadWopnBest.ThreeForm = sidneyYugaRupee;

                moonChuXim.Add(threadWopnBest);
            }

            geoLemonSell.RemoveAt(0);
            angelLemonFav.RemoveAt(0);
            iosVerKlm.RemoveAt(0);
            orgFiftyMaxi.RemoveAt(0);
            uranSusUsd.RemoveAt(0);
            sterTanikKitt.RemoveAt(0);
            ultraDogaAtomi.RemoveAt(0);

            // Runs on the draw rows only, before any forecast or summary row is appended.
            AnalyHelper.SetChartLinePath(moonChuXim.Select(waveFits => waveFits.Spacing).ToArray(), 1);
            AnalyHelper.SetChartLinePath(moonChuXim.Select(waveFits => waveFits.SumTial).ToArray(), 1);
            #endregion

            #region 统计预测结果数据
            // A stored list written by this method ends with five forecast rows and three summary
            // rows. When at least eight entries exist, indexes Count-8 through Count-4 are those
            // five forecast rows from the previous run.
            if (App.AllSeeProject.IsUserRecord && App.AllSeeProject.AnalyDataDic[eChoiceItem].Count >= 8)
            {
                for (int dayLemon = App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 8; dayLemon < App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 3; dayLemon++)
                {
                    moonChuXim.Add((CFitsAnaly)((CFitsAnaly)App.AllSeeProject.AnalyDataDic[eChoiceItem][dayLemon]).Clone());
                }
            }
            else
            {
                // Without stored forecasts, five placeholder rows are built. Each row is labelled
                // through the AppResources.xEA format with one of these five strings.
                List<string> woodAirqDeath = new List<string> { AppResources.iOA, AppResources.lRA, AppResources.oVA, AppResources.rZA, AppResources.vDA };
                List<int> wiringFriskBat = new List<int> { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                for (int streamSure = 0; streamSure < 5; streamSure++)
                {
                    threadWopnBest = new CFitsAnaly();
                    threadWopnBest.LottNumb = new ChartLottNumber { Nmuber = string.Format(AppResources.xEA, woodAirqDeath[streamSure]), IsMerge = true };
                    threadWopnBest.LottNumbHash = AnalyHelper.ForecastFormat(wiringFriskBat, true);
                    threadWopnBest.Spacing = AnalyHelper.ForecastFormat(wiringFriskBat, true);
                    threadWopnBest.SumTial = AnalyHelper.ForecastFormat(wiringFriskBat, true);
                    // The columns with four labels get the first four of 0 to 9, and ThreeForm
                    // gets the first three.
                    threadWopnBest.SizeThan = AnalyHelper.ForecastFormat(wiringFriskBat.Take(4).ToList(), true);
                    threadWopnBest.SingleDoubleThan = AnalyHelper.ForecastFormat(wiringFriskBat.Take(4).ToList(), true);
                    threadWopnBest.PrimeNumberThan = AnalyHelper.ForecastFormat(wiringFriskBat.Take(4).ToList(), true);
                    threadWopnBest.ThreeForm = AnalyHelper.ForecastFormat(wiringFriskBat.Take(3).ToList(), true);
                    moonChuXim.Add(threadWopnBest);
                }
            }
            #endregion

            #region 位置命中统计数据
            // First summary row: GetIndexCount over each column's full history.
            threadWopnBest = new CFitsAnaly();
            threadWopnBest.LottNumb = new ChartLottNumber { Nmuber = AppResources.yFA, IsMerge = true };
            threadWopnBest.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(geoLemonSell));
            threadWopnBest.Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(angelLemonFav));
            threadWopnBest.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(iosVerKlm));
            threadWopnBest.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(orgFiftyMaxi));
            threadWopnBest.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(uranSusUsd));
            threadWopnBest.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(sterTanikKitt));
            threadWopnBest.ThreeForm = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(ultraDogaAtomi));
            moonChuXim.Add(threadWopnBest);
            #endregion

            #region
            // Second summary row: GetMaxConnect over each history.
            threadWopnBest = new CFitsAnaly();
            threadWopnBest.LottNumb = new ChartLottNumber { Nmuber = AppResources.hGA, IsMerge = true };
            threadWopnBest.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(geoLemonSell));
            threadWopnBest.Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(angelLemonFav));
            threadWopnBest.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(iosVerKlm));
            threadWopnBest.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(orgFiftyMaxi));
            threadWopnBest.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(uranSusUsd));
            threadWopnBest.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(sterTanikKitt));
            threadWopnBest.ThreeForm = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(ultraDogaAtomi));
            moonChuXim.Add(threadWopnBest);
            #endregion

            #region
            // Third summary row: GetMaxMissing over each history.
            threadWopnBest = new CFitsAnaly();
            threadWopnBest.LottNumb = new ChartLottNumber { Nmuber = AppResources.iHA, IsMerge = true };
            threadWopnBest.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(geoLemonSell));
            threadWopnBest.Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(angelLemonFav));
            threadWopnBest.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(iosVerKlm));
            threadWopnBest.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(orgFiftyMaxi));
            threadWopnBest.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(uranSusUsd));
            threadWopnBest.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(sterTanikKitt));
            threadWopnBest.ThreeForm = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(ultraDogaAtomi));
            moonChuXim.Add(threadWopnBest);
            #endregion

            App.AllSeeProject.AnalyDataDic[eChoiceItem].Clear();
            for (int i = 0; i < moonChuXim.Count; i++)
            {
                App.AllSeeProject.AnalyDataDic[eChoiceItem].Add(moonChuXim[i]);
            }
        }
        #region 构造函数
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ThreeSeeAnaly() { }
        #endregion
    }
}
