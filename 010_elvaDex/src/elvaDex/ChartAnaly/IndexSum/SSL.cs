/*
 * Builds frequency distributions of lottery-draw digits over a window of past draws, for display
 * as a chart. Start cuts a slice of AppCoreProject.LotteryData sized by
 * IndexSumProject.SumDataCount that ends IndexSumProject.DelayDataCount draws before the newest
 * one, and reshapes it with FormatLottData for the chosen positions. It then hands the slice to
 * one counting method picked by the group of IndexSumProject.AnalyPositionItem. Each counting
 * method reduces every draw to one statistic (a digit, sum, span, remainder or pattern) and
 * tallies it into zeroed counters. Each counter becomes one SChartResultData, with XLabel naming
 * the bin and YValue and YLabel carrying the count. Several methods choose a variant by searching
 * the item's Name text for a substring such as "HZ" or "RuSi".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zalvaVia;
using static zalvaVia.App;
using zalvaVia.ClassTypes;
using zenleNo;
using zenleNo.Classs;
using zenleNo.Enums;
using zenleNo.Structs;
using lanleTor;
using EChoiceItemList_Group = zenleNo.SSL.Enums.EChoiceItemList_Group;

namespace elvaDex.ChartAnaly.IndexSum
{
    /// <summary>
    /// Holds no fields, so every call to Start reads the shared IndexSumProject and AppCoreProject
    /// settings as they stand at call time.
    /// </summary>
    class SSL
    {
        /// <summary>
        /// Always returns Error as null. A window that cannot be cut, or a draw whose digits do not
        /// fit a counter list, surfaces as an exception instead.
        /// </summary>
        internal SChartAnalyResult Start()
        {
            // The positions selected by the item's Name decide which digits FormatLottData keeps
            // in each draw's LottNumb.
            List<int> positionList = IndexSumProject.AnalyPositionItem.Name.ToAnalyPosition();
            // The window ends DelayDataCount draws before the newest. With 1000 draws,
            // SumDataCount 100 and DelayDataCount 20, startIndex is 880, so draws 880 to 979 are
            // used and the last 20 are skipped. If SumDataCount plus DelayDataCount exceeds the
            // data count, startIndex is negative and GetRange throws ArgumentOutOfRangeException.
            int startIndex = AppCoreProject.LotteryData.Count - (IndexSumProject.SumDataCount + IndexSumProject.DelayDataCount);
            List<CLottDataItem> splitSourceData = AppCoreProject.LotteryData.GetRange(startIndex, IndexSumProject.SumDataCount).FormatLottData(positionList, 7);
            // First and Last throw on an empty slice, so SumDataCount must be at least 1.
            string startIssue = splitSourceData.First().LottIssue;
            string lastIssue = splitSourceData.Last().LottIssue;
            List<SChartResultData> resultData = new List<SChartResultData>();
            // A group name matching no case leaves resultData empty, and the chart then has no
            // bars.
            switch (IndexSumProject.AnalyPositionItem.GroupItem.GroupName)
            {
                case EChoiceItemList_Group.DinWeiDan: resultData = DinWeiDan(splitSourceData); break;
                case EChoiceItemList_Group.XinTai: resultData = XinTai(splitSourceData); break;
                case EChoiceItemList_Group.ZhuenZhi: resultData = ZhuenZhi(splitSourceData); break;
                case EChoiceItemList_Group.JiZhi: resultData = JiZhi(splitSourceData); break;
                case EChoiceItemList_Group.DaXiao: resultData = DaXiao(splitSourceData); break;
                case EChoiceItemList_Group.DanShuang: resultData = DanShuang(splitSourceData); break;
                case EChoiceItemList_Group.ZhiHe: resultData = ZhiHe(splitSourceData); break;
                case EChoiceItemList_Group.LouSou: resultData = LouSou(splitSourceData); break;
                case EChoiceItemList_Group.RuShou: resultData = RuShou(splitSourceData); break;
                case EChoiceItemList_Group.HeWeiRuShou: resultData = HeWeiRuShou(splitSourceData); break;
                case EChoiceItemList_Group.KuaDou: resultData = KuaDou(splitSourceData); break;
                case EChoiceItemList_Group.HeZhi: resultData = HeZhi(splitSourceData); break;
                case EChoiceItemList_Group.HeWei: resultData = HeWei(splitSourceData); break;
                case EChoiceItemList_Group.WeiJiHe: resultData = WeiJiHe(splitSourceData); break;
                case EChoiceItemList_Group.HeBian: resultData = HeBian(splitSourceData); break;
                case EChoiceItemList_Group.ChaBian: resultData = ChaBian(splitSourceData); break;
            }
            // With ColdHeat, bars are reordered from least to most frequent. OrderBy is stable, so
            // bins with equal counts keep their bin order. Any other setting keeps the bin order
            // each method produced.
            if (IndexSumProject.DataSort == EDataSost.ColdHeat)
            {
                resultData = resultData.OrderBy(a => a.YValue).ToList();
            }
            return new SChartAnalyResult
            {
                Title = IndexSumProject.AnalyPositionItem.Name.ToDescription(),
                StartIssue = startIssue,
                LastIssue = lastIssue,
                ResultData = resultData,
                Error = null
            };
        }
        /// <summary>
        /// 定位胆
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> DinWeiDan(List<CLottDataItem> sourceData)
        {
            // Ten counters, indexed directly by digit 0 to 9. A digit outside that range would
            // throw ArgumentOutOfRangeException on the increment below.
            List<int> sumCount = (from t in Enumerable.Range(0, 10) select 0).ToList();

            for (int i = 0; i < sourceData.Count; i++)
            {
                // Only the first kept digit of each draw is counted.
                sumCount[sourceData[i].LottNumb[0]]++;
            }
            List<SChartResultData> resultData = new List<SChartResultData>();
            // One bar is emitted per digit, including digits that never appeared, which show a
            // count of 0.
            for (int i = 0; i < sumCount.Count; i++)
            {
                resultData.Add(new SChartResultData
                {
                    XLabel = i.ToString(),
                    YValue = sumCount[i],
                    YLabel = sumCount[i].ToString()
                });
            }
            return resultData;
        }
        /// <summary>
        /// 形态
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> XinTai(List<CLottDataItem> sourceData)
        {
            ICpApi app = new CpApi();
            // The pattern alphabet comes from the Name text. A name containing none of the three
            // markers leaves singleType empty and no counting branch below runs.
            string name = IndexSumProject.AnalyPositionItem.Name.ToString(), singleType = "";
            if (name.Contains("DX"))
                singleType = "0123456789";
            else if (name.Contains("ZH"))
                singleType = "0101011011";
            else if (name.Contains("BS"))
                singleType = "0101010101";
            // One copy of singleType is made per analysed position. The keys that GetValueGroup
            // returns for this list become the pattern bins.
            List<string> lotts = (from a in Enumerable.Range(0, IndexSumProject.AnalyPositionItem.Name.ToAnalyPosition().Count) select singleType).ToList();
            List<string> lottGroup = app.GetValueGroup(lotts);

            Dictionary<string, int> sumValue = new Dictionary<string, int>();
            // Every key starts at 0 so that patterns never drawn still get a bar. Dictionary.Add
            // throws ArgumentException if GetValueGroup returns a duplicate.
            lottGroup.ForEach(a => sumValue.Add(a, 0));
            if (name.Contains("DX"))
            {
                foreach (CLottDataItem item in sourceData)
                {
                    // Each digit maps to "1" when it is 5 or more, else "0". For example, digits
                    // 7, 2, 5 give "101".
                    string stype = string.Join("", item.LottNumb.Select((a) => a >= 5 ? "1" : "0"));
                    // A pattern absent from the precomputed keys is dropped without being counted.
                    if (sumValue.Keys.Contains(stype))
                    {
                        sumValue[stype]++;
                    }
                }
            }
            else if (name.Contains("ZH"))
            {
                foreach (CLottDataItem item in sourceData)
                {
                    // Each digit maps to "1" when odd, else "0". For example, digits 7, 2, 4 give
                    // "100".
                    string stype = string.Join("", item.LottNumb.Select((a) => a % 2 == 0 ? "0" : "1"));
                    if (sumValue.Keys.Contains(stype))
                    {
                        sumValue[stype]++;
                    }
                }
            }
            else if (name.Contains("BS"))
            {
                foreach (CLottDataItem item in sourceData)
                {
                    // The digit's text is searched in "1,3,5,7,9". For a single digit 0 to 9 this
                    // is the same as an odd test, so 3, 8, 9 give "101".
                    string stype = string.Join("", item.LottNumb.Select((a) => "1,3,5,7,9".Contains(a.ToString()) ? "1" : "0"));
                    if (sumValue.Keys.Contains(stype))
                    {
                        sumValue[stype]++;
                    }
                }
            }
            List<SChartResultData> resultData = new List<SChartResultData>();
            // One bar per key, in the order the dictionary enumerates them.
            foreach (KeyValuePair<string, int> item in sumValue)
            {
                resultData.Add(new SChartResultData
                {
                    XLabel = item.Key,
                    YValue = item.Value,
                    YLabel = item.Value.ToString()
                });
            }
            return resultData;
        }
        /// <summary>
        /// 组选值
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> ZhuenZhi(List<CLottDataItem> sourceData)
        {
            List<int> sumCount = (from t in Enumerable.Range(0, 10) select 0).ToList();
            int value;
            for (int i = 0; i < sourceData.Count; i++)
            {
                // The + 0.0 forces floating-point division so the average is not truncated. Halves
                // round away from zero. Digits 1, 2 average 1.5 and land in bin 2. Digits 3, 4, 4
                // average 3.67 and land in bin 4.
                value = (int)Math.Round(sourceData[i].LottNumb.Sum() / (sourceData[i].LottNumb.Count + 0.0), 0, MidpointRounding.AwayFromZero);
                // An average of digits 0 to 9 always lies in 0 to 9, so it always fits the ten
                // counters.
                sumCount[value]++;
            }
            List<SChartResultData> resultData = new List<SChartResultData>();
            for (int i = 0; i < sumCount.Count; i++)
            {
                resultData.Add(new SChartResultData
                {
                    XLabel = i.ToString(),
                    YValue = sumCount[i],
                    YLabel = sumCount[i].ToString()
                });
            }
            return resultData;
        }
        /// <summary>
        /// 直选值
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> JiZhi(List<CLottDataItem> sourceData)
        {
            List<int> sumCount = (from t in Enumerable.Range(0, 10) select 0).ToList();
            string name = IndexSumProject.AnalyPositionItem.Name.ToString();
            // "DHZ" is tested before "SHZ", so a name containing both counts maxima. A name
            // containing neither leaves all ten bars at 0.
            if (name.Contains("DHZ"))
            {
                for (int i = 0; i < sourceData.Count; i++)
                {
                    // Counts the largest digit of each draw. For example, digits 2, 5, 9 add to
                    // bin 9.
                    sumCount[sourceData[i].LottNumb.Max()]++;
                }
            }
            else if (name.Contains("SHZ"))
            {
                for (int i = 0; i < sourceData.Count; i++)
                {
                    // Counts the smallest digit of each draw. For example, digits 2, 5, 9 add to
                    // bin 2.
                    sumCount[sourceData[i].LottNumb.Min()]++;
                }
            }
            List<SChartResultData> resultData = new List<SChartResultData>();
            for (int i = 0; i < sumCount.Count; i++)
            {
                resultData.Add(new SChartResultData
                {
                    XLabel = i.ToString(),
                    YValue = sumCount[i],
                    YLabel = sumCount[i].ToString()
                });
            }
            return resultData;
        }
        /// <summary>
        /// 大小
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> DaXiao(List<CLottDataItem> sourceData)
        {
            List<int> sumCount = (from t in Enumerable.Range(0, 2) select 0).ToList();
            int type = 0;
            // Names containing "HZ" classify the units digit of the digit sum. Other names
            // classify the first kept digit.
            if (IndexSumProject.AnalyPositionItem.Name.ToString().Contains("HZ"))
            {
                foreach (CLottDataItem item in sourceData)
                {
                    // For example, digits 4, 6, 7 sum to 17. The units digit 7 is not below 5, so
                    // the draw goes to index 1 (large).
                    type = int.Parse(item.LottNumb.Sum().ToString().Last().ToString()) < 5 ? 0 : 1;
                    sumCount[type]++;
                }
            }
            else
            {
                foreach (CLottDataItem item in sourceData)
                {
                    // A first digit of 0 to 4 goes to index 0, and 5 to 9 goes to index 1.
                    type = item.LottNumb.First() < 5 ? 0 : 1;
                    sumCount[type]++;
                }
            }
            List<SChartResultData> resultData = new List<SChartResultData>();
            for (int i = 0; i < sumCount.Count; i++)
            {
                // Index 0 holds the below-5 count and gets the Xiao label. Index 1 gets Da.
                resultData.Add(new SChartResultData
                {
                    XLabel = i <= 0 ? DalteLorLocalizable.Features_ChartAnaly_IndexSum_SSL_Xiao : DalteLorLocalizable.Features_ChartAnaly_IndexSum_SSL_Da,
                    YValue = sumCount[i],
                    YLabel = sumCount[i].ToString()
                });
            }
            return resultData;
        }
        /// <summary>
        /// 单双
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> DanShuang(List<CLottDataItem> sourceData)
        {
            List<int> sumCount = (from t in Enumerable.Range(0, 2) select 0).ToList();
            int type = 0;
            if (IndexSumProject.AnalyPositionItem.Name.ToString().Contains("HZ"))
            {
                foreach (CLottDataItem item in sourceData)
                {
                    // The units digit has the same parity as the whole sum. For example, a sum of
                    // 17 is odd and goes to index 1.
                    type = int.Parse(item.LottNumb.Sum().ToString().Last().ToString()) % 2 == 0 ? 0 : 1;
                    sumCount[type]++;
                }
            }
            else
            {
                foreach (CLottDataItem item in sourceData)
                {
                    // An even first digit, including 0, goes to index 0.
                    type = item.LottNumb.First() % 2 == 0 ? 0 : 1;
                    sumCount[type]++;
                }
            }
            List<SChartResultData> resultData = new List<SChartResultData>();
            for (int i = 0; i < sumCount.Count; i++)
            {
                // Index 0 collects even values and gets the Shuang label. Index 1 gets Dan.
                resultData.Add(new SChartResultData
                {
                    XLabel = i <= 0 ? DalteLorLocalizable.Features_ChartAnaly_IndexSum_SSL_Shuang : DalteLorLocalizable.Features_ChartAnaly_IndexSum_SSL_Dan,
                    YValue = sumCount[i],
                    YLabel = sumCount[i].ToString()
                });
            }
            return resultData;
        }
        /// <summary>
        /// 质合
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> ZhiHe(List<CLottDataItem> sourceData)
        {
            List<int> sumCount = (from t in Enumerable.Range(0, 2) select 0).ToList();
            string temp;
            int type;
            // As in DaXiao and DanShuang, "HZ" in the name switches from the first digit to the
            // units digit of the sum.
            if (IndexSumProject.AnalyPositionItem.Name.ToString().Contains("HZ"))
            {
                foreach (CLottDataItem item in sourceData)
                {
                    // The units digit is a single character, so matching it against the list
                    // "1,2,3,5,7" cannot hit the commas.
                    temp = item.LottNumb.Sum().ToString().Last().ToString();
                    // Index 0 collects primes (1,2,3,5,7) and index 1 everything else, including
                    // 0. The labels below follow this same order.
                    type = "1,2,3,5,7".Contains(temp) ? 0 : 1;
                    sumCount[type]++;
                }
            }
            else
            {
                foreach (CLottDataItem item in sourceData)
                {
                    // The first digit's single-character text is searched in the same list. For
                    // example, 7 goes to index 0, while 9 and 0 go to index 1.
                    temp = "1,2,3,5,7";
                    type = temp.Contains(item.LottNumb.First().ToString()) ? 0 : 1;
                    sumCount[type]++;
                }
            }

            List<SChartResultData> resultData = new List<SChartResultData>();
            for (int i = 0; i < sumCount.Count; i++)
            {
                // The label order matches the classification: ZhiShu for index 0, HeShu for index
                // 1.
                resultData.Add(new SChartResultData
                {
                    XLabel = i <= 0 ? DalteLorLocalizable.Features_ChartAnaly_IndexSum_SSL_ZhiShu : DalteLorLocalizable.Features_ChartAnaly_IndexSum_SSL_HeShu,
                    YValue = sumCount[i],
                    YLabel = sumCount[i].ToString()
                });
            }
            return resultData;
        }
        /// <summary>
        /// 奇偶楼热冷
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> LouSou(List<CLottDataItem> sourceData)
        {
            // Three counters, one per remainder of division by 3.
            List<int> sumCount = (from t in Enumerable.Range(0, 3) select 0).ToList();
            int divider = 3;
            int type = 0;
            for (int i = 0; i < sourceData.Count; i++)
            {
                // The first digit modulo 3 picks the bin. For example, 7 gives 1 and 9 gives 0.
                type = sourceData[i].LottNumb.First() % divider;
                sumCount[type]++;
            }
            List<SChartResultData> resultData = new List<SChartResultData>();
            for (int i = 0; i < sumCount.Count; i++)
            {
                resultData.Add(new SChartResultData
                {
                    XLabel = i.ToString(),
                    YValue = sumCount[i],
                    YLabel = sumCount[i].ToString()
                });
            }
            return resultData;
        }
        /// <summary>
        /// 热码
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> RuShou(List<CLottDataItem> sourceData)
        {
            // The divider defaults to 5, and the "RuWu" branch below sets the same value. Only
            // "RuSi" changes it, to 4.
            int divider = 5;//除数
            string name = IndexSumProject.AnalyPositionItem.Name.ToString();
            if (name.Contains("RuSi"))
            {
                divider = 4;
            }
            else if (name.Contains("RuWu"))
            {
                divider = 5;
            }
            // The counters are sized to the divider, so every remainder 0 to divider-1 has a bin.
            List<int> sumCount = (from t in Enumerable.Range(0, divider) select 0).ToList();
            int type = 0;
            for (int i = 0; i < sourceData.Count; i++)
            {
                // For example, a first digit of 7 lands in bin 3 with divider 4 and in bin 2 with
                // divider 5.
                type = sourceData[i].LottNumb.First() % divider;
                sumCount[type]++;
            }
            List<SChartResultData> resultData = new List<SChartResultData>();
            for (int i = 0; i < sumCount.Count; i++)
            {
                resultData.Add(new SChartResultData
                {
                    XLabel = i.ToString(),
                    YValue = sumCount[i],
                    YLabel = sumCount[i].ToString()
                });
            }
            return resultData;
        }
        /// <summary>
        /// 热和
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> HeWeiRuShou(List<CLottDataItem> sourceData)
        {
            // The default of 5 applies when the name contains none of the markers. "RuSan" is
            // tested first, then "RuSi", then "RuWu".
            int divider = 5;//除数
            string name = IndexSumProject.AnalyPositionItem.Name.ToString();
            if (name.Contains("RuSan"))
            {
                divider = 3;
            }
            else if (name.Contains("RuSi"))
            {
                divider = 4;
            }
            else if (name.Contains("RuWu"))
            {
                divider = 5;
            }
            // There is one bin per remainder, so with divider 3 only bars 0, 1 and 2 appear.
            List<int> sumCount = (from t in Enumerable.Range(0, divider) select 0).ToList();
            int type = 0;
            for (int i = 0; i < sourceData.Count; i++)
            {
                // The units digit of the sum is taken before the remainder. For example, digits 4,
                // 6, 8 sum to 18, giving units digit 8, and 8 % 3 puts the draw in bin 2.
                type = int.Parse(sourceData[i].LottNumb.Sum().ToString().Last().ToString()) % divider;
                sumCount[type]++;
            }
            List<SChartResultData> resultData = new List<SChartResultData>();
            for (int i = 0; i < sumCount.Count; i++)
            {
                resultData.Add(new SChartResultData
                {
                    XLabel = i.ToString(),
                    YValue = sumCount[i],
                    YLabel = sumCount[i].ToString()
                });
            }
            return resultData;
        }
        /// <summary>
        /// 跨度
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> KuaDou(List<CLottDataItem> sourceData)
        {
            // Ten counters cover spans 0 to 9, the full range when all digits are 0 to 9.
            List<int> sumCount = (from t in Enumerable.Range(0, 10) select 0).ToList();
            int count;
            for (int i = 0; i < sourceData.Count; i++)
            {
                // For example, digits 2, 5, 9 have span 9 - 2 = 7.
                count = sourceData[i].LottNumb.Max() - sourceData[i].LottNumb.Min();
                sumCount[count]++;
            }
            List<SChartResultData> resultData = new List<SChartResultData>();
            for (int i = 0; i < sumCount.Count; i++)
            {
                resultData.Add(new SChartResultData
                {
                    XLabel = i.ToString(),
                    YValue = sumCount[i],
                    YLabel = sumCount[i].ToString()
                });
            }
            return resultData;
        }
        /// <summary>
        /// 和值
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> HeZhi(List<CLottDataItem> sourceData)
        {
            // The bin count is sized from the first draw's digit count times the largest digit 9,
            // plus one for a sum of 0. Three digits give 28 bins, 0 to 27. Every draw is assumed
            // to have the same digit count as the first.
            List<int> sumCount = (from t in Enumerable.Range(0, sourceData.First().LottNumb.Count * 9 + 1) select 0).ToList();
            int count;
            for (int i = 0; i < sourceData.Count; i++)
            {
                count = sourceData[i].LottNumb.Sum();
                // The sum is used directly as the index, so each bar is one exact sum value.
                sumCount[count]++;
            }
            List<SChartResultData> resultData = new List<SChartResultData>();
            for (int i = 0; i < sumCount.Count; i++)
            {
                resultData.Add(new SChartResultData
                {
                    XLabel = i.ToString(),
                    YValue = sumCount[i],
                    YLabel = sumCount[i].ToString()
                });
            }
            return resultData;
        }
        /// <summary>
        /// 和尾
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> HeWei(List<CLottDataItem> sourceData)
        {
            List<int> sumCount = (from t in Enumerable.Range(0, 10) select 0).ToList();
            int count;
            for (int i = 0; i < sourceData.Count; i++)
            {
                count = sourceData[i].LottNumb.Sum();
                // The last character of the sum's text is its units digit, since the sum is never
                // negative. For example, 23 goes to bin 3.
                int value = int.Parse(count.ToString().Last().ToString());
                sumCount[value]++;
            }
            List<SChartResultData> resultData = new List<SChartResultData>();
            for (int i = 0; i < sumCount.Count; i++)
            {
                resultData.Add(new SChartResultData
                {
                    XLabel = i.ToString(),
                    YValue = sumCount[i],
                    YLabel = sumCount[i].ToString()
                });
            }
            return resultData;
        }
        /// <summary>
        /// 尾数合
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> WeiJiHe(List<CLottDataItem> sourceData)
        {
            List<int> sumCount = (from t in Enumerable.Range(0, 10) select 0).ToList();
            int count;
            // Names containing "Zhen" weight positions 1, 2, 3 and so on from the left. Other
            // names weight them in reverse, n down to 1. Only the units digit of the weighted sum
            // is counted.
            if (IndexSumProject.AnalyPositionItem.Name.ToString().Contains("Zhen"))
            {
                foreach (CLottDataItem item in sourceData)
                {
                    count = 0;
                    for (int i = 0; i < item.LottNumb.Count; i++)
                    {
                        // For example, digits 1, 2, 3 give 1*1 + 2*2 + 3*3 = 14, which goes to bin
                        // 4.
                        count += item.LottNumb[i] * (i + 1);
                    }
                    char chr = count.ToString().Last();
                    int value = int.Parse(chr.ToString());
                    sumCount[value]++;
                }
            }
            else
            {
                foreach (CLottDataItem item in sourceData)
                {
                    count = 0;
                    int n = item.LottNumb.Count;
                    for (int i = 0; i < item.LottNumb.Count; i++)
                    {
                        // The weight of position i is n - i, so the first digit gets n. For
                        // example, digits 1, 2, 3 give 1*3 + 2*2 + 3*1 = 10, which goes to bin 0.
                        count += item.LottNumb[i] * (n + 1 - (i + 1));
                    }
                    char chr = count.ToString().Last();
                    int value = int.Parse(chr.ToString());
                    sumCount[value]++;
                }
            }
            List<SChartResultData> resultData = new List<SChartResultData>();
            for (int i = 0; i < sumCount.Count; i++)
            {
                resultData.Add(new SChartResultData
                {
                    XLabel = i.ToString(),
                    YValue = sumCount[i],
                    YLabel = sumCount[i].ToString()
                });
            }
            return resultData;
        }
        /// <summary>
        /// 合边
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> HeBian(List<CLottDataItem> sourceData)
        {
            List<int> sumCount = (from t in Enumerable.Range(0, 10) select 0).ToList();
            int right;//右边值
            int value = 0;
            for (int i = 0; i < sourceData.Count; i++)
            {
                var dataItem = sourceData[i];
                // At least three digits per draw are required. The middle digit is counted twice,
                // since the total is d0 + 2*d1 + d2. For example, digits 2, 5, 9 give 7 + 14 = 21,
                // which goes to bin 1.
                var leftLott = dataItem.LottNumb[0] + dataItem.LottNumb[1];
                right = dataItem.LottNumb[1] + dataItem.LottNumb[2];
                int count = leftLott + right;
                value = int.Parse(count.ToString().Last().ToString());
                sumCount[value]++;
            }
            List<SChartResultData> resultData = new List<SChartResultData>();
            for (int i = 0; i < sumCount.Count; i++)
            {
                resultData.Add(new SChartResultData
                {
                    XLabel = i.ToString(),
                    YValue = sumCount[i],
                    YLabel = sumCount[i].ToString()
                });
            }
            return resultData;
        }
        /// <summary>
        /// 差边
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> ChaBian(List<CLottDataItem> sourceData)
        {
            List<int> sumCount = (from t in Enumerable.Range(0, 10) select 0).ToList();
            int right;//右边值
            int value = 0;
            for (int i = 0; i < sourceData.Count; i++)
            {
                var dataItem = sourceData[i];
                // Each side is the difference of two neighbours taken modulo 10. Adding 10 when
                // the left digit is smaller keeps it in 0 to 9. For example, digits 2, 5, 9 give a
                // left of 2 + 10 - 5 = 7 and a right of 5 + 10 - 9 = 6.
                var leftLott = dataItem.LottNumb[0] < dataItem.LottNumb[1] ? dataItem.LottNumb[0] + 10 - dataItem.LottNumb[1] : dataItem.LottNumb[0] - dataItem.LottNumb[1];
                right = dataItem.LottNumb[1] < dataItem.LottNumb[2] ? dataItem.LottNumb[1] + 10 - dataItem.LottNumb[2] : dataItem.LottNumb[1] - dataItem.LottNumb[2];
                // Both sides lie in 0 to 9, so their absolute difference does too and fits the ten
                // counters. The example above yields |7 - 6| = 1.
                int count = Math.Abs(leftLott - right);
                // Parsing the text of count gives back count itself, since it is a non-negative
                // integer.
                value = int.Parse(count.ToString());
                sumCount[value]++;
            }
            List<SChartResultData> resultData = new List<SChartResultData>();
            for (int i = 0; i < sumCount.Count; i++)
            {
                resultData.Add(new SChartResultData
                {
                    XLabel = i.ToString(),
                    YValue = sumCount[i],
                    YLabel = sumCount[i].ToString()
                });
            }
            return resultData;
        }
        /// <summary>
        /// 龙虎和
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> LongHu(List<CLottDataItem> sourceData)
        {
            List<int> sumCount = (from t in Enumerable.Range(0, 3) select 0).ToList();
            int left, right;
            int type = 0;
            for (int i = 0; i < sourceData.Count; i++)
            {
                left = sourceData[i].LottNumb[0];
                right = sourceData[i].LottNumb[1];
                // The first two kept digits are compared. First greater goes to index 2, second
                // greater to index 1, and equal to index 0. For example, 7 and 3 go to index 2.
                if (left > right)
                {
                    type = 2;
                }
                else if (left < right)
                {
                    type = 1;
                }
                else
                {
                    type = 0;
                }
                sumCount[type]++;
            }
            List<SChartResultData> resultData = new List<SChartResultData>();
            // The label order follows the indexes set above: He for equal, Hu for a larger second
            // digit, Long for a larger first digit.
            string[] xlabels = new string[] { DalteLorLocalizable.Features_ChartAnaly_IndexSum_SSL_He, DalteLorLocalizable.Features_ChartAnaly_IndexSum_SSL_Hu, DalteLorLocalizable.Features_ChartAnaly_IndexSum_SSL_Long };
            for (int i = 0; i < sumCount.Count; i++)
            {
                resultData.Add(new SChartResultData
                {
                    XLabel = xlabels[i],
                    YValue = sumCount[i],
                    YLabel = sumCount[i].ToString()
                });
            }
            return resultData;
        }
    }
}
