// Hidden-string table of lanroNo. The obfuscator's string table is not in the
// repository; this class stands in for it and returns a stable token made from the id ("s" + id),
// never the hidden text. A template part name, button tag or resource path read from here is
// therefore not the original one.
namespace StringTable
{
    internal static class ResourceKeys
    {
        internal static string CZBDiOlHhj(int id)
        {
            return "s" + id;
        }
    }
}
