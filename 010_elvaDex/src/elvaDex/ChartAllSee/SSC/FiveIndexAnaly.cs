/*
 * Builds the rows for one chart choice and replaces that choice's list in
 * AllSeeProject.AnalyDataDic with them. The rows are one per draw, then five weight rows, then
 * three summary rows. StartAnaly walks the draws in order and keeps five running histories: the
 * digits, the group type, and the counts of digits with remainder 0, 1 and 2 after division by 3.
 * At each step it passes the latest array of a history to an AnalyHelper method and appends the
 * array that comes back. The summary rows are then computed from the full histories, and
 * GetGroupNumber supplies each draw's group-type index.
 */
using static zalvaVia.App;
using zenleNo.Classs;
using zenleNo.SSC.Classs;
using zenleNo.SSC.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace elvaDex.ChartAllSee.SSC
{
    internal class FiveIndexAnaly
    {
        /// <summary>
        /// 启动分析
        /// </summary>
        /// <param name="waitData"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void StartAnaly(EChoiceAnalyChart eChoiceItem, List<CLottDataItem> waitData)
        {
            // 待统计分析的分析项
            List<string> lottNumbList = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();   // 开奖号码
            List<string> typeNumbList = new List<string> { "大", "小", "中", "和", "单", "双" };    // 开奖组形
            List<string> zoerNumbList = new List<string> { "质", "合", "三余0", "三余1", "三余2", "全0路" };    // 质合
            List<string> oneNumbList = new List<string> { "质", "合", "三余0", "三余1", "三余2", "全0路" };    // 一码 
            List<string> twoNumbList = new List<string> { "质", "合", "三余0", "三余1", "三余2", "全0路" };    // 二码

            List<CFiveIndex> dataResult = new List<CFiveIndex>();
            CFiveIndex addData = new CFiveIndex();
            // 当前组的最近闭合
            List<int[]> numbHash = new List<int[]> { new int[10] };
            // Each history starts with one zeroed array so that the first draw has a previous
            // state to read; the seeds are removed after the loop.
            List<int[]> typeHash = new List<int[]> { new int[6] };
            List<int[]> zoerHash = new List<int[]> { new int[6] };
            List<int[]> oneHash = new List<int[]> { new int[6] };
            List<int[]> twoHash = new List<int[]> { new int[6] };

            int[] analyData = { };
            ChartBindData wPanHash = new ChartBindData();
            int waitSize = 0;
            // Draws are handled in list order because each step builds on the array produced by
            // the step before it.
            foreach (CLottDataItem waitItem in waitData)
            {
                addData = new CFiveIndex();
                addData.LottNumb = AnalyHelper.GetFormatLottery(waitItem, 7, false, null);
                // 组合整理
                analyData = AnalyHelper.SetLottNumbHash(lottNumbList, numbHash.Last().ToArray(), waitItem.LottNumb, out wPanHash);
                // Last().ToArray() passed the helper a copy, so the array already stored for the
                // previous draw is a separate array from the one it received; the returned array
                // becomes the newest state.
                numbHash.Add(analyData);
                addData.LottNumbHash = wPanHash;

                // 组选整理
                waitSize = GetGroupNumber(waitItem.LottNumb);
                // GetGroupNumber returns -1 when no group rule matches, and that value is passed
                // on as it is.
                analyData = AnalyHelper.SetMissList(typeNumbList, typeHash.Last().ToArray(), waitSize, out wPanHash);
                typeHash.Add(analyData);
                addData.GroupType = wPanHash;

                // 质合整理
                waitSize = waitItem.LottNumb.FindAll(a => a % 3 == 0).Count;
                // Example: for the draw 3,6,9,1,5 this count is 3 (3, 6 and 9), while the
                // remainder-1 count below is 1 (the 1) and the remainder-2 count is 1 (the 5).
                analyData = AnalyHelper.SetMissList(zoerNumbList, zoerHash.Last().ToArray(), waitSize, out wPanHash);
                zoerHash.Add(analyData);
                addData.ZoerSize = wPanHash;

                // 一码整理
                waitSize = waitItem.LottNumb.FindAll(a => a % 3 == 1).Count;
                analyData = AnalyHelper.SetMissList(oneNumbList, oneHash.Last().ToArray(), waitSize, out wPanHash);
                oneHash.Add(analyData);
                addData.OneSize = wPanHash;

                // 二码整理
                waitSize = waitItem.LottNumb.FindAll(a => a % 3 == 2).Count;
                analyData = AnalyHelper.SetMissList(twoNumbList, twoHash.Last().ToArray(), waitSize, out wPanHash);
                twoHash.Add(analyData);
                addData.TwoSize = wPanHash;
                dataResult.Add(addData);
            }
            // Removing the zero seeds leaves exactly one array per draw, so the summaries below
            // cover only real draws; with no draws every history ends up empty.
            numbHash.RemoveAt(0);
            typeHash.RemoveAt(0);
            zoerHash.RemoveAt(0);
            oneHash.RemoveAt(0);
            twoHash.RemoveAt(0);
            // In the layout this method writes, a stored list ends with the five weight rows
            // followed by the three summary rows. So with at least eight rows the loop reuses
            // indexes Count-8 to Count-4; for example, 20 stored rows give rows 12 to 16.
            // Otherwise fresh placeholder weight rows are built.
            if (AllSeeProject.IsUserRecord && AllSeeProject.AnalyDataDic[eChoiceItem].Count >= 8)
            {
                // 将之前的计算的数据5期的添加进去
                for (int lastStart = AllSeeProject.AnalyDataDic[eChoiceItem].Count - 8; lastStart < AllSeeProject.AnalyDataDic[eChoiceItem].Count - 3; lastStart++)
                {
                    // These clones are taken here, before the stored list is cleared further down,
                    // so they are read while their source rows are still present.
                    dataResult.Add((CFiveIndex)(((CFiveIndex)AllSeeProject.AnalyDataDic[eChoiceItem][lastStart]).Clone()));
                }
            }
            else
            {
                // 添加近五期的权重计算方式
                List<string> lastList = new List<string> { "一星版", "三星版", "六星派", "大小版", "组三仿" };
                // The digit column gets all ten values 0 to 9, while each of the other four
                // columns takes only the first six (0 to 5), one for each of its six labels.
                List<int> hashList = new List<int> { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                for (int lastStart = 0; lastStart < 5; lastStart++)
                {
                    addData = new CFiveIndex();
                    addData.LottNumb = new ChartLottNumber() { Nmuber = $"权重计算({lastList[lastStart]})", IsMerge = true };
                    addData.LottNumbHash = AnalyHelper.ForecastFormat(hashList, true);
                    addData.GroupType = AnalyHelper.ForecastFormat(hashList.Take(6).ToList(), true);
                    addData.ZoerSize = AnalyHelper.ForecastFormat(hashList.Take(6).ToList(), true);
                    addData.OneSize = AnalyHelper.ForecastFormat(hashList.Take(6).ToList(), true);
                    addData.TwoSize = AnalyHelper.ForecastFormat(hashList.Take(6).ToList(), true);
                    dataResult.Add(addData);
                }
            }
            addData = new CFiveIndex();
            addData.LottNumb = new ChartLottNumber() { Nmuber = "累积计算", IsMerge = true };
            // Each of the three summary rows reduces every history with one AnalyHelper method and
            // formats the result with SumDataFormat.
            addData.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(numbHash));
            addData.GroupType = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(typeHash));
            addData.ZoerSize = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(zoerHash));
            addData.OneSize = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(oneHash));
            addData.TwoSize = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(twoHash));
            dataResult.Add(addData);

            addData = new CFiveIndex();
            addData.LottNumb = new ChartLottNumber() { Nmuber = "最大闭合", IsMerge = true };
            addData.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(numbHash));
            addData.GroupType = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(typeHash));
            addData.ZoerSize = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(zoerHash));
            addData.OneSize = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(oneHash));
            addData.TwoSize = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(twoHash));
            dataResult.Add(addData);

            addData = new CFiveIndex();
            addData.LottNumb = new ChartLottNumber() { Nmuber = "最大遗漏", IsMerge = true };
            addData.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(numbHash));
            addData.GroupType = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(typeHash));
            addData.ZoerSize = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(zoerHash));
            addData.OneSize = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(oneHash));
            addData.TwoSize = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(twoHash));
            dataResult.Add(addData);

            // The list held in the dictionary is emptied and refilled rather than replaced, so any
            // code holding that same list object sees the new rows.
            AllSeeProject.AnalyDataDic[eChoiceItem].Clear();
            for (int i = 0; i < dataResult.Count; i++)
            {
                AllSeeProject.AnalyDataDic[eChoiceItem].Add(dataResult[i]);
            }
        }
        /// <summary>
        /// 获取组型
        /// </summary>
        /// <param name="lottNumb"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetGroupNumber(List<int> lottNumb)
        {
            // isHit only becomes true just before the loop breaks, so each iteration begins with
            // it false, and a case that leaves it unassigned counts as a miss.
            bool isHit = false;
            int groupType = -1;
            List<int> intList = null;
            // Indexes 0 to 5 are tried in order against the EGroupName values, and the first index
            // whose case holds is returned; an index with no matching case label does nothing.
            for (int i = 0; i < 6; i++)
            {
                switch (i)
                {
                    case (int)EGroupName.组六:
                        intList = lottNumb.Distinct().ToList();
                        if (intList.Count == 2)
                        {
                            int sameCount = lottNumb.Count(a => intList[0] == a);
                            // Two distinct digits split 1 and 4; for example, in 1,1,1,1,2 the
                            // first distinct digit, 1, appears four times.
                            isHit = sameCount == 1 || sameCount == 4;
                        }
                        break;
                    case (int)EGroupName.组三:
                        intList = lottNumb.Distinct().ToList();
                        if (intList.Count == 2)
                        {
                            int sameCountPair = lottNumb.Count(a => intList[0] == a);
                            // Two distinct digits split 2 and 3; for example, in 7,7,2,2,2 the
                            // digit 7 appears twice.
                            isHit = sameCountPair == 2 || sameCountPair == 3;
                        }
                        break;
                    case (int)EGroupName.豹子:
                        intList = lottNumb.GroupBy(a => a).Select(a => a.Count()).ToList();
                        // Three distinct digits where one appears three times; for example,
                        // 5,5,5,1,2 gives counts 3,1,1.
                        isHit = intList.Count == 3 && intList.Max() == 3;
                        break;
                    case (int)EGroupName.对子:
                        intList = lottNumb.GroupBy(a => a).Select(a => a.Count()).ToList();
                        // Three distinct digits whose largest count is 2; for example, 4,4,6,6,9
                        // gives counts 2,2,1.
                        isHit = intList.Count == 3 && intList.Max() == 2;
                        break;
                    case (int)EGroupName.四码:
                        isHit = lottNumb.Distinct().Count() == 4;
                        break;
                    case (int)EGroupName.五码:
                        isHit = lottNumb.Distinct().Count() == 5;
                        break;
                }
                if (isHit)
                {
                    groupType = i;
                    break;
                }
            }
            // The result is -1 when nothing matched; a draw of five equal digits, for example, has
            // one distinct value and fails every check above.
            return groupType;
        }
    }
}
