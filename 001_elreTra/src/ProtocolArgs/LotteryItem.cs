using System.Collections.Generic;

namespace elreTra.ProtocolArgs
{
    /// <summary>
    /// 开奖数据
    /// </summary>
    public class LotteryItem
    {
        /// <summary>
        /// 期号
        /// </summary>
        public string Expect { get; set; }

        /// <summary>
        /// 开奖号码, e.g. "1,2,3,4,5"
        /// </summary>
        public string OpenCode { get; set; }

        /// <summary>
        /// 开奖时间
        /// </summary>
        public string OpenTime { get; set; }
    }

    /// <summary>
    /// 开奖数据轮询结果
    /// </summary>
    public class LotteryItems
    {
        /// <summary>
        /// Milliseconds until the next poll.
        /// </summary>
        public int NextDelay { get; set; }

        /// <summary>
        /// The draws newer than the data tag the client sent.
        /// </summary>
        public List<LotteryItem> DataList { get; set; }

        /// <summary>
        /// The tag the client sends on its next poll.
        /// </summary>
        public string DataTag { get; set; }
    }
}
