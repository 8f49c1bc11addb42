/*
 * Clears two bits from a native window's value at index -16 by reading it through user32
 * GetWindowLong and writing the masked result back with SetWindowLong; the constructor runs
 * Initialize before handing the instance to s1w5HC0qT0XIa5oSqU9.
 */
namespace WindowStyling {
    internal partial class WindowFrameHelper {

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetWindowLong")]
        public static extern int GetWindowLong(nint hWnd, int nIndex);

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        public static extern void SetWindowLong(nint hWnd, int nIndex, int dwNewLong);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveFrameStyle(nint hWnd) {
            int style = GetWindowLong(hWnd, -16);

            // Only bits 18 and 19 are cleared and the rest are kept, so 0x00CF0000 becomes
            // 0x00C30000.
            SetWindowLong(hWnd, -16, style & ~0x000C0000);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public WindowFrameHelper() {
            // Initialize is static, so it runs before this is passed on.
            Initialize();

            s1w5HC0qT0XIa5oSqU9(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsSupported() => true;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsUnsupported() => false;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Initialize() {
            Bootstrap.Startup.DoNothing();
        }
    }
}
