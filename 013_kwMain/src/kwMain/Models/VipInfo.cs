using System;
using zenleNo.Classs;

namespace kwMain.Models
{
    /// <summary>
    /// 会员信息 (missing from the first commit): the signed-in user (PcID, UserID, GameType of
    /// zenleNo's UserInfo) with the membership the server reported.
    /// </summary>
    public class VipInfo : UserInfo
    {
        public string UserEmail { get; set; }

        public bool IsVipUser { get; set; }

        /// <summary>
        /// 会员到期时间
        /// </summary>
        public DateTime VipExpireTime { get; set; }

        /// <summary>
        /// 会员剩余时长
        /// </summary>
        public TimeSpan VipEffectiveTime { get; set; }
    }
}
