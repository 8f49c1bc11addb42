/*
 * Counts how often each value of a per-draw statistic occurs in a window of recent draws and
 * returns the counts as chart bars. The statistic is mostly the sum of the draw's numbers,
 * otherwise its largest or smallest number. Start reads the shared App settings and lottery data,
 * cuts the window and dispatches on the selected analysis item to one counting method. It then
 * optionally sorts the bars and wraps them with a title and the window's first and last issue.
 * Each counting method tallies into a list of buckets and emits one SChartResultData per bucket,
 * with the count as both value and label.
 */
using System.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using zalvaVia;
using lanleTor;

using zenleNo.Enums;
using zenleNo.Classs;
using zenleNo.Structs;
using zalvaVia.ClassTypes;
using zenleNo.XY28.Enums;

namespace elvaDex.ChartAnaly.IndexSum
{
    /// <summary>
    /// Keeps no state of its own, and each Start call recomputes everything from App, so one
    /// instance can be run again after the settings change.
    /// </summary>
    class XY28
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal SChartAnalyResult Start()
        {
            //分析号码位置
            List<int> analyPos = PublicExtendedFun.ToAnalyPosition(App.IndexSumProject.AnalyPositionItem.Name);
            //分析源数据
            int skipIndex = App.AppCoreProject.LotteryData.Count - (App.IndexSumProject.SumDataCount + App.IndexSumProject.DelayDataCount);
            // skipIndex is Count minus (SumDataCount + DelayDataCount), so the window holds
            // SumDataCount draws and stops DelayDataCount draws short of the newest. For example,
            // with 1000 draws, 100 summed and 5 delayed, skipIndex is 895 and the range covers
            // indexes 895 to 994. The same configured item name drives both the positions passed
            // to FormatLottData here and the analysis chosen below.
            List<CLottDataItem> sourceData = ExtendedFun.FormatLottData(App.AppCoreProject.LotteryData.GetRange(skipIndex, App.IndexSumProject.SumDataCount), analyPos, 7);

            // First and Last need at least one draw in the window, so SumDataCount must be at
            // least 1. The two issues become the chart's start and end labels.
            string start = sourceData.First().LottIssue;
            string end = sourceData.Last().LottIssue;

            List<SChartResultData> analyResult = new List<SChartResultData>();

            // The item name is cast to EChoiceItemList, and a value with no case leaves
            // analyResult empty. The chart is then returned with no bars and no error.
            switch ((EChoiceItemList)App.IndexSumProject.AnalyPositionItem.Name)
            {
                case EChoiceItemList.JiChu_TuoMa:
                    analyResult = JiChu_TuoMa(sourceData);
                    break;
                case EChoiceItemList.JiChu_DaXiao:
                    analyResult = JiChu_DaXiao(sourceData);
                    break;
                case EChoiceItemList.JiChu_DuanShuang:
                    analyResult = JiChu_DuanShuang(sourceData);
                    break;
                case EChoiceItemList.JiChu_ZhiBian:
                    analyResult = JiChu_ZhiBian(sourceData);
                    break;
                case EChoiceItemList.JiChu_WeiSou:
                    analyResult = JiChu_WeiSou(sourceData);
                    break;
                case EChoiceItemList.KuoZhan_JiDa:
                    analyResult = KuoZhan_JiDa(sourceData);
                    break;
                case EChoiceItemList.KuoZhan_JiXiao:
                    analyResult = KuoZhan_JiXiao(sourceData);
                    break;
                case EChoiceItemList.KuoZhan_HuenHe:
                    analyResult = KuoZhan_HuenHe(sourceData);
                    break;
                case EChoiceItemList.YuShou_Ru3:
                    analyResult = YuShou_Ru3(sourceData);
                    break;
                case EChoiceItemList.YuShou_Ru4:
                    analyResult = YuShou_Ru4(sourceData);
                    break;
                case EChoiceItemList.YuShou_Ru5:
                    analyResult = YuShou_Ru5(sourceData);
                    break;
            }

            // ColdHeat orders bars by ascending count, least frequent first, and OrderBy is
            // stable, so equal counts keep their bucket order. Any other sort setting leaves the
            // bars in the order the counting method produced them.
            switch (App.IndexSumProject.DataSort)
            {
                case EDataSost.ColdHeat:
                    analyResult = analyResult.OrderBy(a => a.YValue).ToList();
                    break;
            }

            return new SChartAnalyResult()
            {
                Title = PublicExtendedFun.ToDescription(App.IndexSumProject.AnalyPositionItem.Name),
                StartIssue = start,
                LastIssue = end,
                ResultData = analyResult,
                Error = null,
            };
        }

        /// <summary>
        /// 组内拖码值统计
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        List<SChartResultData> JiChu_TuoMa(List<CLottDataItem> sourceData)
        {
            // There is one bucket per sum from 0 to 27, indexed directly by the sum of the draw's
            // numbers. Every sum must fall in that range or the increment throws
            // ArgumentOutOfRangeException. For example, numbers 3, 8 and 6 sum to 17, add one to
            // bucket 17 and appear under the label "17".
            List<int> names = Enumerable.Range(0, 28).Select(a => 0).ToList();
            foreach (CLottDataItem singleData in sourceData)
            {
                var sumValue = singleData.LottNumb.Sum();
                ++names[sumValue];
            }

            var analyResult = new List<SChartResultData>();

            for (int i = 0; i < names.Count; i++)
            {
                analyResult.Add(new SChartResultData()
                {
                    XLabel = i.ToString(),
                    YValue = names[i],
                    YLabel = names[i].ToString(),
                });
            }

            return analyResult;
        }
        /// <summary>
        /// 基础玩法(大小)
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        List<SChartResultData> JiChu_DaXiao(List<CLottDataItem> sourceData)
        {
            // Sums below 14 count as small in bucket 0, and sums of 14 or more count as big in
            // bucket 1, so 13 is small and 14 is big. The loop below labels bucket 0 small and
            // bucket 1 big.
            List<int> names = Enumerable.Range(0, 2).Select(a => 0).ToList();
            foreach (CLottDataItem singleData in sourceData)
            {
                var index = (singleData.LottNumb.Sum() < 14) ? 0 : 1;
                ++names[index];
            }

            var analyResult = new List<SChartResultData>();

            for (int i = 0; i < names.Count; i++)
            {
                analyResult.Add(new SChartResultData()
                {
                    XLabel = i <= 0M ? Resources.Strings.Small/*小*/ : Resources.Strings.Big/*大*/,
                    YValue = names[i],
                    YLabel = names[i].ToString(),
                });
            }

            return analyResult;
        }
        /// <summary>
        /// 基础玩法(单双)
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        List<SChartResultData> JiChu_DuanShuang(List<CLottDataItem> sourceData)
        {
            // Even sums, zero included, go to bucket 0 and odd sums go to bucket 1. The labels
            // below follow that order, so the even bar comes before the odd bar.
            List<int> names = Enumerable.Range(0, 2).Select(a => 0).ToList();
            foreach (CLottDataItem singleData in sourceData)
            {
                var index = (singleData.LottNumb.Sum() % 2 == 0) ? 0 : 1;
                ++names[index];
            }

            var analyResult = new List<SChartResultData>();

            for (int i = 0; i < names.Count; i++)
            {
                analyResult.Add(new SChartResultData()
                {
                    XLabel = i <= 0M ? Resources.Strings.TwoF/*双*/ : Resources.Strings.Singl/*单*/,
                    YValue = names[i],
                    YLabel = names[i].ToString(),
                });
            }

            return analyResult;
        }
        /// <summary>
        /// 基础玩法(中边)
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        List<SChartResultData> JiChu_ZhiBian(List<CLottDataItem> sourceData)
        {
            // Sums from 10 through 17 inclusive count as centre in bucket 1, and anything below 10
            // or above 17 counts as edge in bucket 0. So 9 and 18 are edge, while 10 and 17 are
            // centre.
            List<int> names = Enumerable.Range(0, 2).Select(a => 0).ToList();
            foreach (CLottDataItem singleData in sourceData)
            {
                var value = singleData.LottNumb.Sum();
                var index = (value < 10 || value > 17) ? 0 : 1;
                ++names[index];
            }

            var analyResult = new List<SChartResultData>();

            for (int i = 0; i < names.Count; i++)
            {
                analyResult.Add(new SChartResultData()
                {
                    XLabel = i <= 0M ? Resources.Strings.Both/*边*/ : Resources.Strings.Center/*中*/,
                    YValue = names[i],
                    YLabel = names[i].ToString(),
                });
            }

            return analyResult;
        }
        /// <summary>
        /// 基础玩法(尾数大小)
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        List<SChartResultData> JiChu_WeiSou(List<CLottDataItem> sourceData)
        {
            // The tail digit is read by formatting the sum and parsing its last character, which
            // equals the sum modulo 10 for non-negative sums. Digits 0 to 4 go to bucket 0 and 5
            // to 9 to bucket 1, so 23 gives 3 and is small, while 17 gives 7 and is big.
            List<int> names = Enumerable.Range(0, 2).Select(a => 0).ToList();
            foreach (CLottDataItem singleData in sourceData)
            {
                var index = (int.Parse(singleData.LottNumb.Sum().ToString().Last().ToString()) < 5) ? 0 : 1;
                ++names[index];
            }

            var analyResult = new List<SChartResultData>();

            for (int i = 0; i < names.Count; i++)
            {
                analyResult.Add(new SChartResultData()
                {
                    XLabel = i <= 0M ? Resources.Strings.Small/*小*/ : Resources.Strings.Big/*大*/,
                    YValue = names[i],
                    YLabel = names[i].ToString(),
                });
            }

            return analyResult;
        }
        /// <summary>
        /// 扩展玩法(极大)
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        List<SChartResultData> KuoZhan_JiDa(List<CLottDataItem> sourceData)
        {
            // There are ten buckets indexed by the largest number in the draw, so that number must
            // lie between 0 and 9. A draw of 2, 7 and 4 adds one to bucket 7.
            List<int> names = Enumerable.Range(0, 10).Select(a => 0).ToList();
            foreach (CLottDataItem singleData in sourceData)
            {
                var index = singleData.LottNumb.Max();
                ++names[index];
            }

            var analyResult = new List<SChartResultData>();

            for (int i = 0; i < names.Count; i++)
            {
                analyResult.Add(new SChartResultData()
                {
                    XLabel = i.ToString(),
                    YValue = names[i],
                    YLabel = names[i].ToString(),
                });
            }

            return analyResult;
        }
        /// <summary>
        /// 扩展玩法(极小)
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        List<SChartResultData> KuoZhan_JiXiao(List<CLottDataItem> sourceData)
        {
            // Works like KuoZhan_JiDa with the smallest number as the bucket, so 2, 7 and 4 adds
            // one to bucket 2. The smallest number must lie between 0 and 9.
            List<int> names = Enumerable.Range(0, 10).Select(a => 0).ToList();
            foreach (CLottDataItem singleData in sourceData)
            {
                var index = singleData.LottNumb.Min();
                ++names[index];
            }

            var analyResult = new List<SChartResultData>();

            for (int i = 0; i < names.Count; i++)
            {
                analyResult.Add(new SChartResultData()
                {
                    XLabel = i.ToString(),
                    YValue = names[i],
                    YLabel = names[i].ToString(),
                });
            }

            return analyResult;
        }
        /// <summary>
        /// 扩展玩法(混合)
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        List<SChartResultData> KuoZhan_HuenHe(List<CLottDataItem> sourceData)
        {
            // The bars come from the keys GetValueGroup returns for these two names, each starting
            // at zero. Add throws if that list holds a duplicate, and the bars follow the
            // dictionary's enumeration of those keys.
            var valueGroup = new List<string> { "JDX_JXS", "JDS_JXX" };
            var keyGroup = new CpApi().GetValueGroup(valueGroup);
            var sumValue = new Dictionary<string, int>();

            keyGroup.ForEach(a => sumValue.Add(a, 0));

            var xMainValue = string.Empty;
            var yMainValue = string.Empty;
            string keyMain;

            foreach (CLottDataItem singleData in sourceData)
            {
                // Uses the same thresholds as the basic methods: a sum of 14 or more is big and an
                // odd sum is single. A sum of 15 builds the Big text followed by the Singl text,
                // and 12 builds the Small text followed by the TwoF text.
                var index = singleData.LottNumb.Sum();
                xMainValue = (index >= 14) ? Resources.Strings.Big/*大*/ : Resources.Strings.Small/*小*/;
                yMainValue = (index % 2 != 0) ? Resources.Strings.Singl/*单*/ : Resources.Strings.TwoF/*双*/;

                keyMain = xMainValue + yMainValue;
                // Draws whose combined text matches none of the returned keys are skipped. As a
                // result, the bar totals can add up to fewer than the draws in the window.
                if (sumValue.Keys.Contains(keyMain))
                {
                    sumValue[keyMain] = sumValue[keyMain] + 1;
                }
            }

            var analyResult = new List<SChartResultData>();

            foreach (var key in sumValue)
            {
                analyResult.Add(new SChartResultData() 
                {
                    XLabel = key.Key,
                    YValue = key.Value,
                    YLabel = key.Value.ToString(),
                });
            }

            return analyResult;
        }
        /// <summary>
        /// 余数统计(除3余数)
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        List<SChartResultData> YuShou_Ru3(List<CLottDataItem> sourceData)
        {
            return GetYuShou(3, sourceData);
        }
        /// <summary>
        /// 余数统计(除4余数)
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        List<SChartResultData> YuShou_Ru4(List<CLottDataItem> sourceData)
        {
            return GetYuShou(4, sourceData);
        }
        /// <summary>
        /// 余数统计(除5余数)
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        List<SChartResultData> YuShou_Ru5(List<CLottDataItem> sourceData)
        {
            return GetYuShou(5, sourceData);
        }

        /// <summary>
        /// 获取余数统计数据
        /// </summary>
        /// <param name="divisIndex"></param>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        List<SChartResultData> GetYuShou(int divisIndex, List<CLottDataItem> sourceData)
        {
            // There is one bucket per remainder from 0 to divisIndex minus 1, so divisIndex must
            // be positive. The sum must also be non-negative, because C# % keeps the sign and a
            // negative remainder would be an out-of-range index. With divisor 3, a sum of 17
            // leaves 2 and lands in bucket 2; with divisor 5 it also leaves 2.
            List<int> names = Enumerable.Range(0, divisIndex).Select(a => 0).ToList();
            foreach (CLottDataItem singleData in sourceData)
            {
                var index = singleData.LottNumb.Sum() % divisIndex;
                ++names[index];
            }

            var analyResult = new List<SChartResultData>();

            // The labels are the remainders themselves, in ascending order.
            for (int i = 0; i < names.Count; i++)
            {
                analyResult.Add(new SChartResultData()
                {
                    XLabel = i.ToString(),
                    YValue = names[i],
                    YLabel = names[i].ToString(),
                });
            }

            return analyResult;
        }
    }
}
