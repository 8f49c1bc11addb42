/*
 * Builds the rows of a two-digit analysis chart from a list of draws and stores them in the
 * project's analysis data under the chosen chart key. StartAnaly walks the draws in order and
 * works out six per-draw metrics: the numbers themselves, a size group, an odd/even group, a
 * prime/composite group, the spread and the last digit of the sum. Each metric has a running
 * counter list, where every draw's array is built from a copy of the previous one, and AnalyHelper
 * turns those arrays into chart cells. Five forecast rows and three summary rows (totals, longest
 * run, longest miss) are then appended. The stored list is replaced only at the very end, after
 * all rows are built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using zenleNo.SSC.Classs;
using static zalvaVia.App;
using zenleNo.SSC.Enums;
using zenleNo.Classs;
using System.Runtime.CompilerServices;

namespace elvaDex.ChartAllSee.SSC
{
    internal class TwoSeeAnaly
    {
        #region 两星分析数据        
        
        #region 生成分析数据
        /// <summary>
        /// 生成分析数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void StartAnaly(EChoiceAnalyChart eChoiceItem, List<CLottDataItem> waitData)
        {
            //注释图标顺序
            List<string> qujianlist = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();
            List<string> zhihelist = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();
            List<string> sizethanlist = new List<string>() { "小", "中", "大", "超大" };
            List<string> singldoubletlist = new List<string>() { "全单", "单多双少", "单少双多", "全双" };
            List<string> primenumberlist = new List<string>() { "全奇", "奇多偶少", "奇少偶多", "全偶" };
            List<CFitsAnaly> fitsAnalys = new List<CFitsAnaly>();
            CFitsAnaly addItem = new CFitsAnaly();
            // Each counter list starts with one zeroed array so that Last() has something to copy
            // on the first draw; the size matches the label list it is paired with (10 or 4).
            List<int[]> qujianlist1 = new List<int[]>() { new int[10] };
            List<int[]> qujianlist2 = new List<int[]>() { new int[10] };
            List<int[]> qujianlist3 = new List<int[]>() { new int[10] };
            List<int[]> lianxulist = new List<int[]>() { new int[4] };
            List<int[]> alldoubletlist = new List<int[]>() { new int[4] };
            List<int[]> siechulist = new List<int[]>() { new int[4] };
            ChartBindData chartDataHash;
            int addSpacingNumb;
            foreach (CLottDataItem item in waitData)
            {
                addItem = new CFitsAnaly();
                addItem.LottNumb = AnalyHelper.GetFormatLottery(item, 7, false);
                // Last().ToArray() passes a copy, so the array already stored for the previous
                // draw is not changed when the helper builds the next one.
                qujianlist1.Add(AnalyHelper.SetLottNumbHash(qujianlist, qujianlist1.Last().ToArray(), item.LottNumb, out chartDataHash));
                addItem.LottNumbHash = chartDataHash;
                // The group index returned here picks one of the four sizethanlist labels; the
                // same index-into-labels pattern is used for the odd/even and prime groups below.
                addSpacingNumb = AnalyHelper.GetTwoSizeNumber(item.LottNumb, 4);
                lianxulist.Add(AnalyHelper.SetMissList(sizethanlist, lianxulist.Last().ToArray(), addSpacingNumb, out chartDataHash));
                addItem.SizeThan = chartDataHash;
                addSpacingNumb = AnalyHelper.GetTwoSingleDoubleNumber(item.LottNumb);
                alldoubletlist.Add(AnalyHelper.SetMissList(singldoubletlist, alldoubletlist.Last().ToArray(), addSpacingNumb, out chartDataHash));
                addItem.SingleDoubleThan = chartDataHash;
                addSpacingNumb = GetTwoPrimeNumberNumber(item.LottNumb); 
                siechulist.Add(AnalyHelper.SetMissList(primenumberlist, siechulist.Last().ToArray(), addSpacingNumb, out chartDataHash));
                addItem.PrimeNumberThan = chartDataHash;
                // Spread of the draw, for example 3 and 9 give 6, used as an index into the ten
                // zhihelist labels.
                addSpacingNumb = item.LottNumb.Max() - item.LottNumb.Min();
                qujianlist2.Add(AnalyHelper.SetMissList(zhihelist, qujianlist2.Last().ToArray(), addSpacingNumb, out chartDataHash));
                addItem.Spacing = chartDataHash;
                // Takes the last decimal digit of the sum, for example 7 + 8 = 15 gives "15", then
                // '5', then 5, so the index stays within 0 to 9.
                addSpacingNumb = int.Parse(item.LottNumb.Sum().ToString().Last().ToString());
                qujianlist3.Add(AnalyHelper.SetMissList(zhihelist, qujianlist3.Last().ToArray(), addSpacingNumb, out chartDataHash));
                addItem.SumTial = chartDataHash;
                fitsAnalys.Add(addItem);
            }
            // Drops the zero seed arrays so the summary counts below see only one array per draw.
            qujianlist1.RemoveAt(0);
            qujianlist2.RemoveAt(0);
            qujianlist3.RemoveAt(0);
            lianxulist.RemoveAt(0);
            alldoubletlist.RemoveAt(0);
            siechulist.RemoveAt(0);
            // Only the spread and sum-tail columns get a chart line path.
            AnalyHelper.SetChartLinePath(fitsAnalys.Select(a => a.Spacing).ToArray(), 1);
            AnalyHelper.SetChartLinePath(fitsAnalys.Select(a => a.SumTial).ToArray(), 1); 
            // When at least eight rows are already stored and the user-record flag is set, the
            // existing forecast rows are kept instead of being replaced with blank ones.
            if (zalvaVia.App.AllSeeProject.IsUserRecord && zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceItem].Count >= (8))
            {
                // Copies five rows, from Count-8 up to Count-4. For Count 13 that is indexes 5 to
                // 9, which skips the last three. These are the positions where this method places
                // its five forecast rows ahead of its three summary rows.
                for (int i = zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 8; i < zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 3; i++)
                {
                    // The rows are cloned, not reused, because the stored list is cleared at the
                    // end before the new rows are added.
                    fitsAnalys.Add((CFitsAnaly)((CFitsAnaly)zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceItem][i]).Clone());
                }
            }
            else
            {
                // Five labelled forecast rows; the four-label columns get only the first four
                // values of compairList.
                List<string> numblist = new List<string>() { "大小","奇偶","质合","012路","跨度" };
                List<int> compairList = new List<int>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                for (int i = 0; i < 5; i++)
                {
                    addItem = new CFitsAnaly();
                    addItem.LottNumb = new ChartLottNumber() { Nmuber = string.Format("{0}值",numblist[i]), IsMerge = true };
                    addItem.LottNumbHash = AnalyHelper.ForecastFormat(compairList, true);
                    addItem.Spacing = AnalyHelper.ForecastFormat(compairList, true);
                    addItem.SumTial = AnalyHelper.ForecastFormat(compairList, true);
                    addItem.SizeThan = AnalyHelper.ForecastFormat(compairList.Take(4).ToList(), true);
                    addItem.SingleDoubleThan = AnalyHelper.ForecastFormat(compairList.Take(4).ToList(), true);
                    addItem.PrimeNumberThan = AnalyHelper.ForecastFormat(compairList.Take(4).ToList(), true);
                    fitsAnalys.Add(addItem);
                }
            }
            // The three summary rows are built from the same counter lists, in the same column
            // order as the per-draw rows.
            addItem = new CFitsAnaly();
            addItem.LottNumb = new ChartLottNumber() { Nmuber = "总和", IsMerge = true };
            addItem.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(qujianlist1));
            addItem.Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(qujianlist2));
            addItem.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(qujianlist3));
            addItem.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(lianxulist));
            addItem.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(alldoubletlist));
            addItem.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(siechulist));
            fitsAnalys.Add(addItem);
            addItem = new CFitsAnaly();
            addItem.LottNumb = new ChartLottNumber() { Nmuber = "最大连出", IsMerge = true };
            addItem.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(qujianlist1));
            addItem.Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(qujianlist2));
            addItem.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(qujianlist3));
            addItem.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(lianxulist));
            addItem.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(alldoubletlist));
            addItem.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(siechulist));
            fitsAnalys.Add(addItem);
            addItem = new CFitsAnaly();
            addItem.LottNumb = new ChartLottNumber() { Nmuber = "最大遗漏", IsMerge = true };
            addItem.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(qujianlist1));
            addItem.Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(qujianlist2));
            addItem.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(qujianlist3));
            addItem.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(lianxulist));
            addItem.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(alldoubletlist));
            addItem.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(siechulist));
            fitsAnalys.Add(addItem);
            // The shared list is cleared and refilled in place rather than replaced with a new
            // list.
            zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceItem].Clear();
            for (int i = 0; i < fitsAnalys.Count; i++)
            {
                zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceItem].Add(fitsAnalys[i]);
            }
        }
        #endregion

        #region 质合形态
        /// <summary>
        /// 质合形态
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int GetTwoPrimeNumberNumber(List<int> lottNumb)
        {
            int result = -1;
            // Each value becomes 1 when its text is found in "12357" and 0 otherwise. For single
            // digits this marks 1, 2, 3, 5 and 7.
            int[] primeArray = lottNumb.Select(a => "12357".Contains(a.ToString()) ? 1 : 0).ToArray();
            // Index 0 means both are marked, 3 means neither, 1 means only the first, and 2 means
            // only the second. For example, [3, 4] gives [1, 0] and so 1.
            if (primeArray.Sum() == 2)
            {
                result = 0;
            }
            else if (primeArray.Sum() == 0)
            {
                result = 3;
            }
            else if (primeArray[0] == 1 && primeArray[1] == 0)
            {
                result = 1;
            }
            else if (primeArray[0] == 0 && primeArray[1] == 1)
            {
                result = 2;
            }
            // For a two-value list one branch always matches. -1 remains only when the list length
            // leaves every condition false.
            return result;
        } 
        #endregion
        #endregion
    }
}
