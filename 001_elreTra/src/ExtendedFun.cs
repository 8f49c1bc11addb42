using System;
using System.Diagnostics;

namespace elreTra
{
    public static class ExtendedFun
    {
        /// <summary>
        /// Opens the address with the program the system gives it (the browser for a web
        /// address); an empty address or one that can't be opened does nothing.
        /// </summary>
        public static void OpenUri(string uri)
        {
            if (string.IsNullOrEmpty(uri)) return;
            try
            {
                Process.Start(uri);
            }
            catch (Exception)
            {
            }
        }
    }
}
