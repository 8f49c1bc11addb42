namespace elreTra.ProtocolToken
{
    /// <summary>
    /// 预警记录
    /// </summary>
    public class AlertData
    {
        /// <summary>
        /// 当前期号
        /// </summary>
        public string NowExpect { get; set; }

        /// <summary>
        /// 修改时间 ("yyyy-MM-dd HH:mm:ss", so it sorts as text)
        /// </summary>
        public string ModifyTime { get; set; }
    }
}
