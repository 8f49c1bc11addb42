using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using elreTra.ProtocolArgs;
using LotteryClient;
using Newtonsoft.Json;
using Xunit;

namespace Tests.ixdaDex
{
    /// <summary>
    /// The draw poller (LotteryClient.LotteryPoller, as HelpwinLoader runs it) against a server on
    /// the address the program polls (App.HelpwinPathProject._WebAppUri), answering like
    /// stubs/StubServer: path token s4248, fields s4288 game type and s4308 last data tag.
    /// Storing the draws (LotteryHelper) sets AppCore.LotteryData on the WPF dispatcher and can't
    /// run under Mono, so the replies here carry at most one draw (one draw asks no full list).
    /// </summary>
    public class LotteryPollerTests
    {
        private sealed class Server : IDisposable
        {
            private readonly HttpListener listener = new HttpListener();
            public readonly ConcurrentQueue<Tuple<string, Dictionary<string, string>>> Requests = new ConcurrentQueue<Tuple<string, Dictionary<string, string>>>();

            public Server(int status, LotteryItems reply)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                zalvaVia.App.HelpwinPathProject._WebAppUri = "http://127.0.0.1:" + port + "/";
                listener.Prefixes.Add(zalvaVia.App.HelpwinPathProject._WebAppUri);
                listener.Start();
                Task.Run(() =>
                {
                    while (true)
                    {
                        HttpListenerContext context;
                        try { context = listener.GetContext(); } catch (Exception) { return; }
                        Dictionary<string, string> form = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd()
                            .Split('&').Select(p => p.Split('=')).ToDictionary(p => Decode(p[0]), p => Decode(p[1]));
                        Requests.Enqueue(Tuple.Create(context.Request.Url.AbsolutePath, form));
                        byte[] bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(reply));
                        context.Response.StatusCode = status;
                        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        context.Response.Close();
                    }
                });
            }

            private static string Decode(string s)
            {
                return Uri.UnescapeDataString(s.Replace('+', ' '));
            }

            public void Dispose()
            {
                listener.Close();
            }
        }

        /// <summary>Runs one poll; answers what the finished event carried.</summary>
        private static bool? Poll(LotteryPoller poller)
        {
            object result = "not raised";
            EventHandler handler = (s, e) => result = s;
            poller.AddFinishedHandler(handler);
            poller.SetDelay(1000);
            poller.PollLottery();
            poller.RemoveFinishedHandler(handler);
            Assert.NotEqual("not raised", result);
            return (bool?)result;
        }

        [Fact]
        public void A_poll_asks_for_the_games_draws_after_the_last_tag_and_keeps_the_new_tag_and_delay()
        {
            zalvaVia.App.AppCoreProject.AutoUpLottery = true;
            LotteryItems reply = new LotteryItems { NextDelay = 3000, DataTag = "20240101002", DataList = new List<LotteryItem>() };
            using (Server server = new Server(200, reply))
            {
                LotteryPoller poller = new LotteryPoller();

                Assert.True(Poll(poller));
                Assert.Equal(3000, poller.GetDelay());
                // No draw came back, so the tag is not taken over yet.
                Assert.Equal(string.Empty, poller.LastDataTag);

                reply.DataList.Add(new LotteryItem { Expect = "20240101002", OpenCode = "1,2,3,4,5", OpenTime = "2024-01-01 00:10:00" });
                Assert.True(Poll(poller));
                Assert.Equal("20240101002", poller.LastDataTag);
                Assert.True(Poll(poller));

                Tuple<string, Dictionary<string, string>>[] requests = server.Requests.ToArray();
                Assert.Equal(3, requests.Length);
                Assert.All(requests, r => Assert.EndsWith("/s4248", r.Item1));
                Assert.All(requests, r => Assert.Equal(zalvaVia.App.AppCoreProject.GameType.ToString(), r.Item2["s4288"]));
                Assert.Equal(new[] { "", "", "20240101002" }, requests.Select(r => r.Item2["s4308"]));
            }
        }

        [Fact]
        public void A_failed_poll_reports_false_and_a_poll_with_auto_update_off_asks_nothing()
        {
            using (Server server = new Server(500, new LotteryItems()))
            {
                LotteryPoller poller = new LotteryPoller();
                zalvaVia.App.AppCoreProject.AutoUpLottery = true;
                Assert.False(Poll(poller));
                Assert.Equal(1000, poller.GetDelay());

                zalvaVia.App.AppCoreProject.AutoUpLottery = false;
                try
                {
                    Assert.Null(Poll(poller));
                }
                finally
                {
                    zalvaVia.App.AppCoreProject.AutoUpLottery = true;
                }
                Assert.Single(server.Requests);
            }
        }

        [Fact]
        public void The_servers_next_delay_is_kept_to_at_least_one_second()
        {
            using (new Server(200, new LotteryItems { NextDelay = 0, DataTag = "", DataList = new List<LotteryItem>() }))
            {
                LotteryPoller poller = new LotteryPoller();
                zalvaVia.App.AppCoreProject.AutoUpLottery = true;
                Assert.True(Poll(poller));
                Assert.Equal(1000, poller.GetDelay());
            }
        }
    }
}
