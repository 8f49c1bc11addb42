// Hidden-string table of elvaDex's K3 index trend and index sum (the obfuscator's own table is
// not in the repo). It decodes nothing: each id gives the stable token "s" + id, never the
// hidden text. So no item name holds a token: the sum variants of big/small and odd/even, the
// divide-by-4 remainder and the pattern counts are never chosen, the prime test reads the
// token's digits, and the labels are tokens.
namespace Patterns
{
    internal static class TextResources
    {
        internal static string e9BdBjhMTt(int id)
        {
            return "s" + id;
        }
    }
}
