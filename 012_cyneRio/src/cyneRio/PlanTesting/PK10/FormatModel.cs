namespace cyneRio.PlanTesting.PK10
{
    /// <summary>
    /// Texts of the PK10 plan-test lines (FormatSendData), as its C11X5 twin writes them.
    /// </summary>
    internal static class FormatModel
    {
        internal const string PlanIssueInfo = " [开始];[{0}->{1}]";
        internal const string FilterReplaceBet = @"\s+";
        internal const string OneEqualStr = "：{0}";
        internal const string SplitStrFlag = " ";
        internal const string BetCountSet = "({0})";
        internal const string TestSetSeparStr = "，";
        internal const string BetResultInfo = "={0}";
    }
}
