using System.Configuration;

namespace elreTra
{
    /// <summary>
    /// 服务器地址: answers the web server address from the appSettings key SerAddress of the
    /// program's config.
    /// </summary>
    public class DnsOrSerUri
    {
        /// <summary>
        /// uri is the address (empty when none is set); detail tells why it is empty.
        /// </summary>
        public delegate void DelegateUri(string uri, string detail);

        public event DelegateUri UriCompleted;

        public void Get()
        {
            string uri = ConfigurationManager.AppSettings["SerAddress"];
            UriCompleted?.Invoke(uri ?? string.Empty, string.IsNullOrEmpty(uri) ? "appSettings key SerAddress is not set" : null);
        }
    }
}
