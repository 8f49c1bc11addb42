/*
 * Delays one send. ScheduleSend stores the lists, content and option, then arms a one-shot timer.
 * When the timer fires, the send runs on a background thread, and the registered handlers are then
 * raised on the UI dispatcher with the returned error string as the sender.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using zalvaVia;
using cyneRio;

namespace SendScheduling
{
    class SendScheduler
    {

        private Timer timer;
        private EventHandler completed;

        List<CSendsList> sendLists;
        Object content;
        int option;

        internal void AddCompletedHandler(EventHandler handler)
        {
            completed += handler;
        }

        internal void RemoveCompletedHandler(EventHandler handler)
        {
            completed -= handler;
        }

        /// <summary>
        /// A second call overwrites the stored lists, content, option and timer reference.
        /// </summary>
        internal void ScheduleSend(List<CSendsList> lists, object data, int delay, int sendOption)
        {
            this.sendLists = lists;
            this.content = data;
            this.option = sendOption;

            // The timer is created disarmed and started on the next line, so OnTimer cannot run
            // before the timer field has been assigned.
            timer = new Timer(OnTimer, null, Timeout.Infinite, Timeout.Infinite);
            timer.Change(delay, Timeout.Infinite);
        }
        private void OnTimer(Object state)
        {

            // Disarms the timer so that one schedule gives exactly one send.
            timer.Change(Timeout.Infinite, Timeout.Infinite);

            Thread worker = new Thread(Send);
            worker.IsBackground = true;
            worker.Start();

        }
        private void Send(Object state)
        {
            String error;
            ICplan plan = new Cplan();
            error = plan.SendToqq(sendLists, content, option);
            if (completed != null)
            {
                // Handlers run on the application dispatcher's thread rather than the worker
                // thread, and they receive the error string as their sender.
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    completed(error, new EventArgs());
                }));
            }
        }
    }
}
