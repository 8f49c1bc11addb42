/*
 * Polls a lottery over and over in the background, starting the next poll each time one finishes.
 * Consecutive failed polls are counted, and when the count reaches one of a set of values, a new
 * web app URI is fetched from the server address and stored on the app's help path project.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zalvaVia;
using LotteryClient;
using elreTra.UpApp;
using zalvaVia.Helpwins;
using System.Threading.Tasks;

namespace HelpwinLoading
{
    class HelpwinLoader
    {
        LotteryPoller poller;
        int failureCount;
        List<int> retryPoints;

        internal void Start()
        {
            poller = new LotteryPoller();
            poller.AddFinishedHandler(new EventHandler(OnPollFinished));
            failureCount = 0;
            // Failure counts at which the URI is fetched again: for example, the 10th, 30th and
            // 60th consecutive failure each trigger one fetch.
            retryPoints = new List<int>() { 10, 30, 60, 100, 200, 320, 640, 1280, 2560, 5120, 10240, 20480, 40960, 81888, 200000 };

            StartPolling();
        }
        private void StartPolling()
        {
            Task.Factory.StartNew(() =>
            {
                poller.PollLottery();
            });
        }
        private void OnPollFinished(object a, EventArgs e)
        {
            try
            {
                // The poll result arrives as the event sender; a null result neither resets nor
                // increments the count.
                bool? succeeded = (bool?)a;
                if (succeeded == true)
                {
                    failureCount = 0;
                    return;
                }
                // Once the count passes the largest retry point (200000), counting stops, but
                // polling still continues through the finally block.
                if (succeeded != false || failureCount > retryPoints.Max())
                {
                    return;
                }
                failureCount++;
                if (retryPoints.Contains(failureCount))
                {
                    SerUri serUri = new SerUri();
                    serUri.SerUriCompleted += new SerUri.DelegateSerUri((uri) =>
                    {
                        App.HelpwinPathProject._WebAppUri = uri;
                    });
                    serUri.GetSerUri(App.HelpwinPathProject._SerAddress);
                }
            }
            finally
            {
                // Runs after every outcome, including early returns and exceptions, so polling
                // never stops.
                StartPolling();
            }
        }
    }
}
