using System.IO.IsolatedStorage;

namespace zenleNo.Classs
{
    /// <summary>
    /// 程序广告数据类
    /// </summary>
    public class AppAdver
    {
        /// <summary>
        /// 文件类型
        /// </summary>
        public int AdvType { get; set; }
        /// <summary>
        /// 广告文件Md5
        /// </summary>
        public string FileMD5 { get; set; }
        /// <summary>
        /// 文件下载地址
        /// </summary>
        public string DownUri { get; set; }
        /// <summary>
        /// 广告是否使用
        /// </summary>
        public bool UseState { get; set; }

        /// <summary>
        /// 构造方法
        /// </summary>
        public AppAdver()
        {
            // AdvType defaults to 1, not 0. UseState starts false, so a new advert stays off until
            // it is switched on, and its checksum and address start empty.
            this.AdvType = 1;
            this.FileMD5 = "";
            this.DownUri = "";
            this.UseState = false;
        }
    }
}
