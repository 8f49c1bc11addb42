using ResourceTable;

namespace PlanItemLoading
{
    /// <summary>
    /// XML names that PlanItemLoader reads. Each one is the string-table entry that
    /// PlanExport.PlanExporter writes the same value under, so reader and writer agree.
    /// </summary>
    internal static class XmlRead_Word
    {
        internal static class _wordClassAu
        {
            internal static readonly string _wordMaxIndex = StringTable.q0ef1B5gcp(3098);
            internal static readonly string _wordName = StringTable.q0ef1B5gcp(3126);
            internal static readonly string _wordChoice = StringTable.q0ef1B5gcp(934);
            internal static readonly string _wordChoiceG = StringTable.q0ef1B5gcp(954);
            internal static readonly string _wordIsOp = StringTable.q0ef1B5gcp(3148);
            internal static readonly string _wordIsOpX = StringTable.q0ef1B5gcp(3164);
            internal static readonly string _wordIndex = StringTable.q0ef1B5gcp(3184);
            internal static readonly string _wordGuid = StringTable.q0ef1B5gcp(3212);
            internal static readonly string _wordFormulaName = StringTable.q0ef1B5gcp(3224);
            internal static readonly string _wordFormulaIndex = StringTable.q0ef1B5gcp(3250);
            internal static readonly string _wordStartIssue = StringTable.q0ef1B5gcp(3276);
            internal static readonly string _wordAnalyIssueCount = StringTable.q0ef1B5gcp(3300);
            internal static readonly string _wordCodeCount = StringTable.q0ef1B5gcp(3334);
            internal static readonly string _wordPlanCycle = StringTable.q0ef1B5gcp(3356);
        }
    }
}
