namespace BettingPlanImport
{
    /// <summary>
    /// File name format and XML names of the plan-test item file that PlanTestLoader reads. They
    /// are the names zendaRen.SetingFiles.PlanTestBetSet writes, so what is saved loads back.
    /// </summary>
    internal static class Config
    {
        internal const string SBettingDataCachesXMLConfigFile = "{0}{1}";
        internal const string SBettingDataCachesElementsChoiceTestName = "ChoiceTestName";
        internal const string SBettingDataCachesElementsChoiceTestGroupName = "ChoiceTestGroupName";
        internal const string SBettingDataCachesElementsBonusType = "BonusType";
        internal const string SBettingDataCachesElementsBetting = "TestPositionList";
        internal const string SBettingDataCachesElementsTimes = "PlanMultiple";
        internal const string SBettingDataCachesElementsVal = "Value";
        internal const string SBettingDataCachesElementsDveType = "BettingTestList";
        internal const string SBettingDataCachesElementsRealBettingAllNumber = "Id";
        internal const string SBettingDataCachesElementsItemGetTimes = "WriteDateTime";
        internal const string SBettingDataCachesElementsChoiceTimes = "PlanTestType";
        internal const string SBettingDataCachesElementsValueType = "BettingDataFilePath";
        internal const string SBettingDataCachesElementsValueCount = "BettingDataCount";
        internal const string SBettingDataCachesElementsIsTestComplete = "IsTestComplete";
        internal const string SBettingDataCachesElementsPlanCycleState = "PlanCycleState";
        internal const string SBettingDataCachesElementsBonus = "WinOrLossMoney";
        internal const string SBettingDataCachesElementsBonusSum = "WinOrLossMoneySum";
        internal const string SBettingDataCachesElementsBettingWinzhongtimaulist = "BettingPositions";
        internal const string SBettingDataCachesElementsBettingulist = "BettingTestInfo";
        internal const string SBettingDataCachesElementsTime = "PlanIssue";
        internal const string SBettingDataCachesElementsHistoryEarnings = "Money";
        internal const string SBettingDataCachesElementsSumEarnings = "MoneySum";
        internal const string SBettingDataCachesElementsCurrentState = "PlanState";
        internal const string SBettingDataCachesElementsKaijangNumber = "OpenLottery";
        internal const string SBettingDataCachesElementsWinZhongtima = "DisLottery";
        internal const string SBettingDataCachesElementsMixes = "WinLength";
        internal const string SBettingDataCachesElementsMixesMoney = "WinMoney";
        internal const string SBettingDataCachesElementsWinpositions = "WinPositions";
    }
}
