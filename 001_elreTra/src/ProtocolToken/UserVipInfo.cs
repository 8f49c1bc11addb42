namespace elreTra.ProtocolToken
{
    /// <summary>
    /// 用户会员信息: the sign-in and membership reply. The times are texts that the client parses.
    /// </summary>
    public class UserVipInfo
    {
        public string PcID { get; set; }

        public string UserID { get; set; }

        public string GameType { get; set; }

        public string UserEmail { get; set; }

        public bool IsVipUser { get; set; }

        /// <summary>
        /// 会员到期时间
        /// </summary>
        public string VipExpireTime { get; set; }

        /// <summary>
        /// 会员剩余时长 (a TimeSpan text)
        /// </summary>
        public string VipEffectiveTime { get; set; }

        /// <summary>
        /// Whether the server accepted the request, and its message.
        /// </summary>
        public StateCode LoadState { get; set; }
    }
}
