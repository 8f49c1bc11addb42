using System;
using System.IO;
using zalvaVia.Helpwins;

namespace zalvaVia
{
    public partial class AppGameLib
    {
        /// <summary>
        /// Makes sure each listed file exists in the program's folder: a missing one is created
        /// empty. An error is reported through XGDebugScheme.
        /// </summary>
        private void FilesInit()
        {
            try {
                string folder = App.HelpwinPathProject._ApplicationData;
                Directory.CreateDirectory(folder);
                foreach (string name in AppFileNames) {
                    if (!File.Exists(folder + name)) {
                        File.Create(folder + name).Dispose();
                    }
                }
            }
            catch (Exception ex) {
                XGDebugScheme.MessagePush(ex);
            }
        }
    }
}
