using kwMain.Models;

namespace Sessions
{
    /// <summary>
    /// 会员会话 (missing from the first commit): holds the membership of the signed-in user.
    /// </summary>
    public class VipSession
    {
        private VipInfo vipInfo;

        public VipInfo GetVipInfo()
        {
            return vipInfo;
        }

        public void SetVipInfo(VipInfo info)
        {
            vipInfo = info;
        }
    }
}
