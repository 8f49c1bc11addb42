/*
 * Reads and writes line-based text files. ReadAllLines returns trimmed, non-blank lines.
 * SaveAllLines writes a list one item per line as UTF-8, creating the folder first. Both catch all
 * exceptions and report failure as an empty list or false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

namespace lanleTor.Files
{
    /// <summary>
    /// 檔案操作類
    /// </summary>
    internal class FileHelper
    {
        /// <summary>
        /// 讀取txt內檔案資料
        /// </summary>
        /// <param name="txtFilePath">txt 檔案路徑</param>
        /// <returns>成功:回傳檔案內的資料,失敗:回傳空清單</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<string> ReadAllLines(string txtFilePath)

        {
            try
            {
                var resultValue = new List<string>();
                // A missing file returns an empty list, the same result as a read error.
                if (File.Exists(txtFilePath))
                {
                    using (StreamReader reader = File.OpenText(txtFilePath))
                    {
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            // Both ends are trimmed before the blank check, so "  ab  " becomes
                            // "ab" and a line of only spaces is dropped.
                            if (string.IsNullOrEmpty(line = line.Trim()))
                            {
                                continue;
                            }
                            resultValue.Add(line);
                        }
                    }
                }
                return resultValue;
            }
            catch (Exception)
            {
                return new List<string>();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SaveAllLines(List<string> resourceData, string saveTxtFilePath)
        {
            try
            {
                if (!Directory.Exists(Path.GetDirectoryName(saveTxtFilePath)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(saveTxtFilePath));
                }
                // Every item, including the last, is followed by a line break, and Encoding.UTF8
                // adds a byte order mark; an existing file is replaced.
                File.WriteAllLines(saveTxtFilePath, resourceData, Encoding.UTF8);
                resourceData = null;
                return true;
            }
            catch (Exception)
            {

                return false;
            }
        }
    }
}
