// Text tables of solreTra that are not in the repository. None of them decodes
// anything or holds the original text: each member gives a stable token (its own name, or "s" + id
// for the id tables). What that costs is listed at each class.

namespace oPH7WJI4SVRWXVwKOf
{
    /// <summary>
    /// Hidden-string table (the obfuscator's own table is not in the repo); each id gives "s" + id.
    /// Callers: PK10 ThreeMain's menu tags (464, 476, 482: distinct, so the menu still tells them
    /// apart), tips and message-box texts, the number separator of its result list (488: numbers
    /// are shown and searched joined with "s488") and its save-file name (3066).
    /// </summary>
    internal static class NR19K1OR09no2exbZd
    {
        internal static string ASVqAMwKrY(int id)
        {
            return "s" + id;
        }
    }
}

namespace solreTra
{
    /// <summary>
    /// Resource texts of SSC ThreeMain (code and x:Static menu tags). Costs: tips, message title and
    /// the save-file name are tokens; the three menu tags stay distinct.
    /// </summary>
    public static class KWSResource
    {
        public static string SuccessfuCopy => nameof(SuccessfuCopy);
        public static string CopyErro => nameof(CopyErro);
        public static string ThreeADirectHundredNote => nameof(ThreeADirectHundredNote);
        public static string ThreeADirectSelectNote => nameof(ThreeADirectSelectNote);
        public static string ThreeBDirectSelectNote => nameof(ThreeBDirectSelectNote);
        public static string SaveFolderName => nameof(SaveFolderName);
        public static string MessageBoxInformation => nameof(MessageBoxInformation);
    }

    /// <summary>
    /// Texts of PK10 FourMain (code and x:Static menu tags). Costs: tips, message texts, the temp
    /// file path, and the number separator (numbers are shown and searched joined with
    /// "IntervalSymbolOne"); the three menu tags stay distinct.
    /// </summary>
    public static class KWString
    {
        public static string StartUp => nameof(StartUp);
        public static string Statistics => nameof(Statistics);
        public static string MallTocls_Statistics => nameof(MallTocls_Statistics);
        public static string ClipboardPicking => nameof(ClipboardPicking);
        public static string ConnectClipboardSysteamError => nameof(ConnectClipboardSysteamError);
        public static string IntervalSymbolOne => nameof(IntervalSymbolOne);
        public static string TempPath => nameof(TempPath);
        public static string ConstClipboard => nameof(ConstClipboard);
        public static string ExstNotInList => nameof(ExstNotInList);
        public static string ExstErr => nameof(ExstErr);
        public static string Notice => nameof(Notice);
    }

    /// <summary>
    /// Messages of C11X5 TwoMain. Costs: tips, message texts and the save-file name are tokens.
    /// </summary>
    internal static class ShowMsg
    {
        internal static string ST4 => nameof(ST4);
        internal static string WA2 => nameof(WA2);
        internal static string OP1 => nameof(OP1);
        internal static string CO2 => nameof(CO2);
        internal static string WA8 => nameof(WA8);
    }

    /// <summary>
    /// Texts of the K3 OneSee and KL10 TwoSee charts. Costs: the header-tag marker and the replaced
    /// text of the description are tokens, and the grid's scroll part is looked up as "Dg_sv".
    /// </summary>
    internal static class Gs
    {
        internal static string Y3 => nameof(Y3);
        internal static string Yg => nameof(Yg);
        internal static string YA => nameof(YA);
        internal static string Dg_sv => nameof(Dg_sv);
    }

    /// <summary>
    /// File name of SSC FourMain's save button. Cost: the file is saved as "URL_AllNumHandle_File".
    /// </summary>
    internal static class ApiConTxt
    {
        internal static string URL_AllNumHandle_File => nameof(URL_AllNumHandle_File);
    }

    /// <summary>
    /// Header-tag marker of SSC FiveIndex. Cost: the marker is a token.
    /// </summary>
    internal static class pellatra_cls
    {
        internal static class pellatra_const
        {
            internal static string CX项目数 => nameof(CX项目数);
        }
    }

    /// <summary>
    /// Id string table of K3 TwoSee; each id gives "s" + id. Cost: the header-tag marker (8326) is a
    /// token.
    /// </summary>
    internal static class StrResourceApi
    {
        internal static string StrGet(int id)
        {
            return "s" + id;
        }
    }
}

namespace lanleTor
{
    /// <summary>
    /// File name that KL10 ThreeMain's save button offers (called as lanleTor.EFilePath, which no
    /// part holds). Cost: the save dialog proposes "SaveLotteryDataResult".
    /// </summary>
    internal static class EFilePath
    {
        internal static string SaveLotteryDataResult => nameof(SaveLotteryDataResult);
    }
}
