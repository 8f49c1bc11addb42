using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using elreTra;
using elreTra.ProtocolToken;
using Xunit;

namespace elreTraTests
{
    public class WebSerAppTests
    {
        /// <summary>
        /// Answers one request on a free port of 127.0.0.1 with the given status and body, and
        /// hands back the request's method, path, content type and form fields.
        /// </summary>
        private sealed class OneReplyServer : IDisposable
        {
            private readonly HttpListener listener = new HttpListener();
            public readonly string Url;
            public readonly Task<Tuple<string, string, string, Dictionary<string, string>>> Request;

            public OneReplyServer(int status, string reply)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                Url = "http://127.0.0.1:" + port + "/";
                listener.Prefixes.Add(Url);
                listener.Start();
                Request = Task.Run(() =>
                {
                    HttpListenerContext context = listener.GetContext();
                    string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    Dictionary<string, string> form = body.Split('&').Select(p => p.Split('='))
                        .ToDictionary(p => Decode(p[0]), p => Decode(p[1]));
                    byte[] bytes = Encoding.UTF8.GetBytes(reply);
                    context.Response.StatusCode = status;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                    return Tuple.Create(context.Request.HttpMethod, context.Request.Url.AbsolutePath, context.Request.ContentType, form);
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

        private static Tuple<object, ServerArgs> Call<T>(WebSerApp app, string url, Dictionary<string, string> parameters)
        {
            Tuple<object, ServerArgs> done = null;
            ManualResetEventSlim signal = new ManualResetEventSlim();
            app.DownCompleted += (result, e) => { done = Tuple.Create(result, e); signal.Set(); };
            app.SerDownAsyn<T>(url, parameters, 10000, 10000);
            Assert.True(signal.Wait(20000), "DownCompleted was not raised");
            return done;
        }

        [Fact]
        public async Task SerDownAsyn_posts_the_parameters_and_reads_the_reply_into_the_type()
        {
            using (OneReplyServer server = new OneReplyServer(200,
                "{\"UserEmail\":\"a b@x.cn\",\"IsVipUser\":false,\"VipExpireTime\":\"\",\"LoadState\":{\"State\":true,\"Message\":\"登录成功\"}}"))
            {
                WebSerApp app = new WebSerApp();
                Dictionary<string, string> parameters = new Dictionary<string, string>
                {
                    { "mail", "a b@x.cn" },
                    { "pass", "p&w=d+密码" },
                    { CommToken.GameType, "cqssc" }
                };

                Tuple<object, ServerArgs> done = Call<UserVipInfo>(app, server.Url + "s140", parameters);

                Assert.True(string.IsNullOrEmpty(done.Item2.Error), done.Item2.Error);
                Assert.Same(app, done.Item2.Source);
                UserVipInfo info = Assert.IsType<UserVipInfo>(done.Item1);
                Assert.Equal("a b@x.cn", info.UserEmail);
                Assert.False(info.IsVipUser);
                Assert.True(info.LoadState.State);
                Assert.Equal("登录成功", info.LoadState.Message);

                Tuple<string, string, string, Dictionary<string, string>> request = await server.Request;
                Assert.Equal("POST", request.Item1);
                Assert.Equal("/s140", request.Item2);
                Assert.StartsWith("application/x-www-form-urlencoded", request.Item3);
                Assert.Equal(parameters, request.Item4);
            }
        }

        [Fact]
        public void SerDownAsyn_reports_a_server_error_through_ServerArgs_Error()
        {
            using (OneReplyServer server = new OneReplyServer(500, "failure"))
            {
                WebSerApp app = new WebSerApp();

                Tuple<object, ServerArgs> done = Call<List<AlertData>>(app, server.Url + "Alert/AlertInfoBack.html",
                    new Dictionary<string, string> { { CommToken.UserName, "a@x.cn" } });

                Assert.Null(done.Item1);
                Assert.Same(app, done.Item2.Source);
                Assert.False(string.IsNullOrEmpty(done.Item2.Error));
                Assert.Contains("500", done.Item2.Error);
            }
        }
    }
}
