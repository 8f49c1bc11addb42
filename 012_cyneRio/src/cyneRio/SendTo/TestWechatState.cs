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
    /// Finds top-level windows of the second chat client, offers them as send targets, and reports
    /// whether previously found targets are still open.
    /// </summary>
    class TestWechatState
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
        private List<WindowInfo> GetOpenWindows()
        {
            List<WindowInfo> wndList = new List<WindowInfo>();
            // Returning true from the callback keeps EnumWindows going over every top-level
            // window, hidden ones included. The delegate is only needed for the duration of this
            // call.
            EnumWindows(delegate (IntPtr hWnd, int lParam)
            {
                WindowInfo wnd = new WindowInfo();
                // Text longer than 255 characters is truncated to this buffer. The same buffer is
                // overwritten by the class name once the title has been read.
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
                // Passing a null module handle returns the name of the process's main executable.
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
        internal List<CSendsList> GetWeChatWindow()
        {
            List<TestWechatState.WindowInfo> openQQWindows = GetOpenWindows();
            // First set: windows of class iAGT7PZUW(3056), accepted without any title or process
            // check.
            List<TestWechatState.WindowInfo> list = (from a in openQQWindows
                                                 where a.szClassName.Equals(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(3056))
                                                 select a).ToList();
            List<WindowInfo> qqWinList2 = new List<TestWechatState.WindowInfo>();
            foreach (TestWechatState.WindowInfo item in openQQWindows)
            {
                // Second set: windows of class iAGT7PZUW(548) whose title is non-empty, differs
                // from two excluded titles, does not contain iAGT7PZUW(602), and whose owning
                // process matches.
                if (!string.IsNullOrEmpty(item.szClassName) && item.szClassName.Equals(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(548)))
                {
                    if (!string.IsNullOrEmpty(item.szWindowName) && !item.szWindowName.Equals(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(566)) && !item.szWindowName.Equals(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(640)) && !item.szWindowName.Contains(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(602)))
                    {
                        uint dwProcessId;
                        GetWindowThreadProcessId(item.hWnd, out dwProcessId);
                        // Upper-casing the process name means the expected name has to be
                        // upper-case to match.
                        if (GetProcessName(dwProcessId).ToUpper() == fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(648))
                        {
                            qqWinList2.Add(item);
                        }
                    }
                }
            }
            // First-set windows come first. A second-set window is appended only if no first-set
            // window shares its title. For example, {"X"} and {"X","Y"} yield "X" with the
            // first-set handle, then "Y".
            List<TestWechatState.WindowInfo> qqWinList = new List<TestWechatState.WindowInfo>();
            list.ForEach((TestWechatState.WindowInfo a) => qqWinList.Add(a));
            foreach (TestWechatState.WindowInfo item in qqWinList2)
            {
                if (list.Count((TestWechatState.WindowInfo a) => a.szWindowName.Equals(item.szWindowName)) <= 0)
                {
                    qqWinList.Add(item);
                }
            }
            // New targets are marked open and not yet sent.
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
            // Non-IAccessible entries, which are simple elements, are filtered out, so fewer than
            // accChildCount items may be returned.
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
            // True if a descendant under the sibling whose name equals the window title has a
            // simple child named iAGT7PZUW(628). Cleared first because GetIAccessibleList appends
            // to it.
            _tempWinList  = new List<IAccessible>();
            try
            {
                //参考：http://msdn.microsoft.com/en-us/library/windows/desktop/dd373656(v=vs.85).aspx
                //GUID of IAccessible
                //     typedef [uuid(618736e0-3c3d-11cf-810c-00aa00389b71)] IAccessible *LPACCESSIBLE;
                var guidAccessible = new Guid(0x618736e0, 0x3c3d, 0x11cf, 0x81, 0x0c, 0x00, 0xaa, 0x00, 0x38, 0x9b, 0x71);
                IAccessible accMain = null;
                
                // -4 selects the client-area object. Its parent, the window object, is the one
                // whose children are scanned.
                Win32.AccessibleObjectFromWindow(windInfo.hWnd, /*0xFFFFFFFC*/-4, ref guidAccessible, ref accMain);
                accMain = (IAccessible)accMain.accParent;
                int a = accMain.accChildCount;
                object[] clientChilren = new object[a];
                int b;
                Win32.AccessibleChildren(accMain, 0, a, clientChilren, out b);
                // Each child is cast to IAccessible. A child of any other kind throws here, and
                // the method returns false.
                foreach (IAccessible child2 in clientChilren)
                {
                    var name = child2.get_accName(0);
                    if (!string.IsNullOrEmpty(name) && name.Equals(windInfo.szWindowName))
                    {
                        var accChilds = GetAccessibleChildren(child2);
                        GetIAccessibleList(accChilds);
                        foreach (var item in _tempWinList)
                        {
                            // Simple child ids are 1-based up to accChildCount, and 0 refers to
                            // the object itself.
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
            // Pre-order walk: a node is added before its subtree, and recursion is as deep as the
            // tree.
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
        /// <param name="wechatSendsList"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RefreshWeChatWindowState(List<CSendsList> wechatSendsList)
        {
            List<TestWechatState.WindowInfo> openQQWindows = GetOpenWindows();
            for (int i = 0; i < wechatSendsList.Count; i++)
            {
                // Any top-level window counts here, filtered or not, and the first one in
                // enumeration order with the same handle or the same title is taken. The title
                // match lets a target recover after its window is recreated with a new handle.
                TestWechatState.WindowInfo windowInfo = openQQWindows.FirstOrDefault((TestWechatState.WindowInfo a) => a.hWnd.Equals(wechatSendsList[i].QQIntPtr) || a.szWindowName.Equals(wechatSendsList[i].QQName));
                // FirstOrDefault gives a struct with a zero handle when nothing matched. The
                // target is then marked closed, and its saved handle and name are kept.
                if (windowInfo.hWnd != IntPtr.Zero)
                {
                    wechatSendsList[i].QQIntPtr = windowInfo.hWnd;
                    wechatSendsList[i].QQName = windowInfo.szWindowName;
                    wechatSendsList[i].QQWinState = true;
                }
                else
                {
                    wechatSendsList[i].QQWinState = false;
                }
            }
        }
    }
}
