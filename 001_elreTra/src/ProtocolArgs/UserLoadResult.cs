using System;
using System.Collections.Generic;

namespace elreTra.ProtocolArgs
{
    /// <summary>
    /// 用户加载结果: the client's configuration, adverts, notices and past draws. The client
    /// copies each part into its own zenleNo.Classs twin.
    /// </summary>
    public class UserLoadResult
    {
        public UserInfo UserInfo { get; set; }

        public List<AppConfig> AppConfig { get; set; }

        public List<AppUri> AppUri { get; set; }

        public List<AppEject> AppEject { get; set; }

        public List<AppEoticeTitle> AppEoticeTitle { get; set; }

        public List<AppAdver> AppAdver { get; set; }

        /// <summary>
        /// 彩种数据 of the asked game
        /// </summary>
        public List<LotteryItem> LotteryItems { get; set; }

        /// <summary>
        /// 热门彩种
        /// </summary>
        public List<string> HotGame { get; set; }
    }

    /// <summary>
    /// 登录用户数据
    /// </summary>
    public class UserInfo
    {
        public string PcID { get; set; }

        public string UserID { get; set; }

        public string GameType { get; set; }

        public DateTime LoadTime { get; set; }
    }

    /// <summary>
    /// 用户参数
    /// </summary>
    public class AppConfig
    {
        public string Tag { get; set; }

        public string Value { get; set; }
    }

    /// <summary>
    /// 远程地址
    /// </summary>
    public class AppUri
    {
        public string UriName { get; set; }

        public string Uri { get; set; }
    }

    /// <summary>
    /// 广告窗体
    /// </summary>
    public class AppEject
    {
        public string WinTitle { get; set; }

        public int WinType { get; set; }

        public int WinWidth { get; set; }

        public int WinHeight { get; set; }

        public string ContentUri { get; set; }

        public string ContentText { get; set; }
    }

    /// <summary>
    /// 公告标题
    /// </summary>
    public class AppEoticeTitle
    {
        public string EoticeTitleStart { get; set; }

        public string EoticeTitle { get; set; }

        public int EoticeType { get; set; }

        public string EoticeUri { get; set; }
    }
}
