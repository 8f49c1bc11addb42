using System;
using System.IO.IsolatedStorage;

namespace zenleNo.Classs
{
	/// <summary>
    /// 登录用户数据类
	/// </summary>
	public class UserInfo
    {
        /// <summary>
        /// 用户电脑ID
        /// </summary>
        public string PcID { get; set; }
        /// <summary>
        /// 用户登录ID
        /// </summary>
        public string UserID { get; set; }
        /// <summary>
        /// 彩种类型
        /// </summary>
        public string GameType { get; set; }
        /// <summary>
        /// 登录时间
        /// </summary>
        public DateTime LoadTime { get; set; }

        /// <summary>
        /// 构造方法
        /// </summary>
        public UserInfo()
        {
            // GameType is not set here and stays null until assigned. LoadTime takes the local
            // clock at the moment of construction, not at login.
            this.PcID = "";
            this.UserID = "";
            this.LoadTime = DateTime.Now;
        }
	}
}
