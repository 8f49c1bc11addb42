using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using System.Windows.Media.Imaging;
using lanleTor;
using zalvaVia;

namespace cyneRio.SendTo
{
    /// <summary>
    /// Sends a text or an image to each chat window marked IsSend: puts it on the clipboard, brings
    /// the window to the front, pastes it and presses the send key, waiting sendSpan ms between
    /// windows. Returns an empty text when every window was found, else the names not found.
    /// </summary>
    internal class SendToqq
    {
        internal string Send(List<CSendsList> sendsList, object content, int sendSpan)
        {
            string error = string.Empty;
            // The clipboard needs a single-threaded apartment; the scheduler calls from a worker.
            Thread thread = new Thread(() => error = SendAll(sendsList, content, sendSpan));
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            return error;
        }

        private string SendAll(List<CSendsList> sendsList, object content, int sendSpan)
        {
            ICpApi cpApi = new CpApi();
            List<string> notFound = new List<string>();
            try
            {
                if (content is BitmapSource)
                    Clipboard.SetImage((BitmapSource)content);
                else
                    Clipboard.SetText(content.ToString());
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            foreach (CSendsList item in sendsList)
            {
                if (!item.IsSend)
                    continue;
                // The saved handle while it is still a window, else the window with the saved title.
                IntPtr hWnd = Win32.IsWindow(item.QQIntPtr) ? item.QQIntPtr : cpApi.GetFindWindow(null, item.QQName);
                item.QQWinState = hWnd != IntPtr.Zero;
                if (hWnd == IntPtr.Zero)
                {
                    notFound.Add(item.QQName);
                    continue;
                }
                item.QQIntPtr = hWnd;
                cpApi.SwitchToThisWindows(hWnd, true);
                Thread.Sleep(200);
                Win32.PressKey(Win32.VK_V, Win32.VK_CONTROL);
                Win32.PressKey(Win32.VK_RETURN);
                Thread.Sleep(sendSpan);
            }
            return notFound.Count == 0 ? string.Empty : "未找到窗口：" + string.Join("、", notFound);
        }
    }
}
