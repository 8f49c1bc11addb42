// Hidden-string table of ixdaDex. The obfuscator's string table is not in the
// repository; this class stands in for it and returns a stable token made from the id ("s" + id),
// never the hidden text. A server path, parameter name, message, file name or chart mapping name
// read from here is therefore not the original one (the stand-in server routes on these tokens).
namespace Resources2
{
    internal static class ResourceStrings
    {
        internal static string XLjy9k0yey(int id)
        {
            return "s" + id;
        }
    }
}
