/*
 * Lets the user pick one .txt file with a Win32 OpenFileDialog and returns its contents through
 * the out parameter. The dialog opens in the folder held in TopFilePath._DefaultSaveFilePath.
 * After a successful read, the chosen file's folder is written back there, so the next open or
 * save dialog starts in the same place.
 */
using Microsoft.Win32;
using System.Runtime.CompilerServices;
using System.Text;

namespace lanleTor.Dialogs
{
    /// <summary>
    /// 開啟檔案相關動作
    /// </summary>
    internal class ReadObject
    {
        /// <summary>
        /// 開啟文字檔并回傳內文
        /// </summary>
        /// <param name="text">内文</param>
        /// <returns>成功：true  失敗：false</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReadTextFile(out string text)
        {
            // Set before the dialog opens so the out parameter has a value on the cancel path,
            // which returns false.
            text = string.Empty;
            OpenFileDialog openFile = new OpenFileDialog();
            if (!string.IsNullOrEmpty(TopFilePath._DefaultSaveFilePath))
            {
                openFile.InitialDirectory = TopFilePath._DefaultSaveFilePath;
            }
            openFile.Title = "請選擇檔案(Please select a file.)";
            openFile.Filter = "(*.TXT)|*.txt";
            openFile.AddExtension = true;
            openFile.Multiselect = false;
            // With this check off, a typed name of a missing file closes the dialog; the
            // File.Exists test below then returns false.
            openFile.CheckFileExists = false;

            if ((bool)openFile.ShowDialog() && System.IO.File.Exists(openFile.FileName))
            {
                TopFilePath._DefaultSaveFilePath = System.IO.Path.GetDirectoryName(openFile.FileName);
                var sb = new StringBuilder();
                using (System.IO.StreamReader reader = System.IO.File.OpenText(openFile.FileName))
                {
                    string line;
                    // Reading continues to the end of the file, blank lines included.
                    while ((line = reader.ReadLine()) != null)
                    {
                        // Each line is followed by a line break.
                        sb.AppendLine(line);
                    }
                }
                // Line endings become Environment.NewLine and the last line always gets a break,
                // so "a\nb" read on Windows comes back as "a\r\nb\r\n".
                text = sb.ToString();
                sb.Clear();
                return true;
            }

            return false;
        }
    }
}
