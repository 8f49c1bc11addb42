/*
 * Lists the files in the application's base directory with the current game type, each file's
 * version and a checksum tag, and skips any file whose details cannot be read. ReadFileInfo drives
 * the scan and calls GetTag for each file. GetTag hashes the file contents with MD5 and returns
 * the bytes as text, or an empty string when the file is missing or reading fails.
 */
using zalvaVia.ClassTypes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Windows.Media;

namespace dradaVia.FunHelper
{
    class FileHelper
    {

        internal static void MenuEx(Visual panel)
        {

            EnumVisual(panel);

        }
        static void EnumVisual(Visual myVisual)
        {
        }

        /// <summary>
        /// Only top-level files are scanned, not subdirectories. If building a file's item throws,
        /// that file is dropped and the loop goes on, so the list can be shorter than the directory
        /// listing.
        /// </summary>
        internal static List<FileInfoItem> ReadFileInfo()
        {
            List<FileInfoItem> fileInfoItems = new List<FileInfoItem>();
            string[] fileArr = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory);

            foreach (string file in fileArr)
            {
                try
                {
                    fileInfoItems.Add(new FileInfoItem
                    {
                        AppType = zalvaVia.App.AppCoreProject.GameType.ToString(),
                        FileName = System.IO.Path.GetFileName(file),
                        FileVersion = System.Diagnostics.FileVersionInfo.GetVersionInfo(file).FileVersion,
                        FileTag = GetTag(file),
                    });
                }
                catch (Exception)
                {
                }
            }
            return fileInfoItems;
        }

        static string GetTag(string filePath)
        {
            try
            {
                if (File.Exists(filePath))
                {
                    FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                    MD5 md5 = new MD5CryptoServiceProvider();
                    // 以二进制流方式创建hash校验码
                    byte[] hashValue = md5.ComputeHash(fileStream);
                    // 关闭流
                    fileStream.Close();
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < hashValue.Length; i++)
                    {
                        // Each of the 16 MD5 bytes is formatted with the same looked-up format
                        // string and appended in order, so the tag's length depends on that
                        // format.
                        sb.Append(hashValue[i].ToString(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(2242)));
                    }
                    return sb.ToString();
                }

            }
            catch (Exception)
            {

            }
            // Reached when the path does not exist or hashing throws, so callers get an empty tag
            // rather than an exception.
            return string.Empty;
        }
    }
}
