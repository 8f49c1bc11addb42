/*
 * Computes a file's MD5 digest as uppercase hexadecimal. A missing file or any read error gives an
 * empty string instead of an exception.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;

namespace lanleTor.Files
{
    /// <summary>
    /// 下載檔案類
    /// </summary>
    internal class DownFile
    {
        /// <summary>
        /// 取得檔案MD5值
        /// </summary>
        /// <param name="filePath">檔案路徑</param>
        /// <returns>檔案MD5值</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ComputeMD5(string filePath)
        {
            string result = string.Empty;
            try
            {
                if (File.Exists(filePath))
                {
                    using (var fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                    {
                        var md5 = MD5.Create();
                        // The whole stream is read to produce the 16-byte digest.
                        byte[] hashBytes = md5.ComputeHash(fileStream);
                        md5.Clear();
                        var sb = new StringBuilder();
                        for (int i = 0; i < hashBytes.Length; i++)
                        {
                            // "X2" writes two uppercase hex digits per byte, so 16 bytes become 32
                            // characters; byte 10 becomes "0A".
                            sb.Append(hashBytes[i].ToString("X2"));
                        }
                        result = sb.ToString();
                    }
                }
            }
            catch (Exception)
            {
                // result is assigned only after hashing finishes, so any failure returns the empty
                // string.
                return result;
            }

            return result;
        }

    }
}
