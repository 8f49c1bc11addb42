using System;
using System.Collections.Generic;


namespace TextFileReading
{
    /// <summary>文本读取类，把文件中的每一行去掉首尾空白后读出来。
    /// </summary>
    internal class TextLineReader
    {
        /// <summary>读取指定路径中的文件，返回去掉首尾空白后不为空的行。
        /// 如果文件不存在或出现异常，则返回长度为 0 的列表。
        /// </summary>
        /// <param name="filePath"> 要读取的文件路径</param>
        /// <returns></returns>
        internal static List<string> ReadAllTrimmedLines(Object filePath)
        {
			try
			{
				//新建一个空表
				List<string> Lines = new List<string>();
				// A filePath that is not a string becomes null and is treated as missing.
				if (System.IO.File.Exists(filePath as string))
				{
					lock (zalvaVia.App.HelpwinPathProject._HelpwinFileLock)
					{
						using (System.IO.StreamReader reader = System.IO.File.OpenText(filePath as string))
						{
							string line = string.Empty;
							// Reading continues to the end of the file; empty lines are skipped;
							// whitespace-only lines are trimmed to empty and skipped.
							while ((line = reader.ReadLine()) != null)
							{
								line = line.Trim();
								if (!string.IsNullOrEmpty(line))
								{
									Lines.Add(line);
								}
							}
						}
					}
				}

				return Lines;
			}
			catch (Exception) { return new List<string>(); }
        }
    }
}
