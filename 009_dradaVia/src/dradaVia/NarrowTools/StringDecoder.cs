// Hidden-string table of dradaVia's narrow tools (the obfuscator's own table is not in the repo).
// It decodes nothing: each id gives the stable token "s" + id, never the hidden text. Its only
// caller, NarrowHelpers.GetNarrowItem(type, min, max), keeps the enum names that contain the text,
// so with the token no name matches and those range filters offer no values.
namespace dradaVia.NarrowTools
{
    internal static class StringDecoder
    {
        internal static string Decode(int id)
        {
            return "s" + id;
        }
    }
}
