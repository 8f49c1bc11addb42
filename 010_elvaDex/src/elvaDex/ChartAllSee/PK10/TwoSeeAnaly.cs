/*
 * Builds the rows of a two-sided lottery analysis chart from a list of draws and stores them in
 * the shared project dictionary under the chosen chart type. Each draw yields six values:
 * winning-number positions, size, odd/even, prime/composite, spacing and sum tail. Each value is
 * passed to AnalyHelper together with the previous round's miss array, and both the returned array
 * and its display data are kept. After the loop come line paths, five forecast rows and three
 * summary rows built from the miss histories, and then the dictionary entry is replaced.
 */
using zalvaVia;
using zenleNo.Classs;
using zenleNo.PK10.Classs;
using zenleNo.PK10.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace elvaDex.ChartAllSee.PK10
{
    /// <summary>
    /// Holds no fields; every list and counter lives inside StartAnaly, so each call starts fresh
    /// and writes its result only to App.AllSeeProject.AnalyDataDic.
    /// </summary>
    class TwoSeeAnaly
    {
        /// <summary>
        /// 开始分析
        /// </summary>
        /// <param name="eChoiceItem">分析图表类型</param>
        /// <param name="waitData">开奖数据</param>
        internal void StartAnaly(EChoiceAnalyChart eChoiceItem, List<CLottDataItem> waitData)
        {
            //中奖号对应Hash赋值(字符串)
            List<string> LottHashModel = Enumerable.Range(1, 10).Select(a => a.ToString().PadLeft(2, '0')).ToList();
            //跨度对应Hash值(字符串)
            List<string> SpacingModel = Enumerable.Range(1, 9).Select(a => a.ToString()).ToList();
            //和尾对应Hash值(字符串)
            List<string> SumTailModel = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();
            //大小对应Hash值(字符串)
            List<string> SizeModel = new List<string>() { "Z3Z", "Z1H", "Z5Z", "Z7H" };
            //奇偶对应Hash值(字符串)
            List<string> SingleDoubleModel = new List<string>() { "A3T", "A1Z", "A5T", "A7Z" };
            //质合对应Hash值(字符串)
            List<string> PrimeNumberModel = new List<string>() { "B3T", "B1Z", "B5T", "B7Z" };
            //开奖号码分析列表
            List<CFitsAnaly> ItemListAnaly = new List<CFitsAnaly>();
            //当前轮开奖号码分析
            CFitsAnaly CurrSaveNumb = new CFitsAnaly();
            //当前轮中奖分析Hash(分布)
            List<int[]> CurrLottNumbMiss = new List<int[]>() { new int[10] };
            //当前轮跨度分析HASH
            List<int[]> CurrSpacingMiss = new List<int[]>() { new int[9] };
            //当前轮和尾分析HASH
            List<int[]> CurrSumTailMiss = new List<int[]>() { new int[10] };
            //当前轮大小分析Hash
            List<int[]> CurrSizeMiss = new List<int[]>() { new int[4] };
            //当前轮奇偶分析Hash
            List<int[]> CurrSingleDoubleMiss = new List<int[]>() { new int[4] };
            //当前轮质合分析Hash
            List<int[]> CurrPrimeNumberMiss = new List<int[]>() { new int[4] };
            // Receives the array returned by each helper call; one variable is reused for all six
            // categories within a round.
            int[] FitleArr = new int[0];

            // Out target for every helper call, overwritten each time, so each result is stored on
            // CurrSaveNumb right after its call and before the next call replaces it.
            ChartBindData pmdm = new ChartBindData();

            int MissData = 0;
            // Each category reads Last() of its history, which holds the previous draw's array, or
            // the zeroed seed array on the first draw, so misses accumulate in the order of
            // waitData.
            foreach (var item in waitData)
            {
                //开奖号源
                CurrSaveNumb = new CFitsAnaly();
                //设置中奖号码分析Hash
                CurrSaveNumb.LottNumb = AnalyHelper.GetFormatLottery(item, 6, true);
                // Numbers are shifted down by one so that draw number 1 maps to slot 0 of the
                // ten-slot array, matching "01" to "10" in LottHashModel; ToArray hands the helper
                // a new array rather than the stored history entry.
                FitleArr = AnalyHelper.SetLottNumbHash(LottHashModel, CurrLottNumbMiss.Last().ToArray(), item.LottNumb.Select(a => a - 1).ToList(), out pmdm);
                CurrLottNumbMiss.Add(FitleArr);
                CurrSaveNumb.LottNumbHash = pmdm;
                //设置开奖大小分析Hash
                MissData = AnalyHelper.GetTwoSizeNumber(item.LottNumb, 5);
                FitleArr = AnalyHelper.SetMissList(SizeModel, CurrSizeMiss.Last().ToArray(), MissData, out pmdm);
                CurrSizeMiss.Add(FitleArr);
                CurrSaveNumb.SizeThan = pmdm;
                //设置开奖奇偶分析Hash
                MissData = AnalyHelper.GetTwoSingleDoubleNumber(item.LottNumb);
                FitleArr = AnalyHelper.SetMissList(SingleDoubleModel, CurrSingleDoubleMiss.Last().ToArray(), MissData, out pmdm);
                CurrSingleDoubleMiss.Add(FitleArr);
                CurrSaveNumb.SingleDoubleThan = pmdm;
                //设置开奖质合分析Hash
                MissData = AnalyHelper.GetTwoPrimeNumberNumber(item.LottNumb);
                FitleArr = AnalyHelper.SetMissList(PrimeNumberModel, CurrPrimeNumberMiss.Last().ToArray(), MissData, out pmdm);
                CurrPrimeNumberMiss.Add(FitleArr);
                CurrSaveNumb.PrimeNumberThan = pmdm;
                //设置开奖跨度分析Hash
                MissData = item.LottNumb.Max() - item.LottNumb.Min() - 1;
                FitleArr = AnalyHelper.SetMissList(SpacingModel, CurrSpacingMiss.Last().ToArray(), MissData, out pmdm);
                CurrSpacingMiss.Add(FitleArr);
                CurrSaveNumb.Spacing = pmdm;
                //设置开奖和尾分析Hash
                MissData = int.Parse(item.LottNumb.Sum().ToString().Last().ToString());
                FitleArr = AnalyHelper.SetMissList(SumTailModel, CurrSumTailMiss.Last().ToArray(), MissData, out pmdm);
                CurrSumTailMiss.Add(FitleArr);
                CurrSaveNumb.SumTial = pmdm;
                //开奖列表添加数据
                ItemListAnaly.Add(CurrSaveNumb);
            }

            // Drops the seed arrays so that each history holds exactly one array per draw;
            // otherwise the summary rows would count an extra round.
            CurrLottNumbMiss.RemoveAt(0);
            CurrSpacingMiss.RemoveAt(0);
            CurrSumTailMiss.RemoveAt(0);
            CurrSizeMiss.RemoveAt(0);
            CurrSingleDoubleMiss.RemoveAt(0);
            CurrPrimeNumberMiss.RemoveAt(0);

            // Only the spacing and sum-tail columns get line paths, and only across draw rows,
            // because forecast and summary rows are appended afterwards.
            AnalyHelper.SetChartLinePath(ItemListAnaly.Select(a => a.Spacing).ToArray(), 2);
            AnalyHelper.SetChartLinePath(ItemListAnaly.Select(a => a.SumTial).ToArray(), 1);

            //加入预测数据
            if (App.AllSeeProject.IsUserRecord && App.AllSeeProject.AnalyDataDic[eChoiceItem].Count >= 8)
            {
                // Copies rows Count-8 through Count-4, which is five rows (with Count 20, i runs
                // from 12 to 16); if the stored list was written by this method, these are its
                // five forecast rows, since three summary rows follow them.
                for (int i = App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 8; i < App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 3; i++)
                {
                    // Cloning keeps the copied rows independent of the objects held in the list
                    // that is cleared below.
                    ItemListAnaly.Add((CFitsAnaly)((CFitsAnaly)App.AllSeeProject.AnalyDataDic[eChoiceItem][i]).Clone());
                }
            }
            else
            {
                // Otherwise builds five placeholder forecast rows, one per label; the number,
                // spacing and sum-tail columns get ten entries and the three four-slot categories
                // get the first four.
                List<string> TwoForecast = new List<string>() { "大小", "奇偶", "质合", "大中小", "单双中" };
                List<int> TwoNumber = new List<int>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                for (int i = 0; i < 5; i++)
                {
                    CurrSaveNumb = new CFitsAnaly();
                    // The label carries a line break with the category name in parentheses, and
                    // IsMerge is set on it like the summary row labels.
                    CurrSaveNumb.LottNumb = new ChartLottNumber() { Nmuber = string.Format("双面遗漏\r\n({0})", TwoForecast[i]), IsMerge = true };
                    CurrSaveNumb.LottNumbHash = AnalyHelper.ForecastFormat(TwoNumber, true);
                    CurrSaveNumb.Spacing = AnalyHelper.ForecastFormat(TwoNumber, true);
                    CurrSaveNumb.SumTial = AnalyHelper.ForecastFormat(TwoNumber, true);
                    CurrSaveNumb.SizeThan = AnalyHelper.ForecastFormat(TwoNumber.Take(4).ToList(), true);
                    CurrSaveNumb.SingleDoubleThan = AnalyHelper.ForecastFormat(TwoNumber.Take(4).ToList(), true);
                    CurrSaveNumb.PrimeNumberThan = AnalyHelper.ForecastFormat(TwoNumber.Take(4).ToList(), true);
                    ItemListAnaly.Add(CurrSaveNumb);
                }


            }

            //重复次数
            CurrSaveNumb = new CFitsAnaly();
            // The three summary rows use the trimmed histories for the same six columns, holding
            // repeat counts, longest consecutive runs and largest misses, in that order.
            CurrSaveNumb.LottNumb = new ChartLottNumber() { Nmuber = "重复次数", IsMerge = true };
            CurrSaveNumb.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(CurrLottNumbMiss));
            CurrSaveNumb.Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(CurrSpacingMiss));
            CurrSaveNumb.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(CurrSumTailMiss));
            CurrSaveNumb.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(CurrSizeMiss));
            CurrSaveNumb.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(CurrSingleDoubleMiss));
            CurrSaveNumb.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(CurrPrimeNumberMiss));
            ItemListAnaly.Add(CurrSaveNumb);

            //最大递连
            CurrSaveNumb = new CFitsAnaly();
            CurrSaveNumb.LottNumb = new ChartLottNumber() { Nmuber = "最大递连", IsMerge = true };
            CurrSaveNumb.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(CurrLottNumbMiss));
            CurrSaveNumb.Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(CurrSpacingMiss));
            CurrSaveNumb.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(CurrSumTailMiss));
            CurrSaveNumb.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(CurrSizeMiss));
            CurrSaveNumb.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(CurrSingleDoubleMiss));
            CurrSaveNumb.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(CurrPrimeNumberMiss));
            ItemListAnaly.Add(CurrSaveNumb);
            //最大遗漏
            CurrSaveNumb = new CFitsAnaly();
            CurrSaveNumb.LottNumb = new ChartLottNumber() { Nmuber = "最大遗漏", IsMerge = true };
            CurrSaveNumb.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(CurrLottNumbMiss));
            CurrSaveNumb.Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(CurrSpacingMiss));
            CurrSaveNumb.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(CurrSumTailMiss));
            CurrSaveNumb.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(CurrSizeMiss));
            CurrSaveNumb.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(CurrSingleDoubleMiss));
            CurrSaveNumb.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(CurrPrimeNumberMiss));
            ItemListAnaly.Add(CurrSaveNumb);


            //加入集合
            App.AllSeeProject.AnalyDataDic[eChoiceItem].Clear();
            for (int i = 0; i < ItemListAnaly.Count; i++)
            {
                // Draw rows come first, then the five forecast rows, then the three summary rows,
                // and that tail is what the forecast copy relies on in the next call.
                App.AllSeeProject.AnalyDataDic[eChoiceItem].Add(ItemListAnaly[i]);
            }
        }
    }
}
