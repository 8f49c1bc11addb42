/*
 * Loads, saves and clears XML files while holding one lock object taken from
 * App.HelpwinPathProject. Because the same lock is used, a background save cannot run at the same
 * time as a load. Each method enters the lock with a lockTaken flag and releases it in finally
 * only if it was acquired. Failures come back as return values: null from a load, false from a
 * save, and nothing from a delete.
 */
namespace XmlFileStorage
{
    using zenleNo.Classs;
    using zalvaVia;
    using System;
    using System.IO;
    using System.Threading;
    using System.Xml.Linq;

    internal class XmlFileHelper
    {
        internal static XElement LoadXmlFile(string pPath)
        {
            object fileLock = App.HelpwinPathProject._HelpwinFileLock;
            bool lockTaken = false;
            XElement local;
            try
            {
                Monitor.Enter(fileLock, ref lockTaken);
                if (File.Exists(pPath))
                {
                    // Returning from inside the try still runs the finally block, so the lock is
                    // released.
                    return XElement.Load(pPath);
                }
                local = null;
            }
            catch (Exception exception)
            {
                return null;
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(fileLock);
                }
            }
            return local;
        }

        internal static bool SaveXmlFile(XElement pXElement, string pFilename)
        {
            object fileLock = App.HelpwinPathProject._HelpwinFileLock;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(fileLock, ref lockTaken);
                if (!Directory.Exists(Path.GetDirectoryName(pFilename)))
                {
                    // CreateDirectory also creates any missing parent directories in the path.
                    Directory.CreateDirectory(Path.GetDirectoryName(pFilename));
                }
                // Save replaces an existing file. SaveOptions.None writes the XML with
                // indentation.
                pXElement.Save(pFilename, SaveOptions.None);
                return true;
            }
            catch (Exception exception)
            {
                return false;
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(fileLock);
                }
            }
        }

        internal static void DeleteFilesInDirectory(string pDir)
        {
            object fileLock = App.HelpwinPathProject._HelpwinFileLock;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(fileLock, ref lockTaken);
                if (Directory.Exists(pDir))
                {
                    string[] files = Directory.GetFiles(pDir);
                    for (int i = 0; i < files.Length; i++)
                    {
                        // Only files directly in pDir are deleted; subdirectories are left alone.
                        // An exception on one file ends the loop, so the files after it stay.
                        File.Delete(files[i]);
                    }
                }
            }
            catch (Exception exception)
            {
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(fileLock);
                }
            }
        }
    }
}
