/*
 * Builds the rows of an analysis chart from a list of draws and stores them in
 * App.AllSeeProject.AnalyDataDic under the chosen chart key. BuildAnalysisChart walks the draws in
 * order and threads five running arrays through ChartHelper for each draw. One array covers the
 * ten digits. The other four are six wide, keyed by the repeat pattern from GetNumHaveSame and by
 * the counts of numbers with remainder 0, 1 and 2 modulo 3. After the draw rows it appends five
 * extra rows, either copied from the stored list or built as placeholders, then three summary rows
 * computed from the collected arrays, and finally refills the stored list with the result.
 */
using System;
using zenleNo.SSC.Classs;
using System.Collections.Generic;
using System.Linq;
using LottoChartTools;
using zalvaVia;
using zenleNo.Classs;
using zenleNo.SSC.Enums;

namespace LottoChartAnalysis
{
    internal class LottoChartBuilder
    {
        /// <summary>
        /// Each draw in dat yields one row in list order, so the stored list ends up with dat.Count
        /// + 8 rows: one per draw, then five extra rows, then three summary rows.
        /// </summary>
        internal void BuildAnalysisChart(EChoiceAnalyChart choiceAnalyChart, List<CLottDataItem> dat)
        {
            // Ten column labels "0" to "9", one per slot of the ten-wide arrays in lttNumbHash.
            List<string> ZooStrList = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();
            // Each of these lists has six entries, matching the six-wide arrays below and the
            // state values 0 to 5 that GetNumHaveSame and the modulo counts produce.
            List<string> OneData = new List<string> { "012", "120", "201", "021", "102", "210" };
            List<string> TwoData = new List<string> { "123", "231", "312", "132", "213", "321" };
            List<string> ThreeData = new List<string> { "123", "231", "312", "132", "213", "321" };
            List<string> FourData = new List<string> { "123", "231", "312", "132", "213", "321" };
            List<CFiveIndex> CFiveIndexAllList = new List<CFiveIndex>();
            CFiveIndex cFiveIndex1 = new CFiveIndex();
            // Each history list starts with one all-zero seed array so that Last() has a previous
            // row for the first draw; the seeds are removed after the loop.
            List<int[]> lttNumbHash = new List<int[]> { new int[10] };
            List<int[]> iTypeHash = new List<int[]> { new int[6] };
            List<int[]> iZoerSizeHash = new List<int[]> { new int[6] };
            List<int[]> iOneSizeHash = new List<int[]> { new int[6] };
            List<int[]> iTwoSizeHash = new List<int[]> { new int[6] };
            int[] rangeData=new int[] { };
            ChartBindData OutCode= new ChartBindData();    
            foreach (var item in dat)
            {
                cFiveIndex1 = new CFiveIndex();
                cFiveIndex1.LottNumb= ChartHelper.BuildNumberRowWithSeparator(item, 7, false, null);
                // Last().ToArray() passes a copy, so the previous row kept in the list is not the
                // array handed over; the returned array becomes the new last row, and OutCode
                // carries this draw's chart points.
                rangeData = ChartHelper.pVokseAYWx(ZooStrList, lttNumbHash.Last().ToArray(), item.LottNumb ,out OutCode);
                lttNumbHash.Add(rangeData);
                cFiveIndex1.LottNumbHash = OutCode;
                // state is the pattern index 0 to 5, or -1 when no pattern matches.
                var state = GetNumHaveSame(item.LottNumb);
                rangeData= ChartHelper.UpdateMissCounts(OneData, iTypeHash.Last().ToArray(),state, out OutCode);
                iTypeHash.Add(rangeData);
                cFiveIndex1.GroupType = OutCode;
                // Count of numbers divisible by 3; with five numbers this is 0 to 5, one of the
                // six columns. Example: 3,6,1,4,9 gives 3.
                state=item.LottNumb.FindAll(number => number % 3 == 0).Count;
                rangeData = ChartHelper.UpdateMissCounts(TwoData, iZoerSizeHash.Last().ToArray(),state, out OutCode);
                iZoerSizeHash.Add(rangeData);
                cFiveIndex1.ZoerSize = OutCode;
                // Same scheme for remainder 1; 3,6,1,4,9 gives 2.
                state = item.LottNumb.FindAll(number => number % 3 == 1).Count;
                rangeData = ChartHelper.UpdateMissCounts(ThreeData, iOneSizeHash.Last().ToArray(), state, out OutCode);
                iOneSizeHash.Add(rangeData);
                cFiveIndex1.OneSize = OutCode;
                // Remainder 2; for non-negative numbers the three counts add up to the length of
                // LottNumb, so 3,6,1,4,9 gives 0.
                state = item.LottNumb.FindAll(number => number % 3 == 2).Count;
                rangeData = ChartHelper.UpdateMissCounts(FourData, iTwoSizeHash.Last().ToArray(), state, out OutCode);
                iTwoSizeHash.Add(rangeData);
                cFiveIndex1.TwoSize = OutCode;
                CFiveIndexAllList.Add(cFiveIndex1);
            }
            // Drop the seed arrays so the summary reductions below see exactly one row per draw.
            lttNumbHash.RemoveAt(0);
            iTypeHash.RemoveAt(0);
            iZoerSizeHash.RemoveAt(0);
            iOneSizeHash.RemoveAt(0);
            iTwoSizeHash.RemoveAt(0);
            // With user records on and at least eight stored rows, rows are reused from the stored
            // list; otherwise placeholders are built. This read has to happen before the Clear
            // near the end, which empties that same list.
            if (App.AllSeeProject.IsUserRecord && App.AllSeeProject.AnalyDataDic[choiceAnalyChart].Count >= 8)
            {
                // Copies indexes Count-8 through Count-4, five rows; with Count 20 that is 12 to
                // 16. For a list this method last wrote, these are the five rows just before the
                // three summary rows.
                for (int j = App.AllSeeProject.AnalyDataDic[choiceAnalyChart].Count - 8; j < App.AllSeeProject.AnalyDataDic[choiceAnalyChart].Count - 3; j++)
                {
                    CFiveIndexAllList.Add((CFiveIndex)((CFiveIndex)App.AllSeeProject.AnalyDataDic[choiceAnalyChart][j]).Clone());
                }
            }
            else
            {
                // Five placeholder rows labelled from zzs. Every column gets points from
                // BuildIssuePoints with true: ten values for the digit column and six (0 to 5) for
                // the others.
                List<string> zzs = new List<string> { "单码", "单码", "单码", "单码", "单码" };
                List<int> numberList = new List<int> { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 }; ;
                for (int i = 0; i < 5; i++)
                {
                    cFiveIndex1 = new CFiveIndex();
                    cFiveIndex1.LottNumb = new ChartLottNumber { Nmuber=  string.Format("假追{0}", zzs[i]), IsMerge=true};
                    cFiveIndex1.LottNumbHash = ChartHelper.BuildIssuePoints(numberList, true);
                    cFiveIndex1.GroupType = ChartHelper.BuildIssuePoints(numberList.Take(6).ToList(), true);
                    cFiveIndex1.ZoerSize = ChartHelper.BuildIssuePoints(numberList.Take(6).ToList(), true);
                    cFiveIndex1.OneSize = ChartHelper.BuildIssuePoints(numberList.Take(6).ToList(), true);
                    cFiveIndex1.TwoSize = ChartHelper.BuildIssuePoints(numberList.Take(6).ToList(), true);
                    CFiveIndexAllList.Add(cFiveIndex1);
                }
            }
            // Three summary rows follow, each reducing every history list column by column with a
            // different ChartHelper reduction and rendering the values as text points.
            cFiveIndex1 = new CFiveIndex();
            cFiveIndex1.LottNumb = new ChartLottNumber { Nmuber = "三全连", IsMerge=true}; 
            cFiveIndex1.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(lttNumbHash));
            cFiveIndex1.GroupType = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(iTypeHash));
            cFiveIndex1.ZoerSize = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(iZoerSizeHash));
            cFiveIndex1.OneSize = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(iOneSizeHash));
            cFiveIndex1.TwoSize = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(iTwoSizeHash));
            CFiveIndexAllList.Add(cFiveIndex1);
            cFiveIndex1 = new CFiveIndex();
            cFiveIndex1.LottNumb = new ChartLottNumber { Nmuber = "二全连", IsMerge = true };
            cFiveIndex1.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(lttNumbHash));
            cFiveIndex1.GroupType = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(iTypeHash));
            cFiveIndex1.ZoerSize = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(iZoerSizeHash));
            cFiveIndex1.OneSize = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(iOneSizeHash));
            cFiveIndex1.TwoSize = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(iTwoSizeHash));
            CFiveIndexAllList.Add(cFiveIndex1);
            cFiveIndex1 = new CFiveIndex();
            cFiveIndex1.LottNumb = new ChartLottNumber { Nmuber = "一全连" ,IsMerge= true };
            cFiveIndex1.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(lttNumbHash));
            cFiveIndex1.GroupType = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(iTypeHash));
            cFiveIndex1.ZoerSize = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(iZoerSizeHash));
            cFiveIndex1.OneSize = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(iOneSizeHash));
            cFiveIndex1.TwoSize = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(iTwoSizeHash));
            CFiveIndexAllList.Add(cFiveIndex1);
            // The existing collection is cleared and refilled rather than replaced, so the same
            // instance stays under this key.
            App.AllSeeProject.AnalyDataDic[choiceAnalyChart].Clear();
            for (int i = 0; i < CFiveIndexAllList.Count; i++)
            {
                App.AllSeeProject.AnalyDataDic[choiceAnalyChart].Add(CFiveIndexAllList[i]);
            }
        }
        /// <summary>
        /// Classifies a draw by how its values repeat and returns the first matching case index, or
        /// -1; the splits checked assume five numbers.
        /// </summary>
        private int GetNumHaveSame( List<int> numbers)
        {
            // Stays -1 only when no case matches, for example when all five values are equal.
            int num = -1;
            for (int i = 0; i < 6; i++)
            {
                bool state = false;
                switch (i)
                {
                    // Two distinct values where the first appears once or four times: the 4+1
                    // split, so 3,3,3,3,7 gives 0. Distinct keeps first-seen order, so count[0] is
                    // the first number's value.
                    case 0:
                        {
                            var count = numbers.Distinct().ToList();
                            if (count.Count == 2)
                            {
                                var start = numbers.Count(a => count[0] == a);
                                state = start == 1 || start == 4;
                            }
                            break;
                        }
                    // Two distinct values split 2+3, so 1,1,2,2,2 gives 1.
                    case 1:
                        {
                            var count = numbers.Distinct().ToList();
                            if (count.Count == 2)
                            {
                                var start = numbers.Count(a => count[0] == a);
                                state = start == 2 || start == 3;
                            }
                            break;
                        }
                    // Three distinct values with one appearing three times (3+1+1), so 5,5,5,1,2
                    // gives 2.
                    case 2:
                        {
                            var count = numbers.GroupBy(a => a).Select(a => a.Count()).ToList();
                            state = count.Count == 3 && count.Max()==3;
                            break;
                        }
                    // Three distinct values whose largest group is two (2+2+1), so 5,5,1,1,2 gives
                    // 3.
                    case 3:
                        {
                            var count=numbers.GroupBy(a => a).Select(a => a.Count()).ToList();
                            state = count.Count == 3 && count.Max()==2;
                            break;
                        }
                    case 4:
                        {
                            // Four distinct values means exactly one pair, so 1,1,2,3,4 gives 4.
                            state = numbers.Distinct().Count() == 4;
                            break;
                        }
                    case 5:
                        {
                            // All five different gives 5.
                            state = numbers.Distinct().Count() == 5;
                            break;
                        }
                }
                // For five numbers the cases cannot overlap, so stopping at the first match gives
                // the same result as checking them all.
                if (state)
                {
                    num = i;
                    break;
                }

            }
            return num;
        }
    }
}
