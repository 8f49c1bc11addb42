namespace zenleNo.Enums
{
    /// <summary>
    /// 游戏玩法
    /// </summary>
    public enum EGameTypeGroup
    {
        /// <summary>
        /// 时时彩
        /// </summary>
        ssc,

        /// <summary>
        /// pk10
        /// </summary>
        pk10,

        /// <summary>
        /// 11选5
        /// </summary>
        c11x5,

        /// <summary>
        /// 快三
        /// </summary>
        k3,

        /// <summary>
        /// 快乐十分
        /// </summary>
        kl10,

        /// <summary>
        /// 时时乐
        /// </summary>
        ssl,

        /// <summary>
        /// 快乐8
        /// </summary>
        kl8,

        /// <summary>
        /// 幸运28
        /// </summary>
        xy28,

        /// <summary>
        /// 六合彩
        /// </summary>
        lhc,

        /// <summary>
        /// 其它
        /// </summary>
        other
    }
}
