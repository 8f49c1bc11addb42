/*
 * Holds a multi-row narrow-bet match result: game type group, lottery count, combination
 * positions, bet values as string arrays, and NarrowItemValue entries. Only IsGroup raises
 * PropertyChanged, while the other auto-properties change silently. The constructor leaves every
 * list null until a caller assigns one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using zenleNo.Enums;

namespace zenleNo.Classs
{
    /// <summary>
    /// 窄投匹配结果[多行]
    /// </summary>
    public class ConnectMoreMatc : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void Raise(string p)
        {
            // The event is null when nothing has subscribed, and invoking it then would throw
            // NullReferenceException.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(p));
            }
        }

        bool m_isGroup;
        /// <summary>
        /// 是否组合投注
        /// </summary>
        public Boolean IsGroup
        {
            get { return m_isGroup; }
            // The field is stored before raising, so handlers read the new value, and the event
            // fires even when the value is unchanged.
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
        public List<int[]> ConnectPositions { get; set; }

        /// <summary>
        /// NarrowValue 里的数据挪出来，使用方便
        /// 投注银值
        /// </summary>
        public List<string[]> NarrowValue { get; set; }

        /// <summary>
        /// 投注值
        /// </summary>
        public List<NarrowItemValue> ValueList { get; set; }

        /// <summary>
        /// 构造
        /// </summary>
        public ConnectMoreMatc()
        {
        }
    }
}
