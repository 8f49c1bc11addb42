using System;
using System.Diagnostics;

namespace zalvaVia.Helpwins
{
    /// <summary>
    /// 调试信息: hands an error to the trace listeners.
    /// </summary>
    internal static class XGDebugScheme
    {
        internal static void MessagePush(Exception ex)
        {
            Trace.WriteLine(ex);
        }
    }
}
