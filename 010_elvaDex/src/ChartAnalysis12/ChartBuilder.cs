/*
 * Builds the rows of an 80-number chart for one chart type from a list of draws and stores them in
 * the shared project's analysis dictionary. Each draw becomes a row whose hash is computed from
 * the previous draw's hash row, so the rows chain in draw order. Five more rows follow, either
 * cloned from the stored list or freshly titled, and then three summary rows computed over all
 * per-draw hash rows. The stored entry for the chart type is then cleared and refilled with the
 * new rows.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using zenleNo.Classs;
using lanleTor;
using zalvaVia;
using zenleNo.KL8.Classs;
using zenleNo.KL8.Enums;
using elvaDex.ChartAllSee;

namespace ChartAnalysis12
{
    internal class ChartBuilder
    {
        internal void BuildChartData(EChoiceAnalyChart chartType, List<CLottDataItem> drawItems)
        {
            List<CAllChart> rows = new List<CAllChart>();
            CAllChart row = new CAllChart();
            // Column labels "01" to "80", zero-padded to two digits.
            List<String> labels = Enumerable
                .Range(1, 80)
                .Select(a => a.ToString().PadLeft(2, '0'))
                .ToList();

            // Seeded with an all-zero row so the first draw has a previous row to build on.
            List<int[]> hashRows = new List<int[]>() { new int[80] };
            int[] hashRow = new int[0];
            ChartBindData bindData = new ChartBindData();

            foreach (var item in drawItems)
            {
                row = new CAllChart();
                row.LottNumb = AnalyHelper.GetFormatLottery(item, 7, true);
                // Draw numbers are 1-based and are shifted to indexes 0 to 79. ToArray passes a
                // fresh copy of the previous hash row.
                hashRow = AnalyHelper.SetLottNumbHash(labels, hashRows.Last().ToArray(), item.LottNumb.Select(a => a - 1).ToList(), out bindData);
                hashRows.Add(hashRow);
                row.LottNumbHash = bindData;
                rows.Add(row);
            }
            // Drops the zero seed so the summary rows see exactly one hash row per draw.
            hashRows.RemoveAt(0);
            var project = App.AllSeeProject;
            /*使用者*/
            if (project.IsUserRecord && project.AnalyDataDic[chartType].Count >= 8)
            {
                // With 20 stored rows this clones indexes 12 to 16: five rows, skipping the last
                // three.
                for (int index = project.AnalyDataDic[chartType].Count - 8; index < project.AnalyDataDic[chartType].Count - 3; index++)
                {
                    var source = (CAllChart)(project.AnalyDataDic[chartType][index]);
                    rows.Add((CAllChart)source.Clone());
                }
            }
            else
            {
                List<String> titles = new List<String>()
                {
                    "出现"
                     ,
                    "遗漏"
                     ,
                    "平均遗漏",
                    "最大遗漏"
                     ,
                    "方差",
                };

                List<int> numbers = Enumerable
                .Range(0, 80)
                .Select(a => a)
                .ToList();
                for (int g = 0; g < 5; g++)
                {
                    row = new CAllChart();
                    row.LottNumb = new ChartLottNumber()
                    {
                        Nmuber = $"{titles[g]}"
                        ,
                        IsMerge = true,
                    };
                    row.LottNumbHash = AnalyHelper.ForecastFormat(numbers, true);
                    rows.Add(row);
                }
            }

            row = new CAllChart();
            row.LottNumb = new ChartLottNumber()
            {
                Nmuber = "今天",
                IsMerge = true,
            };
            row.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(hashRows));
            rows.Add(row);

            row = new CAllChart();
            row.LottNumb = new ChartLottNumber()
            {
                Nmuber = "昨天",
                IsMerge = true,
            };
            row.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(hashRows));
            rows.Add(row);

            row = new CAllChart();
            row.LottNumb = new ChartLottNumber()
            {
                Nmuber = "前天",
                IsMerge = true,
            };
            row.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(hashRows));
            rows.Add(row);

            // Runs only after the new rows are fully built, so the old rows are still available to
            // the cloning loop above.
            App.AllSeeProject.AnalyDataDic[chartType].Clear();
            for (int g = 0; g < rows.Count; g++)
            {
                App.AllSeeProject.AnalyDataDic[chartType].Add(rows[g]);
            }

        }
    }
}
