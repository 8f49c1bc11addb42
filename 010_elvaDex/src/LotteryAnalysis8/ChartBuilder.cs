/*
 * Builds one chart's worth of bar data from the lottery history held in the shared App projects.
 * BuildAnalysisResult reads the chosen menu item and the row counts from IndexSumProject and
 * slices a window of rows out of AppCoreProject.LotteryData. It formats that window with
 * elvaDex.ExtendedFun.FormatLottData, then sends it to one counting method picked by the item's
 * group. Each counter buckets every row by a feature of its numbers and returns one
 * SChartResultData per bucket, with the count as both YValue and YLabel. The bucket list may then
 * be re-ordered before it is wrapped with the title and issue range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zenleNo;
using zenleNo.Classs;
using zenleNo.Enums;
using zenleNo.K3.Enums;
using zenleNo.Structs;
using zalvaVia;
using zalvaVia.ClassTypes;
using lanleTor;

namespace LotteryAnalysis8
{
    internal class ChartBuilder
    {
        #region SpaceFun

        /// <summary>
        /// Builds the full chart result for the current menu choice; it holds no state of its own
        /// and reads everything from zalvaVia.App on each call.
        /// </summary>
        internal SChartAnalyResult BuildAnalysisResult()
        {
            // 获取菜单参数
            ListViewChoiceItem analyPositionItem = zalvaVia.App.IndexSumProject.AnalyPositionItem;
            // The positions list decides which numbers of each row FormatLottData keeps, so every
            // counter below sees only those positions.
            List<int> analyPosition = analyPositionItem.Name.ToAnalyPosition();

            // 计算中间要省略的数据
            int startIndex = zalvaVia.App.AppCoreProject.LotteryData.Count -
                             (zalvaVia.App.IndexSumProject.SumDataCount + zalvaVia.App.IndexSumProject.DelayDataCount);

            // 根据数据源情况，填充数据集合对象
            List<CLottDataItem> lotteryItems = elvaDex.ExtendedFun.FormatLottData(
                zalvaVia.App.AppCoreProject.LotteryData.GetRange(startIndex, zalvaVia.App.IndexSumProject.SumDataCount),
                analyPosition,
                7);

            // First and Last throw on an empty list, so a zero SumDataCount fails here before any
            // counting.
            string startIssue = lotteryItems.First().LottIssue;
            string lastIssue = lotteryItems.Last().LottIssue;

            // 创建显示数据结果
            List<SChartResultData> resultData = new List<SChartResultData>();

            // 选择对应的统计菜单
            switch ((EChoiceItemList_Group)analyPositionItem.GroupItem.GroupName)
            {
                case EChoiceItemList_Group.LouSou:
                    resultData = CountModThree(lotteryItems);
                    break;
                case EChoiceItemList_Group.HeZhi:
                    resultData = CountSum(lotteryItems);
                    break;
                case EChoiceItemList_Group.DaXiao:
                    resultData = CountBigSmall(lotteryItems);
                    break;
                case EChoiceItemList_Group.XinTai:
                    resultData = CountNumberFeatures(lotteryItems);
                    break;
                case EChoiceItemList_Group.DanShuang:
                    resultData = CountOddEven(lotteryItems);
                    break;
                case EChoiceItemList_Group.RuShou:
                    resultData = CountModulo(lotteryItems);
                    break;
                case EChoiceItemList_Group.ZhiHe:
                    resultData = CountDefinedSet(lotteryItems);
                    break;
                case EChoiceItemList_Group.RenXianDanMa:
                    break;
                case EChoiceItemList_Group.BuTongHao:
                    break;
                case EChoiceItemList_Group.KuaDou:
                    resultData = CountSpan(lotteryItems);
                    break;
                case EChoiceItemList_Group.DinZouZhiXian:
                    break;
                case EChoiceItemList_Group.DanXianDaDi:
                    break;
                case EChoiceItemList_Group.HeWei:
                    resultData = CountSumTail(lotteryItems);
                    break;
                default: break;
            }

            // 按数据排序方式处理结果
            switch (zalvaVia.App.IndexSumProject.DataSort)
            {
                // Number keeps the bucket order produced by the counter, which is ascending by
                // bucket label for the numeric counters.
                case EDataSost.Number:
                    break;
                case EDataSost.ColdHeat:
                    // 按大小排序
                    resultData = resultData.OrderBy(x => x.YValue).ToList();
                    break;
            }

            // 封装返回结果
            SChartAnalyResult result = new SChartAnalyResult
            {
                Title = analyPositionItem.Name.ToDescription(),
                StartIssue = startIssue,
                LastIssue = lastIssue,
                ResultData = resultData,
                Error = null
            };

            // Error is always null on this path; any failure surfaces as an exception from the
            // steps above rather than through this field.
            return result;
        }

        /// <summary>
        /// Counts rows by a pattern across all analysed positions, choosing one of three pattern
        /// kinds by which resource substring the item name contains. The label set and the counting
        /// loop test the substrings in the same order (1010, then 902, then 1084), which keeps each
        /// counted key inside the label set.
        /// </summary>
        private List<SChartResultData> CountNumberFeatures(List<CLottDataItem> lotteryItems)
        {
            var labels = new List<string>();
            string key;

            // 获取来自下拉菜单的选项
            string itemName = zalvaVia.App.IndexSumProject.AnalyPositionItem.Name.ToString();

            // 根据名称规则生成判断条件集合
            if (itemName.Contains(Patterns.TextResources.e9BdBjhMTt(1010)))
            {
                // For the distinct-count pattern the three buckets are fixed, one for each outcome
                // tested in the loop below.
                labels = new List<string>()
                {
                    Patterns.TextResources.e9BdBjhMTt(1052),
                    Patterns.TextResources.e9BdBjhMTt(1060),
                    Patterns.TextResources.e9BdBjhMTt(1068)
                };
            }
            else
            {
                // For the other patterns the bucket labels come from CpApi.GetValueGroup, which is
                // given one copy of singleType for each analysed position.
                var cpApi = new lanleTor.CpApi();
                // Stays empty when the name contains neither substring; the list passed on is then
                // a run of empty strings and no counting loop below runs, so every label keeps a
                // count of zero.
                string singleType = "";
                if (itemName.Contains(Patterns.TextResources.e9BdBjhMTt(902)))
                {
                    singleType = Patterns.TextResources.e9BdBjhMTt(1076);
                }
                else if (itemName.Contains(Patterns.TextResources.e9BdBjhMTt(1084)))
                {
                    singleType = Patterns.TextResources.e9BdBjhMTt(1096);
                }

                var analyPositionItem = zalvaVia.App.IndexSumProject.AnalyPositionItem;
                // Builds one entry per analysis position, e.g. three positions give three copies
                // of singleType.
                List<string> singleTypes = Enumerable.Range(0, analyPositionItem.Name.ToAnalyPosition().Count)
                    .Select(x => singleType)
                    .ToList();
                labels = ((lanleTor.ICpApi)cpApi).GetValueGroup(singleTypes);
            }

            var sumValue = new Dictionary<string, int>();
            // Dictionary.Add throws if two labels are equal, so the label set must be
            // duplicate-free; every bucket starts at zero so empty buckets still appear in the
            // chart.
            labels.ForEach(label => sumValue.Add(label, 0));

            if (itemName.Contains(Patterns.TextResources.e9BdBjhMTt(1010)))
            {
                // 个体出现统计
                int distinctCount = 0;

                foreach (var item in lotteryItems)
                {
                    // Counts distinct numbers in the row, e.g. 2,2,5 gives 2 and goes to the
                    // second bucket; 1,1,1 gives 1 and 1,3,5 gives 3.
                    distinctCount = item.LottNumb.Distinct().Count();

                    if (distinctCount == 1)
                    {
                        key = Patterns.TextResources.e9BdBjhMTt(1052);
                    }
                    else if (distinctCount == 2)
                    {
                        key = Patterns.TextResources.e9BdBjhMTt(1060);
                    }
                    else
                    {
                        key = Patterns.TextResources.e9BdBjhMTt(1068);
                    }

                    // Keys not among the labels are skipped silently rather than added.
                    if (sumValue.ContainsKey(key))
                    {
                        sumValue[key] = sumValue[key] + 1;
                    }
                }
            }
            else if (itemName.Contains(Patterns.TextResources.e9BdBjhMTt(902)))
            {
                // 将游戏数据依次遍历
                foreach (var item in lotteryItems)
                {
                    // 拼接为一个字符串
                    key = string.Concat(item.LottNumb.Select(number =>
                        number % 2 == 0
                            ? Patterns.TextResources.e9BdBjhMTt(244)
                            : Patterns.TextResources.e9BdBjhMTt(238)));

                    // 判断分区集合中存在哪个区间
                    if (sumValue.ContainsKey(key))
                    {
                        // Each key concatenates one parity character per position in row order,
                        // e.g. 2,3,5 gives the even string followed by the odd string twice; the
                        // same two resources label the buckets in CountOddEven.
                        sumValue[key] = sumValue[key] + 1;
                    }
                }
            }
            else if (itemName.Contains(Patterns.TextResources.e9BdBjhMTt(1084)))
            {
                // 将游戏数据依次遍历
                foreach (var item in lotteryItems)
                {
                    // 拼接为一个字符串
                    key = string.Concat(item.LottNumb.Select(number =>
                        Patterns.TextResources.e9BdBjhMTt(938).Contains(number.ToString())
                            ? Patterns.TextResources.e9BdBjhMTt(250)
                            : Patterns.TextResources.e9BdBjhMTt(256)));

                    // 判断分区集合中存在哪个区间
                    if (sumValue.ContainsKey(key))
                    {
                        // Here each position maps to resource 250 when its decimal text is a
                        // substring of resource 938 and to 256 otherwise, concatenated in row
                        // order.
                        sumValue[key] = sumValue[key] + 1;
                    }
                }
            }

            // 处理最后的结果
            var results = new List<SChartResultData>();
            // One result per label, each carrying the label and its count.
            foreach (var pair in sumValue)
            {
                results.Add(new SChartResultData()
                {
                    XLabel = pair.Key,
                    YValue = pair.Value,
                    YLabel = pair.Value.ToString()
                });
            }

            return results;
        }

        /// <summary>
        /// Splits rows into two buckets, by sum or by first number depending on whether the item
        /// name contains resource 298.
        /// </summary>
        private List<SChartResultData> CountBigSmall(List<CLottDataItem> lotteryItems)
        {
            // 初始化分区个数
            List<int> counts = Enumerable.Range(0, 2).Select(x => 0).ToList();

            // 获取来自下拉菜单的选项
            var analyPositionItem = zalvaVia.App.IndexSumProject.AnalyPositionItem;

            if (analyPositionItem.Name.ToString().Contains(Patterns.TextResources.e9BdBjhMTt(298)))
            {
                // 将此次游戏数据求和之后与 11 比较进行判断
                foreach (var item in lotteryItems)
                {
                    int index;
                    // Sums below 11 go to bucket 0, so a sum of 10 lands in bucket 0 and 11 in
                    // bucket 1.
                    if (item.LottNumb.Sum() < 11)
                    {
                        index = 0;
                    }
                    else
                    {
                        index = 1;
                    }

                    counts[index]++;
                }
            }
            else
            {
                // 将此次游戏的第一个号码与 4 比较进行判断
                foreach (var item in lotteryItems)
                {
                    // Only the first kept position is tested, e.g. first number 3 gives bucket 0
                    // and 4 gives bucket 1.
                    int index = item.LottNumb.First() < 4 ? 0 : 1;
                    counts[index]++;
                }
            }

            // 存入返回数据对象
            List<SChartResultData> results = new List<SChartResultData>();
            // Bucket 0 is labelled with resource 232 and bucket 1 with resource 226, in that
            // order.
            for (int index = 0; index < counts.Count; index++)
            {
                // 添加返回数据
                results.Add(new SChartResultData()
                {
                    XLabel =
                        index <= 0
                            ? Patterns.TextResources.e9BdBjhMTt(232)
                            : Patterns.TextResources.e9BdBjhMTt(226),
                    YValue = counts[index],
                    YLabel = counts[index].ToString()
                });
            }

            return results;
        }

        /// <summary>
        /// Splits rows into even and odd buckets, using the row sum or the first number by the same
        /// resource 298 test as CountBigSmall.
        /// </summary>
        private List<SChartResultData> CountOddEven(List<CLottDataItem> lotteryItems)
        {
            // 初始化分区个数
            List<int> counts = Enumerable.Range(0, 2).Select(x => 0).ToList();

            // 获取来自下拉菜单的选项
            var analyPositionItem = zalvaVia.App.IndexSumProject.AnalyPositionItem;

            if (analyPositionItem.Name.ToString().Contains(Patterns.TextResources.e9BdBjhMTt(298)))
            {
                // 将此次游戏数据求和之后判断奇偶
                foreach (var item in lotteryItems)
                {
                    // Even sums go to bucket 0, e.g. 1,2,4 sums to 7 and goes to bucket 1.
                    int index = item.LottNumb.Sum() % 2 == 0 ? 0 : 1;
                    counts[index]++;
                }
            }
            else
            {
                // 将此次游戏的第一个号码判断奇偶
                foreach (var item in lotteryItems)
                {
                    int index = item.LottNumb.First() % 2 == 0 ? 0 : 1;
                    counts[index]++;
                }
            }

            // 存入返回数据对象
            List<SChartResultData> results = new List<SChartResultData>();
            // Bucket 0 (even) takes resource 244 and bucket 1 (odd) resource 238, matching the
            // characters used for parity in CountNumberFeatures.
            for (int index = 0; index < counts.Count; index++)
            {
                // 添加返回数据
                results.Add(new SChartResultData()
                {
                    XLabel =
                        index <= 0
                            ? Patterns.TextResources.e9BdBjhMTt(244)
                            : Patterns.TextResources.e9BdBjhMTt(238),
                    YValue = counts[index],
                    YLabel = counts[index].ToString()
                });
            }

            return results;
        }

        /// <summary>
        /// Splits rows in two by whether the first number appears in the string from resource 326.
        /// </summary>
        private List<SChartResultData> CountDefinedSet(List<CLottDataItem> lotteryItems)
        {
            // 初始化分区个数
            List<int> counts = Enumerable.Range(0, 2).Select(x => 0).ToList();

            // 获取来自下拉菜单的选项
            zalvaVia.App.IndexSumProject.AnalyPositionItem.Name.ToString();

            // 判断此次游戏的第一个号码是否在集合中，最终统计
            foreach (var item in lotteryItems)
            {
                string definedSet = Patterns.TextResources.e9BdBjhMTt(326);
                // Membership is a substring test on the number's decimal text, so a number matches
                // wherever its digits occur anywhere in that string.
                int index = definedSet.Contains(item.LottNumb.First().ToString()) ? 0 : 1;
                counts[index]++;
            }

            // 存入返回数据对象
            List<SChartResultData> results = new List<SChartResultData>();
            // Bucket 0 (found) is labelled with resource 256 and bucket 1 (not found) with
            // resource 250.
            for (int index = 0; index < counts.Count; index++)
            {
                // 添加返回数据
                results.Add(new SChartResultData()
                {
                    XLabel = index <= 0
                        ? Patterns.TextResources.e9BdBjhMTt(256)
                        : Patterns.TextResources.e9BdBjhMTt(250),
                    YValue = counts[index],
                    YLabel = counts[index].ToString()
                });
            }

            return results;
        }

        /// <summary>
        /// Buckets rows by the first number's remainder modulo 3 into three buckets labelled 0, 1
        /// and 2.
        /// </summary>
        private List<SChartResultData> CountModThree(List<CLottDataItem> lotteryItems)
        {
            // 初始化分区个数
            List<int> counts = Enumerable.Range(0, 3).Select(x => 0).ToList();

            // 取余需要的除数
            int divisor = 3;
            int index = 0;

            // 将此次游戏的第一个号码取余，判断被分在哪个区，最终统计
            for (int i1 = 0; i1 < lotteryItems.Count; i1++)
            {
                // For example, a first number of 5 gives 5 % 3 = 2 and lands in bucket 2.
                index = lotteryItems[i1].LottNumb.First() % divisor;

                counts[index]++;
            }

            // 存入返回数据对象
            List<SChartResultData> results = new List<SChartResultData>();
            for (int labelIndex = 0; labelIndex < counts.Count; labelIndex++)
            {
                // 添加返回数据
                results.Add(new SChartResultData()
                {
                    XLabel = labelIndex.ToString(),
                    YValue = counts[labelIndex],
                    YLabel = counts[labelIndex].ToString()
                });
            }

            return results;
        }

        /// <summary>
        /// Like CountModThree but with a divisor of 4 or 5 chosen from the item name, giving that
        /// many buckets.
        /// </summary>
        private List<SChartResultData> CountModulo(List<CLottDataItem> lotteryItems)
        {
            // 默认 5 分区
            int divisor = 5;

            string itemName = zalvaVia.App.IndexSumProject.AnalyPositionItem.Name.ToString();
            // Resource 262 is checked first, so a name containing both substrings gets divisor 4;
            // a name with neither keeps the default 5.
            if (itemName.Contains(Patterns.TextResources.e9BdBjhMTt(262)))
            {
                divisor = 4;
            }
            else if (itemName.Contains(Patterns.TextResources.e9BdBjhMTt(274)))
            {
                divisor = 5;
            }

            // 将号码按取余结果分在不同的区间，统计
            List<int> counts = Enumerable.Range(0, divisor).Select(x => 0).ToList();

            int index = 0;
            for (int i1 = 0; i1 < lotteryItems.Count; i1++)
            {
                // For example, with divisor 4 a first number of 6 gives 6 % 4 = 2 and lands in
                // bucket 2.
                index = lotteryItems[i1].LottNumb.First() % divisor;

                counts[index]++;
            }

            // 存入返回数据对象
            List<SChartResultData> results = new List<SChartResultData>();
            for (int labelIndex = 0; labelIndex < counts.Count; labelIndex++)
            {
                // 添加返回数据
                results.Add(new SChartResultData()
                {
                    XLabel = labelIndex.ToString(),
                    YValue = counts[labelIndex],
                    YLabel = counts[labelIndex].ToString()
                });
            }

            return results;
        }

        /// <summary>
        /// Buckets rows by the spread between their largest and smallest number into six buckets
        /// labelled 0 to 5.
        /// </summary>
        private List<SChartResultData> CountSpan(List<CLottDataItem> lotteryItems)
        {
            // 初始化分区个数
            List<int> counts = Enumerable.Range(0, 6).Select(x => 0).ToList();

            int span;
            for (int i1 = 0; i1 < lotteryItems.Count; i1++)
            {
                // 将此次游戏数据的最大值减去最小值进行判断
                span = lotteryItems[i1].LottNumb.Max() - lotteryItems[i1].LottNumb.Min();

                // The span indexes the list directly, so only spans 0 through 5 have a bucket; a
                // larger span throws ArgumentOutOfRangeException.
                counts[span]++;
            }

            // 存入返回数据对象
            List<SChartResultData> results = new List<SChartResultData>();
            for (int index = 0; index < counts.Count; index++)
            {
                // 添加返回数据
                results.Add(new SChartResultData()
                {
                    XLabel = index.ToString(),
                    YValue = counts[index],
                    YLabel = counts[index].ToString()
                });
            }

            return results;
        }

        /// <summary>
        /// Buckets rows by the sum of their numbers, one bucket per possible sum from the first
        /// row's number count upward.
        /// </summary>
        private List<SChartResultData> CountSum(List<CLottDataItem> lotteryItems)
        {
            // 初始化分区个数
            List<int> counts = Enumerable.Range(0, lotteryItems.First().LottNumb.Count * 6 + 1)
                .Select(x => 0)
                .ToList();

            int sum;
            for (int i1 = 0; i1 < lotteryItems.Count; i1++)
            {
                // 将此次游戏数据求和，判断被分在哪个区
                sum = lotteryItems[i1].LottNumb.Sum();

                // The sum is the bucket index, e.g. 2,3,5 increments bucket 10.
                counts[sum]++;
            }

            // 存入返回数据对象
            List<SChartResultData> results = new List<SChartResultData>();
            // Starting at n drops the buckets below n, so with three numbers the chart shows sums
            // 3 to 18, sixteen bars.
            for (int index = lotteryItems.First().LottNumb.Count; index < counts.Count; index++)
            {
                // 添加返回数据
                results.Add(new SChartResultData()
                {
                    XLabel = index.ToString(),
                    YValue = counts[index],
                    YLabel = counts[index].ToString()
                });
            }

            return results;
        }

        /// <summary>
        /// Buckets rows by the last decimal digit of their sum into ten buckets labelled 0 to 9.
        /// </summary>
        private List<SChartResultData> CountSumTail(List<CLottDataItem> lotteryItems)
        {
            // 初始化分区个数
            List<int> counts = Enumerable.Range(0, 10).Select(x => 0).ToList();

            // 将数据遍历，求出“之和的个位数”
            int tail;
            int sum;
            for (int i1 = 0; i1 < lotteryItems.Count; i1++)
            {
                sum = lotteryItems[i1].LottNumb.Sum();
                // Takes the final character of the sum's text, e.g. a sum of 17 becomes "17", then
                // '7', then 7; for non-negative sums this equals sum % 10.
                tail = int.Parse(sum.ToString().Last().ToString());

                counts[tail]++;
            }

            // 存入返回数据对象
            List<SChartResultData> results = new List<SChartResultData>();
            // All ten digits are returned even when their count is zero, so the chart always has
            // ten bars.
            for (int index = 0; index < counts.Count; index++)
            {
                // 添加返回数据
                results.Add(new SChartResultData()
                {
                    XLabel = index.ToString(),
                    YValue = counts[index],
                    YLabel = counts[index].ToString()
                });
            }

            return results;
        }

        #endregion
    }
}
