using Sessions;

namespace Instances
{
    /// <summary>
    /// 实例提供 (missing from the first commit): the one session of the program.
    /// </summary>
    public static class InstanceProvider
    {
        private static readonly VipSession session = new VipSession();

        public static VipSession GetSession()
        {
            return session;
        }
    }
}
