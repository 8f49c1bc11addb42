using System.Collections.Generic;
using zenleNo.Enums;

namespace zenleNo.Classs
{
    /// <summary>
    /// 处理器返回的号码对象
    /// 一般存在一组号码组
    /// </summary>
    public class ResourNumberHandle
    { 
        /// <summary>
        /// 游戏结果所对应的游戏类型
        /// </summary>
        public EGameTypeGroup GameTypeGroup { get; set; }

        /// <summary>
        /// 开奖数字个数\选号数字个数
        /// </summary>
        public int LotteryCount { get; set; }

        /// <summary>
        /// 选号时单行或者多行的窄投值
        /// </summary>
        public List<string[]> NarrowValue { get; set; }

        /// <summary>
        /// 构造R
        /// </summary>
        public ResourNumberHandle()
        {
            // The list starts empty so callers can add rows without a null check; an empty list
            // means no narrowed values were returned.
            NarrowValue = new List<string[]>();
        }
    }

}
