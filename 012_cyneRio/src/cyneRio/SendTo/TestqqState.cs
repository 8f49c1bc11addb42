using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using Accessibility;
using zalvaVia;

namespace cyneRio.SendTo
{
    /// <summary>
    /// Finds top-level windows of one chat client, offers them as send targets, and reports whether
    /// previously found targets are still open.
    /// </summary>
    class TestqqState
    {
        private delegate bool WNDENUMPROC(IntPtr hWnd, int lParam);
        
        [DllImport("user32.dll")]
        private static extern bool EnumWindows(WNDENUMPROC lpEnumFunc, int lParam);
        [DllImport("user32.dll")]
        private static extern int GetWindowTextW(IntPtr hWnd, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpString, int nMaxCount);
        [DllImport("user32.dll")]
        private static extern int GetClassNameW(IntPtr hWnd, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpString, int nMaxCount);
        [DllImport("user32.dll")]
        private static extern Boolean IsWindow(IntPtr hWnd);
        [DllImport("kernel32.dll")]
        internal static extern IntPtr OpenProcess(UInt32 dwDesiredAccess, Boolean bInheritHandle, UInt32 dwProcessId);
        [DllImport("psapi.dll")]
        internal static extern UInt32 GetModuleBaseName(IntPtr hProcess, IntPtr hModule, StringBuilder lpBaseName, UInt32 nSize);
        [DllImport("kernel32.dll")]
        internal static extern Boolean CloseHandle(IntPtr handle);
        [DllImport("user32.dll")]
        internal static extern UInt32 GetWindowThreadProcessId(IntPtr hWnd, out UInt32 dwProcessId);

        public struct WindowInfo
        {
            public IntPtr hWnd;
            public String szWindowName;
            public String szClassName;
        }

        /// <summary>
        /// 获取所有打开的窗口的信息
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<WindowInfo> GetOpenQQWindows()
        {
            List<WindowInfo> wndList = new List<WindowInfo>();
            // EnumWindows visits every top-level window, hidden ones included, and stops early
            // only if the callback returns false, so returning true collects all of them. The
            // delegate is used only during this call.
            EnumWindows(delegate (IntPtr hWnd, int lParam)
            {
                WindowInfo wnd = new WindowInfo();
                // Titles and class names longer than 255 characters are cut to fit this buffer. It
                // is reused for the class name after the title has been copied out.
                StringBuilder sb = new StringBuilder(256);

                wnd.hWnd = hWnd;

                GetWindowTextW(hWnd, sb, sb.Capacity);
                wnd.szWindowName = sb.ToString();

                GetClassNameW(hWnd, sb, sb.Capacity);
                wnd.szClassName = sb.ToString();

                wndList.Add(wnd);

                return true;
            }, 0);
            return wndList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetProcessName(uint AProcessId)
        {
            var tmpSB = new StringBuilder(256);
            // PROCESS_QUERY_INFORMATION | PROCESS_VM_READ
            var hProcess = OpenProcess(0x0410u, false, AProcessId);
            try
            {
                // A null module handle asks for the base name of the process's executable file.
                if (GetModuleBaseName(hProcess, IntPtr.Zero, tmpSB, (uint)tmpSB.Capacity) > 0)
                {
                    return tmpSB.ToString();
                }
                return string.Empty;
            }
            finally
            {
                CloseHandle(hProcess);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<CSendsList> GetQQWindow()
        {
            List<TestqqState.WindowInfo> openQQWindows = GetOpenQQWindows();
            // First set: every window whose class is the string from iAGT7PZUW(3056), kept with no
            // title or process check.
            List<TestqqState.WindowInfo> list = (from a in openQQWindows
                                                 where a.szClassName.Equals(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(3056))
                                                 select a).ToList();
            List<WindowInfo> qqWinList2 = new List<TestqqState.WindowInfo>();
            foreach (TestqqState.WindowInfo item in openQQWindows)
            {
                // Second set: windows of class iAGT7PZUW(358) with a non-empty title that is
                // neither of two excluded titles and does not contain a third string, and whose
                // owning process name matches.
                if (!string.IsNullOrEmpty(item.szClassName) && item.szClassName.Equals(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(358)))
                {
                    if (!string.IsNullOrEmpty(item.szWindowName) && !item.szWindowName.Equals(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(566)) && !item.szWindowName.Equals(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(594)) && !item.szWindowName.Contains(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(602)))
                    {
                        uint dwProcessId;
                        GetWindowThreadProcessId(item.hWnd, out dwProcessId);
                        // The process name is upper-cased before comparison, so the expected name
                        // must be upper-case for any match.
                        if (GetProcessName(dwProcessId).ToUpper() == fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(612))
                        {
                            qqWinList2.Add(item);
                        }
                    }
                }
            }
            // Result order: all first-set windows, then second-set windows whose title no
            // first-set window has. For example, first set {"A"} and second set {"A","B"} gives
            // "A" with its first-set handle, then "B".
            List<TestqqState.WindowInfo> qqWinList = new List<TestqqState.WindowInfo>();
            list.ForEach((TestqqState.WindowInfo a) => qqWinList.Add(a));
            foreach (TestqqState.WindowInfo item in qqWinList2)
            {
                if (list.Count((TestqqState.WindowInfo a) => a.szWindowName.Equals(item.szWindowName)) <= 0)
                {
                    qqWinList.Add(item);
                }
            }
            // Every target starts as open and not yet sent.
            return (from a in qqWinList
                    select new zalvaVia.CSendsList
                    {
                        QQIntPtr = a.hWnd,
                        QQName = a.szWindowName,
                        QQWinState = true,
                        IsSend = false
                    }).ToList();
        }

        private List<IAccessible> _tempWinList;

        /// <summary>
        /// 获取子元素
        /// </summary>
        /// <param name="paccContainer"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private object[] GetAccessibleChildren(IAccessible paccContainer)
        {
            // Simple elements come back as non-IAccessible values and are dropped, so the result
            // can be shorter than accChildCount.
            object[] array = new Object[paccContainer.accChildCount];
            int i;
            Win32.AccessibleChildren(paccContainer, 0, paccContainer.accChildCount, array, out i);
            return array.Where(a => a is IAccessible).ToArray();
        }

        /// <summary>
        /// win api
        /// </summary>
        /// <param name="windInfo"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool GetAccessibleQqWin(WindowInfo windInfo)
        {
            // Returns true when some descendant of the sibling named like the window title has a
            // simple child named iAGT7PZUW(628). The list is reset here because GetIAccessibleList
            // only appends to it.
            _tempWinList  = new List<IAccessible>();
            try
            {
                //参考：http://msdn.microsoft.com/en-us/library/windows/desktop/dd373656(v=vs.85).aspx
                //GUID of IAccessible
                //     typedef [uuid(618736e0-3c3d-11cf-810c-00aa00389b71)] IAccessible *LPACCESSIBLE;
                var guidAccessible = new Guid(0x618736e0, 0x3c3d, 0x11cf, 0x81, 0x0c, 0x00, 0xaa, 0x00, 0x38, 0x9b, 0x71);
                IAccessible accMain = null;
                
                // -4 requests the client-area object. Its parent is the window object, whose
                // children are searched.
                Win32.AccessibleObjectFromWindow(windInfo.hWnd, /*0xFFFFFFFC*/-4, ref guidAccessible, ref accMain);
                accMain = (IAccessible)accMain.accParent;
                int a = accMain.accChildCount;
                object[] clientChilren = new object[a];
                int b;
                Win32.AccessibleChildren(accMain, 0, a, clientChilren, out b);
                // Every child here must be an IAccessible. Otherwise the cast throws, and the
                // catch below makes the result false.
                foreach (IAccessible child2 in clientChilren)
                {
                    var name = child2.get_accName(0);
                    if (!string.IsNullOrEmpty(name) && name.Equals(windInfo.szWindowName))
                    {
                        var accChilds = GetAccessibleChildren(child2);
                        GetIAccessibleList(accChilds);
                        foreach (var item in _tempWinList)
                        {
                            // Simple child ids run from 1 to accChildCount, and id 0 is the object
                            // itself.
                            for (int i = 1; i < item.accChildCount + 1; i++)
                            {
                                var itemName = item.get_accName(i);
                                if (!string.IsNullOrEmpty(itemName) && itemName.Equals(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(628)))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception es)
            {

            }
            return false;
        }

        /// <summary>
        /// 获取子元素集合
        /// </summary>
        /// <param name="clientChilren"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetIAccessibleList(object[] clientChilren)
        {
            // Depth-first: each element is added before its descendants, and recursion depth
            // equals tree depth.
            foreach (var item in clientChilren)
            {
                _tempWinList.Add((IAccessible)item);

                var ac = GetAccessibleChildren((IAccessible)item);

                GetIAccessibleList(ac);
            }
        }


        /// <summary>
        /// 刷新窗口
        /// </summary>
        /// <param name="qqSendsList"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RefreshQQWindowState(List<CSendsList> qqSendsList)
        {
            List<TestqqState.WindowInfo> openQQWindows = GetOpenQQWindows();
            for (int i = 0; i < qqSendsList.Count; i++)
            {
                // Matches the saved handle or saved title against every top-level window, not only
                // those passing the class filters. The first match in enumeration order wins.
                // Matching by title lets a window reopened with a new handle be found again.
                TestqqState.WindowInfo windowInfo = openQQWindows.FirstOrDefault((TestqqState.WindowInfo a) => a.hWnd.Equals(qqSendsList[i].QQIntPtr) || a.szWindowName.Equals(qqSendsList[i].QQName));
                // A zero handle means FirstOrDefault returned the default struct, so there is no
                // match. The saved handle and name are then left as they were.
                if (windowInfo.hWnd != IntPtr.Zero)
                {
                    qqSendsList[i].QQIntPtr = windowInfo.hWnd;
                    qqSendsList[i].QQName = windowInfo.szWindowName;
                    qqSendsList[i].QQWinState = true;
                }
                else
                {
                    qqSendsList[i].QQWinState = false;
                }
            }
        }
    }
}
