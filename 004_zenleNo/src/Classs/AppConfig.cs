using System.IO.IsolatedStorage;

namespace zenleNo.Classs
{
    /// <summary>
    /// 用户参数数据类
    /// </summary>
    public class AppConfig
    {
        /// <summary>
        /// 参数标识
        /// </summary>
        public string Tag { get; set; }
        /// <summary>
        /// 参数值
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// 构造方法
        /// </summary>
        public AppConfig()
        {
            // Both start as empty strings so that readers of a new entry never meet null.
            this.Tag = "";
            this.Value = "";
        }
    }
}
