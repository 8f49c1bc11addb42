using System;
using System.Collections.Generic;
using System.Threading;
using elreTra.Tools;
using Newtonsoft.Json;

namespace elreTra
{
    /// <summary>
    /// 服务器数据访问: posts the parameters form-urlencoded to the URL and reads the JSON reply
    /// into the asked type.
    /// </summary>
    public class WebSerApp
    {
        /// <summary>
        /// result is the reply read into the asked type (null on failure); e.Source is this
        /// WebSerApp and e.Error the failure text (empty on success).
        /// </summary>
        public delegate void DelegateDownData(object result, ServerArgs e);

        public event DelegateDownData DownCompleted;

        /// <summary>
        /// Waits for the reply; a failed request or an unreadable reply throws.
        /// </summary>
        public T SerDown<T>(string url, Dictionary<string, string> parameters, int timeout, int readWriteTimeout)
        {
            string reply = HttpTools.Post(url, parameters, timeout, readWriteTimeout);
            return JsonConvert.DeserializeObject<T>(reply);
        }

        /// <summary>
        /// Returns at once; DownCompleted is raised on a pool thread with the result or the error.
        /// </summary>
        public void SerDownAsyn<T>(string url, Dictionary<string, string> parameters, int timeout = 10000, int readWriteTimeout = 10000)
        {
            ThreadPool.QueueUserWorkItem(state =>
            {
                object result = null;
                string error = null;
                try
                {
                    result = SerDown<T>(url, parameters, timeout, readWriteTimeout);
                }
                catch (Exception ex)
                {
                    error = string.IsNullOrEmpty(ex.Message) ? ex.GetType().Name : ex.Message;
                }
                DownCompleted?.Invoke(result, new ServerArgs { Source = this, Error = error });
            });
        }
    }

    /// <summary>
    /// 服务器访问结果参数
    /// </summary>
    public class ServerArgs : EventArgs
    {
        /// <summary>
        /// The WebSerApp that made the request.
        /// </summary>
        public object Source { get; set; }

        /// <summary>
        /// Why the request failed; null or empty when it succeeded.
        /// </summary>
        public string Error { get; set; }
    }
}
