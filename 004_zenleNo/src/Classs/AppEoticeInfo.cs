using System.IO.IsolatedStorage;
using System.Collections.Generic;

namespace zenleNo.Classs
{
    /// <summary>
    /// 彩票公告标题数据类
    /// </summary>
    public class AppEoticeTitleInfo
    {
        /// <summary>
        /// 数据标识
        /// </summary>
        public string DataTag { get; set; }
        /// <summary>
        /// 公告内容记录数
        /// </summary>
        public List<AppEoticeTitle> DataList { get; set; }

        /// <summary>
        /// 构造方法
        /// </summary>
        public AppEoticeTitleInfo()
        {
            // The list is created here, so callers can add headlines straight away without
            // checking for null. A new group starts with an empty tag and no entries.
            this.DataTag    = "";
            this.DataList   = new List<AppEoticeTitle>();
        }
    }
    /// <summary>
    /// 彩票公告标题类
    /// </summary>
    public class AppEoticeTitle
    {
        /// <summary>
        /// 公告第一段
        /// </summary>
        public string EoticeTitleStart { get; set; }
        /// <summary>
        /// 公告中间段
        /// </summary>
        public string EoticeTitle { get; set; }
        /// <summary>
        /// 公告类型
        /// </summary>
        public int EoticeType { get; set; }
        /// <summary>
        /// 公告链接地址
        /// </summary>
        public string EoticeUri { get; set; }

        /// <summary>
        /// 构造方法
        /// </summary>
        public AppEoticeTitle()
        {
            // EoticeType defaults to 2, not 0. The text parts and the link start as empty strings
            // rather than null.
            this.EoticeTitleStart   = "";
            this.EoticeTitle        = "";
            this.EoticeType         = 2;
            this.EoticeUri          = "";
        }
    }
}
