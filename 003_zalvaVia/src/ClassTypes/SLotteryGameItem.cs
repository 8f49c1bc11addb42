using System;

namespace zalvaVia.ClassTypes
{
    /// <summary>
    /// CQSSC开奖游戏活动结构
    /// </summary>
    public class SLotteryGameItem : ICloneable
    {
        #region 字段
        /// <summary>
        /// The constructor sets the group to None and the type to its default, so None marks a game
        /// whose group is not yet chosen.
        /// </summary>
        private zenleNo.Enums.EGameTypeGroup _EGameTypeGroup;
        private zenleNo.Enums.EGameType _EGameType;
        /// <summary>
        /// Cycle and start time are kept as plain text and never parsed here, so their format is
        /// whatever the producer writes.
        /// </summary>
        private string _GameName;
        private string _GameTimeCycle;
        private string _GameTime;
        private bool _IsCollection;
        #endregion

        #region 属性...
        /// <summary>
        /// 游戏组别
        /// </summary>
        public zenleNo.Enums.EGameTypeGroup GameTypeGrorp
        {
            // The property name is spelled GameTypeGrorp; bindings and callers use it as spelled,
            // so renaming breaks them.
            get { return this._EGameTypeGroup; }
            set { this._EGameTypeGroup = value; }
        }
        /// <summary>
        /// 游戏类型
        /// </summary>
        public zenleNo.Enums.EGameType GameType
        {
            get { return this._EGameType; }
            set { this._EGameType = value; }
        }
        /// <summary>
        /// 游戏名称
        /// </summary>
        public string GameName
        {
            get { return this._GameName; }
            set { this._GameName = value; }
        }
        /// <summary>
        /// 游戏时间间隔
        /// </summary>
        public string GameTimeCycle
        {
            get { return this._GameTimeCycle; }
            set { this._GameTimeCycle = value; }
        }
        /// <summary>
        /// 游戏开始时间
        /// </summary>
        public string GameTime
        {
            get { return this._GameTime; }
            set { this._GameTime = value; }
        }
        /// <summary>
        /// 是否收藏
        /// </summary>
        public bool IsCollection
        {
            get { return this._IsCollection; }
            set { this._IsCollection = value; }
        }
        #endregion

        #region 方法...
        /// <summary>
        /// MemberwiseClone gives a shallow copy; since every field is an enum, string, or bool, the
        /// copy shares nothing that can change, and editing IsCollection on it leaves the source
        /// untouched.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion


        #region 构造函数...
        public SLotteryGameItem()
        {
            this._EGameTypeGroup = zenleNo.Enums.EGameTypeGroup.None;
            this._EGameType = default(zenleNo.Enums.EGameType);
            this._GameName = string.Empty;
            this._GameTimeCycle = string.Empty;
            this._GameTime = string.Empty;
            this._IsCollection = false;
        }
        #endregion
    }
}
