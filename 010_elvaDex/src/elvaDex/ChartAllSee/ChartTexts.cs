// Text holders that the overview analysers name and that no file of the repository holds (their
// resource files are not in it). Where a member's name states its text, it gives that text;
// where the name is an obfuscated or unreadable one, it gives the name itself as a stable token,
// never a guessed original text.
namespace elvaDex.ChartAllSee
{
    /// <summary>
    /// SSL ThreeChartAnaly, XY28 ThreeSeeAnaly
    /// </summary>
    internal static class Resources
    {
        internal const string Da = "大";
        internal const string Xiao = "小";
        internal const string Dan = "单";
        internal const string Shuang = "双";
        internal const string TailSumDa = "尾大";
        internal const string TailSumXiao = "尾小";
        internal const string DaoBian = "DaoBian";
        internal const string YuanBian = "YuanBian";
        internal const string Jue = "{0}";
        internal const string OccursNumbers = "出现次数";
        internal const string MaxConsecutive = "最大连出";
        internal const string MaximumMiss = "最大遗漏";
    }

    /// <summary>
    /// SSL ThreeSeeAnaly
    /// </summary>
    internal static class Message
    {
        internal const string MaxConnect = "最大连出";
        internal const string MaxMiss = "最大遗漏";
    }

    /// <summary>
    /// PK10 FiveSeeAnaly
    /// </summary>
    internal static class AnalyData
    {
        internal const string ForcastLottNumbers = "ForcastLottNumbers";
        internal const string OpenTotal = "出现次数";
        internal const string ConnectTotal = "最大连出";
        internal const string MissingMaxTotal = "最大遗漏";
    }

    /// <summary>
    /// K3 ThreeSeeAnaly (obfuscated names)
    /// </summary>
    internal static class AppResources
    {
        internal const string hNA = "hNA", kMA = "kMA", nQA = "nQA", qUA = "qUA";
        internal const string cBA = "cBA", dyA = "dyA", eEA = "eEA";
        internal const string iOA = "iOA", lRA = "lRA", oVA = "oVA", rZA = "rZA", vDA = "vDA";
        internal const string xEA = "xEA", yFA = "yFA", hGA = "hGA", iHA = "iHA";
    }

    /// <summary>
    /// PK10 FourSeeAnaly (obfuscated names)
    /// </summary>
    internal static class PK10Constant
    {
        internal const string 四754763四期走势四六定位2 = "四754763四期走势四六定位2";
        internal const string 四754765四期走势四六定位2 = "四754765四期走势四六定位2";
        internal const string 四754773四期走势四六定位7 = "四754773四期走势四六定位7";
        internal const string 四754775四期走势四六定位7 = "四754775四期走势四六定位7";
        internal const string 四754783四期走势四六定位4 = "四754783四期走势四六定位4";
        internal const string 四754796四754796四期走势四六 = "四754796四754796四期走势四六";
        internal const string 四754802四754802四期走势四六 = "四754802四754802四期走势四六";
        internal const string 四754808四754808四期走势四六 = "四754808四754808四期走势四六";
        internal const string 四754814四754814四期走势四六 = "四754814四754814四期走势四六";
        internal const string 四754820四754820四期走势四六 = "四754820四754820四期走势四六";
        internal const string 四754826第四期26期不显示0 = "四754826第四期26期不显示0";
        internal const string 四754844四754844四期走势四六 = "四754844四754844四期走势四六";
        internal const string 六四754860六期走势四六最大 = "六四754860六期走势四六最大";
        internal const string 四四754876六四754876四期走势四六最大 = "四四754876六四754876四期走势四六最大";
    }

    /// <summary>
    /// PK10 OneSeeAnaly's language dictionary (the files read it as App.LangDic; zalvaVia's App
    /// holds none): each key gives itself as a stable token.
    /// </summary>
    internal static class LangText
    {
        internal static readonly LangTable LangDic = new LangTable();

        internal sealed class LangTable
        {
            internal string this[string key]
            {
                get { return key; }
            }
        }
    }
}

namespace elvaDex.ChartAllSee.SSC
{
    /// <summary>
    /// FiveIndexAnaly: group types, tested in this order
    /// </summary>
    internal enum EGroupName
    {
        组六,
        组三,
        豹子,
        对子,
        四码,
        五码
    }
}
