/*
 * Builds per-bucket counts of lottery draws for a chart. Start cuts a window of draws out of the
 * application's lottery data using the IndexSumProject settings, formats it, and hands it to one
 * counting method chosen by the analysis group. Each counting method sorts every draw into a fixed
 * set of buckets and returns one SChartResultData per bucket: XLabel names the bucket, YValue
 * holds the count and YLabel holds the count as text. Start then optionally reorders the buckets
 * and wraps them with the title and the first and last issue numbers. The settings are only read
 * here, never written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zenleNo;
using zalvaVia;
using zenleNo.Classs;
using zalvaVia.ClassTypes;
using zenleNo.Structs;
using zenleNo.Enums;
using System.Windows;
using lanleTor;
using EChoiceItemList_Group = zenleNo.KL10.Enums.EChoiceItemList_Group;

namespace elvaDex.ChartAnaly.IndexSum
{
    /// <summary>
    /// 图表分析【快乐十分】的计算引擎。
    /// </summary>
    class KL10
    {
        /// <summary>
        /// 开始计算，并返回分析结果。
        /// </summary>
        /// <returns>运行结果</returns>
        internal SChartAnalyResult Start()
        {
            List<int> analyPositionList;// 分析位置
            int startIndex;             // 需要计算的数据 启始 在App中的下表
            List<CLottDataItem> sourceData; // 需要计算的数据
            string startIssue;          // 启始期号
            string lastIssue;           // 结束期号
            List<SChartResultData> resultData = new List<SChartResultData>(); // 统计结果

            #region 1.需要计算判断的数据
            //----------------------------------------------------------------------------
            analyPositionList = PublicExtendedFun.ToAnalyPosition(App.IndexSumProject.AnalyPositionItem.Name);    // 转换分析位置

            // The window ends DelayDataCount draws before the newest draw, so the latest draws are
            // left out. For example, with 100 draws, SumDataCount 30 and DelayDataCount 5,
            // startIndex is 65 and draws 65 to 94 are used. If the two counts together exceed the
            // draw count, startIndex is negative and GetRange throws.
            startIndex = App.AppCoreProject.LotteryData.Count - 
                (App.IndexSumProject.SumDataCount + App.IndexSumProject.DelayDataCount);                            // 需要计算的数据 启始 在App中的下表

            // Only SumDataCount items are taken from startIndex, so the DelayDataCount newest
            // items stay outside the range.
            sourceData = elvaDex.ExtendedFun.FormatLottData(App.AppCoreProject.LotteryData.GetRange(               // 需要计算的数据
                startIndex,
                App.IndexSumProject.SumDataCount), analyPositionList, 7);

            // First and Last throw InvalidOperationException if the formatted list is empty, so at
            // least one draw must survive formatting.
            startIssue = sourceData.First().LottIssue;                  // 启始期号
            lastIssue = sourceData.Last().LottIssue;                    // 结束期号
            //----------------------------------------------------------------------------
            #endregion

            #region 2.开始统计算法
            //----------------------------------------------------------------------------
            switch ((EChoiceItemList_Group)App.IndexSumProject.AnalyPositionItem.GroupItem.GroupName)    // 根据分析项目确定统计方法
            {
                // The switch has no default branch, so a group not listed here leaves resultData
                // as the empty list created above.
                case EChoiceItemList_Group.DinWeiDan:resultData = DinWeiDan(sourceData); break;  
                case EChoiceItemList_Group.DaXiao:resultData = DaXiao(sourceData); break;                    // 分析项目-和值总数-大小
                case EChoiceItemList_Group.DanShuang:resultData = DanShuang(sourceData); break;                   // 分析项目-和值总数-单双
                case EChoiceItemList_Group.ZhiHe:resultData = ZhiHe(sourceData); break;                                   // 分析项目-和值总数-质合

                case EChoiceItemList_Group.LouSou:resultData = LouSou(sourceData); break;                 // 分析项目-和值尾数-输赢
                    
                case EChoiceItemList_Group.RuShou:resultData = RuShou(sourceData); break;                    // 分析项目-组合数-组三
                    
                case EChoiceItemList_Group.HeZhi:resultData = HeZhi(sourceData); break;                       // 分析项目-各位-和值
                case EChoiceItemList_Group.HeWei:resultData = HeWei(sourceData); break;                 // 分析项目-各位
                    
                case EChoiceItemList_Group.LongHu:resultData = LongHu(sourceData); break;                        // 分析项目-龙虎

            }
            //----------------------------------------------------------------------------
            #endregion

            #region 3.排序数据
            //----------------------------------------------------------------------------
            switch (App.IndexSumProject.DataSort)        // 排序数据
            {
                // Number keeps the buckets in the order the counting method built them, which is
                // the natural order of the bucket keys.
                case EDataSost.Number: break;
                case EDataSost.ColdHeat:    // 升序
                    // OrderBy is a stable sort, so buckets with equal counts keep their original
                    // relative order. The coldest, least frequent bucket comes first.
                    resultData = resultData.OrderBy(a=>a.YValue).ToList();
                    break;
            }
            #endregion

            #region 4.返回计算结果
            //----------------------------------------------------------------------------
            SChartAnalyResult result = new SChartAnalyResult();         // 返回计算结果
            result.Title = (App.IndexSumProject.AnalyPositionItem.Name).ToDescription();      // 分析标题
            result.StartIssue = startIssue;
            result.LastIssue = lastIssue;
            result.ResultData = resultData;
            // Error stays null on every path through this method, because any failure surfaces as
            // an exception instead.
            result.Error = null;
            //----------------------------------------------------------------------------
            #endregion

            return result;
        }

        #region ===========算法区===================================================

        /// <summary>
        /// 定位胆-第一球
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> DinWeiDan(List<CLottDataItem> sourceData)
        {
            // There are 20 buckets for values 1 to 20 at the first position. A value outside that
            // range makes the index go out of range and throws.
            List<int> statistics = Enumerable.Range(0, 20).Select(a => 0).ToList(); ;
            for (int i = 0; i < sourceData.Count; i++)         // 统计单个号码出现次数
            {
                // The value is shifted down by one to get a zero-based index. For example, a first
                // value of 7 increments statistics[6], which is later labelled "7".
                statistics[sourceData[i].LottNumb[0] - 1]++;
            }

            List<SChartResultData> analyResultData = new List<SChartResultData>();
            for (int i = 0; i < statistics.Count; i++)
            {
                // The label is i + 1, which undoes the shift so each bucket shows the drawn value
                // itself.
                analyResultData.Add(new SChartResultData() { XLabel = (i + 1).ToString(), YValue = statistics[i],YLabel = statistics[i].ToString()});
            }
            return analyResultData;
        }

        /// <summary>
        /// 和值-大小
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> DaXiao(List<CLottDataItem> sourceData)
        {
            List<int> statistics = Enumerable.Range(0, 2).Select(a => 0).ToList();
            string tempStr = App.IndexSumProject.AnalyPositionItem.Name.ToString();
            int temp = 0;
            foreach (CLottDataItem item in sourceData)         // 统计单个号码出现次数
            {
                // Only the first number of the draw is used here. Values up to 10 count as small
                // and go to bucket 0, while 11 and above count as big and go to bucket 1. For
                // example, 10 is small and 11 is big.
                if (item.LottNumb.First() < 11)
                {
                    temp = 0;
                }
                else
                {
                    temp = 1;
                }
                statistics[temp]++;
            }

            List<SChartResultData> analyResultData = new List<SChartResultData>();
            for (int i = 0; i < statistics.Count; i++)
            {
                // Bucket 0 is labelled "小" and bucket 1 is labelled "大", matching the index chosen
                // in the loop.
                analyResultData.Add(new SChartResultData() { XLabel = i <= 0 ? "小" : "大", YValue = statistics[i],YLabel = statistics[i].ToString() });
            }
            return analyResultData;
        }

        /// <summary>
        /// 和值-单双
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> DanShuang(List<CLottDataItem> sourceData)
        {
            List<int> statistics = Enumerable.Range(0, 2).Select(a => 0).ToList();
            string tempStr = App.IndexSumProject.AnalyPositionItem.Name.ToString();
            int temp = 0;
            foreach (CLottDataItem item in sourceData)         // 统计单个号码出现次数
            {
                // An even first number goes to bucket 0 and an odd one to bucket 1. For example, 8
                // goes to bucket 0 and 13 goes to bucket 1.
                temp = item.LottNumb.First() % 2 == 0 ? 0:1;
                statistics[temp]++;
            }

            List<SChartResultData> analyResultData = new List<SChartResultData>();
            for (int i = 0; i < statistics.Count; i++)
            {
                // Bucket 0 is labelled "双" and bucket 1 is labelled "单", which follows the
                // even/odd split above.
                analyResultData.Add(new SChartResultData() { XLabel = i <= 0 ? "双" : "单", YValue = statistics[i],YLabel = statistics[i].ToString() });
            }
            return analyResultData;
        }

        /// <summary>
        /// 和值-质合
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> ZhiHe(List<CLottDataItem> sourceData)
        {
            List<int> statistics = Enumerable.Range(0, 2).Select(a => 0).ToList();
            string tempStr = App.IndexSumProject.AnalyPositionItem.Name.ToString();
            int temp = 0;
            ICpApi cpApi = new CpApi();
            foreach (CLottDataItem item in sourceData)         // 统计单个号码出现次数
            {
                // Numbers that IsPrimeNumber accepts go to bucket 1 ("质"). Every other number
                // falls into bucket 0 ("合"), including any number the check rejects without being
                // composite.
                temp = cpApi.IsPrimeNumber(item.LottNumb.First()) ? 1 : 0;
                statistics[temp]++;
            }

            List<SChartResultData> analyResultData = new List<SChartResultData>();
            for (int i = 0; i < statistics.Count; i++)
            {
                analyResultData.Add(new SChartResultData() { XLabel = i <= 0 ? "合" : "质", YValue = statistics[i],YLabel = statistics[i].ToString() });
            }
            return analyResultData;
        }
        /// <summary>
        /// 输赢
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> LouSou(List<CLottDataItem> sourceData)
        {
            // There are three buckets, one for each remainder of the first number divided by 3.
            List<int> statistics = Enumerable.Range(0, 3).Select(a => 0).ToList();
            int WinLose = 3;    // 数据输赢
            int temp = 0;
            for (int i = 0; i < sourceData.Count; i++)         // 统计单个号码出现次数
            {
                // For example, 14 % 3 = 2, so a first number of 14 counts in bucket 2, which is
                // labelled "2".
                temp = sourceData[i].LottNumb.First() % WinLose;
                statistics[temp]++;
            }

            List<SChartResultData> analyResultData = new List<SChartResultData>();
            for (int i = 0; i < statistics.Count; i++)
            {
                analyResultData.Add(new SChartResultData() { XLabel = i.ToString(), YValue = statistics[i],YLabel = statistics[i].ToString() });
            }
            return analyResultData;
        }

        /// <summary>
        /// 组选-组三
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> RuShou(List<CLottDataItem> sourceData)
        {
            // The default divisor is 5. A position name containing "RuSi" switches it to 4. That
            // name is checked first, so it wins if the name also contains "RuWu".
            int WinLose = 5;    // 数据输赢
            string tempStr = App.IndexSumProject.AnalyPositionItem.Name.ToString();
            if (tempStr.Contains("RuSi"))
            {
                WinLose = 4;
            }
            else if (tempStr.Contains("RuWu"))
            {
                WinLose = 5;
            }
            // The bucket count equals the divisor, so every remainder from 0 to WinLose - 1 has a
            // slot.
            List<int> statistics = Enumerable.Range(0, WinLose).Select(a => 0).ToList();
            int temp = 0;
            for (int i = 0; i < sourceData.Count; i++)         // 统计单个号码出现次数
            {
                // For example, with WinLose 4 a first number of 14 gives 14 % 4 = 2 and is counted
                // in bucket 2.
                temp = sourceData[i].LottNumb.First() % WinLose;
                statistics[temp]++;
            }

            List<SChartResultData> analyResultData = new List<SChartResultData>();
            for (int i = 0; i < statistics.Count; i++)
            {
                analyResultData.Add(new SChartResultData() { XLabel = i.ToString(), YValue = statistics[i],YLabel = statistics[i].ToString() });
            }
            return analyResultData;
        }

        /// <summary>
        /// 和值-组选3-和值
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> HeZhi(List<CLottDataItem> sourceData)
        {
            int[] statistics;
            // The array size is chosen from the first draw alone. A draw with two numbers gets 40
            // slots (sums 0 to 39), and any other draw gets 58 slots (sums 0 to 57). Later draws
            // with more numbers, or a larger sum, overflow the index and throw.
            if (sourceData.First().LottNumb.Count == 2)
            {
                statistics = new int[17 + 22 + 1];
            }
            else
            {
                statistics = new int[15 + 22 + 20 + 1];
            }
            for (int i = 0; i < sourceData.Count; i++)         // 统计单个号码出现次数
            {
                // Unlike the methods above, this one sums every number in the draw, not just the
                // first. The sum itself is used as the index.
                int sum = sourceData[i].LottNumb.Sum();
                statistics[sum]++;
            }

            List<SChartResultData> analyResultData = new List<SChartResultData>();
            for (int i = 0; i < statistics.Length; i++)
            {
                // Every possible sum, including those never drawn, gets an entry with count 0.
                // This keeps the x axis continuous.
                analyResultData.Add(new SChartResultData(){XLabel = i.ToString(),YValue = statistics[i],YLabel = statistics[i].ToString()});
            }
            return analyResultData;
        }

        /// <summary>
        /// 和值-组选3-合尾
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> HeWei(List<CLottDataItem> sourceData)
        {
            List<int> statistics = Enumerable.Range(0, 10).Select(a => 0).ToList();
            int temp = 0;
            for (int i = 0; i < sourceData.Count; i++)         // 统计单个号码出现次数
            {
                // The bucket is the last decimal digit of the draw's sum. For example, a sum of 37
                // becomes the text "37", its last character '7' parses to 7, and statistics[7] is
                // incremented.
                var wei = sourceData[i].LottNumb.Sum();
                temp = int.Parse(wei.ToString().Last().ToString());
                statistics[temp]++;
            }

            List<SChartResultData> analyResultData = new List<SChartResultData>();
            for (int i = 0; i < statistics.Count; i++)
            {
                analyResultData.Add(new SChartResultData() { XLabel = i.ToString(), YValue = statistics[i],YLabel = statistics[i].ToString() });
            }
            return analyResultData;
        }

        /// <summary>
        /// 龙虎
        /// </summary>
        /// <param name="sourceData"></param>
        /// <returns></returns>
        private List<SChartResultData> LongHu(List<CLottDataItem> sourceData)
        {
            List<int> statistics = Enumerable.Range(0, 2).Select(a => 0).ToList();
            int temp1 = 0;
            int temp2 = 0;
            int temp = 0;
            for (int i = 0; i < sourceData.Count; i++)         // 统计单个号码出现次数
            {
                // The first two positions are compared, so every draw must hold at least two
                // numbers, or the indexing throws.
                temp1 = sourceData[i].LottNumb[0];
                temp2 = sourceData[i].LottNumb[1];
                // A strictly larger first number goes to bucket 1. Equal numbers, like a smaller
                // first number, fall into bucket 0.
                if (temp1 > temp2)
                {
                    temp = 1;
                }
                else
                {
                    temp = 0;
                }
                statistics[temp]++;
            }

            List<SChartResultData> analyResultData = new List<SChartResultData>();
            // The labels are indexed in step with the buckets: index 0 is "虎" and index 1 is "龙".
            string[] tempLab = new string[]{"虎","龙"};
            for (int i = 0; i < statistics.Count; i++)
            {
                analyResultData.Add(new SChartResultData(){XLabel = tempLab[i], YValue = statistics[i], YLabel = statistics[i].ToString()});
            }
            return analyResultData;
        }
        #endregion
    }
}
