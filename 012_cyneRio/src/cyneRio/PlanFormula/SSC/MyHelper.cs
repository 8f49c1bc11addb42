namespace cyneRio.PlanFormula.SSC
{
    /// <summary>
    /// Texts of the SSC plan lines for the drawn issue and the drawn numbers.
    /// </summary>
    internal static class MyHelper
    {
        internal const string str_paln_issue = "({0}期)";
        internal const string str_paln_numb = "开";
    }
}
