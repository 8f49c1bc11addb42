/*
 * Turns a list of CLottDataItem records into chart rows for one chart type and stores them in
 * App.AllSeeProject.AnalyDataDic. One pass computes six measures per item: its numbers, the count
 * of values at least 5, the odd count, the count found in primeNumber, max minus min, and the last
 * digit of the sum. Each measure feeds a running table in which a ChartHelper call builds each new
 * row from a copy of the previous one. Five extra rows and three summary rows over the six tables
 * are then appended.
 */
using zenleNo.Classs;
using zenleNo.SSC.Classs;
using zenleNo.SSC.Enums;
using zalvaVia;
using LottoChartTools;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ChartAnalysis3
{
    class LottoChartAnalyzer
    {
        /// <summary>
        /// Each item's LottNumb must be non-empty because Max and Min throw on an empty sequence.
        /// An empty items list still runs through and leaves the six tables empty when the summary
        /// rows are built.
        /// </summary>
        internal void BuildAnalysisData(EChoiceAnalyChart chartType, List<CLottDataItem> items)
        {
            int[] primeNumber = new int[] { 1, 2, 3, 5, 7 };
            List<string> numberKeys = Enumerable.Range(0, 10).Select(n => n.ToString()).ToList();
            List<string> digitKeys = Enumerable.Range(0, 10).Select(n => n.ToString()).ToList();

            // These six-entry key lists set the column count of arr3, arr4 and arr5, which are
            // seeded with int[6] below. The ten digit keys match the int[10] seeds of arr0 to
            // arr2.
            List<string> ArrColorKey = new List<string>() {
                Global.GetResString("如图1"),
                Global.GetResString("如图2"),
                Global.GetResString("如图3"),
                Global.GetResString("如图4"),
                Global.GetResString("如图5"),
                Global.GetResString("如图6")
            };

            List<string> ArrYKey = new List<string>() {
                Global.GetResString("如图1"),
                Global.GetResString("如图2"),
                Global.GetResString("如图3"),
                Global.GetResString("如图4"),
                Global.GetResString("如图5"),
                Global.GetResString("如图6")
            };

            List<string> ArrBlueKey = new List<string>() {
                Global.GetResString("如图1"),
                Global.GetResString("如图2"),
                Global.GetResString("如图3"),
                Global.GetResString("如图4"),
                Global.GetResString("如图5"),
                Global.GetResString("如图6")
            };

            List<CFitsAnaly> AnalyDataList = new List<CFitsAnaly>();
            CFitsAnaly item = new CFitsAnaly();

            // These are the six running tables: arr0 for the numbers, arr1 for spacing, arr2 for
            // sum tail, and arr3 to arr5 for the three counts.
            List<int[]> arr0 = new List<int[]>();
            List<int[]> arr1 = new List<int[]>();
            List<int[]> arr2 = new List<int[]>();
            List<int[]> arr3 = new List<int[]>();
            List<int[]> arr4 = new List<int[]>();
            List<int[]> arr5 = new List<int[]>();

            // A zero row is seeded into each table so that Last() has a row to copy for the first
            // item. It is removed after the loop.
            arr0.Add(new int[10]);
            arr1.Add(new int[10]);
            arr2.Add(new int[10]);
            arr3.Add(new int[6]);
            arr4.Add(new int[6]);
            arr5.Add(new int[6]);
            int[] newNumber = new int[0];

            ChartBindData _data = new ChartBindData();
            // Each measure follows the same pattern: compute a value and pass a copy of the
            // table's last row with it. ToArray makes a new array, so the stored row is not handed
            // over. The returned row is appended, and the out data is kept on the item.
            foreach (CLottDataItem x in items)
            {
                item = new CFitsAnaly();
                item.LottNumb = ChartHelper.BuildNumberRowWithSeparator(x, 7, false, null);
                newNumber = ChartHelper.CalculateFrequency(numberKeys, arr0.Last().ToArray(), x.LottNumb, out _data);
                arr0.Add(newNumber);
                item.LottNumbHash = _data;

                // Example: numbers 1, 5, 8 give 2 here, 2 odd values below, 2 values found in
                // primeNumber (1 and 5), and a spacing of 8 minus 1, which is 7.
                int nCount = x.LottNumb.FindAll(c => c >= 5).Count;
                newNumber = ChartHelper.UpdateMissCounts(ArrColorKey, arr3.Last().ToArray(), nCount, out _data);
                arr3.Add(newNumber);
                item.SizeThan = _data;

                nCount = x.LottNumb.FindAll(c => c % 2 == 1).Count;
                newNumber = ChartHelper.UpdateMissCounts(ArrYKey, arr4.Last().ToArray(), nCount, out _data);
                arr4.Add(newNumber);
                item.SingleDoubleThan = _data;

                nCount = x.LottNumb.FindAll(n => primeNumber.Contains(n)).Count;
                newNumber = ChartHelper.UpdateMissCounts(ArrBlueKey, arr5.Last().ToArray(), nCount, out _data);
                arr5.Add(newNumber);
                item.PrimeNumberThan = _data;

                nCount = x.LottNumb.Max() - x.LottNumb.Min();
                newNumber = ChartHelper.UpdateMissCounts(digitKeys, arr1.Last().ToArray(), nCount, out _data);
                arr1.Add(newNumber);
                item.Spacing = _data;

                // This is the last decimal digit of the sum. For example, a sum of 27 gives 7,
                // which always falls within the ten keys of digitKeys.
                nCount = int.Parse(x.LottNumb.Sum().ToString().Last<char>().ToString());
                newNumber = ChartHelper.UpdateMissCounts(digitKeys, arr2.Last().ToArray(), nCount, out _data);
                arr2.Add(newNumber);
                item.SumTial = _data;

                AnalyDataList.Add(item);
            }

            // Dropping the seed leaves exactly one row per item in each table, so the summary
            // helpers below see only item rows.
            arr0.RemoveAt(0);
            arr1.RemoveAt(0);
            arr2.RemoveAt(0);
            arr3.RemoveAt(0);
            arr4.RemoveAt(0);
            arr5.RemoveAt(0);


            // Only the spacing and sum-tail series are drawn here, and only the per-item rows,
            // because the extra and summary rows are added afterwards.
            ChartHelper.DrawChartPoints(AnalyDataList.Select(d => d.Spacing).ToArray(), 1);
            ChartHelper.DrawChartPoints(AnalyDataList.Select(d => d.SumTial).ToArray(), 1);

            // A list built by this method ends with the three summary rows, so indices Count - 8
            // up to Count - 4 pick the five rows just before them. Example: with 20 stored
            // entries, i runs from 12 to 16.
            if (App.AllSeeProject.IsUserRecord && App.AllSeeProject.AnalyDataDic[chartType].Count >= 8)
            {
                for (int i = App.AllSeeProject.AnalyDataDic[chartType].Count - 8; i < App.AllSeeProject.AnalyDataDic[chartType].Count - 3; i++)
                {
                    AnalyDataList.Add((App.AllSeeProject.AnalyDataDic[chartType][i] as CFitsAnaly).Clone() as CFitsAnaly);
                }
            }
            else
            {
                // Without at least eight stored entries, or when IsUserRecord is false, five
                // placeholder rows are built instead, one per label in NumberList. Either branch
                // adds five rows.
                List<string> NumberList = new List<string>() {
                    Global.GetResString("最大号码间距:"),
                    Global.GetResString("最小号码间距:"),
                    Global.GetResString("最大号码和值:"),
                    Global.GetResString("最小号码和值:"),
                    Global.GetResString("热冷号码尾:")
                };
                // The ten-column series use all of pageList. The three count series take only its
                // first six entries to match their six keys.
                List<int> pageList = new List<int> { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                for (int i = 0; i < 5; i++)
                {
                    item = new CFitsAnaly();
                    item.LottNumb = new ChartLottNumber() { Nmuber = string.Format(Global.GetResString("第{0}个号码"), NumberList[i]), IsMerge = true };
                    item.LottNumbHash = ChartHelper.BuildIssuePoints(pageList, true); ;
                    item.Spacing = ChartHelper.BuildIssuePoints(pageList, true); ;
                    item.SumTial = ChartHelper.BuildIssuePoints(pageList, true); ;
                    item.SizeThan = ChartHelper.BuildIssuePoints(pageList.Take(6).ToList(), true); ;
                    item.SingleDoubleThan = ChartHelper.BuildIssuePoints(pageList.Take(6).ToList(), true); ;
                    item.PrimeNumberThan = ChartHelper.BuildIssuePoints(pageList.Take(6).ToList(), true); ;
                    AnalyDataList.Add(item);
                }
            }


            // Each of the three summary rows applies one ChartHelper reduction to all six tables
            // and puts the results into the matching series fields, under a resource-string label.
            item = new CFitsAnaly();
            item.LottNumb = new ChartLottNumber() { Nmuber = Global.GetResString("历史棒态"), IsMerge = true };
            item.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(arr0));
            item.Spacing = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(arr1));
            item.SumTial = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(arr2));
            item.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(arr3));
            item.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(arr4));
            item.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.CountZerosPerColumn(arr5));
            AnalyDataList.Add(item);


            item = new CFitsAnaly();
            item.LottNumb = new ChartLottNumber() { Nmuber = Global.GetResString("当前稳定"), IsMerge = true };
            item.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(arr0));
            item.Spacing = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(arr1));
            item.SumTial = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(arr2));
            item.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(arr3));
            item.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(arr4));
            item.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.MaxZeroRunPerColumn(arr5));
            AnalyDataList.Add(item);


            item = new CFitsAnaly();
            item.LottNumb = new ChartLottNumber() { Nmuber = Global.GetResString("当前活跃"), IsMerge = true };
            item.LottNumbHash = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(arr0));
            item.Spacing = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(arr1));
            item.SumTial = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(arr2));
            item.SizeThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(arr3));
            item.SingleDoubleThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(arr4));
            item.PrimeNumberThan = ChartHelper.BuildTextPoints(ChartHelper.MaxNonZeroPerColumn(arr5));
            AnalyDataList.Add(item);

            // Clearing must stay after the copy branch above, which reads the old entries. Moving
            // it earlier would leave nothing to copy.
            App.AllSeeProject.AnalyDataDic[chartType].Clear();
            for (int i = 0; i < AnalyDataList.Count; i++)
            {
                App.AllSeeProject.AnalyDataDic[chartType].Add(AnalyDataList[i]);
            }

        }
    }
}
