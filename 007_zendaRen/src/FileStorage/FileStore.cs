/*
 * Reads and writes comma-separated cache files in the plan-test cache folder, taking the shared
 * App.HelpwinPathProject._HelpwinFileLock around every file access. WriteLinesToFile returns the
 * path it wrote, which ReadCsvFile can take back to rebuild the rows. All three methods swallow
 * exceptions and signal failure through their return value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using zalvaVia;

namespace FileStorage
{
    internal class FileStore
    {

        /// <summary>
        /// Builds &lt;folder&gt;&lt;key&gt;.ini and passes it to DeleteOldFiles under the lock,
        /// then returns true unless that throws; no file is opened here.
        /// </summary>
        internal static bool TryOpenFile(Enum key)
        {
            try
            {
                string savePath;
                lock (App.HelpwinPathProject._HelpwinFileLock)
                {
                    savePath = string.Format("{0}{1}.ini", App.HelpwinPathProject._PlanTestCacheFolderPath, key);
                    HelpwinFiles.HelpwinFileStore.DeleteOldFiles(savePath);
                }
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        internal static string WriteLinesToFile(Enum key, List<string[]> lines, object o)
        {
            try
            {
                string saveFilePath;
                lock (App.HelpwinPathProject._HelpwinFileLock)
                {
                    // With key Plan and o equal to 3 the path is <folder>Plan_3.cache, and a null
                    // o gives <folder>Plan_.cache.
                    saveFilePath = string.Format("{0}{1}_{2}.cache", App.HelpwinPathProject._PlanTestCacheFolderPath, key, o);
                    if (!Directory.Exists(Path.GetDirectoryName(saveFilePath)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(saveFilePath));
                    }
                    File.WriteAllLines(saveFilePath, lines.Select(gs => string.Join(",", gs)), Encoding.UTF8);
                    // Empties the caller's list only after a successful write; if anything throws,
                    // the rows stay and "" is returned.
                    lines.Clear();
                }
                return saveFilePath;
            }
            catch (Exception e)
            {
                return "";
            }
        }

        internal static List<string[]> ReadCsvFile(object filePath)
        {
            try
            {
                List<string[]> key = new List<string[]>();
                if (File.Exists(filePath as string))
                {
                    string s;
                    lock (App.HelpwinPathProject._HelpwinFileLock)
                    {
                        using (StreamReader reader = File.OpenText(filePath as string))
                        {
                            // Reading stops at the first empty line or at end of file, so rows
                            // after a blank line are not read; whitespace-only lines are skipped.
                            while (!string.IsNullOrEmpty(s = reader.ReadLine()))
                            {
                                if (!string.IsNullOrEmpty(s = s.Trim()))
                                {
                                    // Splits on every comma with no quoting, so a field that
                                    // contains a comma becomes two fields.
                                    key.Add(s.Split(','));
                                }
                            }
                        }
                    }
                }
                return key;
            }
            catch (Exception e)
            {
                return new List<string[]>();
            }
        }
    }
}
