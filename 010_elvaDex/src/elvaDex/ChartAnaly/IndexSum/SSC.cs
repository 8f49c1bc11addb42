/*
 * Counts how often each outcome of a chosen lottery feature occurs over a recent window of draws
 * and returns the counts as chart points. Start takes draws from App.AppCoreProject.LotteryData,
 * trims them to the analysed positions, and dispatches on the selected group to one counting
 * method. Each counting method fills a fixed list of buckets and turns each bucket into an
 * SChartResultData with the count as YValue and as YLabel. Several methods also read
 * App.IndexSumProject.AnalyPositionItem.Name, so the selected item decides both which digits
 * arrive and how they are bucketed. Start can then reorder the points by count before wrapping
 * them with the issue range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zenleNo.Classs;
using zalvaVia;
using zalvaVia.ClassTypes;
using zenleNo.SSC.Enums;
using zenleNo;
using lanleTor;

namespace elvaDex.ChartAnaly.IndexSum
{
    using zalvaVia.ClassTypes;
    using zenleNo.SSC.Enums;

    /// <summary>
    /// Holds no state of its own; every call to Start reads the current App.IndexSumProject
    /// settings afresh.
    /// </summary>
    internal class SSC
    {
        /// <summary>
        /// Builds one chart result for the current settings; the group selection decides which
        /// counter runs.
        /// </summary>
        internal SChartAnalyResult Start()
        {
            // Converts the selected item name into the positions to keep from each draw; HeZhi and
            // XinTai also rely on how many positions this yields.
            var analysisPosition = PublicExtendedFun.ToAnalyPosition(App.IndexSumProject.AnalyPositionItem.Name);
            // Start index of the window: it takes SumDataCount draws that end DelayDataCount draws
            // before the newest. For example, 100 draws with SumDataCount 30 and DelayDataCount 5
            // give start 65, so draws 65 to 94 are counted and the last five are skipped.
            int cyclePosition = App.AppCoreProject.LotteryData.Count - (App.IndexSumProject.SumDataCount + App.IndexSumProject.DelayDataCount);
            var sourceData = ExtendedFun.FormatLottData(App.AppCoreProject.LotteryData.GetRange(cyclePosition, App.IndexSumProject.SumDataCount), analysisPosition, 7);
            // First and Last throw on an empty sequence, so the window must hold at least one
            // draw.
            string lottIssueMin = sourceData.First().LottIssue;
            string lottIssueMax = sourceData.Last().LottIssue;
            var resultData = new List<SChartResultData>();
            // A group with no matching case leaves resultData as the empty list created above.
            switch ((EChoiceItemList_Group)App.IndexSumProject.AnalyPositionItem.GroupItem.GroupName)
            {
                case EChoiceItemList_Group.DinWeiDan:
                    resultData = DinWeiDan(sourceData);
                    break;
                case EChoiceItemList_Group.DaXiaoDin:
                    resultData = DaXiaoDin(sourceData);
                    break;
                case EChoiceItemList_Group.DaXiaoHei:
                    resultData = DaXiaoHei(sourceData);
                    break;
                case EChoiceItemList_Group.DaXiaoWei:
                    resultData = DaXiaoWei(sourceData);
                    break;
                case EChoiceItemList_Group.DanShuangDin:
                    resultData = DanShuangDin(sourceData);
                    break;
                case EChoiceItemList_Group.DanShuangHei:
                    resultData = DanShuangHei(sourceData);
                    break;
                case EChoiceItemList_Group.ZhiHeDin:
                    resultData = ZhiHeDin(sourceData);
                    break;
                case EChoiceItemList_Group.ZhiHeWei:
                    resultData = ZhiHeWei(sourceData);
                    break;
                case EChoiceItemList_Group.HeWei:
                    resultData = HeWei(sourceData);
                    break;
                case EChoiceItemList_Group.HeZhi:
                    resultData = HeZhi(sourceData);
                    break;
                case EChoiceItemList_Group.LongHu:
                    resultData = LongHu(sourceData);
                    break;
                case EChoiceItemList_Group.XinTai:
                    resultData = XinTai(sourceData);
                    break;
                case EChoiceItemList_Group.KuaDou:
                    resultData = KuaDou(sourceData);
                    break;
                case EChoiceItemList_Group.LouSou:
                    resultData = LouSou(sourceData);
                    break;
                case EChoiceItemList_Group.RuShou:
                    resultData = RuShou(sourceData);
                    break;
                case EChoiceItemList_Group.HeWeiRuShou:
                    resultData = HeWeiRuShou(sourceData);
                    break;
                case EChoiceItemList_Group.ZhuenZhi:
                    resultData = ZhuenZhi(sourceData);
                    break;
                case EChoiceItemList_Group.JiZhi:
                    resultData = JiZhi(sourceData);
                    break;
                case EChoiceItemList_Group.WeiJiHe:
                    resultData = WeiJiHe(sourceData);
                    break;
                case EChoiceItemList_Group.HeBian:
                    resultData = HeBian(sourceData);
                    break;
                case EChoiceItemList_Group.ChaBian:
                    resultData = ChaBian(sourceData);
                    break;
            }
            // ColdHeat puts the least frequent outcomes first, and OrderBy keeps ties in bucket
            // order; Number keeps the order the counter produced.
            switch (App.IndexSumProject.DataSort)
            {
                case zenleNo.Enums.EDataSost.ColdHeat:
                    resultData = resultData.OrderBy(a => a.YValue).ToList();
                    break;
                case zenleNo.Enums.EDataSost.Number:

                    break;
            }

            // Title, issue range and points travel together; Error is left null on this path.
            var result = new SChartAnalyResult
            {
                Title = PublicExtendedFun.ToDescription(App.IndexSumProject.AnalyPositionItem.Name),
                StartIssue = lottIssueMin,
                LastIssue = lottIssueMax,
                ResultData = resultData,
                Error = null
            };
            return result;
        }

        //定位胆 0~9
        private List<SChartResultData> DinWeiDan(List<CLottDataItem> sourceData)
        {
            // Ten buckets, indexed by the digit itself, so the first kept number must lie between
            // 0 and 9.
            var data = Enumerable.Range(0, 10).Select(a => 0).ToList();
            for (int x = 0; x < sourceData.Count; x++)
            {
                // Only the first kept number of each draw is counted; a draw starting with 7
                // increments bucket 7.
                data[sourceData[x].LottNumb[0]]++;
            }
            var resultData = new List<SChartResultData>();
            for (int x = 0; x < data.Count; x++)
            {
                resultData.Add(new SChartResultData
                {
                    XLabel = x.ToString(),
                    YValue = data[x],
                    YLabel = $"{data[x]}"
                });
            }
            return resultData;
        }

        //大小定位胆 0~9
        private List<SChartResultData> DaXiaoDin(List<CLottDataItem> sourceData)
        {
            // Bucket 0 is 小 and bucket 1 is 大; the labels in the loop below depend on this order.
            var data = Enumerable.Range(0, 2).Select(a => 0).ToList();
            foreach (var item in sourceData)
            {
                int dataIndex;
                // Only the first kept number decides: 0 to 4 is 小, 5 to 9 is 大.
                if (item.LottNumb.First() < 5)
                    dataIndex = 0;
                else
                    dataIndex = 1;
                data[dataIndex]++;
            }
            var resultData = new List<SChartResultData>();
            for (int x = 0; x < data.Count; x++)
            {
                resultData.Add(new SChartResultData
                {
                    XLabel = x <= 0 ? "小" : "大",
                    YValue = data[x],
                    YLabel = $"{data[x]}"
                });
            }
            return resultData;
        }

        //大小黑 0~9
        private List<SChartResultData> DaXiaoHei(List<CLottDataItem> sourceData)
        {
            // The split point for the sum depends on which position count the item name carries.
            var choiceItem = App.IndexSumProject.AnalyPositionItem.Name.ToString();
            // If the name matches none of the four patterns the boundary stays -1, and every draw
            // then falls into 大.
            int boundary = -1;
            if (choiceItem.Contains("ErXin"))
                boundary = 10;
            else if (choiceItem.Contains("SanXin"))
                boundary = 14;
            else if (choiceItem.Contains("SiXin"))
                boundary = 19;
            else if (choiceItem.Contains("WuXin"))
                boundary = 23;
            var data = Enumerable.Range(0, 2).Select(a => 0).ToList();
            foreach (var item in sourceData)
            {
                int dataIndex;
                // A sum below the boundary is 小; for a name containing SanXin, a sum of 13 is 小
                // and 14 is 大.
                if (item.LottNumb.Sum() < boundary)
                    dataIndex = 0;
                else
                    dataIndex = 1;
                data[dataIndex]++;
            }
            var resultData = new List<SChartResultData>();
            for (int x = 0; x < data.Count; x++)
            {
                resultData.Add(new SChartResultData
                {
                    XLabel = x <= 0 ? "小" : "大",
                    YValue = data[x],
                    YLabel = $"{data[x]}"
                });
            }
            return resultData;
        }

        //大小微 0~9
        private List<SChartResultData> DaXiaoWei(List<CLottDataItem> sourceData)
        {
            var data = Enumerable.Range(0, 2).Select(a => 0).ToList();
            foreach (var item in sourceData)
            {
                int dataIndex;
                // Takes the last decimal digit of the sum: a sum of 17 gives 7 and counts as 大, a
                // sum of 4 counts as 小.
                if (int.Parse(item.LottNumb.Sum().ToString().Last().ToString()) < 5)
                    dataIndex = 0;
                else
                    dataIndex = 1;
                data[dataIndex]++;
            }
            var resultData = new List<SChartResultData>();
            for (int x = 0; x < data.Count; x++)
            {
                resultData.Add(new SChartResultData
                {
                    XLabel = x <= 0 ? "小" : "大",
                    YValue = data[x],
                    YLabel = $"{data[x]}"
                });
            }
            return resultData;
        }

        //单双定位胆 0~9
        private List<SChartResultData> DanShuangDin(List<CLottDataItem> sourceData)
        {
            var data = Enumerable.Range(0, 2).Select(a => 0).ToList();
            foreach (var item in sourceData)
            {
                // Even first numbers go to bucket 0, which is labelled 双, and odd ones to bucket
                // 1, labelled 单.
                var dataIndex = item.LottNumb.First() % 2 == 0 ? 0 : 1;
                data[dataIndex]++;
            }
            var resultData = new List<SChartResultData>();
            for (int x = 0; x < data.Count; x++)
            {
                resultData.Add(new SChartResultData
                {
                    XLabel = x <= 0 ? "双" : "单",
                    YValue = data[x],
                    YLabel = $"{data[x]}"
                });
            }
            return resultData;
        }

        //单双黑 0~9
        private List<SChartResultData> DanShuangHei(List<CLottDataItem> sourceData)
        {
            var data = Enumerable.Range(0, 2).Select(a => 0).ToList();
            foreach (var item in sourceData)
            {
                // Same split as DanShuangDin but on the sum of all kept numbers, so 3+4+6=13
                // counts as 单.
                var dataIndex = item.LottNumb.Sum() % 2 == 0 ? 0 : 1;
                data[dataIndex]++;
            }
            var resultData = new List<SChartResultData>();
            for (int x = 0; x < data.Count; x++)
            {
                resultData.Add(new SChartResultData
                {
                    XLabel = x <= 0 ? "双" : "单",
                    YValue = data[x],
                    YLabel = $"{data[x]}"
                });
            }
            return resultData;
        }

        //质合定位胆 0~9
        private List<SChartResultData> ZhiHeDin(List<CLottDataItem> sourceData)
        {
            var data = Enumerable.Range(0, 2).Select(a => 0).ToList();
            foreach (var item in sourceData)
            {
                // The digit is turned into a string and looked up as a substring of the list, so
                // single digits 1, 2, 3, 5 and 7 go to bucket 0 (质) and 0, 4, 6, 8 and 9 go to
                // bucket 1 (合).
                var dataIndex = "1,2,3,5,7".Contains(item.LottNumb.First().ToString()) ? 0 : 1;
                data[dataIndex]++;
            }
            var resultData = new List<SChartResultData>();
            for (int x = 0; x < data.Count; x++)
            {
                resultData.Add(new SChartResultData
                {
                    XLabel = x <= 0 ? "质" : "合",
                    YValue = data[x],
                    YLabel = $"{data[x]}"
                });
            }
            return resultData;
        }

        //质合微 0~9
        private List<SChartResultData> ZhiHeWei(List<CLottDataItem> sourceData)
        {
            var data = Enumerable.Range(0, 2).Select(a => 0).ToList();
            foreach (var item in sourceData)
            {
                // The key is the last digit of the sum, so a sum of 15 is looked up as "5" and
                // counts as 质.
                var dataKey = item.LottNumb.Sum().ToString().Last().ToString();
                var dataIndex = "1,2,3,5,7".Contains(dataKey) ? 0 : 1;
                data[dataIndex]++;
            }
            var resultData = new List<SChartResultData>();
            for (int x = 0; x < data.Count; x++)
            {
                resultData.Add(new SChartResultData
                {
                    XLabel = x <= 0 ? "质" : "合",
                    YValue = data[x],
                    YLabel = $"{data[x]}"
                });
            }
            return resultData;
        }

        //和微 0~9
        private List<SChartResultData> HeWei(List<CLottDataItem> sourceData)
        {
            var data = Enumerable.Range(0, 10).Select(a => 0).ToList();
            for (int x = 0; x < sourceData.Count; x++)
            {
                // Buckets are indexed by the last digit of the sum: a sum of 23 increments bucket
                // 3.
                var value = sourceData[x].LottNumb.Sum();
                var dataIndex = int.Parse(value.ToString().Last().ToString());
                data[dataIndex]++;
            }
            var resultData = new List<SChartResultData>();
            for (int x = 0; x < data.Count; x++)
            {
                resultData.Add(new SChartResultData
                {
                    XLabel = x.ToString(),
                    YValue = data[x],
                    YLabel = $"{data[x]}"
                });
            }
            return resultData;
        }

        //和值 0~27
        private List<SChartResultData> HeZhi(List<CLottDataItem> sourceData)
        {
            // One bucket for every possible sum, sized from the length of the first draw: three
            // numbers give 3*9+1 = 28 buckets for sums 0 to 27. Every draw must have the same
            // length and digits 0 to 9 for the sum to index safely.
            var data = Enumerable.Range(0, sourceData.First().LottNumb.Count * 9 + 1).Select(a => 0).ToList();
            for (int x = 0; x < sourceData.Count; x++)
            {
                // The sum itself is the index, so draw [4,9,2] increments bucket 15.
                var dataIndex = sourceData[x].LottNumb.Sum();
                data[dataIndex]++;
            }
            var resultData = new List<SChartResultData>();
            for (int x = 0; x < data.Count; x++)
            {
                resultData.Add(new SChartResultData
                {
                    XLabel = x.ToString(),
                    YValue = data[x],
                    YLabel = $"{data[x]}"
                });
            }
            return resultData;
        }

        //龙虎
        private List<SChartResultData> LongHu(List<CLottDataItem> sourceData)
        {
            // Three buckets matching the keys array: equal first two numbers go to "和", first
            // smaller to "虎", first larger to "龙".
            var data = Enumerable.Range(0, 3).Select(a => 0).ToList();
            int a, b;
            int dataIndex = 0;
            for (int x = 0; x < sourceData.Count; x++)
            {
                // Only the first two kept numbers are compared; any further numbers do not affect
                // the bucket.
                a = sourceData[x].LottNumb[0];
                b = sourceData[x].LottNumb[1];
                if (a > b)
                    dataIndex = 2;
                else if (a < b)
                    dataIndex = 1;
                else
                    dataIndex = 0;
                data[dataIndex]++;
            }
            var resultData = new List<SChartResultData>();
            var keys = new[] { "和", "虎", "龙" };
            for (int x = 0; x < data.Count; x++)
            {
                resultData.Add(new SChartResultData
                {
                    XLabel = keys[x],
                    YValue = data[x],
                    YLabel = $"{data[x]}"
                });
            }
            return resultData;
        }

        //幸运彩
        private List<SChartResultData> XinTai(List<CLottDataItem> sourceData)
        {
            // The item name picks the digit set passed per position to the value-group call and
            // also the rule that encodes each draw.
            var choiceItem = App.IndexSumProject.AnalyPositionItem.Name.ToString();
            ICpApi cpApi = new CpApi();
            string singleType = "";
            if (choiceItem.Contains("DaXiao"))
                singleType = "1,2,3,5,7";
            else if (choiceItem.Contains("DanShuang"))
                singleType = "3,4,5,7";
            else if (choiceItem.Contains("ZiHe"))
                singleType = "0,1,2,3,4";
            var cyclePosition = 0;
            var analysisPosition = App.IndexSumProject.AnalyPositionItem;
            // Builds one copy of singleType per analysed position, so three positions produce a
            // three-element list for GetValueGroup.
            var range = Enumerable.Range(cyclePosition, PublicExtendedFun.ToAnalyPosition(analysisPosition.Name).Count).Select(a => singleType).ToList();
            // The returned groups become the dictionary keys, and each key becomes a chart point
            // in the dictionary's enumeration order, including keys that stay at zero.
            var multValue = cpApi.GetValueGroup(range);
            var sumValue = new Dictionary<string, int>();
            // Dictionary.Add throws on a duplicate key, so the groups returned here must be
            // distinct.
            multValue.ForEach(a => { sumValue.Add(a, 0); });
            if (choiceItem.Contains("DaXiao"))
            {
                foreach (var item in sourceData)
                {
                    // Encodes each kept number as "1" when it is 5 or more and "0" otherwise, so
                    // [7,2,5] becomes "101".
                    var key = string.Join("", item.LottNumb.Select(a => a >= 5 ? "1" : "0"));
                    // Draws whose encoded pattern is not among the keys are skipped rather than
                    // added.
                    if (sumValue.Keys.Contains(key))
                    {
                        sumValue[key] += 1;
                    }
                }
            }
            else if (choiceItem.Contains("DanShuang"))
            {
                foreach (var item in sourceData)
                {
                    // Here "1" marks an even number, so [7,2,5] becomes "010".
                    var key = string.Join("", item.LottNumb.Select(a => a % 2 == 0 ? "1" : "0"));
                    if (sumValue.Keys.Contains(key))
                    {
                        sumValue[key] += 1;
                    }
                }
            }
            else if (choiceItem.Contains("ZiHe"))
            {
                foreach (var item in sourceData)
                {
                    // "1" marks a number found in the 质 list used elsewhere in this class, so
                    // [7,4,0] becomes "100".
                    var key = string.Join("", item.LottNumb.Select(a => "1,2,3,5,7".Contains(a.ToString()) ? "1" : "0"));
                    if (sumValue.Keys.Contains(key))
                    {
                        sumValue[key] += 1;
                    }
                }
            }
            var resultData = new List<SChartResultData>();
            foreach (var keyValuePair in sumValue)
            {
                resultData.Add(new SChartResultData
                {
                    XLabel = keyValuePair.Key,
                    YValue = keyValuePair.Value,
                    YLabel = $"{keyValuePair.Value}"
                });
            }
            return resultData;
        }

        //跨度 0~9
        private List<SChartResultData> KuaDou(List<CLottDataItem> sourceData)
        {
            // The span of digits 0 to 9 is also 0 to 9, so ten buckets suffice.
            var data = Enumerable.Range(0, 10).Select(a => 0).ToList();
            for (int x = 0; x < sourceData.Count; x++)
            {
                // Largest kept number minus smallest: [2,8,5] gives 6.
                var dataIndex = sourceData[x].LottNumb.Max() - sourceData[x].LottNumb.Min();
                data[dataIndex]++;
            }
            var resultData = new List<SChartResultData>();
            for (int x = 0; x < data.Count; x++)
            {
                resultData.Add(new SChartResultData
                {
                    XLabel = x.ToString(),
                    YValue = data[x],
                    YLabel = $"{data[x]}"
                });
            }
            return resultData;
        }

        //漏痩 0~2
        private List<SChartResultData> LouSou(List<CLottDataItem> sourceData)
        {
            // Three buckets for the remainders of a division by 3.
            var data = Enumerable.Range(0, 3).Select(a => 0).ToList();
            int divisor = 3;
            int dataIndex = 0;
            for (int x = 0; x < sourceData.Count; x++)
            {
                // First number mod 3: 0, 3, 6 and 9 go to bucket 0, 1, 4 and 7 to bucket 1, and 2,
                // 5 and 8 to bucket 2.
                dataIndex = sourceData[x].LottNumb.First() % divisor;
                data[dataIndex]++;
            }
            var resultData = new List<SChartResultData>();
            for (int x = 0; x < data.Count; x++)
            {
                resultData.Add(new SChartResultData
                {
                    XLabel = x.ToString(),
                    YValue = data[x],
                    YLabel = $"{data[x]}"
                });
            }
            return resultData;
        }

        //如手 0~4
        private List<SChartResultData> RuShou(List<CLottDataItem> sourceData)
        {
            // Defaults to 5 and changes only when the name contains RuSi; the bucket count below
            // equals the divisor.
            var divisor = 5;
            var choiceItem = App.IndexSumProject.AnalyPositionItem.Name.ToString();
            if (choiceItem.Contains("RuSi"))
                divisor = 4;
            else if (choiceItem.Contains("RuWu"))
                divisor = 5;
            var data = Enumerable.Range(0, divisor).Select(a => 0).ToList();
            var dataIndex = 0;
            for (int x = 0; x < sourceData.Count; x++)
            {
                // First number mod the divisor: with divisor 4, a first number of 7 lands in
                // bucket 3.
                dataIndex = sourceData[x].LottNumb.First() % divisor;
                data[dataIndex]++;
            }
            var resultData = new List<SChartResultData>();
            for (int x = 0; x < data.Count; x++)
            {
                resultData.Add(new SChartResultData
                {
                    XLabel = x.ToString(),
                    YValue = data[x],
                    YLabel = $"{data[x]}"
                });
            }
            return resultData;
        }

        //合位的如手
        private List<SChartResultData> HeWeiRuShou(List<CLottDataItem> sourceData)
        {
            // Like RuShou, but RuSan is also recognised; any other name keeps divisor 5.
            var divisor = 5;
            var choiceItem = App.IndexSumProject.AnalyPositionItem.Name.ToString();
            if (choiceItem.Contains("RuSan"))
                divisor = 3;
            else if (choiceItem.Contains("RuSi"))
                divisor = 4;
            else if (choiceItem.Contains("RuWu"))
                divisor = 5;
            var data = Enumerable.Range(0, divisor).Select(a => 0).ToList();
            var dataIndex = 0;
            for (int x = 0; x < sourceData.Count; x++)
            {
                // Last digit of the sum, then mod the divisor: a sum of 18 gives 8, and with
                // divisor 3 that is bucket 2.
                dataIndex = int.Parse(sourceData[x].LottNumb.Sum().ToString().Last().ToString()) % divisor;
                data[dataIndex]++;
            }
            var resultData = new List<SChartResultData>();
            for (int x = 0; x < data.Count; x++)
            {
                resultData.Add(new SChartResultData
                {
                    XLabel = x.ToString(),
                    YValue = data[x],
                    YLabel = $"{data[x]}"
                });
            }
            return resultData;
        }

        //转值 0~9
        private List<SChartResultData> ZhuenZhi(List<CLottDataItem> sourceData)
        {
            var data = Enumerable.Range(0, 10).Select(a => 0).ToList();
            for (int x = 0; x < sourceData.Count; x++)
            {
                // Mean of the kept numbers rounded half away from zero: [1,2,2] gives 5/3 = 1.67,
                // rounded to 2, and [1,2] gives 1.5, also rounded to 2. Adding 0.0 forces
                // floating-point division.
                var value = (int)Math.Round(sourceData[x].LottNumb.Sum() / (sourceData[x].LottNumb.Count + 0.0), 0, MidpointRounding.AwayFromZero);
                // The mean of digits 0 to 9 rounds into 0 to 9, matching the ten buckets.
                data[value]++;
            }
            var resultData = new List<SChartResultData>();
            for (int x = 0; x < data.Count; x++)
            {
                resultData.Add(new SChartResultData
                {
                    XLabel = x.ToString(),
                    YValue = data[x],
                    YLabel = $"{data[x]}"
                });
            }
            return resultData;
        }

        //极值 0~9
        private List<SChartResultData> JiZhi(List<CLottDataItem> sourceData)
        {
            var data = Enumerable.Range(0, 10).Select(a => 0).ToList();
            var choiceItem = App.IndexSumProject.AnalyPositionItem;
            // DaZhi counts the largest kept number and XaoZhi the smallest; a name with neither
            // leaves all ten buckets at zero.
            if (choiceItem.Name.ToString().Contains("DaZhi"))
            {
                for (int x = 0; x < sourceData.Count; x++)
                {
                    var dataIndex = sourceData[x].LottNumb.Max();
                    data[dataIndex]++;
                }
            }
            else if (choiceItem.Name.ToString().Contains("XaoZhi"))
            {
                for (int x = 0; x < sourceData.Count; x++)
                {
                    var dataIndex = sourceData[x].LottNumb.Min();
                    data[dataIndex]++;
                }
            }
            var resultData = new List<SChartResultData>();
            for (int x = 0; x < data.Count; x++)
            {
                resultData.Add(new SChartResultData
                {
                    XLabel = x.ToString(),
                    YValue = data[x],
                    YLabel = $"{data[x]}"
                });
            }
            return resultData;
        }

        //尾积合值 0~9
        private List<SChartResultData> WeiJiHe(List<CLottDataItem> sourceData)
        {
            var data = Enumerable.Range(0, 10).Select(a => 0).ToList();
            var choiceItem = App.IndexSumProject.AnalyPositionItem;
            // Both branches build a position-weighted sum and keep its last digit; the name
            // decides the direction of the weights.
            if (choiceItem.Name.ToString().Contains("Zhen"))
            {
                foreach (var iterm in sourceData)
                {
                    int value = 0;
                    for (int x = 0; x < iterm.LottNumb.Count; x++)
                    {
                        // Weights run 1, 2, 3 from the left: [3,1,4] gives 3+2+12 = 17, so bucket
                        // 7.
                        value = value + (iterm.LottNumb[x] * (x + 1));
                    }
                    var key = value.ToString().Last();
                    var dataIndex = int.Parse(key.ToString());
                    data[dataIndex]++;
                }
            }
            else
            {
                foreach (var iterm in sourceData)
                {
                    int value = 0;
                    var unit = iterm.LottNumb.Count;
                    for (int x = 0; x < unit; x++)
                    {
                        // Weights run n down to 1 from the left: [3,1,4] gives 9+2+4 = 15, so
                        // bucket 5.
                        value = value + (iterm.LottNumb[x] * (unit + 1 - (x + 1)));
                    }
                    var key = value.ToString().Last();
                    var dataIndex = int.Parse(key.ToString());
                    data[dataIndex]++;
                }
            }

            var resultData = new List<SChartResultData>();
            for (int x = 0; x < data.Count; x++)
            {
                resultData.Add(new SChartResultData
                {
                    XLabel = x.ToString(),
                    YValue = data[x],
                    YLabel = $"{data[x]}"
                });
            }
            return resultData;
        }

        //合边值 0~9
        private List<SChartResultData> HeBian(List<CLottDataItem> sourceData)
        {
            var data = Enumerable.Range(0, 10).Select(a => 0).ToList();
            var value = 0;
            var dataIndex = 0;
            for (int x = 0; x < sourceData.Count; x++)
            {
                // Sum of the first and second numbers; the next line adds the sum of the second
                // and third numbers.
                value = sourceData[x].LottNumb[0] + sourceData[x].LottNumb[1];
                var unit = sourceData[x].LottNumb[1] + sourceData[x].LottNumb[2];
                // The middle number is counted twice: [3,4,5] gives 7+9 = 16, and its last digit 6
                // picks the bucket.
                var unzip = value + unit;
                dataIndex = int.Parse(unzip.ToString().Last().ToString());
                data[dataIndex]++;
            }
            var resultData = new List<SChartResultData>();
            for (int x = 0; x < data.Count; x++)
            {
                resultData.Add(new SChartResultData
                {
                    XLabel = x.ToString(),
                    YValue = data[x],
                    YLabel = $"{data[x]}"
                });
            }
            return resultData;
        }

        //差边值 0~9
        private List<SChartResultData> ChaBian(List<CLottDataItem> sourceData)
        {
            var data = Enumerable.Range(0, 10).Select(a => 0).ToList();
            var dataIndex = 0;
            for (int x = 0; x < sourceData.Count; x++)
            {
                // Difference of the first two numbers taken mod 10 by adding 10 when the first is
                // smaller, so the result stays in 0 to 9; the next line does the same for the
                // second and third numbers.
                var unit = sourceData[x].LottNumb[0] < sourceData[x].LottNumb[1] ? ((sourceData[x].LottNumb[0] + 10) - sourceData[x].LottNumb[1]) : (sourceData[x].LottNumb[0] - sourceData[x].LottNumb[1]);
                var zip = sourceData[x].LottNumb[1] < sourceData[x].LottNumb[2] ? ((sourceData[x].LottNumb[1] + 10) - sourceData[x].LottNumb[2]) : (sourceData[x].LottNumb[1] - sourceData[x].LottNumb[2]);
                // Absolute gap between the two differences: [2,7,4] gives 2+10-7 = 5 and 7-4 = 3,
                // so bucket 2. Both inputs lie in 0 to 9, so the gap does too.
                var unzip = Math.Abs(unit - zip);
                dataIndex = int.Parse(unzip.ToString());
                data[dataIndex]++;
            }
            var resultData = new List<SChartResultData>();
            for (int x = 0; x < data.Count; x++)
            {
                resultData.Add(new SChartResultData
                {
                    XLabel = x.ToString(),
                    YValue = data[x],
                    YLabel = $"{data[x]}"
                });
            }
            return resultData;
        }
    }
}
