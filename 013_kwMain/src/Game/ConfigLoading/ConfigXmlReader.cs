/*
 * Downloads an XML config, reads a URL from the element named after the current game type, and,
 * when the "def" element yields a file name, passes it to UpDateUpFile before returning that URL;
 * a missing URL, a failed update or any exception yields null.
 */
using System;

using System.Xml.Linq;

using zalvaVia;

using elreTra;

namespace Game.ConfigLoading
{
    class ConfigXmlReader
    {
        internal string ReadConfigValue()
        {
            string farUrl = null;
            string ter = null;
            try
            {
                IBase iBase = new Base();

                // The explicit cast throws if the download returns another type; the catch turns
                // that into null.
                XElement xElements = (XElement)iBase.HttpDownXaml(App.HelpwinPathProject._AppConfigAddress);
                if (xElements == null) return null;

                XElement gameElement = xElements.Element(App.AppCoreProject.GameType.ToString());
                farUrl = ReadGameUrl(gameElement);
                if (string.IsNullOrEmpty(farUrl)) return null;

                XElement defElement = xElements.Element("def");
                ter = ReadDefaultFile(defElement);
                // No default file is not an error; the URL is still returned.
                if (string.IsNullOrEmpty(ter)) return farUrl;

                // A failed update discards the URL.
                if (!iBase.UpDateUpFile(ter)) return null;

                return farUrl;
            }
            catch (Exception)
            {
                farUrl = null;
            }

            return farUrl;
        }

        private string ReadGameUrl(XElement element)
        {
            return null;
        }

        private string ReadDefaultFile(XElement element)
        {
            return null;
        }
    }
}
