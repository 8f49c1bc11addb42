/*
 * Stores cache files in per-category folders under the plan test cache root: one method deletes a
 * category's files, one writes string arrays as comma-joined lines, and one reads such a file back
 * into arrays split on commas. Each delete, write and read runs inside the shared
 * _HelpwinFileLock. Failures are swallowed and reported as false, an empty string or an empty
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;


namespace CacheFileIO
{
    /// <summary>内存写入类。
    /// 依照 _PlanTestCacheFolderPath \ [entryNames] \ [fileName] 的格式写入一个 csv 文件，
    /// 每一行对应一个字符串数组，如果文件已存在，就覆盖已存在信息。
    /// </summary>
    internal class CacheFileHelper
    {

        /// <summary>删除 _PlanTestCacheFolderPath \ [entryNames] 路径中的文件，成功返回 true
        /// 否则返回 false
        /// </summary>
        /// <param name="entryNames"> 指定要清理哪个目录</param>
        /// <returns></returns>
        internal static bool ClearCacheFolder(Enum entryNames)
        {
            try
            {
                lock (zalvaVia.App.HelpwinPathProject._HelpwinFileLock)
                {
                    // The enum value is formatted as its name, so each enum member gets its own
                    // subfolder under the cache root.
                    string MemoryPath = string.Format(ResourceTable.StringTable.q0ef1B5gcp(112), zalvaVia.App.HelpwinPathProject._PlanTestCacheFolderPath, entryNames);
                    XmlFileStorage.XmlFileHelper.DeleteFilesInDirectory(MemoryPath);
                }
                return true;
            }
            catch (Exception ) { }
            return false;
        }

        /// <summary>成功向 _PlanTestCacheFolderPath \ [entryNames] \ [fileName] 路径写文件，返回该路径
        /// 否则返回 ""
        /// </summary>
        /// <param name="entryNames"> 指定写入哪个目录</param>
        /// <param name="entryContents"> 要写入的行，每个数组用逗号连接成一行，写入后清空</param>
        /// <param name="fileName"> 要写入的文件名</param>
        /// <returns></returns>
        internal static string SaveLinesToCache(Enum entryNames, List<string[]> entryContents, Object fileName)
        {
            try
            {
                lock (zalvaVia.App.HelpwinPathProject._HelpwinFileLock)
                {
                    string MemoryPath = string.Format(@"{0}\{1}\{2}", zalvaVia.App.HelpwinPathProject._PlanTestCacheFolderPath, entryNames, fileName);
                    if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(MemoryPath)))
                    {
                        System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(MemoryPath));
                    }
                    // The query is lazy and runs inside WriteAllLines; fields are joined without
                    // quoting, so {"a","b"} becomes the line a,b.
                    var CachecsvTest = from s in entryContents select string.Join(",", s);
                    System.IO.File.WriteAllLines(MemoryPath, CachecsvTest, Encoding.UTF8);
                    // This runs only after the write succeeded and consumed the lazy query; if the
                    // write throws, the caller's list keeps its rows.
                    entryContents.Clear();
                    return MemoryPath;
                }
            }
            catch (Exception ) { }
            return string.Empty;
        }

        /// <summary>把指定路径中的文件转换成 csv 数据
        /// 转换规则依照 csv 的简单格式来，即每一行按逗号拆分成一个字符串数组，
        /// 而字符串内部不允许包含逗号。
        /// csv 文件的扩展名可以随意，不必是 csv。
        /// 如果文件不存在，则返回长度为 0 的列表。
        /// 如果文件为空，也返回长度为 0 的列表。
        /// </summary>
        /// <param name="csvPath"> 要读取的文件路径</param>
        /// <returns></returns>
        internal static List<string[]> ReadCsvRows(Object csvPath)
        {
			try
			{
				//新建一个空表
				List<string[]> Caches = new List<string[]>();
				//如果文件存在
				if (System.IO.File.Exists(csvPath as string))
				{
					lock (zalvaVia.App.HelpwinPathProject._HelpwinFileLock)
					{
						using (System.IO.StreamReader reader = System.IO.File.OpenText(csvPath as string))
						{
							string str = string.Empty;
							// Reading ends at end of file or at the first completely empty line; a
							// line of only spaces is not empty here, so it is trimmed and skipped
							// without stopping the loop.
							while (!string.IsNullOrEmpty(str = reader.ReadLine()))
							{
								if (!string.IsNullOrEmpty(str = str.Trim()))
								{
									// Fields are not trimmed: the line "x , y" gives "x " and "
									// y".
									Caches.Add(str.Split(','));
								}
							}
						}
					}
				}

				return Caches;
			}
			catch (Exception) { return new List<string[]>(); }

        }
    }
}
