// Stand-in for the web phonebook server: an address book seeded from phonebook-seed.xml, uploaded call history, the client API under /wpb/api/ and the browser pages /wpb/login.do and /wpb/top.do.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace WebPhonebookServer
{
    public class PhonebookServer
    {
        public const int RESULT_AUTHENTICATION_FAILED = 9001;
        public const int RESULT_INVALID_PARAM = 9010;
        private const string TITLE = "Web電話帳";
        private const string SESSION_COOKIE = "WPBSESSION";

        [DataContract]
        public class Recent
        {
            [DataMember(Name = "id")] public string Id;
            [DataMember(Name = "dateTime")] public string DateTime;
            [DataMember(Name = "dir")] public int Dir;
            [DataMember(Name = "type")] public int Type;
            [DataMember(Name = "duration")] public int Duration;
            [DataMember(Name = "phoneNumber")] public string PhoneNumber;
            [DataMember(Name = "callback")] public int Callback;
        }

        [DataContract]
        private class Upload
        {
            [DataMember(Name = "recents")] public List<Recent> Recents = new List<Recent>();
        }

        private class Entry
        {
            public string Name;
            public List<string> Phones;
            public byte[] Picture;
        }

        private readonly object sync = new object();
        private readonly Dictionary<string, string> accounts = new Dictionary<string, string>();
        private readonly List<Entry> entries = new List<Entry>();
        private readonly Dictionary<string, List<Recent>> history = new Dictionary<string, List<Recent>>();
        private readonly Dictionary<string, string> sessions = new Dictionary<string, string>();
        private HttpListener listener;

        public int Port { get; private set; }

        public PhonebookServer(string seedFile)
        {
            XElement seed = XElement.Load(seedFile);
            foreach (XElement a in seed.Elements("account"))
            {
                accounts[(string)a.Attribute("loginId")] = (string)a.Attribute("password");
            }
            foreach (XElement e in seed.Elements("entry"))
            {
                entries.Add(new Entry
                {
                    Name = (string)e.Attribute("name"),
                    Phones = e.Elements("phone").Select(p => Normalize(p.Value)).ToList(),
                    Picture = e.Element("picture") == null ? null : Convert.FromBase64String(e.Element("picture").Value)
                });
            }
        }

        public static void Main(string[] args)
        {
            PhonebookServer server = new PhonebookServer(args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "phonebook-seed.xml"));
            server.Start(args.Length > 0 ? int.Parse(args[0]) : 18090);
            Console.WriteLine("Web phonebook stand-in on http://127.0.0.1:" + server.Port + "/wpb (Ctrl+C stops it)");
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>Listens on 127.0.0.1; port 0 takes a free port.</summary>
        public void Start(int port)
        {
            if (port == 0)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Port = port;
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext ctx = listener.GetContext();
                        ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        /// <summary>The call history uploaded by one account.</summary>
        public List<Recent> History(string loginId)
        {
            lock (sync)
            {
                return history.ContainsKey(loginId) ? new List<Recent>(history[loginId]) : new List<Recent>();
            }
        }

        private void Handle(HttpListenerContext ctx)
        {
            try
            {
                string path = ctx.Request.Url.AbsolutePath;
                while (path.Contains("//"))
                {
                    path = path.Replace("//", "/");
                }
                Dictionary<string, string> form = ReadForm(ctx.Request);
                string loginId = Credential(ctx, form, "Application-Loginid", "loginId");
                bool authenticated = CheckLogin(loginId, Credential(ctx, form, "Application-Password", "password"));
                if (path.StartsWith("/wpb/api/"))
                {
                    Api(ctx, path.Substring("/wpb/api/".Length), form, authenticated ? loginId : null);
                }
                else if (path == "/wpb/login.do" && ctx.Request.HttpMethod == "POST" && authenticated)
                {
                    string session = Guid.NewGuid().ToString("N");
                    lock (sync)
                    {
                        sessions[session] = loginId;
                    }
                    ctx.Response.AppendCookie(new Cookie(SESSION_COOKIE, session, "/wpb"));
                    ctx.Response.Redirect("/wpb/top.do");
                }
                else if (path == "/wpb/login.do")
                {
                    Html(ctx, "<form id=\"loginForm\" method=\"post\" action=\"/wpb/login.do\">"
                        + (ctx.Request.HttpMethod == "POST" ? "<p>ID or password is incorrect.</p>" : "")
                        + "<p>ID <input id=\"loginId\" name=\"loginId\"></p><p>Password <input id=\"password\" name=\"password\" type=\"password\"></p>"
                        + "<p><input type=\"submit\" value=\"Login\"></p></form>");
                }
                else if (path == "/wpb/top.do" && SessionUser(ctx) != null)
                {
                    Html(ctx, TopPage(SessionUser(ctx)));
                }
                else if (path == "/wpb" || path == "/wpb/" || path == "/wpb/top.do")
                {
                    ctx.Response.Redirect(SessionUser(ctx) != null ? "/wpb/top.do" : "/wpb/login.do");
                }
                else
                {
                    ctx.Response.StatusCode = 404;
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                ctx.Response.StatusCode = 500;
            }
            ctx.Response.Close();
        }

        private void Api(HttpListenerContext ctx, string api, Dictionary<string, string> form, string loginId)
        {
            if (loginId == null)
            {
                Xml(ctx, RESULT_AUTHENTICATION_FAILED);
                return;
            }
            string number = form.ContainsKey("phoneNumber") ? Normalize(form["phoneNumber"]) : "";
            Entry entry = entries.FirstOrDefault(e => number != "" && e.Phones.Contains(number));
            switch (api)
            {
                case "authenticationStatus":
                    Xml(ctx, 0);
                    break;
                case "searchInfo":
                    Xml(ctx, 0, entry == null ? null : new XElement("name", entry.Name));
                    break;
                case "searchImage":
                    Xml(ctx, 0, entry?.Picture == null ? null : new XElement("image", new XAttribute("type", "image/png"), Convert.ToBase64String(entry.Picture)));
                    break;
                case "uploadRecent":
                    Upload upload;
                    try
                    {
                        upload = (Upload)new DataContractJsonSerializer(typeof(Upload)).ReadObject(new MemoryStream(Encoding.UTF8.GetBytes(form["json"])));
                    }
                    catch (Exception)
                    {
                        Xml(ctx, RESULT_INVALID_PARAM);
                        return;
                    }
                    lock (sync)
                    {
                        if (!history.ContainsKey(loginId))
                        {
                            history[loginId] = new List<Recent>();
                        }
                        history[loginId].AddRange(upload.Recents.Where(r => !history[loginId].Any(h => h.Id == r.Id)));
                    }
                    MemoryStream json = new MemoryStream();
                    new DataContractJsonSerializer(typeof(Upload)).WriteObject(json, upload);
                    Xml(ctx, 0, new XElement("json", Encoding.UTF8.GetString(json.ToArray())));
                    break;
                default:
                    ctx.Response.StatusCode = 404;
                    break;
            }
        }

        private string TopPage(string loginId)
        {
            StringBuilder html = new StringBuilder("<h2>Address book</h2><table border=\"1\"><tr><th>Name</th><th>Phone</th></tr>");
            foreach (Entry e in entries)
            {
                html.Append("<tr><td>" + WebUtility.HtmlEncode(e.Name) + "</td><td>" + string.Join(", ", e.Phones) + "</td></tr>");
            }
            html.Append("</table><h2>Call history of " + WebUtility.HtmlEncode(loginId) + "</h2><table border=\"1\"><tr><th>Date</th><th>Dir</th><th>Type</th><th>Seconds</th><th>Number</th></tr>");
            foreach (Recent r in History(loginId))
            {
                html.Append("<tr><td>" + WebUtility.HtmlEncode(r.DateTime) + "</td><td>" + (r.Dir == 0 ? "out" : "in") + "</td><td>" + r.Type
                    + "</td><td>" + r.Duration + "</td><td>" + WebUtility.HtmlEncode(r.PhoneNumber) + "</td></tr>");
            }
            return html.Append("</table>").ToString();
        }

        private bool CheckLogin(string loginId, string password)
        {
            return loginId != null && accounts.ContainsKey(loginId) && accounts[loginId] == password;
        }

        private string SessionUser(HttpListenerContext ctx)
        {
            Cookie c = ctx.Request.Cookies[SESSION_COOKIE];
            lock (sync)
            {
                return c != null && sessions.ContainsKey(c.Value) ? sessions[c.Value] : null;
            }
        }

        /// <summary>The client sends the id and password percent-escaped, in a header or a form field.</summary>
        private static string Credential(HttpListenerContext ctx, Dictionary<string, string> form, string header, string field)
        {
            string value = ctx.Request.Headers[header] ?? (form.ContainsKey(field) ? form[field] : null);
            return value == null ? null : Uri.UnescapeDataString(value);
        }

        private static Dictionary<string, string> ReadForm(HttpListenerRequest req)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            string body = new StreamReader(req.InputStream, Encoding.UTF8).ReadToEnd();
            foreach (string pair in body.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                form[WebUtility.UrlDecode(eq < 0 ? pair : pair.Substring(0, eq))] = eq < 0 ? "" : WebUtility.UrlDecode(pair.Substring(eq + 1));
            }
            return form;
        }

        /// <summary>Digits only; +81 (Japan) becomes the domestic leading 0.</summary>
        private static string Normalize(string number)
        {
            string n = new string(number.Where(ch => char.IsDigit(ch) || ch == '+').ToArray());
            return n.StartsWith("+81") ? "0" + n.Substring(3) : n;
        }

        private static void Xml(HttpListenerContext ctx, int result, XElement content = null)
        {
            XDocument doc = new XDocument(new XDeclaration("1.0", "UTF-8", null), new XElement("wpbResponse", new XElement("result", result), content));
            Write(ctx, "text/xml;charset=UTF-8", doc.Declaration + doc.ToString(SaveOptions.DisableFormatting));
        }

        private static void Html(HttpListenerContext ctx, string body)
        {
            Write(ctx, "text/html;charset=UTF-8", "<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>" + TITLE + "</title></head><body><h1>" + TITLE + "</h1>" + body + "</body></html>");
        }

        private static void Write(HttpListenerContext ctx, string contentType, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            ctx.Response.ContentType = contentType;
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
