// Hidden-string table of cyneRio (the obfuscator's own table is not in the repo). It decodes
// nothing: each id gives the stable token "s" + id, never the hidden text. Its only callers,
// SendTo/TestqqState and SendTo/TestWechatState, compare window class names, titles and process
// names with these tokens, so no chat window is found and the send lists stay empty.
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
