using System.IO.IsolatedStorage;

namespace zenleNo.Classs
{
    /// <summary>
    /// 程序广告窗体数据类
    /// </summary>
    public class AppEject
    {
        /// <summary>
        /// 窗体标题
        /// </summary>
        public string WinTitle { get; set; }
        /// <summary>
        /// 需要隐藏的窗体界面
        /// </summary>
        public int WinType { get; set; }
        /// <summary>
        /// 窗体宽度
        /// </summary>
        public int WinWidth { get; set; }
        /// <summary>
        /// 窗体高度
        /// </summary>
        public int WinHeight { get; set; }
        /// <summary>
        /// 广告地址
        /// </summary>
        public string ContentUri { get; set; }
        /// <summary>
        /// 广告文件
        /// </summary>
        public string ContentText { get; set; }

        /// <summary>
        /// 构造方法
        /// </summary>
        public AppEject()
        {
            // A new window starts with empty text, a zero width and height, and WinType 0. Any of
            // these may need setting before the window is used.
            this.WinTitle   = "";
            this.WinType    = 0;
            this.WinWidth   = 0;
            this.WinHeight  = 0;
            this.ContentUri = "";
            this.ContentText= "";
        }
    }
}
