using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using elvaDex;
using zalvaVia;
using zalvaVia.ClassTypes;
using zenleNo.Classs;
using zenleNo.Enums;
using zenleNo.Structs;
using Xunit;
using SSC = zenleNo.SSC.Enums;
using K3 = zenleNo.K3.Enums;
using LHC = zenleNo.LHC.Enums;
using CPositionAnaly = zenleNo.SSC.Classs.CPositionAnaly;

namespace Tests.elvaDex
{
    /// <summary>
    /// Every chart job through ObvonexMeth, as ixdaDex calls it, on draws set into
    /// App.AppCoreProject.LotteryData the way the program does after a download. The window is
    /// the 4 draws before the newest one (SumDataCount 4, DelayDataCount 1).
    /// </summary>
    public class ObvonexTests
    {
        private readonly IObvonex obvonex = new ObvonexMeth();

        private static void SetDraws(EGameTypeGroup group, params int[][] numbers)
        {
            App.AppCoreProject.GameTypeGroup = group;
            App.AppCoreProject.LotteryData = numbers.Select((n, i) => new CLottDataItem
            {
                LottIssue = "20240101" + (i + 1).ToString("000"),
                LottNumb = n.ToList(),
                OpenTime = new DateTime(2024, 1, 1)
            }).ToList();
        }

        // The newest draw (issue 006) lies outside every window.
        private static void SetSscDraws()
        {
            SetDraws(EGameTypeGroup.SSC,
                new[] { 1, 2, 3, 4, 5 }, new[] { 9, 3, 0, 0, 1 }, new[] { 9, 3, 4, 2, 2 },
                new[] { 9, 5, 6, 1, 3 }, new[] { 9, 5, 3, 2, 8 }, new[] { 0, 0, 0, 0, 0 });
        }

        private static ListViewChoiceItem Item(Enum name, Enum group)
        {
            return new ListViewChoiceItem { Name = name, GroupItem = new ListViewChoiceItemGroup { GroupName = group } };
        }

        private static int[] Values(SChartAnalyResult result)
        {
            Assert.Null(result.Error);
            return result.ResultData.Select(a => a.YValue).ToArray();
        }

        private ObservableCollection<object> BuildSscOverview(ListViewChoiceItem item)
        {
            SetSscDraws();
            return BuildOverview(EGameTypeGroup.SSC, item);
        }

        private ObservableCollection<object> BuildOverview(EGameTypeGroup group, ListViewChoiceItem item)
        {
            App.AllSeeProject.SumDataCount = 4;
            App.AllSeeProject.DelayDataCount = 1;
            App.AllSeeProject.IsUserRecord = false;
            App.AllSeeProject.AnalyDataDic = new Dictionary<Enum, ObservableCollection<object>>
            {
                { item.Name, new ObservableCollection<object>() },
                { SSC.EChoiceAnalyChart.YiXin_2, new ObservableCollection<object> { new object() } }
            };
            App.AllSeeProject.NowChoiceAnalyType = item;
            obvonex.SetAnalyChart(group, item);
            return App.AllSeeProject.AnalyDataDic[item.Name];
        }

        // First numbers in the window: 11, 7, 2, 4; last numbers 4, 4, 6, 1.
        private static void SetC11X5Draws()
        {
            SetDraws(EGameTypeGroup.C11X5,
                new[] { 1, 2, 3, 4, 5 }, new[] { 11, 1, 2, 3, 4 }, new[] { 7, 1, 2, 3, 4 },
                new[] { 2, 3, 4, 5, 6 }, new[] { 4, 1, 2, 3, 1 }, new[] { 1, 2, 3, 4, 5 });
        }

        [Fact]
        public void OverviewTableHasDrawForecastAndStatisticRows()
        {
            var rows = BuildSscOverview(Item(SSC.EChoiceAnalyChart.YiXin_1, SSC.EChoiceAnalyChart_Group.YiXin))
                .Cast<CPositionAnaly>().ToList();

            // 4 draws, 5 forecast rows, then occurrences, longest run, longest miss.
            Assert.Equal(12, rows.Count);
            Assert.Equal(new[] { "0101002", "0101003", "0101004", "0101005" }, rows.Take(4).Select(r => r.LottNumb.Issue));
            // The first digit is 9 in every draw: its column is hit, digit 0 misses 1, 2, 3, 4.
            Assert.Equal(new[] { "-1", "9" }, new[] { rows[3].PositonNumber.PT10is, rows[3].PositonNumber.PT10 });
            Assert.Equal("4", rows[3].PositonNumber.PT1);
            // 9 is big: the first size column, which is the big one.
            Assert.Equal("太大", rows[0].SizeThan.PT1);
            Assert.True(rows.Skip(4).Take(5).All(r => r.LottNumb.IsMerge && r.PositonNumber.IsUserUse && r.PositonNumber.PT1is == "0"));
            Assert.Equal(new[] { "出现次数", "最大连出", "最大遗漏" }, rows.Skip(9).Select(r => r.LottNumb.Nmuber));
            Assert.Equal(new[] { "0", "4" }, new[] { rows[9].PositonNumber.PT1, rows[9].PositonNumber.PT10 });
            Assert.Equal("4", rows[10].PositonNumber.PT10);
            // The longest miss of a column that never missed is 0, not the column before it.
            Assert.Equal(new[] { "4", "4", "0" }, new[] { rows[11].PositonNumber.PT1, rows[11].PositonNumber.PT9, rows[11].PositonNumber.PT10 });
        }

        [Fact]
        public void OverviewCellsShowTheLabelOfTheirColumn()
        {
            // C11X5: 7 is big, so it marks the first size column (大) with 大号; the first draw's
            // jump from 0 to 11 lies past the 0..10 columns and wraps to 0.
            SetC11X5Draws();
            var c11x5 = BuildOverview(EGameTypeGroup.C11X5, Item(zenleNo.C11X5.Enums.EChoiceAnalyChart.DanWei_1, zenleNo.C11X5.Enums.EChoiceAnalyChart_Group.DanWei))
                .Cast<zenleNo.C11X5.Classs.CPositionAnaly>().ToList();
            Assert.Equal("大号", c11x5[1].SizeThan.PT1);
            Assert.Equal("-1", c11x5[0].NumberRange.PT1is);

            // K3: 4 leaves 1 by 3 (1路), 0 by 4 and 4 by 5; the first span from 0 to 6 wraps to 0.
            SetDraws(EGameTypeGroup.K3, new[] { 1, 1, 1 }, new[] { 6, 1, 1 }, new[] { 4, 2, 3 }, new[] { 1, 2, 3 }, new[] { 2, 2, 4 }, new[] { 1, 1, 2 });
            var k3 = BuildOverview(EGameTypeGroup.K3, Item(K3.EChoiceAnalyChart.YiXin_1, K3.EChoiceAnalyChart_Group.YiXin))
                .Cast<zenleNo.K3.Classs.CPositionAnaly>().ToList();
            Assert.Equal(new[] { "1路", "4余0", "5余4" }, new[] { k3[1].OneTwoThreeRoad.PT2, k3[1].DivisFourMore.PT1, k3[1].DivisFiveMore.PT5 });
            Assert.Equal("-1", k3[0].NumberRange.PT1is);

            // PK10: the first draw's jump from 0 to 10 wraps to 0.
            SetDraws(EGameTypeGroup.PK10, Enumerable.Range(0, 6).Select(i => Enumerable.Range(0, 10).Select(n => (n + 10 - i) % 10 + 1).ToArray()).ToArray());
            var pk10 = BuildOverview(EGameTypeGroup.PK10, Item(zenleNo.PK10.Enums.EChoiceAnalyChart.一字走势_第一名, zenleNo.PK10.Enums.EChoiceAnalyChart_Group.一字走势))
                .Cast<zenleNo.PK10.Classs.CPositionAnaly>().ToList();
            Assert.Equal("-1", pk10[0].NumberRange.PT1is);

            // SSC: each forecast row is titled by its forecast; in the two-star chart 9 is
            // composite and 3 prime (code 2).
            var ssc = BuildSscOverview(Item(SSC.EChoiceAnalyChart.YiXin_1, SSC.EChoiceAnalyChart_Group.YiXin)).Cast<CPositionAnaly>().ToList();
            Assert.Equal("四星前二预测", ssc[4].LottNumb.Nmuber);
            var twoStar = BuildSscOverview(Item(SSC.EChoiceAnalyChart.ErXin_12, SSC.EChoiceAnalyChart_Group.ErXin)).Cast<zenleNo.SSC.Classs.CFitsAnaly>().ToList();
            Assert.Equal("-1", twoStar[0].PrimeNumberThan.PT3is);
            // The five-star chart's statistic rows are titled as the one-star chart's.
            var fiveStar = BuildSscOverview(Item(SSC.EChoiceAnalyChart.WuXin_12345, SSC.EChoiceAnalyChart_Group.WuXin)).Cast<zenleNo.SSC.Classs.CFitsAnaly>().ToList();
            Assert.Equal(new[] { "出现次数", "最大连出", "最大遗漏" }, fiveStar.Skip(9).Select(r => r.LottNumb.Nmuber));
        }

        [Fact]
        public void ClearingForecastMarkersBlanksOnlyTheForecastRows()
        {
            var item = Item(SSC.EChoiceAnalyChart.YiXin_1, SSC.EChoiceAnalyChart_Group.YiXin);
            var rows = BuildSscOverview(item).Cast<CPositionAnaly>().ToList();

            obvonex.ClearUserForcastChart(item);
            Assert.True(rows.Skip(4).Take(5).All(r => r.PositonNumber.PT1is == "" && r.SizeThan.PT2is == "" && r.NumberRange.PT10is == ""));
            Assert.Equal("-1", rows[3].PositonNumber.PT10is);

            // Clearing all keeps the rows of the chosen chart and empties every other chart.
            obvonex.ClearAllUserForcastChart();
            Assert.Equal(12, App.AllSeeProject.AnalyDataDic[item.Name].Count);
            Assert.Empty(App.AllSeeProject.AnalyDataDic[SSC.EChoiceAnalyChart.YiXin_2]);
        }

        [Fact]
        public void ForecastRowsStopAtTheLastNumberColumn()
        {
            // KL10 numbers 01 to 20, and ten sum tails.
            SetDraws(EGameTypeGroup.KL10, Enumerable.Range(0, 6).Select(i => Enumerable.Range(1, 8).Select(n => n + i).ToArray()).ToArray());
            var kl10 = BuildOverview(EGameTypeGroup.KL10, Item(zenleNo.KL10.Enums.EChoiceAnalyChart.ZongHe_12345678, zenleNo.KL10.Enums.EChoiceAnalyChart_Group.ZongHe)).Cast<zenleNo.KL10.Classs.CAllSeeAnaly>().ToList();
            Assert.Equal(new[] { "19", "9", "" }, new[] { kl10[4].LottNumbHash.PT20is, kl10[4].SumTial.PT10is, kl10[4].SumTial.PT11is });

            // LHC numbers 01 to 49: the forecast rows get one cell per number column.
            SetDraws(EGameTypeGroup.LHC, new[] { 1, 2, 3, 4, 5, 6, 49 }, new[] { 7, 8, 9, 10, 11, 12, 13 }, new[] { 14, 15, 16, 17, 18, 19, 20 },
                new[] { 21, 22, 23, 24, 25, 26, 27 }, new[] { 28, 29, 30, 31, 32, 33, 34 }, new[] { 35, 36, 37, 38, 39, 40, 41 });
            var lhc = BuildOverview(EGameTypeGroup.LHC, Item(LHC.EChoiceAnalyChart.综合图表_所有形态, LHC.EChoiceAnalyChart_Group.综合图表)).Cast<zenleNo.LHC.Classs.CAllChart>().ToList();
            Assert.Equal(new[] { "48", "" }, new[] { lhc[4].LottNumbHash.PT49is, lhc[4].LottNumbHash.PT50is });
        }

        [Fact]
        public void CountsBeyondTheDrawsHeldLeaveTheChartsAsTheyWere()
        {
            var item = Item(SSC.EChoiceAnalyChart.YiXin_1, SSC.EChoiceAnalyChart_Group.YiXin);
            var rows = BuildSscOverview(item);
            App.AllSeeProject.SumDataCount = 6;
            obvonex.SetAnalyChart(EGameTypeGroup.SSC, item);
            Assert.Equal(12, rows.Count);

            App.IndexTrendProject.SumDataCount = 6;
            App.IndexTrendProject.DelayDataCount = 1;
            App.IndexTrendProject.AnalyPositionItem = Item(SSC.EChoiceItemList.DinWeiDan_BaiWei, SSC.EChoiceItemList_Group.DinWeiDan);
            Assert.NotNull(obvonex.AnalyIndexTrend(EGameTypeGroup.SSC).Error);
            App.IndexSumProject.SumDataCount = 6;
            App.IndexSumProject.DelayDataCount = 1;
            App.IndexSumProject.AnalyPositionItem = Item(SSC.EChoiceItemList.DaXiaoDin_BaiWei, SSC.EChoiceItemList_Group.DaXiaoDin);
            Assert.NotNull(obvonex.AnalyIndexSum(EGameTypeGroup.SSC).Error);
        }

        [Fact]
        public void ColdHeatCountsEachNumberInTheWindow()
        {
            SetSscDraws();
            App.ColdHeatProject.AnalyPositionItems = new List<Enum> { SSC.EChoiceItemPositionAnaly.WanWeiFenXi, SSC.EChoiceItemPositionAnaly.QianWeiFenXi };
            App.ColdHeatProject.SumDataCount = 4;
            App.ColdHeatProject.DelayDataCount = 1;
            App.ColdHeatProject.DataSort = EDataSost.Number;

            SChartAnalyResult result = obvonex.AnalyColdHeat(EGameTypeGroup.SSC);
            Assert.Equal(Enumerable.Range(0, 10).Select(a => a.ToString()), result.ResultData.Select(a => a.XLabel));
            Assert.Equal(new[] { 0, 0, 0, 2, 0, 2, 0, 0, 0, 4 }, Values(result));
            Assert.Equal(new[] { "20240101002", "20240101005", "4" }, new[] { result.StartIssue, result.LastIssue, result.AnalyDataCount.ToString() });

            // The cold/heat order sorts the numbers by their count.
            App.ColdHeatProject.DataSort = EDataSost.ColdHeat;
            Assert.Equal(new[] { 0, 0, 0, 0, 0, 0, 2, 2, 4 }, Values(obvonex.AnalyColdHeat(EGameTypeGroup.SSC)).Skip(1));

            App.ColdHeatProject.AnalyPositionItems = new List<Enum>();
            Assert.NotNull(obvonex.AnalyColdHeat(EGameTypeGroup.SSC).Error);
        }

        [Fact]
        public void MissingCountsDrawsSinceEachNumberLastCame()
        {
            SetSscDraws();
            App.MissingProject.AnalyPositionItems = new List<Enum> { SSC.EChoiceItemPositionAnaly.QianWeiFenXi };
            App.MissingProject.DelayDataCount = 1;
            App.MissingProject.DataSort = EDataSost.Number;

            // Second digits, newest kept first: 5, 5, 3, 3, 2. A number never drawn shows 0.
            SChartAnalyResult result = obvonex.AnalyMissing(EGameTypeGroup.SSC);
            Assert.Equal(new[] { 0, 0, 4, 2, 0, 0, 0, 0, 0, 0 }, Values(result));
            Assert.Equal(new[] { "20240101001", "20240101005" }, new[] { result.StartIssue, result.LastIssue });
        }

        [Fact]
        public void IndexTrendGivesOnePointPerDraw()
        {
            SetSscDraws();
            App.IndexTrendProject.SumDataCount = 4;
            App.IndexTrendProject.DelayDataCount = 1;
            App.IndexTrendProject.AnalyPositionItem = Item(SSC.EChoiceItemList.DinWeiDan_BaiWei, SSC.EChoiceItemList_Group.DinWeiDan);
            SChartAnalyResult result = obvonex.AnalyIndexTrend(EGameTypeGroup.SSC);
            Assert.Equal(new[] { "0101002", "0101003", "0101004", "0101005" }, result.ResultData.Select(a => a.XLabel));
            Assert.Equal(new[] { 0, 4, 6, 3 }, Values(result));

            // K3 (brought in from the restructured copy): the sum of the three dice.
            SetDraws(EGameTypeGroup.K3, new[] { 1, 1, 1 }, new[] { 1, 2, 3 }, new[] { 6, 6, 5 }, new[] { 2, 2, 4 }, new[] { 3, 5, 6 }, new[] { 1, 1, 2 });
            App.IndexTrendProject.AnalyPositionItem = Item(K3.EChoiceItemList.HeZhi_QianSan, K3.EChoiceItemList_Group.HeZhi);
            Assert.Equal(new[] { 6, 17, 8, 14 }, Values(obvonex.AnalyIndexTrend(EGameTypeGroup.K3)));
        }

        [Fact]
        public void IndexSumCountsEachCategory()
        {
            SetSscDraws();
            App.IndexSumProject.SumDataCount = 4;
            App.IndexSumProject.DelayDataCount = 1;
            App.IndexSumProject.DataSort = EDataSost.Number;
            // Hundreds digits 0, 4, 6, 3: three small ones, one big one.
            App.IndexSumProject.AnalyPositionItem = Item(SSC.EChoiceItemList.DaXiaoDin_BaiWei, SSC.EChoiceItemList_Group.DaXiaoDin);
            SChartAnalyResult result = obvonex.AnalyIndexSum(EGameTypeGroup.SSC);
            Assert.Equal(new[] { "小:3", "大:1" }, result.ResultData.Select(a => a.XLabel + ":" + a.YValue));
            // The front-three sums 12, 16, 20, 17 against the three-star line 14, read from the item name.
            App.IndexSumProject.AnalyPositionItem = Item(SSC.EChoiceItemList.DaXiaoHei_SanXin_123, SSC.EChoiceItemList_Group.DaXiaoHei);
            result = obvonex.AnalyIndexSum(EGameTypeGroup.SSC);
            Assert.Equal(new[] { "小:1", "大:3" }, result.ResultData.Select(a => a.XLabel + ":" + a.YValue));

            // K3 (brought in from the restructured copy): one bar per sum 3..18.
            SetDraws(EGameTypeGroup.K3, new[] { 1, 1, 1 }, new[] { 1, 2, 3 }, new[] { 6, 6, 5 }, new[] { 2, 2, 4 }, new[] { 3, 5, 6 }, new[] { 1, 1, 2 });
            App.IndexSumProject.AnalyPositionItem = Item(K3.EChoiceItemList.HeZhi_QianSan, K3.EChoiceItemList_Group.HeZhi);
            result = obvonex.AnalyIndexSum(EGameTypeGroup.K3);
            Assert.Equal(Enumerable.Range(3, 16).Select(a => a.ToString()), result.ResultData.Select(a => a.XLabel));
            Assert.Equal(new[] { "6", "8", "14", "17" }, result.ResultData.Where(a => a.YValue == 1).Select(a => a.XLabel));
        }

        [Fact]
        public void IndexChartsCountEachDrawUnderItsOwnLabel()
        {
            App.IndexSumProject.SumDataCount = 4;
            App.IndexSumProject.DelayDataCount = 1;
            App.IndexSumProject.DataSort = EDataSost.Number;
            // Dragon/tiger: 龙 when the first number is the larger. C11X5 first against fifth.
            SetC11X5Draws();
            App.IndexSumProject.AnalyPositionItem = Item(zenleNo.C11X5.Enums.EChoiceItemList.LongHu_LongHu, zenleNo.C11X5.Enums.EChoiceItemList_Group.LongHu);
            Assert.Equal(new[] { "虎:1", "龙:3" }, obvonex.AnalyIndexSum(EGameTypeGroup.C11X5).ResultData.Select(a => a.XLabel + ":" + a.YValue));
            // Sums 21, 17, 20, 11: one even, three odd.
            App.IndexSumProject.AnalyPositionItem = Item(zenleNo.C11X5.Enums.EChoiceItemList.ZongHe_HeDanShuang, zenleNo.C11X5.Enums.EChoiceItemList_Group.ZongHe);
            Assert.Equal(new[] { "双:1", "单:3" }, obvonex.AnalyIndexSum(EGameTypeGroup.C11X5).ResultData.Select(a => a.XLabel + ":" + a.YValue));

            // KL10 first against eighth, and SSC ten-thousands against units (9 against 1, 2, 3, 8).
            SetDraws(EGameTypeGroup.KL10,
                new[] { 1, 2, 3, 4, 5, 6, 7, 8 }, new[] { 20, 1, 2, 3, 4, 5, 6, 7 }, new[] { 1, 2, 3, 4, 5, 6, 7, 8 },
                new[] { 9, 4, 5, 6, 7, 8, 1, 3 }, new[] { 10, 4, 5, 6, 7, 8, 1, 2 }, new[] { 1, 2, 3, 4, 5, 6, 7, 8 });
            App.IndexSumProject.AnalyPositionItem = Item(zenleNo.KL10.Enums.EChoiceItemList.LongHu_LongHu, zenleNo.KL10.Enums.EChoiceItemList_Group.LongHu);
            Assert.Equal(new[] { "虎:1", "龙:3" }, obvonex.AnalyIndexSum(EGameTypeGroup.KL10).ResultData.Select(a => a.XLabel + ":" + a.YValue));
            SetSscDraws();
            App.IndexSumProject.AnalyPositionItem = Item(SSC.EChoiceItemList.LongHu_LongHu, SSC.EChoiceItemList_Group.LongHu);
            Assert.Equal(new[] { "和:0", "虎:0", "龙:4" }, obvonex.AnalyIndexSum(EGameTypeGroup.SSC).ResultData.Select(a => a.XLabel + ":" + a.YValue));

            // SSL hundreds digits 0, 1, 2, 4: 1 and 2 are prime, 0 and 4 composite.
            SetDraws(EGameTypeGroup.SSL, new[] { 5, 5, 5 }, new[] { 0, 1, 2 }, new[] { 1, 2, 3 }, new[] { 2, 3, 4 }, new[] { 4, 5, 6 }, new[] { 5, 5, 5 });
            var zhiHe = Item(zenleNo.SSL.Enums.EChoiceItemList.ZhiHe_BaiWei, zenleNo.SSL.Enums.EChoiceItemList_Group.ZhiHe);
            App.IndexSumProject.AnalyPositionItem = zhiHe;
            Assert.Equal(new[] { 2, 2 }, Values(obvonex.AnalyIndexSum(EGameTypeGroup.SSL)));
            App.IndexTrendProject.SumDataCount = 4;
            App.IndexTrendProject.DelayDataCount = 1;
            App.IndexTrendProject.AnalyPositionItem = zhiHe;
            Assert.Equal(new[] { "合", "质", "质", "合" }, obvonex.AnalyIndexTrend(EGameTypeGroup.SSL).ResultData.Select(a => a.YLabel));
        }
    }
}
