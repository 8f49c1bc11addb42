/*
 * Wraps user32 window functions, passing handles and flags straight to the native calls and
 * returning their results unchanged. No state is kept. A handle from GetFindWindow,
 * GetForegroundWindows or GetDesktopWindows can be passed to the minimized check, the show-state
 * call or the window switch.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace lanleTor.Elements
{
    internal class WinApi
    {
        [DllImport("user32.dll")]
        private static extern IntPtr GetDesktopWindow();

        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        private static extern bool IsIconic(IntPtr hWnd);

        /// <summary>
        /// With no CharSet given, the strings are marshaled as ANSI.
        /// </summary>
        [DllImport("user32.dll ")]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        private static extern void SwitchToThisWindow(IntPtr hwnd, bool fAltTab);


        /// <summary>
        /// 指定視窗是否最小化
        /// </summary>
        /// <param name="hWnd">視窗Handle</param>
        /// <returns>是否最小化</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsWinMinimized(IntPtr hWnd)
        {
            // The native call returns nonzero when the window is minimized, which marshals to
            // true.
            return IsIconic(hWnd);
        }

        /// <summary>
        /// 視窗狀態
        /// </summary>
        /// <param name="hWnd">視窗Handle</param>
        /// <param name="index">Index</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SetWindowState(IntPtr hWnd, int index)
        {
            // index is passed through as the native show command, for example 9 to restore or 6 to
            // minimize. The request is queued to the window's own thread instead of waiting for it
            // to finish.
            return ShowWindowAsync(hWnd, index);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IntPtr GetFindWindow(string lpClassName, string lpWindowName)
        {
            // Either argument may be null to match any value; IntPtr.Zero comes back when no
            // window matches.
            return FindWindow(lpClassName, lpWindowName);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IntPtr GetDesktopWindows()
        {
            return GetDesktopWindow();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IntPtr GetForegroundWindows()
        {
            return GetForegroundWindow();
        }
        /// <summary>
        /// 切換至視窗
        /// </summary>
        /// <param name="hwnd">視窗Handle</param>
        /// <param name="fAltTab">一般設定為 false</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SwitchToThisWindows(IntPtr hwnd, bool fAltTab)
        {
            SwitchToThisWindow(hwnd, fAltTab);
        }
    }
}
