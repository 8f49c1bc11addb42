/*
 * Builds the rows of a three-position form chart for one chart choice and stores them in the
 * shared project data. For each draw, ten position triples are each reduced to a form index.
 * AnalyHelper.SetMissList turns that index plus the previous row's counters into a new row, so
 * each triple's rows form a running chain. The draw rows are followed by five forecast rows,
 * either copied from the previous run or built fresh, and then three summary rows computed from
 * the chains. The finished list replaces the contents of App.AllSeeProject.AnalyDataDic for the
 * choice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zenleNo.SSC.Enums;
using zenleNo.Enums;
using zalvaVia;
using zenleNo.Classs;
using zenleNo.SSC.Classs;

namespace elvaDex.ChartAllSee.SSC
{
    class ThreeFormAnaly
    {
        /// <summary>
        /// Every item in waitData needs at least five values in LottNumb, because position 5 is
        /// read at index 4. eChoiceItem must already be a key in AnalyDataDic, since the dictionary
        /// is indexed without a check.
        /// </summary>
        internal void StartAnaly(EChoiceAnalyChart eChoiceItem, List<CLottDataItem> waitData)
        {
            #region

            // Three column labels. curCount below is 0, 1 or 2, which matches one entry here and
            // one slot in each three-counter row.
            List<String> FormList = new List<string>() { "012路", "123路", "234路" };
            List<CThreeForm> getList = new List<CThreeForm>();

            CThreeForm getItem = new CThreeForm();

            // There is one chain per position triple, ten in all. Each starts with a zero row of
            // three counters so the first draw has a previous row to build from. The seed is
            // removed after the loop.
            List<int[]> GroupList123 = new List<int[]>() { new int[3] };
            List<int[]> GroupList234 = new List<int[]>() { new int[3] };
            List<int[]> GroupList345 = new List<int[]>() { new int[3] };
            List<int[]> GroupList124 = new List<int[]>() { new int[3] };
            List<int[]> GroupList125 = new List<int[]>() { new int[3] };
            List<int[]> GroupList134 = new List<int[]>() { new int[3] };
            List<int[]> GroupList135 = new List<int[]>() { new int[3] };
            List<int[]> GroupList145 = new List<int[]>() { new int[3] };
            List<int[]> GroupList235 = new List<int[]>() { new int[3] };
            List<int[]> GroupList245 = new List<int[]>() { new int[3] };
            int[] conectId = new int[] { };
            ChartBindData subList = new ChartBindData();
            int curCount;
            foreach (var item in waitData)
            {
                getItem = new CThreeForm();

                getItem.LottNumb = AnalyHelper.GetFormatLottery(item, 7, false);

                #region  123位

                // Positions are 1-based, hence a - 1. Counting distinct values and subtracting one
                // gives 0 when all three match, 1 when exactly two match and 2 when all differ.
                // For example, values 3, 3, 7 give the distinct set {3, 7}, count 2, so curCount
                // is 1.
                curCount = new int[] { 1, 2, 3 }.Select(a => item.LottNumb[a - 1]).Distinct().Count() - 1;
                // ToArray copies the previous row, so SetMissList works on its own array and the
                // stored row is left as it was. The returned row becomes the new tail of the
                // chain, and subList is the cell shown for this draw.
                conectId = AnalyHelper.SetMissList(FormList, GroupList123.Last().ToArray(), curCount, out subList);
                GroupList123.Add(conectId);
                getItem.Form123 = subList;

                #endregion

                #region  234位

                // The same steps repeat for positions 2, 3, 4. The remaining blocks differ only in
                // the triple, the chain and the target property, and these three must be kept in
                // step when one is edited.
                curCount = new int[] { 2, 3, 4 }.Select(a => item.LottNumb[a - 1]).Distinct().Count() - 1;
                conectId = AnalyHelper.SetMissList(FormList, GroupList234.Last().ToArray(), curCount, out subList);
                GroupList234.Add(conectId);
                getItem.Form234 = subList;

                #endregion

                #region   345位

                curCount = new int[] { 3, 4, 5 }.Select(a => item.LottNumb[a - 1]).Distinct().Count() - 1;
                conectId = AnalyHelper.SetMissList(FormList, GroupList345.Last().ToArray(), curCount, out subList);
                GroupList345.Add(conectId);
                getItem.Form345 = subList;

                #endregion

                #region   124位

                curCount = new int[] { 1, 2, 4 }.Select(a => item.LottNumb[a - 1]).Distinct().Count() - 1;
                conectId = AnalyHelper.SetMissList(FormList, GroupList124.Last().ToArray(), curCount, out subList);
                GroupList124.Add(conectId);
                getItem.Form124 = subList;

                #endregion

                #region    125位

                curCount = new int[] { 1, 2, 5 }.Select(a => item.LottNumb[a - 1]).Distinct().Count() - 1;
                conectId = AnalyHelper.SetMissList(FormList, GroupList125.Last().ToArray(), curCount, out subList);
                GroupList125.Add(conectId);
                getItem.Form125 = subList;

                #endregion

                #region    134位

                curCount = new int[] { 1, 3, 4 }.Select(a => item.LottNumb[a - 1]).Distinct().Count() - 1;
                conectId = AnalyHelper.SetMissList(FormList, GroupList134.Last().ToArray(), curCount, out subList);
                GroupList134.Add(conectId);
                getItem.Form134 = subList;

                #endregion

                #region   135位

                curCount = new int[] { 1, 3, 5 }.Select(a => item.LottNumb[a - 1]).Distinct().Count() - 1;
                conectId = AnalyHelper.SetMissList(FormList, GroupList135.Last().ToArray(), curCount, out subList);
                GroupList135.Add(conectId);
                getItem.Form135 = subList;

                #endregion

                #region   145位

                curCount = new int[] { 1, 4, 5 }.Select(a => item.LottNumb[a - 1]).Distinct().Count() - 1;
                conectId = AnalyHelper.SetMissList(FormList, GroupList145.Last().ToArray(), curCount, out subList);
                GroupList145.Add(conectId);
                getItem.Form145 = subList;

                #endregion

                #region  235位

                curCount = new int[] { 2, 3, 5 }.Select(a => item.LottNumb[a - 1]).Distinct().Count() - 1;
                conectId = AnalyHelper.SetMissList(FormList, GroupList235.Last().ToArray(), curCount, out subList);
                GroupList235.Add(conectId);
                getItem.Form235 = subList;

                #endregion
                #region  245位

                curCount = new int[] { 2, 4, 5 }.Select(a => item.LottNumb[a - 1]).Distinct().Count() - 1;
                conectId = AnalyHelper.SetMissList(FormList, GroupList245.Last().ToArray(), curCount, out subList);
                GroupList245.Add(conectId);
                getItem.Form245 = subList;

                #endregion

                getList.Add(getItem);
            }

            #region 清理异常数据

            // Dropping the zero seed means the summary rows are computed only from rows that came
            // from real draws. If waitData was empty, each chain ends up empty.
            GroupList123.RemoveAt(0);
            GroupList234.RemoveAt(0);
            GroupList345.RemoveAt(0);
            GroupList124.RemoveAt(0);
            GroupList125.RemoveAt(0);
            GroupList134.RemoveAt(0);
            GroupList135.RemoveAt(0);
            GroupList145.RemoveAt(0);
            GroupList235.RemoveAt(0);
            GroupList245.RemoveAt(0);
            #endregion


            #endregion

            #region 添加预测行

            // With user records on, the five forecast rows from the last run are carried over. The
            // list is laid out as draw rows, then five forecast rows, then three summary rows, so
            // the forecast rows sit at Count - 8 through Count - 4. The check for at least 8 keeps
            // the start index from going negative. For example, Count 20 copies indices 12 to 16.
            if (App.AllSeeProject.IsUserRecord && App.AllSeeProject.AnalyDataDic[eChoiceItem].Count >= 8)
            {
                for (int i = App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 8; i < App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 3; i++)
                {
                    // Clones are added so the new list does not share row objects with the list
                    // that is cleared at the end.
                    getList.Add((CThreeForm)((CThreeForm)App.AllSeeProject.AnalyDataDic[eChoiceItem][i]).Clone());
                }
            }
            else
            {
                // These prefixes give the five fresh forecast rows their labels, in order.
                List<String> ForePrefix = new List<string>() { "一", "二", "三", "四", "五" };
                List<int> spanNumbs = new List<int>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };

                for (int i = 0; i < 5; i++)
                {
                    getItem = new CThreeForm();

                    getItem.LottNumb = new ChartLottNumber() { Nmuber = String.Format("{0}推荐", ForePrefix[i]), IsMerge = true };
                    // Take(3) trims the list to 0, 1, 2 on the first pass, and later passes leave
                    // it unchanged. As a result, all five rows and all ten columns get the same
                    // three values.
                    spanNumbs = spanNumbs.Take(3).ToList();

                    getItem.Form123 = AnalyHelper.ForecastFormat(spanNumbs, true);
                    getItem.Form234 = AnalyHelper.ForecastFormat(spanNumbs, true);
                    getItem.Form345 = AnalyHelper.ForecastFormat(spanNumbs, true);
                    getItem.Form124 = AnalyHelper.ForecastFormat(spanNumbs, true);
                    getItem.Form125 = AnalyHelper.ForecastFormat(spanNumbs, true);
                    getItem.Form134 = AnalyHelper.ForecastFormat(spanNumbs, true);
                    getItem.Form135 = AnalyHelper.ForecastFormat(spanNumbs, true);
                    getItem.Form145 = AnalyHelper.ForecastFormat(spanNumbs, true);
                    getItem.Form235 = AnalyHelper.ForecastFormat(spanNumbs, true);
                    getItem.Form245 = AnalyHelper.ForecastFormat(spanNumbs, true);

                    getList.Add(getItem);
                }
            }

            #endregion

            #region 添加统计行

            // The summary rows read the chains after the seeds were removed. The first uses
            // GetIndexCount and the next two use GetMaxConnect and GetMaxMissing, each formatted
            // by SumDataFormat. They must stay last and three in number for the Count - 8 offset
            // above to find the forecast rows on the next run.
            getItem = new CThreeForm();
            getItem.LottNumb = new ChartLottNumber() { Nmuber = "开出统计", IsMerge = true };
            getItem.Form123 = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(GroupList123));
            getItem.Form234 = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(GroupList234));
            getItem.Form345 = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(GroupList345));
            getItem.Form124 = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(GroupList124));
            getItem.Form125 = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(GroupList125));
            getItem.Form134 = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(GroupList134));
            getItem.Form135 = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(GroupList135));
            getItem.Form145 = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(GroupList145));
            getItem.Form235 = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(GroupList235));
            getItem.Form245 = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(GroupList245));
            getList.Add(getItem);

            getItem = new CThreeForm();
            getItem.LottNumb = new ChartLottNumber() { Nmuber = "最大连出", IsMerge = true };
            getItem.Form123 = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(GroupList123));
            getItem.Form234 = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(GroupList234));
            getItem.Form345 = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(GroupList345));
            getItem.Form124 = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(GroupList124));
            getItem.Form125 = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(GroupList125));
            getItem.Form134 = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(GroupList134));
            getItem.Form135 = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(GroupList135));
            getItem.Form145 = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(GroupList145));
            getItem.Form235 = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(GroupList235));
            getItem.Form245 = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(GroupList245));
            getList.Add(getItem);


            getItem = new CThreeForm();
            getItem.LottNumb = new ChartLottNumber() { Nmuber = "最大遗漏", IsMerge = true };
            getItem.Form123 = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(GroupList123));
            getItem.Form234 = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(GroupList234));
            getItem.Form345 = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(GroupList345));
            getItem.Form124 = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(GroupList124));
            getItem.Form125 = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(GroupList125));
            getItem.Form134 = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(GroupList134));
            getItem.Form135 = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(GroupList135));
            getItem.Form145 = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(GroupList145));
            getItem.Form235 = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(GroupList235));
            getItem.Form245 = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(GroupList245));
            getList.Add(getItem);

            #endregion

            #region 更新数据

            // The existing list is cleared and refilled rather than replaced with a new one, so
            // anything holding this same list instance sees the new rows.
            App.AllSeeProject.AnalyDataDic[eChoiceItem].Clear();
            for (int i = 0; i < getList.Count; i++)
            {
                App.AllSeeProject.AnalyDataDic[eChoiceItem].Add(getList[i]);
            }

            #endregion
        }
    }
}
