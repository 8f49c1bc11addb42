// Text table of the message window. The language resources behind it are not in
// the repository; each member returns its own key as a stable token, never the original text.
namespace lanroNo.Properties
{
    internal static class Langliage
    {
        internal static string Hint => nameof(Hint);
        internal static string BTOK => nameof(BTOK);
        internal static string BTCANCEL => nameof(BTCANCEL);
        internal static string BTYES => nameof(BTYES);
        internal static string BTNO => nameof(BTNO);
    }
}
