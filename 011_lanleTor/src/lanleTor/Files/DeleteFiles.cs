/*
 * Removes file system entries and swallows every exception. DeleteFolderAllFiles deletes only the
 * files at the top level of a folder and leaves its subfolders alone. DeleteFolder removes a whole
 * tree by calling itself on each subfolder before removing the folder.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace lanleTor.Files
{
    /// <summary>
    /// 刪除檔案類
    /// </summary>
    internal class DeleteFiles
    {
        /// <summary>
        /// 刪除指定資料夾內所有檔案
        /// </summary>
        /// <param name="folderPath">資料夾路徑</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteFolderAllFiles(string folderPath)
        {
            // Delete all files in the folder path.
            if (Directory.Exists(folderPath))
            {
                // The first failing delete ends the whole loop: files already removed stay gone,
                // and the rest remain. A missing folder does nothing.
                try
                {
                    DirectoryInfo directoryInfo;
                    FileInfo[] fileInfos;

                    directoryInfo = new DirectoryInfo(folderPath);
                    fileInfos = directoryInfo.GetFiles();
                    foreach (var item in fileInfos)
                    {
                        File.Delete(item.FullName);
                    }
                }
                catch (Exception)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// 刪除資料夾
        /// </summary>
        /// <param name="fileFullPath">檔案路徑</param>
        /// <returns>成功:true,失敗:false</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DeleteFolder(string fileFullPath)
        {
            // Delete folder and sub-folder and files.
            try
            {
                if (Directory.Exists(fileFullPath))
                {
                    DirectoryInfo directoryInfo;
                    FileInfo[] fileInfos;
                    directoryInfo = new DirectoryInfo(fileFullPath);
                    fileInfos = directoryInfo.GetFiles();

                    foreach (var item in fileInfos)
                    {
                        // A file that cannot be deleted is skipped so the others still go. It
                        // leaves the folder non-empty, though, so the Directory.Delete below
                        // throws and the method returns false.
                        try
                        {
                            File.Delete(item.FullName);
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                    }

                    if (directoryInfo.GetDirectories().Length != 0)
                    {
                        foreach (DirectoryInfo dr in directoryInfo.GetDirectories())
                        {
                            // The recursive result is ignored; a subfolder that could not be
                            // removed shows up only when this folder's own Directory.Delete fails.
                            DeleteFolder(dr.FullName);
                        }
                    }
                    // Without the recursive flag this succeeds only on an empty directory, which
                    // is why files and subfolders are removed first.
                    Directory.Delete(fileFullPath);
                }
                // A path that does not exist also returns true.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
