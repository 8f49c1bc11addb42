// Hidden-string table of zalvaVia (the obfuscator's own table is not in the repo). It decodes
// nothing: each id gives the stable token "s" + id, never the hidden text. Its callers are default
// texts (MenuIndexSum's chart theme, SendPlanTestSetUp's message texts) and the property names
// both classes raise PropertyChanged with, which then name no property.
namespace hV5y0904JSmtasEBrf
{
    internal static class CFf64AFnZDsMbtFh6b
    {
        internal static string xj7EEAaOqy(int id)
        {
            return "s" + id;
        }
    }
}
