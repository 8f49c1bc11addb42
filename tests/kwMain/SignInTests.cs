using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using AppUpdater;
using elreTra.ProtocolToken;
using Instances;
using kwMain.Models;
using Newtonsoft.Json;
using Xunit;

namespace kwMainTests
{
    /// <summary>
    /// The sign-in (AppUpdater.UpdateChecker, as StartPanel starts it) against a server on the
    /// program's SerAddress setting (the tests' App.config) that answers like stubs/StubServer.
    /// The check of an empty e-mail or password is StartPanel's (WPF) and can't run under Mono.
    /// </summary>
    public class SignInTests
    {
        private const string Mail = "user@example.com";
        private const string Password = "secret";

        /// <summary>
        /// Answers the sign-in path (token s140; fields s98 e-mail, s120 password, s78 game) as the
        /// stand-in does, or 500 to every request when failing; counts the requests.
        /// </summary>
        private sealed class Server : IDisposable
        {
            private readonly HttpListener listener = new HttpListener();
            public int Requests;

            public Server(bool failing)
            {
                listener.Prefixes.Add(ConfigurationManager.AppSettings["SerAddress"]);
                listener.Start();
                Task.Run(() =>
                {
                    while (true)
                    {
                        HttpListenerContext context;
                        try { context = listener.GetContext(); } catch (Exception) { return; }
                        Interlocked.Increment(ref Requests);
                        Dictionary<string, string> form = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd()
                            .Split('&').Select(p => p.Split('=')).ToDictionary(p => Decode(p[0]), p => Decode(p[1]));
                        bool known = form["s98"] == Mail && form["s120"] == Password;
                        string reply = JsonConvert.SerializeObject(new UserVipInfo
                        {
                            PcID = string.Empty,
                            UserID = known ? Mail : string.Empty,
                            GameType = form["s78"],
                            UserEmail = form["s98"],
                            IsVipUser = false,
                            VipExpireTime = "2020-01-02 03:04:05",
                            VipEffectiveTime = "1.02:03:04",
                            LoadState = new StateCode { State = known, Message = known ? "登录成功" : "邮箱或密码错误" }
                        });
                        bool found = context.Request.Url.AbsolutePath.EndsWith("/s140") && !failing;
                        byte[] bytes = Encoding.UTF8.GetBytes(found ? reply : "no such call");
                        context.Response.StatusCode = found ? 200 : 500;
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

        /// <summary>
        /// Runs one sign-in; answers whether Finished was raised and the statuses reported.
        /// </summary>
        private static Tuple<bool, List<Tuple<string, bool>>> SignIn(string mail, string password)
        {
            bool finished = false;
            List<Tuple<string, bool>> statuses = new List<Tuple<string, bool>>();
            ManualResetEventSlim done = new ManualResetEventSlim();
            UpdateChecker checker = new UpdateChecker(mail, password);
            checker.AddStatusHandler((tip, serError) => { statuses.Add(Tuple.Create(tip, serError)); if (serError) done.Set(); });
            checker.AddFinishedHandler((s, e) => { finished = true; done.Set(); });
            checker.StartNetworkProbe(null);
            Assert.True(done.Wait(40000), "the sign-in neither finished nor reported an error");
            return Tuple.Create(finished, statuses);
        }

        [Fact]
        public void A_right_account_finishes_with_the_membership_in_the_session()
        {
            using (new Server(false))
            {
                Tuple<bool, List<Tuple<string, bool>>> result = SignIn(Mail, Password);

                Assert.True(result.Item1);
                Assert.DoesNotContain(result.Item2, s => s.Item2);
                VipInfo vipInfo = InstanceProvider.GetSession().GetVipInfo();
                Assert.Equal(Mail, vipInfo.UserEmail);
                Assert.Equal(Mail, vipInfo.UserID);
                Assert.Equal(zalvaVia.App.AppCoreProject.GameType.ToString(), vipInfo.GameType);
                Assert.False(vipInfo.IsVipUser);
                Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5), vipInfo.VipExpireTime);
                Assert.Equal(new TimeSpan(1, 2, 3, 4), vipInfo.VipEffectiveTime);
            }
        }

        [Fact]
        public void A_refused_account_reports_the_servers_message()
        {
            using (new Server(false))
            {
                Tuple<bool, List<Tuple<string, bool>>> result = SignIn(Mail, "wrong");

                Assert.False(result.Item1);
                Assert.Equal(Tuple.Create("邮箱或密码错误", true), result.Item2.Last());
            }
        }

        [Fact]
        public void A_failing_server_is_asked_twice_then_an_error_is_reported()
        {
            using (Server server = new Server(true))
            {
                Tuple<bool, List<Tuple<string, bool>>> result = SignIn(Mail, Password);

                Assert.False(result.Item1);
                Assert.Equal(Tuple.Create("s184", true), result.Item2.Last());
                Assert.Equal(2, server.Requests);
            }
        }
    }
}
