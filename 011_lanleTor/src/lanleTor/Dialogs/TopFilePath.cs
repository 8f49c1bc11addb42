/*
 * Holds the last folder used by the file dialogs for the whole process; an empty string means no
 * starting folder.
 */
namespace lanleTor.Dialogs
{
    /// <summary>
    /// 紀錄上次檔案路徑
    /// </summary>
    internal class TopFilePath
    {
        internal static string _DefaultSaveFilePath = string.Empty;
    }
}
