// Hidden-string table that IndexTrend/PK10 names by this full name (the obfuscator's own table
// is not in the repository; the member names do not tell the text, the id does). It decodes
// nothing: Value(id) gives the stable token "s" + id, never the hidden text. So the PK10 sum
// items (GuanYaZouHuo) give no points, the remainder divisor stays 5, the prime test reads the
// token's digits and the labels are tokens.
namespace zalvaVia.ClassTypes.PK10
{
    internal static class FormatData
    {
        internal sealed class Text
        {
            internal string Value(int id)
            {
                return "s" + id;
            }
        }

        internal static class BigIssue
        {
            internal static readonly Text _1_2_9 = new Text(), _2_1_9 = new Text(), _3_1_9 = new Text(), _4_1_9 = new Text();
        }

        internal static class BigSmall
        {
            internal static readonly Text _DaYuFen = new Text(), _XiaoYuFen = new Text();
        }

        internal static class OddEven
        {
            internal static readonly Text _QiShu = new Text(), _OuShu = new Text();
        }

        internal static class ComboNumber
        {
            internal static readonly Text _ZhiShu = new Text(), _FeiZhiShu = new Text(), _ZhiHeZhi = new Text();
        }

        internal static class DragonTiger
        {
            internal static readonly Text _Long = new Text(), _Hu = new Text();
        }
    }
}
