/*
 * Builds a five-column digit chart from a list of draws and replaces the rows stored under the
 * chosen chart in the shared AllSeeProject.AnalyDataDic. Each column keeps its own history of
 * ten-slot miss rows, and each draw extends that history through AnalyHelper.SetMissList, which
 * also gives the cell data for that draw. After the draw rows come five extra rows: clones of the
 * previous run's rows when a user record is kept, or fresh ratio rows otherwise. Three summary
 * rows built from the five miss histories follow. The stored list is read for those clones before
 * it is cleared and refilled.
 */
using System.Collections.Generic;
using System.Linq;
using static zalvaVia.App;
using zenleNo.Classs;
using zenleNo.SSC.Classs;
using zenleNo.SSC.Enums;

namespace elvaDex.ChartAllSee.SSC
{
    /// <summary>
    /// 五星图表分析
    /// </summary>
    class FiveChartAnaly
    {
        /// <summary>
        /// 开始分析
        /// </summary>
        /// <param name="eChoiceItem">当前选择图表</param>
        /// <param name="waitData">待分析数据</param>
        internal void StartAnaly(EChoiceAnalyChart eChoiceItem, List<CLottDataItem> waitData)
        {
            List<CFiveChart> allData = new List<CFiveChart>();
            CFiveChart saveItem = new CFiveChart();
            // Ten digit labels "0" to "9", matching the ten slots in every miss row below.
            List<string> currAllNumb = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();
            //统计遗漏值
            List<int[]> saveMissA = new List<int[]> { new int[10] };
            List<int[]> saveMissB = new List<int[]> { new int[10] };
            List<int[]> saveMissC = new List<int[]> { new int[10] };
            List<int[]> saveMissD = new List<int[]> { new int[10] };
            List<int[]> saveMissE = new List<int[]> { new int[10] };
            int[] currAll = new int[currAllNumb.Count];
            ChartBindData sendItem = new ChartBindData();
            int oneFive;
            foreach (CLottDataItem thisItem in waitData)
            {
                // A new object per draw, so every row in allData is distinct rather than one
                // shared instance.
                saveItem = new CFiveChart();
                saveItem.LottNumb = AnalyHelper.GetFormatLottery(thisItem, 7, false, null);
                //个位
                oneFive = thisItem.LottNumb[0];
                // ToArray hands over a copy of the last row, so the row already stored in the
                // history is not changed when the next row is built from it.
                currAll = AnalyHelper.SetMissList(currAllNumb, saveMissA.Last().ToArray(), oneFive, out sendItem);
                saveMissA.Add(currAll);
                saveItem.NumbersA = sendItem;
                //十位
                oneFive = thisItem.LottNumb[1];
                currAll = AnalyHelper.SetMissList(currAllNumb, saveMissB.Last().ToArray(), oneFive, out sendItem);
                saveMissB.Add(currAll);
                saveItem.NumbersB = sendItem;
                //百位
                oneFive = thisItem.LottNumb[2];
                currAll = AnalyHelper.SetMissList(currAllNumb, saveMissC.Last().ToArray(), oneFive, out sendItem);
                saveMissC.Add(currAll);
                saveItem.NumbersC = sendItem;
                //千位
                oneFive = thisItem.LottNumb[3];
                currAll = AnalyHelper.SetMissList(currAllNumb, saveMissD.Last().ToArray(), oneFive, out sendItem);
                saveMissD.Add(currAll);
                saveItem.NumbersD = sendItem;
                //万位
                oneFive = thisItem.LottNumb[4];
                currAll = AnalyHelper.SetMissList(currAllNumb, saveMissE.Last().ToArray(), oneFive, out sendItem);
                saveMissE.Add(currAll);
                saveItem.NumbersE = sendItem;

                allData.Add(saveItem);
            }
            // Dropping the seeds makes each history line up with allData. With three draws, each
            // list goes from four rows to three. With no draws, every list ends up empty.
            saveMissA.RemoveAt(0);
            saveMissB.RemoveAt(0);
            saveMissC.RemoveAt(0);
            saveMissD.RemoveAt(0);
            saveMissE.RemoveAt(0);
            // Line paths are set column by column and only over the draw rows, because the extra
            // rows are appended after this point.
            AnalyHelper.SetChartLinePath(allData.Select(a => a.NumbersA).ToArray(), 1);
            AnalyHelper.SetChartLinePath(allData.Select(a => a.NumbersB).ToArray(), 1);
            AnalyHelper.SetChartLinePath(allData.Select(a => a.NumbersC).ToArray(), 1);
            AnalyHelper.SetChartLinePath(allData.Select(a => a.NumbersD).ToArray(), 1);
            AnalyHelper.SetChartLinePath(allData.Select(a => a.NumbersE).ToArray(), 1);
            // Under the layout written at the end of this method (draw rows, then five extra rows,
            // then three summaries), the last eight stored entries are the five extra rows and the
            // three summaries. The count check makes sure those eight exist before indexing.
            if (AllSeeProject.IsUserRecord && AllSeeProject.AnalyDataDic[eChoiceItem].Count >= 8)
            {
                // The range runs from Count-8 up to Count-4. For a stored count of 20, i goes from
                // 12 to 16: five clones of the previous extra rows, skipping the three summaries
                // at 17 to 19.
                for (int i = AllSeeProject.AnalyDataDic[eChoiceItem].Count - 8; i < AllSeeProject.AnalyDataDic[eChoiceItem].Count - 3; i++)
                {
                    allData.Add((CFiveChart)((CFiveChart)AllSeeProject.AnalyDataDic[eChoiceItem][i]).Clone());
                }
            }
            else//没有记录使用当前比例
            {
                // One label per ratio row, so this list and the loop below both need exactly five
                // entries.
                List<string> rateNumb = new List<string>() { "[出现个数:1]", "[出现个数:2]", "[出现个数:3]", "[出现个数:4]", "[出现个数:5]" };
                List<int> allNumbShow = new List<int> { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                // Each ratio row gets the same full list of ten digits in all five columns.
                for (int i = 0; i < 5; i++)
                {
                    saveItem = new CFiveChart();
                    saveItem.LottNumb = new ChartLottNumber { Nmuber = string.Format("比例{0}", rateNumb[i]), IsMerge = true };
                    saveItem.NumbersA = AnalyHelper.ForecastFormat(allNumbShow, true);
                    saveItem.NumbersB = AnalyHelper.ForecastFormat(allNumbShow, true);
                    saveItem.NumbersC = AnalyHelper.ForecastFormat(allNumbShow, true);
                    saveItem.NumbersD = AnalyHelper.ForecastFormat(allNumbShow, true);
                    saveItem.NumbersE = AnalyHelper.ForecastFormat(allNumbShow, true);
                    allData.Add(saveItem);
                }
            }
            saveItem = new CFiveChart();
            saveItem.LottNumb = new ChartLottNumber { Nmuber = "综合数字组合", IsMerge = true };
            // This summary row and the two after it are each computed from the whole miss history
            // of a column, with one helper call per column.
            saveItem.NumbersA = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(saveMissA));
            saveItem.NumbersB = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(saveMissB));
            saveItem.NumbersC = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(saveMissC));
            saveItem.NumbersD = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(saveMissD));
            saveItem.NumbersE = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(saveMissE));
            allData.Add(saveItem);

            saveItem = new CFiveChart();
            saveItem.LottNumb = new ChartLottNumber { Nmuber = "组合最大连数", IsMerge = true };
            saveItem.NumbersA = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(saveMissA));
            saveItem.NumbersB = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(saveMissB));
            saveItem.NumbersC = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(saveMissC));
            saveItem.NumbersD = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(saveMissD));
            saveItem.NumbersE = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(saveMissE));
            allData.Add(saveItem);

            saveItem = new CFiveChart();
            saveItem.LottNumb = new ChartLottNumber { Nmuber = "组合最大遗漏", IsMerge = true };
            saveItem.NumbersA = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(saveMissA));
            saveItem.NumbersB = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(saveMissB));
            saveItem.NumbersC = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(saveMissC));
            saveItem.NumbersD = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(saveMissD));
            saveItem.NumbersE = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(saveMissE));
            allData.Add(saveItem);
            //绑定数据
            AllSeeProject.AnalyDataDic[eChoiceItem].Clear();
            for (int i = 0; i < allData.Count; i++)
            {
                AllSeeProject.AnalyDataDic[eChoiceItem].Add(allData[i]);
            }
            return;
        }
    }
}
