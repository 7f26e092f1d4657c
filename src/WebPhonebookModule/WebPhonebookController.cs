/*
 * Talks to the Web phonebook server over HTTP POST. It handles login, looking up a caller's name
 * and then photo, and uploading the call history before deleting locally whatever the server
 * accepted. GetInstance keeps one controller per action. Each public request runs Post on a new
 * background thread and reports back through the caller's delegates on that same thread. Post
 * stores the live request in a shared field so Interrupt can abort it. The upload keeps its state,
 * progress and retry timer in fields that other threads read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using IPECS_APP;
using LogArchive;
using pritaFen;

namespace WebPhonebookModule
{
    /// <summary>
    /// Web電話帳サーバとの通信。WebPhonebookAction ごとに 1 インスタンスで、
    /// 要求は別スレッドで送り、結果はそのスレッドからコールバックで返す。
    /// </summary>
    public class WebPhonebookController
    {
        public enum WebPhonebookAction { ACTION_LOGIN, ACTION_GETNAME, ACTION_UPLOAD_RECENT }
        public enum UploadRecentState { READY, UPLOADING, DELETING, COMPLETE }

        public delegate void AuthenticationStatusResponse(WebPhonebookParser.AuthenticationStatusResponse response, int result);
        public delegate void GetInfo(WebPhonebookParser.SearchInfoResponse r, int result);
        public delegate void GetImage(byte[] img, int result);
        public delegate void OnUploadRecent(UploadRecentState state);
        public delegate void OnErrorUploadRecent(int errorCode, bool isRetrying);

        /// <summary>
        /// 0 は成功、正の値はサーバのエラー番号、負の値は通信できなかったときの番号。
        /// </summary>
        public const int WPB_RESULT_SUCCESS = 0;
        public const int WPB_RESULT_AUTHENTICATION_FAILED = 9001;
        public const int WPB_RESULT_INVALID_PARAM = 9010;
        public const int WPB_RESULT_INVALID_URL = -1;
        public const int WPB_RESULT_CONNECTION_FAILED = -2;
        public const int WPB_RESULT_PARSE_FAILED = -8;
        public const int WPB_RESULT_REQUEST_TIMEOUT = -13;
        public const int WPB_RESULT_REQUEST_CANCELED = -16;

        private const string API_AUTHENTICATION_STATUS = "api/authenticationStatus";
        private const string API_SEARCH_INFO = "api/searchInfo";
        private const string API_SEARCH_IMAGE = "api/searchImage";
        private const string API_UPLOAD_RECENT = "api/uploadRecent";

        /// <summary>
        /// 履歴の送信に失敗したとき、この間隔 (ミリ秒) でこの回数まで送り直す。
        /// </summary>
        private const int UPLOAD_RETRY_MAX = 3;
        private const int UPLOAD_RETRY_INTERVAL = 60 * 1000;

        /// <summary>
        /// Access goes through the lock in GetInstance. No entry is ever removed, so an action
        /// always gets the same controller, along with its URL settings and upload state.
        /// </summary>
        private static readonly Dictionary<WebPhonebookAction, WebPhonebookController> instances = new Dictionary<WebPhonebookAction, WebPhonebookController>();

        private readonly WebPhonebookAction action;
        private string url, user, pass, battOn;
        /// <summary>
        /// Post stores the request here before writing the body and clears it in finally. All
        /// threads of this controller share one field, so Interrupt aborts only the request stored
        /// most recently.
        /// </summary>
        private volatile HttpWebRequest request;
        /// <summary>
        /// This starts at COMPLETE so the first StartUpload is accepted. Only the check-and-set in
        /// StartUpload is locked; later changes are volatile writes from the worker thread.
        /// </summary>
        private volatile UploadRecentState uploadState = UploadRecentState.COMPLETE;
        /// <summary>
        /// Set to 0 when an upload starts, 50 after the server accepts it, and 100 after the local
        /// records are deleted.
        /// </summary>
        private volatile int progress;
        /// <summary>
        /// Counts failed attempts since the last UploadRecentsRequest. Only that method resets it,
        /// not a successful upload.
        /// </summary>
        private int retryCount;
        /// <summary>
        /// A one-shot timer for a scheduled retry. CancelRetryUpload disposes it.
        /// </summary>
        private Timer retryTimer;

        private WebPhonebookController(WebPhonebookAction action)
        {
            this.action = action;
        }

        public static WebPhonebookController GetInstance(WebPhonebookAction action)
        {
            lock (instances)
            {
                // The first call for an action creates its controller. Every later call, from any
                // thread, returns that same object.
                if (!instances.ContainsKey(action))
                {
                    instances[action] = new WebPhonebookController(action);
                }
                return instances[action];
            }
        }

        public bool isUseAddressBook()
        {
            // Only the exact string "1" counts as on. A failed config read yields "", which gives
            // false.
            return GetConfig(SettingKeys.APP_WEBPB_USE) == "1";
        }

        public bool getCheckSSL()
        {
            return GetConfig(SettingKeys.APP_WEBPB_CHECK_SSL) == "1";
        }

        public void GetUrl(out string url, out string user, out string pass, out string battOn)
        {
            url = this.url;
            user = this.user;
            pass = this.pass;
            battOn = this.battOn;
        }

        /// <summary>
        /// null の値は変更しない。
        /// </summary>
        public void SetUrl(string url, string user, string pass, string battOn)
        {
            // Example: SetUrl(null, "u", null, null) changes only user and keeps the stored url,
            // pass and battOn.
            this.url = url ?? this.url;
            this.user = user ?? this.user;
            this.pass = pass ?? this.pass;
            this.battOn = battOn ?? this.battOn;
        }

        /// <summary>
        /// ID とパスワードは保存時と同じく URL エスケープ済みで受け取る。
        /// </summary>
        public void Login(string user, string pass, AuthenticationStatusResponse cb)
        {
            LoginRequestItem item = new LoginRequestItem(user, pass, cb);
            Start(() =>
            {
                WebPhonebookParser.AuthenticationStatusResponse response;
                // Credentials go both into the form body and, through Post, into headers. The
                // parse lambda ignores the XML and returns an empty response, because only the
                // result code matters here.
                int result = Post(API_AUTHENTICATION_STATUS, HttpConstants.USER_NAME_PARAM + item.LoginId + "&" + HttpConstants.PASSWORD_PARAM + item.Password,
                    item, FileIO.nTimerWPBAuth, root => new WebPhonebookParser.AuthenticationStatusResponse(), out response);
                // An interrupted login reports nothing. Any other result, including a failure,
                // reaches the callback on the worker thread.
                if (result != WPB_RESULT_REQUEST_CANCELED)
                {
                    item.AuthenStatusResponse(response, result);
                }
            });
        }

        /// <summary>
        /// 着信番号から名前を、続けて写真を引く。名前が引けなかったときは写真を引かない。
        /// Interrupt で中断したときはどちらも呼ばない。
        /// </summary>
        public void GetContactInfo(string number, string loginId, string password, GetInfo getInfo, GetImage getImage)
        {
            RequestItem item = new RequestItem(loginId, password) { RequestAction = action };
            // The escaped number is built once and sent unchanged to both the name lookup and the
            // photo lookup.
            string param = HttpConstants.PHONE_NUMBER_PARAM + Uri.EscapeDataString(number);
            Start(() =>
            {
                WebPhonebookParser.SearchInfoResponse info;
                int result = Post(API_SEARCH_INFO, param, item, FileIO.nTimerWPBName, WebPhonebookParser.ParseSearchInfo, out info);
                if (result == WPB_RESULT_REQUEST_CANCELED)
                {
                    return;
                }
                // getInfo runs for every result except a cancel. When result is not 0, info is
                // null because Post parses only on success.
                getInfo(info, result);
                if (result == WPB_RESULT_SUCCESS)
                {
                    byte[] image;
                    // The photo lookup reuses the same credentials and parameter, and its result
                    // replaces the name result.
                    result = Post(API_SEARCH_IMAGE, param, item, FileIO.nTimerWPBImage, WebPhonebookParser.ParseSearchImage, out image);
                    if (result != WPB_RESULT_REQUEST_CANCELED)
                    {
                        getImage(image, result);
                    }
                }
            });
        }

        /// <summary>
        /// DataCommon の履歴を送り、サーバが受け取った分をローカルから消す。
        /// 状態は READY → UPLOADING → DELETING → COMPLETE と進む。送信中の要求は無視する。
        /// canRetry が true なら、失敗したとき isRetrying=true で知らせて後で送り直す。
        /// </summary>
        public void UploadRecentsRequest(OnUploadRecent onUploadRecent, OnErrorUploadRecent onErrorUploadRecent, bool canRetry)
        {
            // A timer left from an earlier failure is stopped first, so it cannot start a second
            // upload alongside this one.
            CancelRetryUpload();
            retryCount = 0;
            // The ID and password come from config at call time. The server address comes from the
            // url field or config inside Post.
            StartUpload(new UploadRecentRequestItem(GetConfig(SettingKeys.APP_WEBPB_ID), GetConfig(SettingKeys.APP_WEBPB_PASS), null, onUploadRecent, onErrorUploadRecent), canRetry);
        }

        private void StartUpload(UploadRecentRequestItem item, bool canRetry)
        {
            // The lock makes the check and the move to READY one step, so two concurrent callers
            // cannot both start an upload.
            lock (this)
            {
                if (uploadState != UploadRecentState.COMPLETE)
                {
                    return;
                }
                progress = 0;
                uploadState = UploadRecentState.READY;
            }
            // READY is reported on the caller's thread. Every later state is reported from the
            // worker thread.
            item.OnUploadRecent(uploadState);
            Start(() => UploadRecents(item, canRetry));
        }

        private void UploadRecents(UploadRecentRequestItem item, bool canRetry)
        {
            int result;
            RecentRequestItems uploaded = null;
            try
            {
                uploadState = UploadRecentState.UPLOADING;
                item.OnUploadRecent(uploadState);
                // Loading and serializing sit inside the try, so an exception there is reported as
                // WPB_RESULT_PARSE_FAILED, the same as a bad reply.
                item.RecentRequestItem = RecentRequestItems.Load();
                // The JSON is escaped as a form value. A timeout of -1 keeps HttpWebRequest's
                // default timeout.
                result = Post(API_UPLOAD_RECENT, HttpConstants.JSON_PARAM + Uri.EscapeDataString(item.RecentRequestItem.ToJson()),
                    item, -1, WebPhonebookParser.ParseUploadRecent, out uploaded);
            }
            catch (Exception e)
            {
                Log.Error("UploadRecents: " + e.Message);
                result = WPB_RESULT_PARSE_FAILED;
            }
            if (result != WPB_RESULT_SUCCESS)
            {
                // COMPLETE is set before any callback runs, so a callback that starts a new upload
                // is accepted.
                uploadState = UploadRecentState.COMPLETE;
                if (result == WPB_RESULT_REQUEST_CANCELED)
                {
                    item.OnUploadRecent(uploadState);
                    return;
                }
                // With canRetry true, failures one to three give isRetrying=true and schedule
                // another attempt, while the fourth makes retryCount 4, which exceeds 3. With
                // canRetry false, the counter is not touched.
                bool isRetrying = canRetry && ++retryCount <= UPLOAD_RETRY_MAX;
                if (isRetrying)
                {
                    // The timer calls StartUpload directly with the same item and its callbacks,
                    // skipping UploadRecentsRequest, so retryCount keeps growing across attempts.
                    retryTimer = new Timer(state => StartUpload(item, true), null, UPLOAD_RETRY_INTERVAL, Timeout.Infinite);
                }
                item.OnErrorUploadRecent(result, isRetrying);
                return;
            }
            progress = 50;
            uploadState = UploadRecentState.DELETING;
            item.OnUploadRecent(uploadState);
            // Only the ids the server sent back are deleted, so records it did not list stay in
            // DataCommon for the next upload.
            List<int> ids = uploaded.Recents.ConvertAll(r => int.Parse(r.Id));
            // An empty reply skips the delete call entirely.
            if (ids.Count > 0)
            {
                DataCommon.getInstance().deleteRecents(ids);
            }
            progress = 100;
            uploadState = UploadRecentState.COMPLETE;
            item.OnUploadRecent(uploadState);
        }

        public void CancelRetryUpload()
        {
            // Disposing stops a retry that has not fired yet. It does not stop an upload the timer
            // has already started.
            retryTimer?.Dispose();
            retryTimer = null;
        }

        /// <summary>
        /// 送信中の要求を中断する。中断した履歴送信はエラーにせず COMPLETE を知らせる。
        /// </summary>
        public void Interrupt()
        {
            // Aborting makes the blocked call inside Post throw WebException with status
            // RequestCanceled, which becomes WPB_RESULT_REQUEST_CANCELED. When nothing is in
            // flight, the field is null and nothing happens.
            request?.Abort();
        }

        public int GetProgress()
        {
            return progress;
        }

        public UploadRecentState GetCurrentUploadRecentState()
        {
            return uploadState;
        }

        /// <summary>
        /// 結果の番号をエラー文言のキー (Strings.resx) に変える。
        /// </summary>
        public string getWPBErrorCode(int code)
        {
            // Any code not listed, including other server error numbers and cancel, maps to the
            // general key.
            switch (code)
            {
                case WPB_RESULT_AUTHENTICATION_FAILED: return "WPB_E9001";
                case WPB_RESULT_INVALID_PARAM: return "WPB_E9010";
                case WPB_RESULT_INVALID_URL: return "WPB_E9810";
                case WPB_RESULT_REQUEST_TIMEOUT: return "WPB_E9811";
                case WPB_RESULT_CONNECTION_FAILED: return "WPB_E9814";
                case WPB_RESULT_PARSE_FAILED: return "WPB_E9824";
                default: return "WPB_E9809";
            }
        }

        private static void Start(ThreadStart work)
        {
            // Background threads do not keep the process alive when the application exits.
            new Thread(work) { IsBackground = true }.Start();
        }

        private static string GetConfig(string key)
        {
            // Reads into a 1024-character buffer and returns "" when the read fails.
            StringBuilder value = new StringBuilder(1024);
            return DataCommon.getInstance().ConfigGetValue(key, value, value.Capacity) == DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL ? value.ToString() : "";
        }

        /// <summary>
        /// param を POST し、応答の result を返す。result が 0 のときだけ parse で応答を読む。
        /// URL が未設定なら設定 (APP_WEBPB_WEBLINK) のアドレスに送る。timeout はミリ秒、0 以下は既定値。
        /// </summary>
        private int Post<T>(string api, string param, RequestItem item, int timeout, Func<XmlElement, T> parse, out T response) where T : class
        {
            response = null;
            try
            {
                // An empty or null url field falls back to the configured address.
                string baseUrl = string.IsNullOrEmpty(url) ? GetConfig(SettingKeys.APP_WEBPB_WEBLINK) : url;
                // Trimming trailing slashes avoids a double slash. For example, "base/" with
                // "api/searchInfo" becomes "base/api/searchInfo".
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(baseUrl.TrimEnd('/') + "/" + api);
                req.Method = HttpConstants.ACCESS_METHOD_POST;
                req.ContentType = HttpConstants.CONTENT_TYPE;
                req.Accept = HttpConstants.ACCEPT_PARAM;
                req.UserAgent = HttpConstants.USER_AGENT_PARAM;
                req.Headers[HttpConstants.ACCEPT_LANGUAGE] = HttpConstants.ACCEPT_LANGUAGE_PARAM;
                req.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                req.Headers[HttpConstants.AUTH_HEADER_ID] = item.LoginId;
                req.Headers[HttpConstants.AUTH_HEADER_PASSWORD] = item.Password;
                if (timeout > 0)
                {
                    req.Timeout = timeout;
                }
                // The request is stored before connecting, so Interrupt can abort it while it
                // connects, sends or waits for the reply.
                request = req;
                byte[] body = Encoding.UTF8.GetBytes(param);
                using (Stream s = req.GetRequestStream())
                {
                    s.Write(body, 0, body.Length);
                }
                using (HttpWebResponse res = (HttpWebResponse)req.GetResponse())
                using (StreamReader reader = new StreamReader(res.GetResponseStream(), Encoding.UTF8))
                {
                    XmlElement root;
                    // Malformed XML or a reply with no result element throws here. The general
                    // catch then returns WPB_RESULT_PARSE_FAILED.
                    int result = WebPhonebookParser.ParseResult(reader.ReadToEnd(), out root);
                    if (result == WPB_RESULT_SUCCESS)
                    {
                        response = parse(root);
                    }
                    return result;
                }
            }
            catch (WebException e)
            {
                Log.Error(action + " " + api + ": " + e.Status + " " + e.Message);
                // A cancel, a timeout and an HTTP error status each get their own code. Any other
                // network failure counts as a failed connection.
                switch (e.Status)
                {
                    case WebExceptionStatus.RequestCanceled: return WPB_RESULT_REQUEST_CANCELED;
                    case WebExceptionStatus.Timeout: return WPB_RESULT_REQUEST_TIMEOUT;
                    case WebExceptionStatus.ProtocolError: return WPB_RESULT_PARSE_FAILED;
                    default: return WPB_RESULT_CONNECTION_FAILED;
                }
            }
            catch (Exception e) when (e is UriFormatException || e is NotSupportedException || e is InvalidCastException)
            {
                return WPB_RESULT_INVALID_URL;
            }
            catch (Exception e)
            {
                Log.Error(action + " " + api + ": " + e.Message);
                return WPB_RESULT_PARSE_FAILED;
            }
            finally
            {
                // Clearing the field on every path keeps Interrupt from aborting a request that
                // has already finished.
                request = null;
            }
        }
    }
}
