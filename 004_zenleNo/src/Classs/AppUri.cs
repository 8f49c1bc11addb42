using System;
using System.IO.IsolatedStorage;

namespace zenleNo.Classs
{
	/// <summary>
    /// 远程工具类
	/// </summary>
    public class AppUri
    {
        /// <summary>
        /// 远程自定义名称
        /// </summary>
        public string UriName { get; set; }
        /// <summary>
        /// 远程HTTP地址
        /// </summary>
        public string Uri { get; set; }

        /// <summary>
        /// 构造方法
        /// </summary>
        public AppUri()
        {
            // Name and address start empty rather than null, so a new entry can be compared or
            // shown safely.
            this.UriName = "";
            this.Uri = "";
        }
    }
}
