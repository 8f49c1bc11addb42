/*
 * Brings a window to the foreground through a user32 call, and checks that a folder holds a fixed
 * set of DLL files. OnStartArgs fills its file list in the constructor, and ArgsTest then reports
 * whether every listed file exists in the given folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace VelviNex {
    internal class AppHelper {
        [DllImport("user32.DLL", EntryPoint = "SwitchToThisWindow")]
        static extern void SwitchToThisWindow(IntPtr hwnd, bool fAltTab);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SwitchToThisWindows(IntPtr hwnd, bool fAltTab) {
            SwitchToThisWindow(hwnd, fAltTab); }
    }

    /// <summary>
    /// 启动文件参数集合类
    /// </summary>
    internal class OnStartArgs {
        private List<string> _fileNames { get; set; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OnStartArgs() {
            //分派临界参数需要检验的执行文件名
            _fileNames = new List<string>() {
                "License.dll",
                "libcrypto-3.dll",
                "libcrypto-3-x64.dll",
            };
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool ArgsTest(string folderPath) {
            try {
                // Returns false at the first missing file without checking the rest.
                foreach (string fileName in _fileNames) {
                    if (!File.Exists(Path.Combine(folderPath, fileName))) {
                        return false;
                    }
                }
            } catch (Exception) {
                // A null folderPath makes Path.Combine throw, which ends here as a failed check
                // rather than an exception.
                return false;
            }
            // Reached only when all three files were found.
            return true;
        }
    }
}
