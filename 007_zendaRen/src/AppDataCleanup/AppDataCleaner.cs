/*
 * Removes the application's data and documents folders, with DeleteFolder emptying each folder
 * depth-first before deleting it.
 */
using System;
using System.IO;

using zalvaVia;

namespace AppDataCleanup
{
    internal class AppDataCleaner
    {
        internal static bool DeleteAppData()
        {
            // DeleteFolder results are ignored, so this returns true even when a folder remains.
            DeleteFolder(App.HelpwinPathProject._ApplicationData);
            DeleteFolder(App.HelpwinPathProject._MyDocuments);
            return true;
        }

        private static bool DeleteFolder(string _path)
        {
            try
            {
                if (Directory.Exists(_path))
                {
                    DirectoryInfo _pathinfo = new DirectoryInfo(_path);
                    foreach (var _q in _pathinfo.GetFiles())
                    {
                        // A file that cannot be deleted is skipped, leaving its folder non-empty.
                        try
                        {
                            File.Delete(_q.FullName);
                        }
                        catch (Exception) { }
                    }
                    if (_pathinfo.GetDirectories().Length != 0)
                    {
                        foreach (var _q in _pathinfo.GetDirectories())
                            DeleteFolder(_q.FullName);
                    }
                    // Non-recursive delete: it throws if anything is left inside, which the outer
                    // catch turns into false; a missing path returns true.
                    Directory.Delete(_path);
                }
                return true;
            }
            catch (Exception) { return false; }
        }
    }
}
