/*
 * Plain mutable holder pairing a version string with a download URI string; setters accept any
 * value, null included.
 */
using System;


namespace zalvaVia.ClassTypes
{
    public class AppUpdateInfo
    {
        private string version;
        public string Version { get { return version; } set { version = value; } }
        private string downUri;
        public string DownUri { get { return downUri; } set { downUri = value; } }
    }
}
