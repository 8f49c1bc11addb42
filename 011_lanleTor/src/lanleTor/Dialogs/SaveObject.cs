/*
 * Saves data through dialogs that open in the shared TopFilePath folder and record the chosen
 * folder back there. SaveFrameworkElementToImage captures a WPF element as a PNG with a time
 * caption. SaveFileToFolder writes several named text files into one picked folder. The list
 * overload of SaveTextFile joins its items into lines and passes them to the string overload. Each
 * method returns false only when the user cancels; I/O exceptions are not caught and reach the
 * caller.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace lanleTor.Dialogs
{
    /// <summary>
    /// 存檔類
    /// </summary>
    internal class SaveObject
    {
        /// <summary>
        /// 將UI擷取成圖片存檔
        /// </summary>
        /// <param name="ui">UI object</param>
        /// <returns>成功:true,失敗:false</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SaveFrameworkElementToImage(FrameworkElement ui)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            if (!string.IsNullOrEmpty(TopFilePath._DefaultSaveFilePath))
            {
                sfd.InitialDirectory = TopFilePath._DefaultSaveFilePath;
            }
            sfd.Filter = "(*.png)|*.png";
            sfd.AddExtension = true;
            // The default name is 20 digits running from the four-digit year down to millionths of
            // a second, so repeated captures get distinct names.
            sfd.FileName = DateTime.Now.ToString("yyyyMMddHHmmssffffff");
            sfd.CheckFileExists = false;
            if ((bool)sfd.ShowDialog())
            {
                var saveFilePath = Path.GetDirectoryName(sfd.FileName);
                // The folder is created if it is missing, so the write below does not fail for
                // lack of a directory.
                if (!Directory.Exists(saveFilePath))
                {
                    Directory.CreateDirectory(saveFilePath);
                }
                TopFilePath._DefaultSaveFilePath = saveFilePath;
                // FileMode.Create truncates an existing file of the same name, so a confirmed
                // overwrite replaces it.
                using (var stream = new FileStream(sfd.FileName, FileMode.Create))
                {
                    // Size is truncated to whole pixels at 96 DPI, so one device-independent unit
                    // maps to one pixel.
                    var renderTargetBitmap = new RenderTargetBitmap((int)ui.ActualWidth, (int)ui.ActualHeight, 96, 96, PixelFormats.Pbgra32);
                    renderTargetBitmap.Render(ui);

                    // Two-line caption at size 12 in ARGB (255,255,155,55): a label on the first
                    // line, then the current date.
                    var formattedText = new FormattedText(
                        string.Format("截圖時間(Screenshot Time):{0}日期(Date):{1}", System.Environment.NewLine, DateTime.Now.ToString("yyyy/MM/dd")),
                        CultureInfo.CurrentCulture,
                        FlowDirection.LeftToRight,
                        new Typeface(SystemFonts.MessageFontFamily, FontStyles.Normal, FontWeights.Normal, FontStretches.Normal),
                        12,
                        new SolidColorBrush(Color.FromArgb(255, 255, 155, 055))
                        );
                    var drawingVisual = new DrawingVisual();


                    using (var dv = drawingVisual.RenderOpen())
                    {
                        // The captured pixels are redrawn at full size underneath, then the
                        // caption is drawn on top.
                        dv.DrawImage(renderTargetBitmap, new Rect(0, 0, renderTargetBitmap.Width, renderTargetBitmap.Height));

                        // The caption sits 128 units left of the right edge and 60 up from the
                        // bottom; for an 800×600 element it starts at (672,540).
                        dv.DrawText(formattedText, new Point(((FrameworkElement)ui).ActualWidth - 128, ((FrameworkElement)ui).ActualHeight - 60));
                    }
                    // Rendering into the same bitmap a second time composites the caption over the
                    // pixels already captured.
                    renderTargetBitmap.Render(drawingVisual);
                    var encoder = new PngBitmapEncoder();
                    encoder.Frames.Add(BitmapFrame.Create(renderTargetBitmap));
                    encoder.Save(stream);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 資料夾選擇&將字典類別[KeyValuePair]的Key存為檔名Value存為檔案内容
        /// </summary>
        /// <param name="Files">檔案路徑KeyValuePair<檔名,檔案内容></param>
        /// <param name="titleText">標題列名稱</param>
        /// <returns>成功:true,失敗:false</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SaveFileToFolder(List<KeyValuePair<string, string>> Files, string titleText)
        {
            System.Windows.Forms.FolderBrowserDialog folderSelect = new System.Windows.Forms.FolderBrowserDialog();
            if (!string.IsNullOrEmpty(TopFilePath._DefaultSaveFilePath))
            {
                folderSelect.SelectedPath = TopFilePath._DefaultSaveFilePath;
            }
            folderSelect.ShowNewFolderButton = true;
            folderSelect.Description = titleText;
            // This is the WinForms folder picker, so it is tested against DialogResult.OK rather
            // than the nullable bool the WPF dialogs return.
            if (folderSelect.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                TopFilePath._DefaultSaveFilePath = folderSelect.SelectedPath;
                var fileFullPath = string.Empty;
                for (int i = 0; i < Files.Count; i++)
                {
                    // Each Key is used as the file name as given. Duplicate keys overwrite the
                    // earlier file, so the last one wins. An empty list still returns true and
                    // updates the stored folder.
                    fileFullPath = string.Format(@"{0}\{1}", folderSelect.SelectedPath, Files[i].Key);
                    // Encoding.UTF8 writes a byte order mark at the start of each file.
                    File.WriteAllText(fileFullPath, Files[i].Value, System.Text.Encoding.UTF8);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 儲存文字檔 (每項一行)
        /// </summary>
        /// <param name="fileName">檔名</param>
        /// <param name="saveValue">存檔内容</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SaveTextFile(string fileName, List<string> saveValue)
        {
            // Items are separated but not terminated: ["a","b"] becomes "a\r\nb", and an empty
            // list saves an empty file.
            return SaveTextFile(fileName, string.Join(Environment.NewLine, saveValue));
        }

        /// <summary>
        /// 儲存文字檔
        /// </summary>
        /// <param name="fileName">檔名</param>
        /// <param name="saveValue">内容</param>
        /// <returns> 是否存檔成功</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SaveTextFile(string fileName, string saveValue)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            if (!string.IsNullOrEmpty(TopFilePath._DefaultSaveFilePath))
            {
                sfd.InitialDirectory = TopFilePath._DefaultSaveFilePath;
            }
            sfd.Filter = "(*.TXT)|*.txt";
            sfd.AddExtension = true;
            // A null or empty name falls back to "xxxx" as the suggested file name.
            fileName = string.IsNullOrEmpty(fileName) ? "xxxx" : fileName;
            sfd.FileName = string.Format("{0}", fileName);
            sfd.CheckFileExists = false;
            if ((bool)sfd.ShowDialog())
            {
                var saveFilePath = Path.GetDirectoryName(sfd.FileName);
                if (!Directory.Exists(saveFilePath))
                {
                    Directory.CreateDirectory(saveFilePath);
                }
                TopFilePath._DefaultSaveFilePath = saveFilePath;
                // Any existing file at the chosen path is replaced; the content is written as
                // UTF-8 with a byte order mark.
                System.IO.File.WriteAllText(sfd.FileName, saveValue, System.Text.Encoding.UTF8);
                return true;
            }
            return false;
        }
    }
}
