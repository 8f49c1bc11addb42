/*
 * Polls a web service for lottery data at a throttled interval and feeds the results into
 * LotteryHelper. Each PollLottery call waits out the rest of the current delay, then requests
 * items keyed by game type and the last data tag. It adopts the server's suggested next delay, and
 * when LotteryHelper.UpLotteryData returns 2 or more it fetches a second list. Subscribers added
 * through AddFinishedHandler run after every call, with a nullable bool as sender.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using ixdaDex;
using elreTra;
using elreTra.ProtocolArgs;
using App = zalvaVia.App;

namespace LotteryClient
{
    internal class LotteryPoller
    {
        private EventHandler finishedHandler;
        private DateTime lastPollTime;

        public object LastDataTag;
        private object webClient;
        private int delay;

        /// <summary>
        /// The compare-exchange loop retries whenever another thread changed the handler between
        /// the read and the write, so concurrent subscriptions are not lost.
        /// </summary>
        internal void AddFinishedHandler(EventHandler value)
        {
            EventHandler eventHandler = finishedHandler;
            EventHandler eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                eventHandler = Interlocked.CompareExchange<EventHandler>(ref finishedHandler, (EventHandler)Delegate.Combine(eventHandler2, value), eventHandler2);
            }
            while ((object)eventHandler != (object)eventHandler2);
        }

        /// <summary>
        /// Uses the same retry loop as AddFinishedHandler, so a removal is not lost when threads
        /// race.
        /// </summary>
        internal void RemoveFinishedHandler(EventHandler value)
        {
            EventHandler eventHandler = finishedHandler;
            EventHandler eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                eventHandler = Interlocked.CompareExchange<EventHandler>(ref finishedHandler, (EventHandler)Delegate.Remove(eventHandler2, value), eventHandler2);
            }
            while ((object)eventHandler != (object)eventHandler2);
        }

        public int GetDelay()
        {
            return delay;
        }

        public void SetDelay(int value)
        {
            // The delay is clamped to at least 1000 ms, so 300 becomes 1000.
            delay = value >= 1000 ? value : 1000;
        }

        public LotteryPoller()
        {
            SetDelay(5000);
            LastDataTag = string.Empty;
            webClient = new WebSerApp();
            lastPollTime = DateTime.Now;
        }

        internal void PollLottery()
        {
            bool? serviceAnswered = null;
            try
            {
                // With a 5000 ms delay and 1200 ms since the last poll, this sleeps 3800 ms. If
                // the delay has already passed, the value is zero or negative and there is no
                // sleep.
                int millisecondsTimeout = GetDelay() - (int)DateTime.Now.Subtract(lastPollTime).TotalMilliseconds;
                if (millisecondsTimeout > 0)
                {
                    Thread.Sleep(millisecondsTimeout);
                }
                lastPollTime = DateTime.Now;
                if (App.AppCoreProject.AutoUpLottery)
                {
                    LotteryItems lotteryItems = Get_LotteryList();
                    if (lotteryItems != null)
                    {
                        serviceAnswered = true;
                        // The server's NextDelay sets the next interval, still subject to the 1000
                        // ms floor.
                        SetDelay(lotteryItems.NextDelay);
                        if (lotteryItems.DataList != null && lotteryItems.DataList.Count >= 1)
                        {
                            // The tag changes only when data arrived, so an empty reply leaves the
                            // previous tag to be sent again.
                            LastDataTag = lotteryItems.DataTag;
                            if (LotteryHelper.UpLotteryData(lotteryItems.DataList, true) >= 2)
                            {
                                Get_BuildLotteryItem();
                            }
                        }
                    }
                    else
                    {
                        serviceAnswered = false;
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // The sender is true if the service answered and false if the list request failed.
                // It stays null when auto-upload is off or something throws before the request.
                finishedHandler?.Invoke(serviceAnswered, new EventArgs());
            }
        }

        private LotteryItems Get_LotteryList()
        {
            try
            {
                string url = App.HelpwinPathProject._WebAppUri + Resources2.ResourceStrings.XLjy9k0yey(4248);
                int value;
                // The timeout scales with the delay. A delay of 8000 gives 10000 ms, and any delay
                // of 5000 or less gives 5000.
                if (GetDelay() > 5000)
                {
                    value = GetDelay() + 2000;
                }
                else
                {
                    value = 5000;
                }
                int num = value;
                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                dictionary.Add(Resources2.ResourceStrings.XLjy9k0yey(4288), App.AppCoreProject.GameType.ToString());
                dictionary.Add(Resources2.ResourceStrings.XLjy9k0yey(4308), (string)LastDataTag);
                return ((WebSerApp)webClient).SerDown<LotteryItems>(url, dictionary, num, num);
            }
            catch (Exception)
            {
                // Any failure becomes null, which PollLottery reports as false.
                return null;
            }
        }

        private void Get_BuildLotteryItem()
        {
            string url = App.HelpwinPathProject._WebAppUri + Resources2.ResourceStrings.XLjy9k0yey(4326);
            Dictionary<string, string> dic = new Dictionary<string, string>
            {
                { Resources2.ResourceStrings.XLjy9k0yey(4288), App.AppCoreProject.GameType.ToString() }
            };
            // Exceptions here are not caught locally. They reach PollLottery's catch, which leaves
            // serviceAnswered true.
            List<LotteryItem> list = ((WebSerApp)webClient).SerDown<List<LotteryItem>>(url, dic, 10000, 10000);
            if (list != null)
            {
                LotteryHelper.UpLotteryData(list, false);
            }
        }
    }
}
