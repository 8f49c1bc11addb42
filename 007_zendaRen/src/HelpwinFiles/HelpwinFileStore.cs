/*
 * Reads an XML file into an element, writes an element to a file, and empties a folder of its
 * files, for the rest of the program. All three take the same shared lock, so within this process
 * a read, a write and a delete never overlap. Errors come back as null, false or nothing rather
 * than as exceptions.
 */
using System;
using System.Xml;
using System.Xml.Linq;
using System.IO;

using zalvaVia;

namespace HelpwinFiles
{
	/// <summary>方法:存檔專用</summary>
	internal class HelpwinFileStore
	{
        /// <summary>方法:讀檔專用</summary>
		/// <returns>XElement(檔案不存在或讀檔失敗為null)</returns>
		internal static XElement LoadElement(string path)
		{
			var rtnXE = default(XElement); //回傳XElement

            // Same lock object as SaveElement and DeleteOldFiles, so a load cannot see a file
            // another thread is half-way through writing.
            lock (App.HelpwinPathProject._HelpwinFileLock)
            {
                try
                {
                    if (File.Exists(path))
                    {
                        // With DTDs prohibited, a file containing a DOCTYPE makes the reader
                        // throw, and the catch then returns null.
                        var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null, IgnoreWhitespace = true };
                        using (var reader = XmlReader.Create(path, settings))
                            rtnXE = XElement.Load(reader);
                    }
                    else
                        rtnXE = null;
                }
                catch (Exception)
                {
                    rtnXE = null;
                }
            }
            return rtnXE;
		}

		/// <summary>方法:存檔專用</summary>
		/// <param name="element">XElement</param>
		/// <param name="path">路徑檔名:"D:\abc.xml"</param>
		/// <returns>布林(存檔成功與否)</returns>
		internal static bool SaveElement(XElement element, string path)
		{
            lock (App.HelpwinPathProject._HelpwinFileLock)
            {
                try
                {
                    // For "D:\abc.xml" the directory is "D:\", which exists, so nothing is
                    // created; deeper missing folders are created in one call.
                    if (!Directory.Exists(Path.GetDirectoryName(path)))
                        Directory.CreateDirectory(Path.GetDirectoryName(path));

                    // Any existing file at the path is overwritten.
                    element.Save(path, SaveOptions.None);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
		}

		/// <summary>
		/// Deletes only the files directly inside the folder and leaves subfolders alone; a missing
		/// folder is a no-op.
		/// </summary>
		internal static void DeleteOldFiles(string path)
        {
			lock (App.HelpwinPathProject._HelpwinFileLock)
            {
				if (Directory.Exists(path))
				{
					try
					{
						// The first file that cannot be deleted ends the loop, so the files listed
						// after it stay on disk.
						foreach (var file in Directory.GetFiles(path))
						{
							File.Delete(file);
						}
					}
					catch (Exception)
					{
					}
				}
			}
		}
	}
}
