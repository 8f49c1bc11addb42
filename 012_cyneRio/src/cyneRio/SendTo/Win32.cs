using System;
using System.Runtime.InteropServices;
using Accessibility;

namespace cyneRio.SendTo
{
    /// <summary>
    /// Windows calls of the send tools: oleacc for reading a chat window's accessible tree, user32
    /// for the key presses that paste into and send from the chosen window.
    /// </summary>
    internal static class Win32
    {
        [DllImport("oleacc.dll")]
        internal static extern int AccessibleObjectFromWindow(IntPtr hwnd, int dwObjectID, ref Guid riid, ref IAccessible ppvObject);

        [DllImport("oleacc.dll")]
        internal static extern int AccessibleChildren(IAccessible paccContainer, int iChildStart, int cChildren, [Out] object[] rgvarChildren, out int pcObtained);

        [DllImport("user32.dll")]
        internal static extern bool IsWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        internal static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, UIntPtr dwExtraInfo);

        internal const byte VK_RETURN = 0x0D;
        internal const byte VK_CONTROL = 0x11;
        internal const byte VK_V = 0x56;
        internal const uint KEYEVENTF_KEYUP = 0x0002;

        /// <summary>
        /// Presses and releases a key, with modifier held down around it when given.
        /// </summary>
        internal static void PressKey(byte key, byte modifier = 0)
        {
            if (modifier != 0) keybd_event(modifier, 0, 0, UIntPtr.Zero);
            keybd_event(key, 0, 0, UIntPtr.Zero);
            keybd_event(key, 0, KEYEVENTF_KEYUP, UIntPtr.Zero);
            if (modifier != 0) keybd_event(modifier, 0, KEYEVENTF_KEYUP, UIntPtr.Zero);
        }
    }
}
