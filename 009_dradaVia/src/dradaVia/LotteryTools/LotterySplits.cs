/*
 * Splits a list of number entries into randomly shuffled groups of near-equal size, and charts how
 * often entries matched recent draws. LotterySplit calls LotteryAverage for the groups, then
 * replaces each group with every entry that group lacks. LotterySplitChart reads the last draws
 * from the shared App.AppCoreProject state and counts matches for each draw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zalvaVia;
using zalvaVia.ClassTypes;
using CEnumGT = zenleNo.Enums.EGameTypeGroup;

namespace dradaVia.LotteryTools
{
    internal class LotterySplits
    {
        #region ==== 拆分分析方法 ====
        /// <summary>
        /// Shuffles the entries, then deals them out in order; splitCount must be positive, or the
        /// modulo and division below throw. Empty input yields splitCount empty groups.
        /// </summary>
        internal List<CLotterySplitItem> LotteryAverage(List<string[]> resourceData, int splitCount)
        {
            #region
            //可拆分注数资源随机排列
            Random rand = new Random();
            List<string> randomNewOrder = new List<string>();
            string[] randomLastRes = resourceData.Select(m => string.Join(",", m)).ToArray();
            int maxNum = randomLastRes.Length - 1;
            int randValue = 0;
            while (randomNewOrder.Count < randomLastRes.Length)
            {
                // Swap-remove shuffle: the picked slot is overwritten by the last live entry and
                // the range shrinks, so each entry is taken exactly once.
                randValue = rand.Next(0, (maxNum + 1));
                randomNewOrder.Add(randomLastRes[randValue]);
                randomLastRes[randValue] = randomLastRes[maxNum];
                maxNum--;
            }

            //每注注数平均化

            int singleLength = randomNewOrder.Count / splitCount;

            //平均个数表
            List<int> eachRemoveNums = Enumerable.Range(0, splitCount).Select(a => singleLength).ToList();
            // Spreads the remainder over the first groups. For example, 10 entries with splitCount
            // 3 gives a base size of 3 and a remainder of 1, so the sizes are 4, 3, 3.
            for (int a = 0; a < (randomNewOrder.Count % splitCount); a++)
            {
                eachRemoveNums[a] = eachRemoveNums[a] + 1;
            }

            List<CLotterySplitItem> eachItems = new List<CLotterySplitItem>();
            List<string> cutRes = null;
            // Each pass takes the first size-k entries and then removes them, so every group takes
            // the next slice of the shuffled list.
            for (int k = 0; k < eachRemoveNums.Count; k++)
            {
                //截取数据
                cutRes = randomNewOrder.Take(eachRemoveNums[k]).ToList();
                //重新排序
                cutRes.Sort();

                eachItems.Add(new CLotterySplitItem()
                {
                    Id = Guid.NewGuid().ToString(),
                    NumberList = cutRes.Select(a => a.Split(',')).ToList(),
                    NumberCount = cutRes.Count
                });
                //根据数量 Range 数据
                randomNewOrder.RemoveRange(0, eachRemoveNums[k]);
            }
            return eachItems;
            #endregion
        }

        /// <summary>
        /// Each returned item holds the entries outside its own group, not the group itself.
        /// </summary>
        internal List<CLotterySplitItem> LotterySplit(List<string[]> resourceData, int splitCount)
        {
            string[] originalDatas = resourceData.Select(a => string.Join(",", a)).ToArray();

            List<CLotterySplitItem> splitResult = LotteryAverage(resourceData, splitCount);

            string[] singleResult = new string[0];
            for (int k = 0; k < splitResult.Count; k++)
            {
                singleResult = splitResult[k].NumberList.Select(a => string.Join(",", a)).ToArray();
                // Except keeps the order of the original list and also drops duplicate entries, so
                // NumberCount can be smaller than the number of input entries minus the group
                // size.
                splitResult[k].NumberList = originalDatas.Except(singleResult).Select(a => a.Split(',')).ToList();
                splitResult[k].NumberCount = splitResult[k].NumberList.Count;
            }
            return splitResult;
        }

        // 历史走势分析折线图分析方法
        internal List<SChartResultData> LotterySplitChart(List<string[]> resourceData, List<List<int>> positionList, int analyCount)
        {
            // GetRange throws unless LotteryData has at least analyCount draws.
            List<SChartResultData> chartResult = new List<SChartResultData>();
            //在总长度的基础上，截取 analyCount 期数
            var positionData = App.AppCoreProject.LotteryData.GetRange(
                App.AppCoreProject.LotteryData.Count - analyCount, analyCount);

            //构建号码集合
            Dictionary<string, int> resultChartData = new Dictionary<string, int>();
            foreach (var item in resourceData)
            {
                // Keys are the entry's parts joined with no separator, so they must match the
                // padded strings built below.
                resultChartData[string.Concat(item)] = 0;
            }

            //二星相关玩法专用，其他玩法数字直接相加
            bool isNumberMultiply = App.AppCoreProject.GameTypeGroup != zenleNo.Enums.EGameTypeGroup.SSL
                && App.AppCoreProject.GameTypeGroup != zenleNo.Enums.EGameTypeGroup.SSC
                && App.AppCoreProject.GameTypeGroup != zenleNo.Enums.EGameTypeGroup.K3;

            List<string> stringSplitItem = new List<string>();
            int tempCount = 0;
            // Every group except SSL, SSC and K3 pads each digit to two characters. With
            // two-character padding, draw digits 3 and 7 form "0307", so the entry must read
            // ["03","07"].
            int numberLength = isNumberMultiply ? 2 : 1;
            // Each draw adds one point. Its label is the last three characters of LottIssue, so
            // every issue needs at least three characters.
            for (int i = 0; i < positionData.Count; i++)
            {
                tempCount = 0;
                //直选和值
                if (App.AppCoreProject.GameTypeGroup == CEnumGT.XY28)
                {
                    // XY28 checks only the padded sum of all drawn numbers, once per draw,
                    // whatever positionList holds. For example, a sum of 5 becomes "05".
                    if (positionList.Count >= 1)
                    {
                        string singleVal = positionData[i].LottNumb.Sum().ToString().PadLeft(numberLength, '0');
                        if (resultChartData.Keys.Contains(singleVal))
                        {
                            tempCount++;
                        }
                    }
                }
                else
                {
                    //多重复选号计算
                    foreach (List<int> findItem in positionList)
                    {
                        //通过选号数组获取对应的期数号码
                        stringSplitItem = findItem.Select(a => positionData[i].LottNumb[a].ToString().PadLeft(numberLength, '0')).ToList();
                        // Each position list that forms a known key adds one, so a draw can score
                        // up to positionList.Count.
                        if (resultChartData.Keys.Contains(string.Concat(stringSplitItem)))
                        {
                            tempCount++;
                        }
                    }
                }
                // 将匹配过得数量传入 X,Y
                chartResult.Add(new SChartResultData()
                {
                    XLabel = positionData[i].LottIssue.Substring(
                        positionData[i].LottIssue.Length - 3, 3),
                    YValue = tempCount,
                    YLabel = tempCount.ToString()
                });
            }
            return chartResult;
        }
        #endregion
    }
}
