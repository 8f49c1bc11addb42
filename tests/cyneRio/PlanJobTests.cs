using System;
using System.Collections.Generic;
using System.Linq;
using cyneRio.PlanFormula;
using cyneRio.PlanTesting;
using zalvaVia;
using zenleNo.Classs;
using zenleNo.Enums;
using Xunit;
using SSC = zenleNo.SSC.Enums;
using KL10 = zenleNo.KL10.Enums;
using C11X5 = zenleNo.C11X5.Enums;

namespace Tests.cyneRio
{
    /// <summary>
    /// The plan jobs over the draws in App.AppCoreProject. Cplan names BitmapSource in its
    /// interface and cannot load on Mono, so each job is called on the class Cplan hands it to,
    /// with Cplan's arguments. The plan and plan-test texts read App.PlanProject/PlanTestProject
    /// (their menus hold WPF tab items) and the plan test builds a lanleTor.CpApi, so neither runs
    /// here; nor do the images or the chat-window tools.
    /// </summary>
    public class PlanJobTests
    {
        private static List<CLottDataItem> Draws(string day, int count, int numbers, int max, int min)
        {
            Random random = new Random(7);
            return Enumerable.Range(1, count).Select(i => new CLottDataItem
            {
                LottIssue = day + i.ToString().PadLeft(3, '0'),
                LottNumb = Enumerable.Range(0, numbers).Select(n => random.Next(min, max + 1)).ToList()
            }).ToList();
        }

        private static void UseGame(EGameType type, EGameTypeGroup group, List<CLottDataItem> draws)
        {
            App.AppCoreProject.GameType = type;
            App.AppCoreProject.GameTypeGroup = group;
            App.AppCoreProject.LotteryData = draws;
        }

        [Fact]
        public void FormulaSearchKeepsFormulasMeetingTheCriteriaAndStopsAtTheCount()
        {
            UseGame(EGameType.cqssc, EGameTypeGroup.SSC, Draws("20261213", 60, 5, 9, 0));
            PlanSearch search = new PlanSearch
            {
                ChoiceItemName = SSC.EChoiceItemList.DinWeiDan_WanWei,
                ChoiceItemGroupName = SSC.EChoiceItemList_Group.DinWeiDan,
                IsSure = true,
                AnalyIssueCount = 50,
                CodeCount = 5,
                PlanCycle = 2,
                SearchFormulaCount = 3
            };
            search.YesRate.IsUse = true;
            search.YesRate.Option = EPlanSearchOption.BigAndEqual;
            search.YesRate.Values = 80;

            new FormulaSearch().StartSearch(EGameTypeGroup.SSC, search);

            Assert.Equal(3, search.SearchResult.Count);
            Assert.Equal(3, search.SearchResultCount);
            Assert.All(search.SearchResult, r => Assert.True(r.YesRate >= 80));
            Assert.Equal(search.SearchResult.OrderByDescending(r => r.YesRate).Select(r => r.Guid), search.SearchResult.Select(r => r.Guid));
            // The first analysed draw is the start, and each forecast holds CodeCount digits.
            Assert.All(search.SearchResult, r => Assert.Equal("20261213011", r.StartIssue));
            Assert.All(search.SearchResult, r => Assert.Equal(5, r.ForecastValue.Count));
            Assert.False(string.IsNullOrEmpty(search.ForecastSum));
        }

        [Fact]
        public void IndexSearchClosesEachCycleOnAHitOrAfterPlanCycleDraws()
        {
            List<CLottDataItem> draws = Draws("20261213", 40, 8, 20, 1);
            UseGame(EGameType.gdklsf, EGameTypeGroup.KL10, draws);
            PlanItem plan = new PlanItem
            {
                ChoiceItemName = KL10.EChoiceItemList.DinWeiDan_1,
                ChoiceItemGroupName = KL10.EChoiceItemList_Group.DinWeiDan,
                IsSure = true,
                AnalyIssueCount = 30,
                CodeCount = 4,
                PlanCycle = 3,
                FormulaIndex = 0
            };
            plan.FormulaItems.Add(new CFormulaItem { FormulaCode = 123457 });

            new IndexFormulaSearch().StartSearch(EGameTypeGroup.KL10, plan);

            Assert.Equal("20261213011", plan.FormulaItems[0].StartIssue);
            List<CPlanData> cycles = plan.NowFormulaData;
            Assert.Null(cycles.Last().IsWin);
            Assert.Equal(cycles.Count, plan.NowFormulaDispaly.Count);
            string expectedNext = "20261213011";
            foreach (CPlanData cycle in cycles.Take(cycles.Count - 1))
            {
                Assert.Equal(expectedNext, cycle.PlanIssues.First());
                Assert.Equal(3, cycle.PlanIssues.Count);
                List<bool> hits = cycle.PlanIssues.Take(cycle.Index).Select(issue => cycle.ForecastValue.Contains(
                    draws.First(d => d.LottIssue == issue).LottNumb.First().ToString().PadLeft(2, '0'))).ToList();
                Assert.DoesNotContain(true, hits.Take(hits.Count - 1));
                Assert.Equal(hits.Last(), cycle.IsWin == true);
                if (cycle.IsWin == false) Assert.Equal(3, cycle.Index);
                Assert.Equal(cycle.PlanIssues[cycle.Index - 1], cycle.LastIssue);
                expectedNext = draws[draws.FindIndex(d => d.LottIssue == cycle.LastIssue) + 1].LottIssue;
            }
            int wins = cycles.Count(c => c.IsWin == true);
            double rate = (double)wins / cycles.Count(c => c.IsWin != null) * 100;
            Assert.Contains(string.Format("历史命中准确率：{0}%", rate), plan.PlanTipMessage.PlanState);
            Assert.Contains(string.Format("历史最高中 {0} 期", wins), plan.PlanTipMessage.PlanState);
        }

        // The labels a game's BirthAllLottery gives each analysed draw, as FormulaSearch asks for them.
        private static List<string> Labels(Func<CFormulaSearchData, CFormulaSearchData> format, Enum group, Enum item, params int[][] draws)
        {
            CFormulaSearchData data = new CFormulaSearchData
            {
                ChoiceItemGroup = group,
                ChoiceItemName = item,
                LottAnalyData = draws.Select(d => new CLottAnalyData { AnalyLottNumb = d.ToList() }).ToList()
            };
            return format(data).LottAnalyData.Select(d => string.Concat(d.AnalyLottNumbTrans)).ToList();
        }

        [Fact]
        public void C11X5BigSmallCallsLowSumsTailsAndNumbersSmall()
        {
            UseGame(EGameType.gd11x5, EGameTypeGroup.C11X5, new List<CLottDataItem>());
            Func<CFormulaSearchData, CFormulaSearchData> format = new global::cyneRio.PlanFormula.C11X5.BirthAllLottery().FormatLottData;

            // Sums 15-29 are small, 30-45 big; sum tails 0-4 small; numbers 1-5 small, 6-11 big.
            Assert.Equal(new[] { "小", "大" }, Labels(format, C11X5.EChoiceItemList_Group.ZongHe, C11X5.EChoiceItemList.ZongHe_HeDaXiao,
                new[] { 1, 2, 3, 4, 5 }, new[] { 7, 8, 9, 10, 11 }));
            Assert.Equal(new[] { "小", "大" }, Labels(format, C11X5.EChoiceItemList_Group.ZongHe, C11X5.EChoiceItemList.ZongHe_WeiDaXiao,
                new[] { 1, 2, 3, 4, 10 }, new[] { 1, 2, 3, 4, 5 }));
            Assert.Equal(new[] { "小", "大" }, Labels(format, C11X5.EChoiceItemList_Group.DaXiao, C11X5.EChoiceItemList.DaXiao_1,
                new[] { 2 }, new[] { 9 }));
        }

        [Fact]
        public void SSCPrimeCompositeCallsOnly12357Prime()
        {
            UseGame(EGameType.cqssc, EGameTypeGroup.SSC, new List<CLottDataItem>());
            Func<CFormulaSearchData, CFormulaSearchData> format = new global::cyneRio.PlanFormula.SSC.BirthAllLottery().FormatLottData;

            Assert.Equal(new[] { "质", "合", "合" }, Labels(format, SSC.EChoiceItemList_Group.ZhiHeDin, SSC.EChoiceItemList.ZhiHeDin_WanWei,
                new[] { 2 }, new[] { 4 }, new[] { 9 }));
        }

        [Fact]
        public void LhcColourWaveNamesEachNumberByItsOwnList()
        {
            UseGame(EGameType.cqssc, EGameTypeGroup.LHC, new List<CLottDataItem>());
            Func<CFormulaSearchData, CFormulaSearchData> format = new global::cyneRio.PlanFormula.LHC.BirthAllLottery().FormatLottData;

            // 01 is red, 03 blue, 05 green.
            Assert.Equal(new[] { "红波", "蓝波", "绿波" }, Labels(format, zenleNo.LHC.Enums.EChoiceItemList_Group.TeMa, zenleNo.LHC.Enums.EChoiceItemList.TeMa_BuoSe,
                new[] { 1 }, new[] { 3 }, new[] { 5 }));
        }

        [Fact]
        public void ChaseCycleListsTheNextIssuesAndKeepsMultiplesByPosition()
        {
            UseGame(EGameType.cqssc, EGameTypeGroup.SSC, new List<CLottDataItem>
            {
                new CLottDataItem { LottIssue = "20261213119", LottNumb = new List<int> { 1, 2, 3, 4, 5 } },
                new CLottDataItem { LottIssue = "20261213120", LottNumb = new List<int> { 5, 4, 3, 2, 1 } }
            });
            PlanTestItem test = new PlanTestItem();
            foreach (int multiple in new[] { 1, 2, 4 })
                test.PlanCycleCache.Add(new CBettingContent { PlanIssue = "old", PlanMultiple = multiple });

            new BirthBettingCycle().StartBirthBettingCycle(EGameType.cqssc, test, 5);

            Assert.Equal(new[] { "20261214001", "20261214002", "20261214003", "20261214004", "20261214005" },
                test.PlanCycleCache.Select(c => c.PlanIssue));
            Assert.Equal(new[] { 1, 2, 4, 1, 1 }, test.PlanCycleCache.Select(c => c.PlanMultiple));
        }
    }
}
