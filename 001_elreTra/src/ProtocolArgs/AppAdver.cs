namespace elreTra.ProtocolArgs
{
    /// <summary>
    /// 程序广告数据 (the client keeps it as zenleNo.Classs.AppAdver)
    /// </summary>
    public class AppAdver
    {
        /// <summary>
        /// 广告位: 0 main, 1 title, 2 title tip, 3 left, 4 votive, 5 formula gif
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
    }
}
