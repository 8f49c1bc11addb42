// Hidden-string table of elvaDex (the obfuscator's own table is not in the repo). It decodes
// nothing: each id gives the stable token "s" + id, never the hidden text. Its callers therefore
// show tokens where they had texts: the missing chart's error messages and title (Missing), the
// row labels and titles of the PK10 three-number and K3 two-number overview tables.
namespace fSxStKlmqHyEdGRUYu
{
    internal static class m4bpguG5abU260W8Ln
    {
        internal static string iAGT7PZUW(int id)
        {
            return "s" + id;
        }
    }
}
