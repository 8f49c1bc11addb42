using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using zalvaVia;
using zenleNo.Classs;
using zenleNo.Enums;
using zendaRen;
using Xunit;

namespace zendaRenTests
{
    /// <summary>
    /// Saves and loads each setting through SetingInfo/CacheInfo as the program does. The files
    /// live under App.HelpwinPathProject; App's state is shared, so the tests stay in one class.
    /// </summary>
    public class SetingInfoTests
    {
        private readonly ISetingInfo setings = new SetingInfo();
        private readonly ICacheInfo cache = new CacheInfo();

        private static void Delete(string path)
        {
            if (File.Exists(path)) File.Delete(path);
        }

        [Fact]
        public void AppSettingsLoadBackAndMissingFileKeepsCurrentValues()
        {
            AppCore core = App.AppCoreProject;
            core.AutoUpLottery = false;
            core.IsSound = false;
            core.DisPlanConut = 7;
            core.NumbSpiltSet.NumbSpiltChar = ";";
            core.NumbSpiltSet.NumbGroupSpiltChar = "|";
            core.NumbSpiltSet.NumbGroupIsNewline = true;
            core.NumbSpiltSet.NumbGroupIsCustom = true;
            Assert.True(setings.SetApp());

            core.AutoUpLottery = true;
            core.IsSound = true;
            core.DisPlanConut = 1;
            core.NumbSpiltSet.NumbSpiltChar = ",";
            core.NumbSpiltSet.NumbGroupSpiltChar = " ";
            core.NumbSpiltSet.NumbGroupIsNewline = false;
            core.NumbSpiltSet.NumbGroupIsCustom = false;
            Assert.True(setings.GetApp());
            Assert.False(core.AutoUpLottery);
            Assert.False(core.IsSound);
            Assert.Equal(7, core.DisPlanConut);
            Assert.Equal(";", core.NumbSpiltSet.NumbSpiltChar);
            Assert.Equal("|", core.NumbSpiltSet.NumbGroupSpiltChar);
            Assert.True(core.NumbSpiltSet.NumbGroupIsNewline);
            Assert.True(core.NumbSpiltSet.NumbGroupIsCustom);

            Delete(App.HelpwinPathProject._AppFilePath);
            Assert.False(setings.GetApp());
            Assert.Equal(7, core.DisPlanConut);
        }

        [Fact]
        public void PlanSearchLoadsBackAndIncompleteItemIsSkipped()
        {
            PlanSearch search = App.PlanSearchProject;
            search.SearchFormulaCount = 44;
            search.AnalyIssueCount = 55;
            search.YesRate = new PlanSearchItem { IsUse = true, Option = EPlanSearchOption.BigAndEqual, Values = 80 };
            search.NowErrorCycle = new PlanSearchItem { IsUse = false, Option = EPlanSearchOption.SmallAndEqual, Values = 3 };
            Assert.True(setings.SetPlanSearch());

            search.SearchFormulaCount = 1;
            search.AnalyIssueCount = 1;
            search.YesRate = new PlanSearchItem();
            search.NowErrorCycle = new PlanSearchItem();
            Assert.True(setings.GetPlanSearch());
            Assert.Equal(44, search.SearchFormulaCount);
            Assert.Equal(55, search.AnalyIssueCount);
            Assert.True(search.YesRate.IsUse);
            Assert.Equal(EPlanSearchOption.BigAndEqual, search.YesRate.Option);
            Assert.Equal(80, search.YesRate.Values);
            Assert.False(search.NowErrorCycle.IsUse);
            Assert.Equal(EPlanSearchOption.SmallAndEqual, search.NowErrorCycle.Option);
            Assert.Equal(3, search.NowErrorCycle.Values);

            // An item whose option does not parse is skipped whole; the current one stays.
            XElement file = XElement.Load(App.HelpwinPathProject._PlanSearchFilePath);
            file.Element("YesRate").SetAttributeValue("Option", "Nothing");
            file.Save(App.HelpwinPathProject._PlanSearchFilePath);
            PlanSearchItem current = new PlanSearchItem { IsUse = false, Option = EPlanSearchOption.Equal, Values = 9 };
            search.YesRate = current;
            Assert.True(setings.GetPlanSearch());
            Assert.Same(current, search.YesRate);
        }

        [Fact]
        public void LotteryCalcLoadsBack()
        {
            LotteryCalc calc = App.LotteryCalcProject;
            calc.PlanCount = 12;
            calc.OneCost = 0.5;
            calc.IsCheckRepay = true;
            calc.PushCycle = 4;
            Assert.True(setings.SetLotteryCalc());

            calc.PlanCount = 1;
            calc.OneCost = 9;
            calc.IsCheckRepay = false;
            calc.PushCycle = 1;
            Assert.True(setings.GetLotteryCalc());
            Assert.Equal(12, calc.PlanCount);
            Assert.Equal(0.5, calc.OneCost);
            Assert.True(calc.IsCheckRepay);
            Assert.Equal(4, calc.PushCycle);
        }

        [Fact]
        public void PlanTestBetLoadsBackIntoItemOfSameTest()
        {
            PlanTestItem saved = new PlanTestItem();
            saved.ChoiceTestName = zenleNo.SSC.Enums.EChoicePlanTestItem.DinMa_BuDinWei;
            saved.ChoiceTestGroupName = zenleNo.SSC.Enums.EChoicePlanTestItem.DinMa_BuDinWei;
            saved.BonusType = EBonusType.Dollar;
            saved.PlanCycleCache.Add(new CBettingContent { PlanMultiple = 1 });
            saved.PlanCycleCache.Add(new CBettingContent { PlanMultiple = 3 });
            CBettingItem bet = new CBettingItem
            {
                Id = "bet1", WriteDateTime = "2024-01-02 03:04:05", BettingDataFilePath = "data.csv",
                BettingDataCount = 6, IsTestComplete = true, WinOrLossMoney = -2.5, WinOrLossMoneySum = 7.5,
            };
            bet.PlanTestType = zenleNo.SSC.Enums.EChoicePlanTestItem.DinMa_DinWei;
            bet.PlanCycleState = ELotteryPlanState.Win;
            bet.BettingTestInfo.Add(new CBettingContent
            {
                PlanIssue = "20240102001", PlanMultiple = 2, Money = 4, MoneySum = 6, PlanState = ELotteryPlanState.Loss,
                OpenLottery = "1,2,3", DisLottery = "3", WinLength = 1, WinMoney = 9.5, WinOrLossMoney = 5.5,
            });
            saved.BettingTestList.Add(bet);
            Assert.True(setings.SetPlanTestBet(saved));

            PlanTestItem loaded = new PlanTestItem();
            loaded.ChoiceTestName = saved.ChoiceTestName;
            loaded.BonusType = EBonusType.Dollar + 1;
            Assert.True(setings.GetPlanTestBet(loaded));
            Assert.Equal(EBonusType.Dollar, loaded.BonusType);
            Assert.Equal(new[] { 1, 3 }, loaded.PlanCycleCache.Select(c => c.PlanMultiple));
            CBettingItem got = Assert.Single(loaded.BettingTestList);
            Assert.Equal("bet1", got.Id);
            Assert.Equal("2024-01-02 03:04:05", got.WriteDateTime);
            Assert.Equal("data.csv", got.BettingDataFilePath);
            Assert.Equal(6, got.BettingDataCount);
            Assert.True(got.IsTestComplete);
            Assert.Equal(ELotteryPlanState.Win, got.PlanCycleState);
            Assert.Equal(-2.5, got.WinOrLossMoney);
            Assert.Equal(7.5, got.WinOrLossMoneySum);
            CBettingContent row = Assert.Single(got.BettingTestInfo);
            Assert.Equal("20240102001", row.PlanIssue);
            Assert.Equal(2, row.PlanMultiple);
            Assert.Equal(4, row.Money);
            Assert.Equal(6, row.MoneySum);
            Assert.Equal(ELotteryPlanState.Loss, row.PlanState);
            Assert.Equal("1,2,3", row.OpenLottery);
            Assert.Equal("3", row.DisLottery);
            Assert.Equal(1, row.WinLength);
            Assert.Equal(9.5, row.WinMoney);
            Assert.Equal(5.5, row.WinOrLossMoney);

            PlanTestItem other = new PlanTestItem { ChoiceTestName = zenleNo.SSC.Enums.EChoicePlanTestItem.DinMa_DinWei };
            Delete(App.HelpwinPathProject._PlanTestItemFolderPath + other.ChoiceTestName);
            Assert.False(setings.GetPlanTestBet(other));
        }

        [Fact]
        public void LoginInfoLoadsBackWithoutPasswordInClear()
        {
            Assert.True(setings.SaveUserLoadInfo(new SaveUserLoadItem { IsSaveInfo = false, UserName = "someone", Password = "pw-12345" }));
            Assert.DoesNotContain("pw-12345", File.ReadAllText(App.HelpwinPathProject._UserLoadInfo));
            SaveUserLoadItem loaded = setings.GetUserLoadInfo();
            Assert.False(loaded.IsSaveInfo);
            Assert.Equal("someone", loaded.UserName);
            Assert.Equal("pw-12345", loaded.Password);

            Delete(App.HelpwinPathProject._UserLoadInfo);
            SaveUserLoadItem defaults = new SaveUserLoadItem();
            loaded = setings.GetUserLoadInfo();
            Assert.Equal(defaults.IsSaveInfo, loaded.IsSaveInfo);
            Assert.Equal(defaults.UserName, loaded.UserName);
            Assert.Equal(defaults.Password, loaded.Password);
        }

        [Fact]
        public void MyBoxLoadsBackAndMissingFileGivesEmptyList()
        {
            Assert.True(setings.SetMyBox(new List<string> { "cqssc", "", "bjpk10" }));
            Assert.Equal(new[] { "cqssc", "bjpk10" }, setings.GetMyBox());

            Delete(App.HelpwinPathProject._MyBoxFilePath);
            Assert.Empty(setings.GetMyBox());
        }

        [Fact]
        public void DrawCacheLoadsBackSortedByIssue()
        {
            Delete(App.HelpwinPathProject._LotteryDataFilePath);
            Assert.Empty(cache.ReadFileToLotteryData());

            DateTime time = new DateTime(2024, 1, 2, 3, 4, 5);
            List<CLottDataItem> draws = new List<CLottDataItem>
            {
                new CLottDataItem { LottIssue = "20240102002", LottNumb = new List<int> { 4, 5, 6 }, OpenTime = time.AddMinutes(10) },
                new CLottDataItem { LottIssue = "20240102001", LottNumb = new List<int> { 1, 2, 3 }, OpenTime = time },
            };
            Assert.True(cache.SaveLotteryDataToFile(draws));
            // The save runs on a worker thread.
            List<CLottDataItem> loaded = new List<CLottDataItem>();
            for (int i = 0; i < 100 && loaded.Count < 2; i++)
            {
                Thread.Sleep(50);
                loaded = cache.ReadFileToLotteryData();
            }
            Assert.Equal(new[] { "20240102001", "20240102002" }, loaded.Select(d => d.LottIssue));
            Assert.Equal(new[] { 1, 2, 3 }, loaded[0].LottNumb);
            Assert.Equal(time, loaded[0].OpenTime);
            Assert.Equal(time.AddMinutes(10), loaded[1].OpenTime);
        }

        [Fact]
        public void PlanTestCacheFileLoadsBackItsRows()
        {
            List<string[]> rows = new List<string[]> { new[] { "1", "2" }, new[] { "3", "4" } };
            string path = cache.SavePlanTestCacheFile(zenleNo.SSC.Enums.EChoicePlanTestItem.DinMa_DinWei, rows, "cache-test.csv");
            Assert.Empty(rows);
            List<string[]> loaded = cache.ReadPlanTestCacheFile(path);
            Assert.Equal(new[] { "1,2", "3,4" }, loaded.Select(r => string.Join(",", r)));
            Assert.Empty(cache.ReadPlanTestCacheFile(path + ".missing"));
        }

        [Fact]
        public void HelpwinAppConfigTakesTheMatchingTypeAndTheBaseUpdate()
        {
            XElement xml = XElement.Parse(
                "<root><appupdate>" +
                "<app type='base'><appupdate ver='1.0' str='base.zip'/></app>" +
                "<app type='Public' errormsg='err'><appupdate ver='2.1' str='app.zip'/><imgupdate tag='t3' str='img.zip'/></app>" +
                "</appupdate></root>");
            zalvaVia.ClassTypes.SHelpwinAppConfig config = setings.GetHelpwinAppConfig("Public", xml);
            Assert.Equal("err", config.ErrorMessage);
            Assert.Equal("2.1", config.AppUpdate.Version);
            Assert.Equal("app.zip", config.AppUpdate.DownUri);
            Assert.Equal("t3", config.ImgUpdate.Tag);
            Assert.Equal("base.zip", config.BaseUpdate.DownUri);
            Assert.Null(setings.GetHelpwinAppConfig("Default", xml));
        }
    }
}
