// StubServer: a stand-in for the program's web server, which is outside the project and can't be had.
// It answers only the calls the program makes, in elreTra's format (a form-urlencoded POST in, the JSON
// of elreTra's protocol types out), on 127.0.0.1 (http://127.0.0.1:8071/ unless --prefix says otherwise).
// Accounts are a plain stand-in: kept in a file, a sign-in is accepted when e-mail and password match,
// and membership is never granted (not VIP, no expiry). Draws are served from one file per game:
// only the draws whose open time has passed, polls get what is newer than the client's data tag.
// Adverts, notices, alerts, pages and the user-load config are empty unless --content gives them;
// a relative AppUri address is sent joined to the prefix.
// Where the program sends a hidden-string token as path or field name ("s" + id of the caller's string
// table: NameTables.StringResources in kwMain, Resources2.ResourceStrings in ixdaDex), it is routed on
// that token.
//
// mono StubServer.exe [--prefix URL] [--accounts FILE] [--draws GAME=FILE]... [--content FILE]
//                     [--config FILE] [--delay MS]
// A draws file has one draw a line: issue, numbers, open time, separated by blanks, e.g.
//   20240101001 1,2,3,4,5 2024-01-01 00:05:00
// Blank lines and lines starting with # are skipped.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using elreTra.ProtocolArgs;
using elreTra.ProtocolToken;
using Newtonsoft.Json;

namespace StubServer
{
    internal class Content
    {
        public List<AppConfig> AppConfig = new List<AppConfig>();
        public List<AppUri> AppUri = new List<AppUri>();
        public List<AppEject> AppEject = new List<AppEject>();
        public List<AppEoticeTitle> AppEoticeTitle = new List<AppEoticeTitle>();
        public List<AppAdver> AppAdver = new List<AppAdver>();
        public List<string> HotGame = new List<string>();
        /// <summary>By eoticeType: "0" messages, "1" videos.</summary>
        public Dictionary<string, List<AppEoticeResult>> Notices = new Dictionary<string, List<AppEoticeResult>>();
        /// <summary>By game type.</summary>
        public Dictionary<string, List<AlertData>> Alerts = new Dictionary<string, List<AlertData>>(StringComparer.OrdinalIgnoreCase);
        /// <summary>HTML pages by path (an AppUri may name one by a relative address).</summary>
        public Dictionary<string, string> Pages = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    }

    internal static class Program
    {
        private static string prefix = "http://127.0.0.1:8071/";
        private static string accountsFile = "accounts.txt";
        private static string contentFile;
        private static string configFile;
        private static int delay = 5000;
        private static readonly Dictionary<string, string> drawFiles = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        private static int Main(string[] args)
        {
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--prefix": prefix = args[i + 1].EndsWith("/") ? args[i + 1] : args[i + 1] + "/"; break;
                    case "--accounts": accountsFile = args[i + 1]; break;
                    case "--content": contentFile = args[i + 1]; break;
                    case "--config": configFile = args[i + 1]; break;
                    case "--delay": delay = int.Parse(args[i + 1]); break;
                    case "--draws":
                        string[] pair = args[i + 1].Split(new[] { '=' }, 2);
                        drawFiles[pair[0]] = pair[1];
                        break;
                    default:
                        Console.Error.WriteLine("unknown argument " + args[i]);
                        return 2;
                }
            }
            Dictionary<string, Func<Dictionary<string, string>, object>> routes = new Dictionary<string, Func<Dictionary<string, string>, object>>(StringComparer.OrdinalIgnoreCase)
            {
                // kwMain: sign-in (path and fields are NameTables.StringResources tokens: s98 e-mail,
                // s120 password, s44 setting tag, s78 game type), account calls, VIP sync, alerts.
                { "s140", f => SignIn(Field(f, "s98"), Field(f, "s120"), Field(f, "s44"), Field(f, "s78")) },
                { "UserVipInfo/Index", f => VipInfo(Field(f, "UserEmail"), Field(f, "PcID"), Field(f, "GameType")) },
                { "createuser", f => Register(Field(f, "mail"), Field(f, "pass")) },
                { "retrieveuser", f => Retrieve(Field(f, "mail")) },
                { "Client_Post_ToDos/EditPassServers/Tcs.html", f => ChangePassword(Field(f, "service"), Field(f, "userPass"), Field(f, "newPass")) },
                { "Alert/AlertInfoBack.html", f => Find(ReadContent().Alerts, Field(f, CommToken.GameType)) },
                // ixdaDex (Resources2.ResourceStrings tokens: s4288 game type, s4308 last data tag).
                { "s5406", f => UserLoad(Field(f, "SetingTag"), Field(f, "UpdateGameType")) },
                { "s4248", f => Poll(Field(f, "s4288"), Field(f, "s4308")) },
                { "s4326", f => ReadDraws(Field(f, "s4288")) },
                { "apuh/plgasqh", f => ReadDraws(Field(f, "GameType")) },
                { "s4370", f => ReadContent().AppAdver },
                { "Eotice/GetAppEoticeMessage", f => Find(ReadContent().Notices, Field(f, "eoticeType")) },
            };

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("StubServer listening on " + prefix);
            string basePath = new Uri(prefix).AbsolutePath;
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string path = context.Request.Url.AbsolutePath;
                path = string.Join("/", path.Substring(Math.Min(basePath.Length - 1, path.Length)).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries));
                int status = 200;
                string reply;
                string type = "application/json; charset=utf-8";
                try
                {
                    Dictionary<string, string> form = ReadForm(context.Request);
                    Func<Dictionary<string, string>, object> route;
                    if (path.Equals("AppConfig.xml", StringComparison.OrdinalIgnoreCase))
                    {
                        // The remote config (HttpDownXaml): the --config file, else an empty root.
                        type = "text/xml; charset=utf-8";
                        reply = configFile != null ? File.ReadAllText(configFile, Encoding.UTF8) : "<AppConfig />";
                    }
                    else if (routes.TryGetValue(path, out route))
                    {
                        reply = JsonConvert.SerializeObject(route(form));
                    }
                    else if (ReadContent().Pages.TryGetValue(path, out reply))
                    {
                        type = "text/html; charset=utf-8";
                    }
                    else
                    {
                        status = 404;
                        type = "text/plain; charset=utf-8";
                        reply = "no such call: " + path;
                    }
                }
                catch (Exception ex)
                {
                    status = 500;
                    type = "text/plain; charset=utf-8";
                    reply = ex.Message;
                }
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + context.Request.HttpMethod + " /" + path + " -> " + status);
                byte[] bytes = Encoding.UTF8.GetBytes(reply);
                context.Response.StatusCode = status;
                context.Response.ContentType = type;
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private static Dictionary<string, string> ReadForm(HttpListenerRequest request)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
            foreach (string part in body.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] pair = part.Split(new[] { '=' }, 2);
                form[Decode(pair[0])] = pair.Length > 1 ? Decode(pair[1]) : string.Empty;
            }
            return form;
        }

        private static string Decode(string text)
        {
            return Uri.UnescapeDataString(text.Replace('+', ' '));
        }

        private static string Field(Dictionary<string, string> form, string name)
        {
            string value;
            return form.TryGetValue(name, out value) ? value : string.Empty;
        }

        private static List<T> Find<T>(Dictionary<string, List<T>> lists, string key)
        {
            List<T> list;
            return lists.TryGetValue(key, out list) && list != null ? list : new List<T>();
        }

        private static Content ReadContent()
        {
            if (contentFile == null) return new Content();
            return JsonConvert.DeserializeObject<Content>(File.ReadAllText(contentFile, Encoding.UTF8));
        }

        #region Accounts

        /// <summary>
        /// accounts file: one account a line, "e-mail TAB SHA-256 of the password (hex)".
        /// </summary>
        private static Dictionary<string, string> ReadAccounts()
        {
            Dictionary<string, string> accounts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (!File.Exists(accountsFile)) return accounts;
            foreach (string line in File.ReadAllLines(accountsFile, Encoding.UTF8))
            {
                string[] pair = line.Split('\t');
                if (pair.Length == 2) accounts[pair[0]] = pair[1];
            }
            return accounts;
        }

        private static void WriteAccounts(Dictionary<string, string> accounts)
        {
            File.WriteAllLines(accountsFile, accounts.Select(a => a.Key + "\t" + a.Value));
        }

        private static string Hash(string password)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(password)).Select(b => b.ToString("x2")));
            }
        }

        private static bool Matches(string mail, string password)
        {
            string hash;
            return ReadAccounts().TryGetValue(mail, out hash) && hash == Hash(password);
        }

        private static StateCode State(bool state, string message)
        {
            return new StateCode { State = state, Message = message };
        }

        private static UserVipInfo SignIn(string mail, string password, string settingTag, string game)
        {
            bool known = Matches(mail, password);
            return NotVip(mail, settingTag, game, known ? State(true, "登录成功") : State(false, "邮箱或密码错误"));
        }

        private static UserVipInfo VipInfo(string mail, string pcId, string game)
        {
            bool known = ReadAccounts().ContainsKey(mail);
            return NotVip(mail, pcId, game, known ? State(true, "非会员用户") : State(false, "该邮箱未注册"));
        }

        /// <summary>
        /// No membership is granted: never VIP, no expiry and no time left.
        /// </summary>
        private static UserVipInfo NotVip(string mail, string pcId, string game, StateCode state)
        {
            return new UserVipInfo
            {
                PcID = pcId,
                UserID = state.State ? mail : string.Empty,
                GameType = game,
                UserEmail = mail,
                IsVipUser = false,
                VipExpireTime = string.Empty,
                VipEffectiveTime = string.Empty,
                LoadState = state
            };
        }

        private static StateCode Register(string mail, string password)
        {
            if (mail.Length == 0 || password.Length == 0) return State(false, "邮箱和密码不能为空");
            Dictionary<string, string> accounts = ReadAccounts();
            if (accounts.ContainsKey(mail)) return State(false, "该邮箱已注册");
            accounts[mail] = Hash(password);
            WriteAccounts(accounts);
            return State(true, "注册成功");
        }

        private static StateCode Retrieve(string mail)
        {
            if (!ReadAccounts().ContainsKey(mail)) return State(false, "该邮箱未注册");
            return State(false, "本地替代服务器不发送邮件");
        }

        private static StateCode ChangePassword(string mail, string oldPassword, string newPassword)
        {
            if (newPassword.Length == 0 || !Matches(mail, oldPassword)) return State(false, "邮箱或旧密码错误");
            Dictionary<string, string> accounts = ReadAccounts();
            accounts[mail] = Hash(newPassword);
            WriteAccounts(accounts);
            return State(true, "密码修改成功");
        }

        #endregion

        #region Draws

        private static readonly Regex drawLine = new Regex(@"^(\S+)\s+(\S+)\s*(.*)$");

        /// <summary>
        /// The game's draws whose open time has passed (or that have none), oldest issue first.
        /// </summary>
        private static List<LotteryItem> ReadDraws(string game)
        {
            List<LotteryItem> draws = new List<LotteryItem>();
            string file;
            if (!drawFiles.TryGetValue(game, out file)) return draws;
            foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
            {
                Match match = drawLine.Match(line.Trim());
                if (!match.Success || match.Groups[1].Value.StartsWith("#")) continue;
                string openTime = match.Groups[3].Value.Trim();
                DateTime time;
                if (DateTime.TryParse(openTime, out time) && time > DateTime.Now) continue;
                draws.Add(new LotteryItem { Expect = match.Groups[1].Value, OpenCode = match.Groups[2].Value, OpenTime = openTime });
            }
            draws.Sort((a, b) => CompareIssue(a.Expect, b.Expect));
            return draws;
        }

        /// <summary>
        /// Issues compare as numbers would: the longer is later, the same length compares by text.
        /// </summary>
        private static int CompareIssue(string a, string b)
        {
            return a.Length != b.Length ? a.Length.CompareTo(b.Length) : string.CompareOrdinal(a, b);
        }

        /// <summary>
        /// The draws newer than the client's data tag (all for an empty tag); the new tag is the
        /// newest issue sent.
        /// </summary>
        private static LotteryItems Poll(string game, string dataTag)
        {
            List<LotteryItem> newer = ReadDraws(game).Where(d => dataTag.Length == 0 || CompareIssue(d.Expect, dataTag) > 0).ToList();
            return new LotteryItems
            {
                NextDelay = delay,
                DataList = newer,
                DataTag = newer.Count > 0 ? newer[newer.Count - 1].Expect : dataTag
            };
        }

        private static UserLoadResult UserLoad(string settingTag, string game)
        {
            Content content = ReadContent();
            return new UserLoadResult
            {
                UserInfo = new UserInfo { PcID = settingTag, UserID = string.Empty, GameType = game, LoadTime = DateTime.Now },
                AppConfig = content.AppConfig,
                AppUri = content.AppUri.Select(u => new AppUri { UriName = u.UriName, Uri = new Uri(new Uri(prefix), u.Uri).ToString() }).ToList(),
                AppEject = content.AppEject,
                AppEoticeTitle = content.AppEoticeTitle,
                AppAdver = content.AppAdver,
                LotteryItems = ReadDraws(game),
                HotGame = content.HotGame
            };
        }

        #endregion
    }
}
