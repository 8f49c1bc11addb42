// Hidden-string table of zenleNo (the obfuscator's own table is not in the repo). It decodes
// nothing: each id gives the stable token "s" + id, never the hidden text. Its only caller,
// Classs/CompoundMatc_NumbType, raises PropertyChanged under these tokens, so a binding to
// Number1-5 is not told when code sets them.
namespace dI3sKGploFcpaTceyp
{
    internal static class SHPryED65oSdsh7Tbv
    {
        internal static string rBhWsGbOFs(int id)
        {
            return "s" + id;
        }
    }
}
