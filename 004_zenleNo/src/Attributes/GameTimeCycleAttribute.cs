using System;

namespace zenleNo.Attributes
{
    /// <summary>
    /// 游戏时间属性
    /// </summary>
    public class GameTimeCycleAttribute : Attribute
    {
        /// <summary>
        /// With no AttributeUsage, this can tag any target, only once per target, and subclasses
        /// inherit it.
        /// </summary>
        private string _GameTime;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="remark">游戏时间</param>
        public GameTimeCycleAttribute(string remark)
        {
            // Stored as given; null or empty text is not rejected.
            _GameTime = remark;
        }
        /// <summary>
        /// 游戏时间
        /// </summary>
        public string GameTimeCycle
        {
            get { return _GameTime; }
            set { _GameTime = value; }
        }
    }
}
