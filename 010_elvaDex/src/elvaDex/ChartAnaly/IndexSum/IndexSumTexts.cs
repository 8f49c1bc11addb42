// Text holders that the index-sum analysers name and that no file of the repository holds. Each
// member gives the text its name (or the comment beside its caller) states.
namespace elvaDex.ChartAnaly.IndexSum
{
    /// <summary>
    /// XY28
    /// </summary>
    internal static class Resources
    {
        internal static class Strings
        {
            internal const string Big = "大";
            internal const string Small = "小";
            internal const string Singl = "单";
            internal const string TwoF = "双";
            internal const string Center = "中";
            internal const string Both = "边";
        }
    }

    /// <summary>
    /// SSL
    /// </summary>
    internal static class DalteLorLocalizable
    {
        internal const string Features_ChartAnaly_IndexSum_SSL_Da = "大";
        internal const string Features_ChartAnaly_IndexSum_SSL_Xiao = "小";
        internal const string Features_ChartAnaly_IndexSum_SSL_Dan = "单";
        internal const string Features_ChartAnaly_IndexSum_SSL_Shuang = "双";
        internal const string Features_ChartAnaly_IndexSum_SSL_ZhiShu = "质";
        internal const string Features_ChartAnaly_IndexSum_SSL_HeShu = "合";
        internal const string Features_ChartAnaly_IndexSum_SSL_Long = "龙";
        internal const string Features_ChartAnaly_IndexSum_SSL_Hu = "虎";
        internal const string Features_ChartAnaly_IndexSum_SSL_He = "和";
    }
}
