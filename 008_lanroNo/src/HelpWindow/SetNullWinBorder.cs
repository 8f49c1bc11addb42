using System;
using System.Runtime.InteropServices;

namespace lanroNo.HelpWindow
{
    /// <summary>
    /// Clears bits 0xC0000 from the window style at index -16 (GWL_STYLE), the resizable-frame and
    /// system-menu bits, and leaves every other style bit as it was. The handle must belong to an
    /// existing window, and the style is read first so the other bits survive the write.
    /// </summary>
    class SetNullWinBorder
    {
        /// <summary>
        /// 获取当前窗体的属性
        /// </summary>
        /// <param name="handle">窗体句柄IntPtr</param>
        /// <param name="style">-16：获取窗口类型。</param>
        /// <returns>Int</returns>
        [DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr handle, int style);

        /// <summary>
        /// 设置SetWindowLong（窗体句柄，要设置的索引，新值）
        /// </summary>
        /// <param name="handle">窗体句柄IntPtr</param>
        /// <param name="oldStyle">原值，-16是Win32消息中代表“当前对象类型”值</param>
        /// <param name="newStyle">新值</param>
        [DllImport("user32.dll")]
        public static extern void SetWindowLong(IntPtr handle, int oldStyle,int newStyle);


        /// <summary>
        /// 抹行边框
        /// </summary>
        /// <param name="hwnd"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNull(IntPtr hwnd)
        {
            //取回当前类型
            int FrameStyle = GetWindowLong(hwnd, (-16));
            //设置为空
            SetWindowLong(hwnd, (-16), (FrameStyle & (~0xC0000)));
        }
    }
}
