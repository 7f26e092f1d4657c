// Stand-in for the Onsite/Kasukon account and billing service: HTTP on 127.0.0.1, answering from the accounts it holds.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace OnsiteStandIn
{
    /// <summary>One billed item of a month (yyyyMM).</summary>
    public class OnsiteCharge
    {
        public string Month;
        public string Name;
        public int Sum;
        public bool Taxable = true;
    }

    /// <summary>An account the server was told, and what the screens changed in it.</summary>
    public class OnsiteAccount
    {
        public string No050, Password, TempPassword, MailAd, DistingId, SipId, SipPassword, ChargReferId, FriendCode, SkyNNo;
        /// <summary>Set: the number must first be confirmed with this passcode (sign-up).</summary>
        public string Passcode;
        public bool NumberConfirmed, Cancelled;
        public string KanjSei = "", KanjMei = "", KanaSei = "", KanaMei = "", PostNm = "", AdCd = "", Address = "", Banchi = "", Tatenm = "", ContactNm = "", ReqNoticeMail = "0", PayMeans = "01", CreditNm, CreditNumber, CreditEx;
        /// <summary>Option services: { optServCd, contractUm }.</summary>
        public List<string[]> Options = new List<string[]>();
        public List<OnsiteCharge> Charges = new List<OnsiteCharge>();

        public bool Authenticated { get { return Passcode == null || NumberConfirmed; } }
    }

    public class OnsiteServer
    {
        private class Session
        {
            public OnsiteAccount Account;
            public DateTime LastAccess;
        }

        public readonly List<OnsiteAccount> Accounts = new List<OnsiteAccount>();
        /// <summary>Postal code to { adCd, address } entries.</summary>
        public readonly Dictionary<string, List<string[]>> Addresses = new Dictionary<string, List<string[]>>
        {
            { "1000001", new List<string[]> { new[] { "13", "東京都千代田区千代田" } } },
        };
        public TimeSpan SessionTimeout = TimeSpan.FromMinutes(30);
        public string AppVersion = "4.0.4";
        public string BaseUrl { get; private set; }

        private readonly Dictionary<string, Session> sessions = new Dictionary<string, Session>();
        private HttpListener listener;

        public OnsiteAccount AddAccount(string no050, string password, string mailAd)
        {
            string n = (Accounts.Count + 1).ToString("D9");
            OnsiteAccount account = new OnsiteAccount { No050 = no050, Password = password, MailAd = mailAd, DistingId = "U" + n, ChargReferId = "C" + n, SipId = no050, SipPassword = NewSecret(), FriendCode = NewSecret() };
            Accounts.Add(account);
            return account;
        }

        /// <summary>Listens on 127.0.0.1:port (a free port when 0).</summary>
        public void Start(int port = 0)
        {
            if (port == 0)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            BaseUrl = "http://127.0.0.1:" + port;
            listener = new HttpListener();
            listener.Prefixes.Add(BaseUrl + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Handle(ctx);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    ctx.Response.StatusCode = 500;
                }
                ctx.Response.Close();
            }
        }

        private void Handle(HttpListenerContext ctx)
        {
            string path = ctx.Request.Url.AbsolutePath;
            if (path == "/pbx/download/upload.xml")
            {
                Write(ctx, "text/xml;charset=UTF-8", new XElement("infopritafen", new XElement("update", new XAttribute("version", AppVersion), new XAttribute("openurl", BaseUrl + "/pbx/download/setup.exe"))).ToString());
                return;
            }
            Dictionary<string, string> form = new Dictionary<string, string>();
            foreach (string pair in new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd().Split('&'))
            {
                int i = pair.IndexOf('=');
                form[i < 0 ? pair : pair.Substring(0, i)] = i < 0 ? "" : Uri.UnescapeDataString(pair.Substring(i + 1));
            }
            Func<string, string> f = k => form.ContainsKey(k) ? form[k] : "";
            if (path == "/sp/fm/interface/outside/login")
            {
                Write(ctx, "text/html;charset=UTF-8", Portal(f("uniqueID"), f("ReqScreenID")));
                return;
            }
            XElement reply = Answer(ctx, path, f);
            if (reply == null)
            {
                ctx.Response.StatusCode = 404;
                return;
            }
            Console.WriteLine(path + " " + reply.Element("resultInfo").Element("resCd").Value);
            Write(ctx, "text/xml;charset=UTF-8", "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + reply.ToString(SaveOptions.DisableFormatting));
        }

        private XElement Answer(HttpListenerContext ctx, string path, Func<string, string> f)
        {
            OnsiteAccount a = Accounts.FirstOrDefault(x => x.No050 == f("no050"));
            string error;
            switch (path)
            {
                case "/sFMCWeb/other/DispInitSetBegin.aspx":
                    if ((error = Login(a, f("pw050"), true)) != null) return Reply(error);
                    // 00/01: real password, 02/03: temporary password; odd: number not yet confirmed
                    int state = (f("pw050") == a.Password ? 0 : 2) + (a.Authenticated ? 0 : 1);
                    return Reply("N0000", null, new XElement("resultEarlyStNotice", E("userAppState", "0" + state), E("rNo050", a.No050), E("rDistingId", a.DistingId)));
                case "/sFMCWeb/other/IpDnwBngAuth.aspx":
                    a = Accounts.FirstOrDefault(x => x.DistingId == f("distingId"));
                    if (a == null) return Reply("E3005", "E0421");
                    if (a.Authenticated) return Reply("E3005", "E0902");
                    if (f("passCd") != a.Passcode) return Reply("E3005", "E0273");
                    a.NumberConfirmed = true;
                    return Reply("N0000");
                case "/sFMCWeb/twa/AuthStateChk.aspx":
                    if ((error = Login(a, f("pw050"), true)) != null) return Reply(error);
                    return Reply("N0000", null, new XElement("userInfo", E("status", a.Authenticated ? "1" : "0")));
                case "/sFMCWeb/other/InitSet.aspx":
                    if ((error = Login(a, f("pw050"), false)) != null) return Reply(error);
                    return Reply("N0000", null, new XElement("resultEarlySt", E("sipID", a.SipId), E("sipPwd", a.SipPassword), Gateway(),
                        new XElement("ticketInfo", E("ticketEx", "")), E("frdCd", a.FriendCode), E("chargPlan", "1"), E("rNo050", a.No050), E("rDistingId", a.DistingId)));
                case "/sFMCWeb/twa/UsrStateChk.aspx":
                    // answers for a cancelled contract too: cancelUm 3
                    if (a == null) return Reply("E1023");
                    if (f("pw050") != a.Password) return Reply("E1033");
                    return Reply("N0000", null, new XElement("userInfo", E("frdCdMailInFlg", "0"), Gateway()), E("cancelUm", a.Cancelled ? "3" : "1"), E("accessDTime", DateTime.Now.ToString("yyyyMMddHHmmss")));
                case "/sFMCWeb/other/KrPwdHkko.aspx":
                    if (a == null) return Reply("E1023");
                    if (f("mailAd") != a.MailAd) return Reply("E3019", "E0173");
                    a.TempPassword = NewSecret();
                    Console.WriteLine("mail to " + a.MailAd + ": temporary password " + a.TempPassword);
                    return Reply("N0000");
                case "/sFMCWeb/other/RgtHonPwd.aspx":
                    if (a == null) return Reply("E1023");
                    if (a.TempPassword == null || f("tmpPw050") != a.TempPassword) return Reply("E1033");
                    a.Password = f("realPw050");
                    a.TempPassword = null;
                    return Reply("N0000", null, new XElement("distingInfo", E("rNo050", a.No050), E("rDistingId", a.DistingId)));
                case "/sFMCWeb/other/StartKnrMnu.aspx":
                    if ((error = Login(a, f("pw050"), true)) != null) return Reply(error);
                    if (f("pw050") != a.Password)
                    {
                        // temporary password: no menu until a real password is set
                        return Reply("N0000");
                    }
                    string id = NewSecret() + NewSecret();
                    sessions[id] = new Session { Account = a, LastAccess = DateTime.Now };
                    ctx.Response.AppendCookie(new Cookie("SessionId", id, "/"));
                    return Reply("N0000", null, UserInfo(a));
            }
            Session session;
            Cookie cookie = ctx.Request.Cookies["SessionId"];
            if (cookie == null || !sessions.TryGetValue(cookie.Value, out session) || DateTime.Now - session.LastAccess > SessionTimeout || session.Account.Cancelled)
            {
                return path.StartsWith("/sFMCWeb/other/") ? Reply("E4000") : null;
            }
            session.LastAccess = DateTime.Now;
            a = session.Account;
            switch (path)
            {
                case "/sFMCWeb/other/SearchAddr.aspx":
                    List<string[]> found;
                    if (!Addresses.TryGetValue(f("postNm"), out found)) return Reply("E3003", "E0043");
                    return Reply("N0000", null, new XElement("resultAdInfo", E("adCnt", found.Count.ToString()), found.Select(x => new XElement("adInfo", E("adCd", x[0]), E("address", x[1])))));
                case "/sFMCWeb/other/UpdateUsrInf.aspx":
                    a.PostNm = f("postNm");
                    a.AdCd = f("adCd");
                    a.Address = f("address");
                    a.Banchi = f("banchi");
                    a.Tatenm = f("apaNm");
                    a.ContactNm = f("contactNm");
                    a.MailAd = f("mailAd");
                    a.ReqNoticeMail = f("reqNoticeMail");
                    return Reply("N0000");
                case "/sFMCWeb/other/UpdateAuthInf.aspx":
                    if (f("oPw050") != a.Password) return Reply("E3011", "E0313");
                    a.Password = f("nPw050");
                    return Reply("N0000");
                case "/sFMCWeb/other/UpdateUsrCardInf.aspx":
                    a.CreditNm = f("creditNm");
                    a.CreditNumber = f("secuCd");
                    a.CreditEx = f("creditEx");
                    a.PayMeans = "02";
                    a.SkyNNo = a.SkyNNo ?? "N" + a.DistingId;
                    return Reply("N0000");
                case "/sFMCWeb/other/SykiSkyInf.aspx":
                    if (f("bundleID") != a.ChargReferId) return Reply("E3018", "E0511");
                    List<OnsiteCharge> items = a.Charges.Where(c => c.Month == f("inDemdYM")).ToList();
                    return Reply("N0000", null, new XElement("demdInfo", E("demdYM", f("inDemdYM")), E("demdNo", f("inDemdYM") + a.ChargReferId), E("chargReferID", a.ChargReferId),
                        E("demdTotal", items.Sum(c => c.Sum).ToString()), E("demdCnt", items.Count.ToString()),
                        items.Select((c, i) => new XElement("demditmInfo", E("showOrder", (i + 1).ToString()), E("demdName", c.Name), E("taxName", c.Taxable ? "1" : "2"), E("demdSum", c.Sum.ToString())))));
                case "/sFMCWeb/other/DeleteKyk.aspx":
                    a.Cancelled = true;
                    sessions.Remove(cookie.Value);
                    return Reply("N0000");
            }
            return null;
        }

        /// <summary>Number and password check: unknown number E1023, cancelled E1012, wrong password E1033.</summary>
        private static string Login(OnsiteAccount a, string password, bool allowTemporary)
        {
            if (a == null) return "E1023";
            if (a.Cancelled) return "E1012";
            return password == a.Password || (allowTemporary && password == a.TempPassword) ? null : "E1033";
        }

        private static XElement UserInfo(OnsiteAccount a)
        {
            string baseMonth = a.Charges.Count == 0 ? "000000" : a.Charges.Max(c => c.Month);
            return new XElement("userInfo", E("userDv", "01"), E("chargPlan", "1"), E("optServNm", a.Options.Count.ToString()),
                a.Options.Select(o => new XElement("optServInfo", E("optServCd", o[0]), E("contractUm", o[1]))), E("campCdNm", "0"),
                E("no050", a.No050), E("kanjSei", a.KanjSei), E("kanjMei", a.KanjMei), E("kanaSei", a.KanaSei), E("kanaMei", a.KanaMei), E("postNm", a.PostNm),
                new XElement("adInfo", E("adCd", a.AdCd), E("address", a.Address), E("banchi", a.Banchi), E("tatenm", a.Tatenm)),
                E("contactNm", a.ContactNm), E("mailAd", a.MailAd), E("reqNoticeMail", a.ReqNoticeMail), E("payMeans", a.PayMeans), E("agentCd", ""),
                E("rDistingId", a.DistingId), E("chargReferID", a.ChargReferId), E("demdBaseYM", baseMonth), a.PayMeans == "02" ? E("skyNNo", a.SkyNNo) : null);
        }

        private static XElement Gateway()
        {
            return new XElement("tranGwInfo", E("tranGwAd", "127.0.0.1"), E("payTranGwPNm", "5060"), E("freeTranGwPNm", "5060"), E("nicNm", ""), E("pingTm", "10"), E("pongTm", "30"));
        }

        /// <summary>Kasukon pages: 001 option services, 002 call details of the logged-in account.</summary>
        private string Portal(string uniqueID, string screen)
        {
            Session session;
            if (!sessions.TryGetValue(uniqueID, out session))
            {
                return "<html><body><p>Session expired. Please log in again.</p></body></html>";
            }
            IEnumerable<string> rows = screen == "001"
                ? session.Account.Options.Select(o => o[0] + (o[1] == "0" ? ": in use" : ": not in use"))
                : session.Account.Charges.Select(c => c.Month + " " + c.Name + " " + c.Sum);
            return "<html><body><h1>" + (screen == "001" ? "Options" : "Call details") + "</h1><ul>"
                + string.Concat(rows.Select(r => "<li>" + WebUtility.HtmlEncode(r) + "</li>")) + "</ul></body></html>";
        }

        private static XElement Reply(string resCd, string errCd = null, params object[] body)
        {
            return new XElement("replyInfo", new XElement("resultInfo", E("resCd", resCd), E("resMsg", ""), errCd == null ? null : E("errCd", errCd)), body);
        }

        private static XElement E(string name, string value)
        {
            return new XElement(name, value ?? "");
        }

        private static string NewSecret()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        private static void Write(HttpListenerContext ctx, string contentType, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            ctx.Response.KeepAlive = false;
            ctx.Response.ContentType = contentType;
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
