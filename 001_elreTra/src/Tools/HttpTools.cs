using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace elreTra.Tools
{
    /// <summary>
    /// The HTTP requests of the protocol layer.
    /// </summary>
    internal static class HttpTools
    {
        internal static string Post(string url, Dictionary<string, string> parameters, int timeout, int readWriteTimeout)
        {
            byte[] body = Encoding.UTF8.GetBytes(FormEncode(parameters));
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded; charset=utf-8";
            request.Timeout = timeout;
            request.ReadWriteTimeout = readWriteTimeout;
            request.ContentLength = body.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        private static string FormEncode(Dictionary<string, string> parameters)
        {
            if (parameters == null) return string.Empty;
            return string.Join("&", parameters.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value ?? string.Empty)));
        }
    }
}
