/*
 * Attaches one string, given to the constructor, to the element it marks; GameBoxGroup reads it
 * back.
 */
using System;

namespace zenleNo.Attributes
{
    /// <summary>
    /// 游戏区间属性
    /// </summary>
    public class GameBoxGroupAttribute : Attribute
    {
        private string _GameBoxGroup;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="remark">游戏区间</param>
        public GameBoxGroupAttribute(string remark)
        {
            _GameBoxGroup = remark;
        }
        /// <summary>
        /// 设置或读取游戏区间
        /// </summary>
        public string GameBoxGroup
        {
            get { return _GameBoxGroup; }
            // Each reflection lookup builds a fresh instance, so this setter leaves the declared
            // value unchanged.
            set { _GameBoxGroup = value; }
        }
    }
}
