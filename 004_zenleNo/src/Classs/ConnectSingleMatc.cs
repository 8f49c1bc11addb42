/*
 * Holds a single-row narrow-bet match result: game type group, lottery count, one array of
 * combination positions, and values as string arrays. IsSure and IsGroup raise PropertyChanged on
 * every set, while the other properties change silently. A new instance starts with IsSure true,
 * and ConnectPositions and NarrowValue stay null until assigned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using zenleNo.Enums;

namespace zenleNo.Classs
{
    /// <summary>
    /// 窄投匹配结果[单行]
    /// </summary>
    public class ConnectSingleMatc : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void Raise(string p)
        {
            // Raising is skipped when nothing is subscribed, since invoking a null event throws.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(p));
            }
        }

        bool m_issure;
        /// <summary>
        /// 是否匹配成功
        /// </summary>
        public Boolean IsSure
        {
            get { return m_issure; }
            set { m_issure = value; Raise("IsSure"); }
        }

        bool m_isGroup;
        /// <summary>
        /// 是否组合投注
        /// </summary>
        public Boolean IsGroup
        {
            get { return m_isGroup; }
            set { m_isGroup = value; Raise("IsGroup"); }
        }

        /// <summary>
        /// 匹配的游戏类型
        /// </summary>
        public EGameTypeGroup GameTypeGroup { get; set; }

        /// <summary>
        /// 匹配的个数,只能为一个，否则就是不匹配
        /// </summary>
        public int LotteryCount { get; set; }

        /// <summary>
        /// 匹配到的组合位
        /// </summary>
        public int[] ConnectPositions { get; set; }

        /// <summary>
        /// NarrowValue 里的数据挪出来，使用方便
        /// </summary>
        public List<string[]> NarrowValue { get; set; }

        public ConnectSingleMatc()
        {
            // This goes through the setter, so it calls Raise, but no handler can be attached yet
            // during construction.
            IsSure = true;
        }
    }
}
