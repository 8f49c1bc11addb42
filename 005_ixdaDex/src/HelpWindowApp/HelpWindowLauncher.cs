/*
 * Shows a help window on its own background STA thread with its own WPF message loop, and raises
 * the Close event once that window has loaded. ShowOnNewThread stores the settings and starts the
 * thread. The thread runs DoShowDialog, which builds the window, wires its Loaded and Closed
 * handlers, and pumps messages until closing the window shuts the dispatcher down.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Threading;

using lanroNo;
using lanroNo.WebPanel;
using lanroNo.HelpWindow;
using zenleNo.Classs;

namespace HelpWindowApp
{
    internal class HelpWindowLauncher
    {
        private RoutedEventHandler closeHandler;

        private AppEject appEject;

        internal event RoutedEventHandler Close
        {
            add
            {
                RoutedEventHandler endeval, halgba, kamkbd;
                // Retries until no other thread has replaced the handler between the read and the
                // swap, so concurrent subscriptions are not lost.
                do
                {
                    endeval = this.closeHandler;
                    halgba = (RoutedEventHandler)Delegate.Combine(endeval, value);
                    kamkbd = Interlocked.CompareExchange(ref this.closeHandler, halgba, endeval);
                } while (endeval != kamkbd);
            }

            remove
            {
                RoutedEventHandler endeval, halgba, kamkbd;
                do
                {
                    endeval = this.closeHandler;
                    halgba = (RoutedEventHandler)Delegate.Remove(endeval, value);
                    kamkbd = Interlocked.CompareExchange(ref this.closeHandler, halgba, endeval);
                } while (endeval != kamkbd);
            }
        }

        internal void ShowOnNewThread(AppEject appEject)
        {
            this.appEject = appEject;
            Thread thread = new Thread(DoShowDialog) { IsBackground = true };
            // WPF windows can only be created on an STA thread.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        private void DoShowDialog()
        {
            HelpWindow win = new HelpWindow() { WindowStartupLocation = WindowStartupLocation.CenterScreen, Title = appEject.WinTitle, Content = new FrameSite((string)appEject.ContentUri) };
            // A nonzero value in either dimension applies both values as given. Only 0 by 0
            // maximizes the window.
            if (appEject.WinWidth != 0 || appEject.WinHeight != 0)
            {
                win.Width = appEject.WinWidth;
                win.Height = appEject.WinHeight;
            }
            else
            {
                win.WindowState = WindowState.Maximized;
            }
            win.Loaded += new RoutedEventHandler(OnWindowLoaded);
            // Queues dispatcher shutdown, which makes Dispatcher.Run return so the thread can end.
            win.Closed += new EventHandler(delegate(object o, EventArgs e)
            {
                (o as Window).Content = null;
                GC.Collect();
                (o as Window).Dispatcher.BeginInvokeShutdown(System.Windows.Threading.DispatcherPriority.Background);
            });
            win.Show();
            // Blocks this thread, pumping window messages until the shutdown queued on close.
            System.Windows.Threading.Dispatcher.Run();
        }

        private void OnWindowLoaded(object sender, RoutedEventArgs e)
        {
            if (this.closeHandler != null)
            {
                // Runs on the help window's thread with a null sender.
                this.closeHandler(null, new RoutedEventArgs());
            }
        }
    }
}
