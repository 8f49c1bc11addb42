// Hidden-string table of zendaRen. The obfuscator's string table is not in the repository;
// this class stands in for it and returns a stable token made from the id ("s" + id), never the
// hidden text. A name, path or format read from here is therefore not the original one.
namespace ResourceTable
{
    internal static class StringTable
    {
        internal static string q0ef1B5gcp(int id)
        {
            return "s" + id;
        }

        internal static string GetString(int id)
        {
            return "s" + id;
        }
    }
}
