namespace zenleNo.Enums
{
    /// <summary>
    /// 播放声音
    /// </summary>
    public enum EPlaySound
    {
        /// <summary>
        /// 软件开启时
        /// </summary>
        Load,

        /// <summary>
        /// 提醒
        /// </summary>
        Remind
    }
}
