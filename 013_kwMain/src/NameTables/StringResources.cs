// Hidden-string table of kwMain. The obfuscator's string table is not in the
// repository; this class stands in for it and returns a stable token made from the id ("s" + id),
// never the hidden text. The sign-in path, its form-field names and its status messages read from
// here are therefore not the original ones (the stand-in server routes on these tokens).
namespace NameTables
{
    internal static class StringResources
    {
        internal static string pqQK7kZqCj(int id)
        {
            return "s" + id;
        }
    }
}
