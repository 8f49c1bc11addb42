namespace elreTra.UpApp
{
    /// <summary>
    /// 服务器接口地址: the web application address is the server address the program's setting
    /// (SerAddress) gives.
    /// </summary>
    public class SerUri
    {
        public delegate void DelegateSerUri(string uri);

        public event DelegateSerUri SerUriCompleted;

        public void GetSerUri(string serAddress)
        {
            SerUriCompleted?.Invoke(serAddress);
        }
    }
}
