namespace zenleNo.Enums
{
    /// <summary>
    /// 游戏玩法
    /// </summary>
    public enum EGameTypeGroup
    {
        None,

        /// <summary>
        /// 时时彩
        /// </summary>
        SSC,

        /// <summary>
        /// pk10
        /// </summary>
        PK10,

        /// <summary>
        /// 11选5
        /// </summary>
        C11X5,

        /// <summary>
        /// 快三
        /// </summary>
        K3,

        /// <summary>
        /// 快乐十分
        /// </summary>
        KL10,

        /// <summary>
        /// 时时乐
        /// </summary>
        SSL,

        /// <summary>
        /// 快乐8
        /// </summary>
        KL8,

        /// <summary>
        /// 幸运28
        /// </summary>
        XY28,

        /// <summary>
        /// 六合彩
        /// </summary>
        LHC,

        /// <summary>
        /// 其它
        /// </summary>
        Other
    }
}
