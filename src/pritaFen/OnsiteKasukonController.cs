using System;
using System.Text;

using System.Net;
using System.Net.Security;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Net.NetworkInformation;
using System.Security.Cryptography.X509Certificates;


namespace pritaFen
{
    /// <summary>
    /// The private constructor means the only instances are the two static ones that GetInstance
    /// hands out. Each instance keeps its own callbacks, cookies and request state, but they share
    /// the process-wide ServicePointManager settings.
    /// </summary>
    public sealed class OnsiteKasukonController
    {

        #region - Constants -

        /// <summary>
        /// Zero means success and the negative values are local failures. A positive result passed
        /// around this class is a raw HTTP status code, taken either from a WebException response
        /// or from a non-200 reply.
        /// </summary>
        public const int ONSITE_KASUKON_RESULT_SUCCESS = 0;
        public const int ONSITE_KASUKON_RESULT_INVALID_URL = -1;
        public const int ONSITE_KASUKON_RESULT_INVALID_STATE = -8;
        public const int ONSITE_KASUKON_RESULT_ESTABLISH_HTTP_CONNECTION_FAILED = -2;
        public const int ONSITE_KASUKON_RESULT_NO_SECURITY_PERMISSION = -3;
        public const int ONSITE_KASUKON_RESULT_NOT_SUPPORTED = -4;
        public const int ONSITE_KASUKON_RESULT_UNEXPECTED_EXCEPTION = -5;
        public const int ONSITE_KASUKON_RESULT_START_WEB_BROWSER_FAILED = -6;
        public const int ONSITE_KASUKON_RESULT_INVALID_PARAM = -7;
        public const int ONSITE_KASUKON_RESULT_PARSE_XML_FAILED = -8;
        public const int ONSITE_KASUKON_RESULT_NO_NETWORK_AVAILABLE = -9;
        public const int ONSITE_KASUKON_RESULT_NAME_RESOLUTION_FAILED = -10;
        public const int ONSITE_KASUKON_RESULT_UNREACHABLE = -11;
        public const int ONSITE_KASUKON_RESULT_CONNECTION_CLOSED = -12;
        public const int ONSITE_KASUKON_RESULT_REQUEST_TIMEOUT = -13;
        public const int ONSITE_KASUKON_RESULT_INVALID_SERVER_CERTIFICATE = -14;
        public const int ONSITE_KASUKON_RESULT_TLS_CHANNEL_FAILED = -15;
        public const int ONSITE_KASUKON_RESULT_REQUEST_CANCELED = -16;
        /// <summary>
        /// This value equals int.MinValue, the lowest value an int can hold.
        /// </summary>
        public const int ONSITE_KASUKON_RESULT_NOT_2xx_HTTP_RESPONSE_CODE = -0x80000000;

        #endregion

        
        #region - Constants -

        /// <summary>
        /// These are default base addresses. SetOnsiteKasukonParams can replace the first two on
        /// both instances; the version URL is used only when MainForm.strVersionCheckUrl is null or
        /// empty.
        /// </summary>
        private static readonly string TWINKLE_HTTP_URL = "https://start.onsite.example";
        private static readonly string KASUKON_ACCESSING_URL = "https://portal.kasukon.example";
        private static readonly string VERSION_CHECK_URL = "https://download.example/pbx/download/upload.xml";

        /// <summary>
        /// This user agent is set only on the HttpWebRequests built in SendForm. It is not set on
        /// the version check or on navigation in the WebBrowser.
        /// </summary>
        private static readonly string HTTP_USER_AGENT = "pritaFenPCWin";

        /// <summary>
        /// SendForm matches this path by string equality. It appends the path to kasukonURL_
        /// instead of onsiteURL_ and posts it through the WebBrowser instead of HttpWebRequest, so
        /// callers must pass this exact constant.
        /// </summary>
        private static readonly string REFRESH_KASUKON_URL = "/sp/fm/interface/outside/login";
        /// <summary>
        /// SendForm appends these paths to onsiteURL_. Some of them are also compared by value in
        /// SendForm to decide whether the shared cookie container goes with the request.
        /// </summary>
        private static readonly string SEARCH_ADDRESS_URL = "/sFMCWeb/other/SearchAddr.aspx";
        private static readonly string AUTHENTICATE_TEL_NUMBER_URL = "/sFMCWeb/other/IpDnwBngAuth.aspx";
        private static readonly string DISPLAY_INITIALIZE_FORM_URL = "/sFMCWeb/other/DispInitSetBegin.aspx";
        private static readonly string INITIALIZE_URL = "/sFMCWeb/other/InitSet.aspx";
        private static readonly string ISSUE_REAL_PASSWORD_URL = "/sFMCWeb/other/RgtHonPwd.aspx";
        private static readonly string ISSUE_TEMPORARY_PASSWORD_URL = "/sFMCWeb/other/KrPwdHkko.aspx";
        private static readonly string LOGIN_MANAGEMENT_MENU_URL = "/sFMCWeb/other/StartKnrMnu.aspx";
        private static readonly string UPDATE_USER_INFO_URL = "/sFMCWeb/other/UpdateUsrInf.aspx";
        private static readonly string UPDATE_AUTHENTICATION_INFO_URL = "/sFMCWeb/other/UpdateAuthInf.aspx";
        private static readonly string UPDATE_CREDIT_CARD_INFO_URL = "/sFMCWeb/other/UpdateUsrCardInf.aspx";
        private static readonly string DISPLAY_BILLING_INFO_URL = "/sFMCWeb/other/SykiSkyInf.aspx";
        private static readonly string CANCEL_CONTRACT_URL = "/sFMCWeb/other/DeleteKyk.aspx";
        private static readonly string CONFIRM_AUTHENTICATION_STATE_URL = "/sFMCWeb/twa/AuthStateChk.aspx";
        private static readonly string CONFIRM_USER_STATE_URL = "/sFMCWeb/twa/UsrStateChk.aspx";

        /// <summary>
        /// SettingOption sends the first screen ID and DisplayCallRecord sends the second, each as
        /// the ReqScreenID field of the portal form.
        /// </summary>
        private static readonly string REQ_SCREEN_ID = "001";
        private static readonly string REQ_SCREEN_ID2 = "002";

        /// <summary>
        /// Neither interval is read inside this class. They are public constants.
        /// </summary>
        public const int CONFIRM_AUTHENTICATION_STATE_INTERVAL = 10;
        public const int CONFIRM_USER_STATE_INTERVAL = 60 * 12 * 60;    // 12 hours

        /// <summary>
        /// The value is in milliseconds, so 100000 gives 100 seconds. SendForm uses it as the due
        /// time of a one-shot Threading.Timer; the period is Timeout.Infinite, so the timer fires
        /// at most once per request.
        /// </summary>
        private const int REQUEST_TIMEOUT = 100000;

        #endregion


        // Singleton instance
        private static readonly OnsiteKasukonController instancePBX = new OnsiteKasukonController();
        /// <summary>
        /// Both instances are created when the type is initialised. Each run of the constructor
        /// sets the global TLS protocol and certificate callback again, so the last one constructed
        /// owns the callback.
        /// </summary>
        private static readonly OnsiteKasukonController instanceIF25 = new OnsiteKasukonController();

        /// <summary>
        /// Selects an instance in GetInstance. IF25 returns the second instance, and any other
        /// value returns the default one.
        /// </summary>
        public enum InstanceType
        {
            Default,
            IF25
        };

        /// <summary>
        /// The key that response and error handling switch on to choose the Parse method and
        /// callback. One value corresponds to each public operation.
        /// </summary>
        private enum OnsiteKasukonAction
        {
            None,
            Kasukon,
            SearchAddress,
            AuthenticateTelNumber,
            DisplayInitializeForm,
            Initialize,
            IssueRealPassword,
            IssueTemporaryPassword,
            LoginManagementMenu,
            UpdateUserInfo,
            UpdateAuthenticationInfo,
            UpdateCreditCardInfo,
            DisplayBillingInfo,
            CancelContract,
            ConfirmAuthenticationStatus,
            ConfirmUserStatus,
            CheckSoftwareVersion
        };

        /// <summary>
        /// Every callback receives a freshly built response whose nHTTTErrorCode is 0 on success.
        /// Otherwise it holds a negative local code or a positive HTTP status. On failure the
        /// response was never parsed, so its other fields keep their defaults.
        /// </summary>
        public delegate void OnAuthenticateTelNumber(OnsiteKasukonMessageParser.AuthenticateTelNumberResponse result);
        public delegate void OnCancelContract(OnsiteKasukonMessageParser.CancelContractResponse result);
        public delegate void OnConfirmAuthenticationStatus(OnsiteKasukonMessageParser.ConfirmAuthenticationStatusResponse result);
        public delegate void OnConfirmUserStatus(OnsiteKasukonMessageParser.ConfirmUserStatusResponse result);
        public delegate void OnDisplayBillingInfo(OnsiteKasukonMessageParser.DisplayBillingInfoResponse result);
        public delegate void OnDisplayInitializeForm(OnsiteKasukonMessageParser.DisplayInitializeFormResponse result);
        public delegate void OnInitialize(OnsiteKasukonMessageParser.InitializeResponse result);
        public delegate void OnIssueRealPassword(OnsiteKasukonMessageParser.IssueRealPasswordResponse result);
        public delegate void OnIssueTemporaryPassword(OnsiteKasukonMessageParser.IssueTemporaryPasswordResponse result);
        public delegate void OnLoginManagementMenu(OnsiteKasukonMessageParser.LoginManagementMenuResponse result);
        public delegate void OnSearchAddress(OnsiteKasukonMessageParser.SearchAddressResponse result);
        public delegate void OnUpdateAuthenticationInfo(OnsiteKasukonMessageParser.UpdateAuthenticationInfoResponse result);
        public delegate void OnUpdateCreditCardInfo(OnsiteKasukonMessageParser.UpdateCreditCardInfoResponse result);
        public delegate void OnUpdateUserInfo(OnsiteKasukonMessageParser.UpdateUserInfoResponse result);

        /// <summary>
        /// Any value other than InstanceType.IF25, including the default argument, returns the
        /// default instance.
        /// </summary>
        public static OnsiteKasukonController GetInstance(InstanceType type = InstanceType.Default)
        {
            if(type == InstanceType.IF25)
            {
                return instanceIF25;
            }

            return instancePBX;
        }

        /// <summary>
        /// The request and response are kept in fields and not passed along, because the
        /// asynchronous callbacks read req and res directly. A new SendForm overwrites req, which
        /// is why one request at a time is enforced.
        /// </summary>
        private HttpWebRequest req;
        private HttpWebResponse res;
        /// <summary>
        /// One container is kept for the life of the instance. SendForm attaches it only for
        /// certain paths, so cookies the server sets on those replies go with later requests to the
        /// same paths.
        /// </summary>
        private CookieContainer myCookie;
        /// <summary>
        /// The timeout timer of the request in flight. It is disposed by the timeout callback, by
        /// EndRequestWithError, or after a response body has been read.
        /// </summary>
        private System.Threading.Timer requestTimer_;
        private string targetUrl_;
        /// <summary>
        /// When true, SendForm sends and reads the request on the calling thread and only logs the
        /// reply. No Parse method or callback runs in that case.
        /// </summary>
        private bool isSynchronous_;

        /// <summary>
        /// curAction_ is set by each public operation before SendForm and selects the Parse method
        /// when a response or error arrives. requestAction_ holds the action of the HTTP request in
        /// flight, so a dropped call can put curAction_ back.
        /// </summary>
        private OnsiteKasukonAction curAction_;
        private OnsiteKasukonAction requestAction_;

        /// <summary>
        /// Result callbacks, one per operation. Each is replaced when its operation is called
        /// again. A null callback makes the dispatch skip that operation's Parse method, so no
        /// result is reported.
        /// </summary>
        private OnSearchAddress onSearchAddressResult_;
        private OnAuthenticateTelNumber onAuthenticateTelNumberResult_;
        private OnDisplayInitializeForm onDisplayInitializeFormResult_;
        private OnInitialize onInitializeResult_;
        private OnIssueRealPassword onIssueRealPasswordResult_;
        private OnIssueTemporaryPassword onIssueTemporaryPasswordResult_;
        private OnLoginManagementMenu onLoginManagementMenuResult_;
        private OnUpdateUserInfo onUpdateUserInfoResult_;
        private OnUpdateAuthenticationInfo onUpdateAuthenticationInfoResult_;
        private OnUpdateCreditCardInfo onUpdateCreditCardInfoResult_;
        private OnDisplayBillingInfo onDisplayBillingInfoResult_;
        private OnCancelContract onCancelContractResult_;
        private OnConfirmAuthenticationStatus onConfirmAuthenticationStatusResult_;
        private OnConfirmUserStatus onConfirmUserStatusResult_;

        /// <summary>
        /// The browser control given to SettingOption or DisplayCallRecord. Cancel, Navigate and
        /// CreateKasukonDocument use it, so one of those two calls must come first.
        /// </summary>
        private WebBrowser wB_Kasukon;

        /// <summary>
        /// The last ConfirmUserStatus request and its timing are kept so ResumeSendingConfirmStatus
        /// can resend the request and the response parser knows which timing it answers.
        /// </summary>
        private OnsiteKasukonMessageParser.ConfirmUserStatusRequest confirmUserStatusRequest_;
        /// <summary>
        /// isPausing_ is set only by PauseSendingConfirmStatus and cleared by
        /// ResumeSendingConfirmStatus. isRequesting_ and isTimedOut_ are read and written under
        /// requestLock_ by SendForm, the timeout callback, EndRequestWithError and the response
        /// callback.
        /// </summary>
        private bool isPausing_;
        private bool isRequesting_;
        private bool isTimedOut_;

        /// <summary>
        /// Base URLs that SendForm prefixes to each path. SetOnsiteKasukonParams always writes both
        /// instances together.
        /// </summary>
        private string onsiteURL_ = TWINKLE_HTTP_URL;
        private string kasukonURL_ = KASUKON_ACCESSING_URL;

        /// <summary>
        /// distingId is refreshed from DisplayInitializeForm and LoginManagementMenu responses and
        /// copied into most later requests. UniqueID takes the value of the first cookie in a
        /// LoginManagementMenu response and goes into the portal form, so it stays empty until that
        /// response arrives.
        /// </summary>
        private String distingId = "";
        private String UniqueID = "";
        /// <summary>
        /// Both values are remembered from the last request of that kind because the matching
        /// response parser needs them, and the response arrives on another thread after the public
        /// method has returned.
        /// </summary>
        private OnsiteKasukonMessageParser.OriginalScreen orgvalScreen_ = OnsiteKasukonMessageParser.OriginalScreen.OriginalScreenPW1;
        private OnsiteKasukonMessageParser.ConfirmUserStatusRequestTiming confirmUserStatusRequestTiming_ = OnsiteKasukonMessageParser.ConfirmUserStatusRequestTiming.APPLICATION_STARTED;
        private object requestLock_ = new object();

        /// <summary>
        /// ServicePointManager settings apply to the whole application domain. Forcing TLS 1.2 and
        /// installing this instance's certificate check therefore affects every HttpWebRequest in
        /// the process, including the version check.
        /// </summary>
        private OnsiteKasukonController()
        {
            myCookie = new CookieContainer();
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CheckServerValidationResult);
        }

        public void SetOnsiteKasukonParams(String strOnsiteUrl, String strKasukonUrl)
        {
            if (strOnsiteUrl != null && strOnsiteUrl != "")
            {
                instancePBX.onsiteURL_ = strOnsiteUrl;
                instanceIF25.onsiteURL_ = strOnsiteUrl;
            }

            if (strKasukonUrl != null && strKasukonUrl != "")
            {
                instancePBX.kasukonURL_ = strKasukonUrl;
                instanceIF25.kasukonURL_ = strKasukonUrl;
            }
        }

        /// <summary>
        /// For the browser action this stops navigation and returns. Otherwise it aborts req, so
        /// the pending End call throws a WebException with RequestCanceled, which becomes -16, or
        /// -13 if the timer had already fired, and goes through EndRequestWithError to the
        /// callback.
        /// </summary>
        public void Cancel()
        {
            if (curAction_ == OnsiteKasukonAction.Kasukon)
            {
                wB_Kasukon.Stop();
                return;
            }

            req.Abort();
        }

        /// <summary>
        /// Posts "uniqueID=…&amp;ReqScreenID=001" into the browser through SendForm. This path
        /// never sets isRequesting_, but SendForm still drops it while an HTTP request is in
        /// flight.
        /// </summary>
        public void SettingOption(WebBrowser wbKasukon)
        {
            Log.Trace("\r\n>>>>>>>>>>>>>>>>>>> " + System.Reflection.MethodBase.GetCurrentMethod().Name + " >>>>>>>>>>>>>>>>>>>\r\n");

            curAction_ = OnsiteKasukonAction.Kasukon;
            wB_Kasukon = wbKasukon;
            String param = "uniqueID=" + UniqueID + "&ReqScreenID=" + REQ_SCREEN_ID;
            
            SendForm(REFRESH_KASUKON_URL, param);
        }

        /// <summary>
        /// Same as SettingOption, except that screen ID 002 is sent.
        /// </summary>
        public void DisplayCallRecord(WebBrowser wbKasukon)
        {
            Log.Trace("\r\n>>>>>>>>>>>>>>>>>>> " + System.Reflection.MethodBase.GetCurrentMethod().Name + " >>>>>>>>>>>>>>>>>>>\r\n");

            curAction_ = OnsiteKasukonAction.Kasukon;
            wB_Kasukon = wbKasukon;
            String param = "uniqueID=" + UniqueID + "&ReqScreenID=" + REQ_SCREEN_ID2;

            SendForm(REFRESH_KASUKON_URL, param);
        }

        #region === 認証先自動判別（仕様書：25. 050 PLUS認証先自動判別）

        /// <summary>
        /// The callback and action are recorded before SendForm. If SendForm drops the call because
        /// another request is in flight, curAction_ is put back, but onSearchAddressResult_ stays
        /// replaced by this call's callback.
        /// </summary>
        public void SearchAddress(OnsiteKasukonMessageParser.SearchAddressRequest request, OnSearchAddress onResult)
        {
            Log.Trace("\r\n>>>>>>>>>>>>>>>>>>> " + System.Reflection.MethodBase.GetCurrentMethod().Name + " >>>>>>>>>>>>>>>>>>>\r\n");

            onSearchAddressResult_ = onResult;
            curAction_ = OnsiteKasukonAction.SearchAddress;

            // The request object itself is modified, so the caller sees the cached distingId
            // written into it. The value is empty until a DisplayInitializeForm or
            // LoginManagementMenu response has set it.
            request.distingId = distingId;

            String strParam = request.ToUrlEncodedString();

            SendForm(SEARCH_ADDRESS_URL, strParam);
        }

        #endregion

        #region === ログイン認証（仕様書：27. 050 PLUS電話番号認証）

        /// <summary>
        /// Uses the same sequence as SearchAddress. For this action, onErrorResult_ shows no dialog
        /// on cancel or timeout, but the callback still receives the code.
        /// </summary>
        public void AuthenticateTelNumber(OnsiteKasukonMessageParser.AuthenticateTelNumberRequest request, OnAuthenticateTelNumber onResult)
        {
            Log.Trace("\r\n>>>>>>>>>>>>>>>>>>> " + System.Reflection.MethodBase.GetCurrentMethod().Name + " >>>>>>>>>>>>>>>>>>>\r\n");

            onAuthenticateTelNumberResult_ = onResult;
            curAction_ = OnsiteKasukonAction.AuthenticateTelNumber;

            request.distingId = distingId;

            String strParam = request.ToUrlEncodedString();

            SendForm(AUTHENTICATE_TEL_NUMBER_URL, strParam);
        }

        #endregion

        #region === ユーザー情報の初期化（仕様書：28. 050 PLUS初期化画面の生成）

        /// <summary>
        /// This request is sent as the caller built it, without the cached distingId. Its response
        /// then overwrites distingId for later calls.
        /// </summary>
        public void DisplayInitializeForm(OnsiteKasukonMessageParser.DisplayInitializeFormRequest request, OnDisplayInitializeForm onResult)
        {
            Log.Trace("\r\n>>>>>>>>>>>>>>>>>>> " + System.Reflection.MethodBase.GetCurrentMethod().Name + " >>>>>>>>>>>>>>>>>>>\r\n");

            onDisplayInitializeFormResult_ = onResult;
            curAction_ = OnsiteKasukonAction.DisplayInitializeForm;

            String strParam = request.ToUrlEncodedString();

            SendForm(DISPLAY_INITIALIZE_FORM_URL, strParam);
        }

        #endregion

        #region === ユーザー情報の初期化（仕様書：29. 050 PLUS初期化実行）

        /// <summary>
        /// The request carries whatever distingId the last DisplayInitializeForm or
        /// LoginManagementMenu response supplied.
        /// </summary>
        public void Initialize(OnsiteKasukonMessageParser.InitializeRequest request, OnInitialize onResult)
        {
            Log.Trace("\r\n>>>>>>>>>>>>>>>>>>> " + System.Reflection.MethodBase.GetCurrentMethod().Name + " >>>>>>>>>>>>>>>>>>>\r\n");

            onInitializeResult_ = onResult;
            curAction_ = OnsiteKasukonAction.Initialize;

            request.distingId = distingId;

            String strParam = request.ToUrlEncodedString();

            SendForm(INITIALIZE_URL, strParam);
        }

        #endregion

        #region === 本パスワード入力（仕様書：30. 050 PLUS本パスワード再設定の要求）

        /// <summary>
        /// Here distingId comes from the AUTHENTICATION_ID setting, read into a buffer with a
        /// capacity of 16. When the setting is empty, the request keeps the distingId the caller
        /// put in it, not the cached field.
        /// </summary>
        public void IssueRealPassword(OnsiteKasukonMessageParser.IssueRealPasswordRequest request, OnIssueRealPassword onResult)
        {
            Log.Trace("\r\n>>>>>>>>>>>>>>>>>>> " + System.Reflection.MethodBase.GetCurrentMethod().Name + " >>>>>>>>>>>>>>>>>>>\r\n");

            onIssueRealPasswordResult_ = onResult;
            curAction_ = OnsiteKasukonAction.IssueRealPassword;

            // This local StringBuilder hides the UniqueID field inside this method, so the field
            // is not touched here.
            StringBuilder UniqueID = new StringBuilder(16);
            DataCommon.getInstance().ConfigGetValue(LogArchive.SettingKeys.AUTHENTICATION_ID, UniqueID, UniqueID.Capacity);
            if (UniqueID.ToString() != "")
            {
                request.distingId = UniqueID.ToString();
            }
            String strParam = request.ToUrlEncodedString();

            SendForm(ISSUE_REAL_PASSWORD_URL, strParam);
        }

        #endregion

        #region === 仮パスワード入力（仕様書：31. 050 PLUS仮パスワード再設定の要求）

        /// <summary>
        /// originalScreen is saved before sending because ParseIssueTemporaryPasswordResponse
        /// passes it to Parse. distingId comes from the AUTHENTICATION_ID setting, as in
        /// IssueRealPassword.
        /// </summary>
        public void IssueTemporaryPassword(OnsiteKasukonMessageParser.IssueTemporaryPasswordRequest request, OnIssueTemporaryPassword onResult)
        {
            Log.Trace("\r\n>>>>>>>>>>>>>>>>>>> " + System.Reflection.MethodBase.GetCurrentMethod().Name + " >>>>>>>>>>>>>>>>>>>\r\n");

            onIssueTemporaryPasswordResult_ = onResult;
            orgvalScreen_ = request.originalScreen;
            curAction_ = OnsiteKasukonAction.IssueTemporaryPassword;

            StringBuilder UniqueID = new StringBuilder(16);
            DataCommon.getInstance().ConfigGetValue(LogArchive.SettingKeys.AUTHENTICATION_ID, UniqueID, UniqueID.Capacity);
            if (UniqueID.ToString() != "")
            {
                request.distingId = UniqueID.ToString();
            }
            String strParam = request.ToUrlEncodedString();

            SendForm(ISSUE_TEMPORARY_PASSWORD_URL, strParam);
        }

        #endregion

        #region === ログイン管理メニューの生成（仕様書：32. 050 PLUSログイン管理メニューの生成）
        /// <summary>
        /// The response to this call is where UniqueID (from the first cookie) and distingId are
        /// refreshed. The shared cookie container goes with it, so the session cookie it receives
        /// is sent to the later paths SendForm lists.
        /// </summary>
        public void LoginManagementMenu(OnsiteKasukonMessageParser.LoginManagementMenuRequest request, OnLoginManagementMenu onResult)
        {
            Log.Trace("\r\n>>>>>>>>>>>>>>>>>>> " + System.Reflection.MethodBase.GetCurrentMethod().Name + " >>>>>>>>>>>>>>>>>>>\r\n");

            onLoginManagementMenuResult_ = onResult;
            orgvalScreen_ = request.originalScreen;
            curAction_ = OnsiteKasukonAction.LoginManagementMenu;

            StringBuilder UniqueID = new StringBuilder(16);
            DataCommon.getInstance().ConfigGetValue(LogArchive.SettingKeys.AUTHENTICATION_ID, UniqueID, UniqueID.Capacity);
            if (UniqueID.ToString() != "")
            {
                request.distingId = UniqueID.ToString();
            }
            String strParam = request.ToUrlEncodedString();

            SendForm(LOGIN_MANAGEMENT_MENU_URL, strParam);
        }

        #endregion

        #region === ユーザー情報の再設定（ログイン管理メニュー）（仕様書：38. 050 PLUSユーザー情報の再設定）

        /// <summary>
        /// Like the other operations after login, this sends the cached distingId and the shared
        /// cookie container.
        /// </summary>
        public void UpdateUserInfo(OnsiteKasukonMessageParser.UpdateUserInfoRequest request, OnUpdateUserInfo onResult)
        {
            Log.Trace("\r\n>>>>>>>>>>>>>>>>>>> " + System.Reflection.MethodBase.GetCurrentMethod().Name + " >>>>>>>>>>>>>>>>>>>\r\n");

            onUpdateUserInfoResult_ = onResult;
            curAction_ = OnsiteKasukonAction.UpdateUserInfo;

            request.distingId = distingId;

            String strParam = request.ToUrlEncodedString();

            SendForm(UPDATE_USER_INFO_URL, strParam);
        }

        #endregion

        #region === 認証情報の再設定（ログイン管理メニュー）（仕様書：36. 050 PLUS認証情報の再設定）

        /// <summary>
        /// Follows the same sequence as UpdateUserInfo.
        /// </summary>
        public void UpdateAuthenticationInfo(OnsiteKasukonMessageParser.UpdateAuthentiacationInfoRequest request, OnUpdateAuthenticationInfo onResult)
        {
            Log.Trace("\r\n>>>>>>>>>>>>>>>>>>> " + System.Reflection.MethodBase.GetCurrentMethod().Name + " >>>>>>>>>>>>>>>>>>>\r\n");

            onUpdateAuthenticationInfoResult_ = onResult;
            curAction_ = OnsiteKasukonAction.UpdateAuthenticationInfo;

            request.distingId = distingId;

            String strParam = request.ToUrlEncodedString();

            SendForm(UPDATE_AUTHENTICATION_INFO_URL, strParam);
        }

        #endregion

        #region === クレジット情報の再設定（ログイン管理メニュー）（仕様書：37. 050 PLUSクレジット情報の再設定）

        /// <summary>
        /// Follows the same sequence as UpdateUserInfo.
        /// </summary>
        public void UpdateCreditCardInfo(OnsiteKasukonMessageParser.UpdateCreditCardInfoRequest request, OnUpdateCreditCardInfo onResult)
        {
            Log.Trace("\r\n>>>>>>>>>>>>>>>>>>> " + System.Reflection.MethodBase.GetCurrentMethod().Name + " >>>>>>>>>>>>>>>>>>>\r\n");

            onUpdateCreditCardInfoResult_ = onResult;
            curAction_ = OnsiteKasukonAction.UpdateCreditCardInfo;

            request.distingId = distingId;

            String strParam = request.ToUrlEncodedString();

            SendForm(UPDATE_CREDIT_CARD_INFO_URL, strParam);
        }

        #endregion

        #region === 請求情報の参照（ログイン管理メニュー）（仕様書：35. 050 PLUS請求情報の参照）

        /// <summary>
        /// Follows the same sequence as UpdateUserInfo.
        /// </summary>
        public void DisplayBillingInfo(OnsiteKasukonMessageParser.DisplayBillingInfoRequest request, OnDisplayBillingInfo onResult)
        {
            Log.Trace("\r\n>>>>>>>>>>>>>>>>>>> " + System.Reflection.MethodBase.GetCurrentMethod().Name + " >>>>>>>>>>>>>>>>>>>\r\n");

            onDisplayBillingInfoResult_ = onResult;
            curAction_ = OnsiteKasukonAction.DisplayBillingInfo;

            request.distingId = distingId;

            String strParam = request.ToUrlEncodedString();

            SendForm(DISPLAY_BILLING_INFO_URL, strParam);
        }

        #endregion

        #region === サービスの解約（仕様書：34. 050 PLUSサービスの解約）

        /// <summary>
        /// Follows the same sequence as UpdateUserInfo.
        /// </summary>
        public void CancelContract(OnsiteKasukonMessageParser.CancelContractRequest request, OnCancelContract onResult)
        {
            Log.Trace("\r\n>>>>>>>>>>>>>>>>>>> " + System.Reflection.MethodBase.GetCurrentMethod().Name + " >>>>>>>>>>>>>>>>>>>\r\n");

            onCancelContractResult_ = onResult;
            curAction_ = OnsiteKasukonAction.CancelContract;

            request.distingId = distingId;

            String strParam = request.ToUrlEncodedString();

            SendForm(CANCEL_CONTRACT_URL, strParam);
        }

        #endregion

		#region === 認証状態確認（仕様書：33. 050 PLUS認証状態確認）

        /// <summary>
        /// This path is not in SendForm's cookie list, so no cookies go with this request.
        /// </summary>
        public void ConfirmAuthenticationStatus(OnsiteKasukonMessageParser.ConfirmAuthenticationStatusRequest request, OnConfirmAuthenticationStatus onResult)
        {
            Log.Trace("\r\n>>>>>>>>>>>>>>>>>>> " + System.Reflection.MethodBase.GetCurrentMethod().Name + " >>>>>>>>>>>>>>>>>>>\r\n");

            onConfirmAuthenticationStatusResult_ = onResult;
            curAction_ = OnsiteKasukonAction.ConfirmAuthenticationStatus;

            request.distingId = distingId;

            String strParam = request.ToUrlEncodedString();

            SendForm(CONFIRM_AUTHENTICATION_STATE_URL, strParam);
        }
		
        #endregion

        #region === ユーザーの状態を確認 （仕様書：32. 050 PLUSユーザーの状態を確認）

        /// <summary>
        /// The request and its timing are stored before sending, so ResumeSendingConfirmStatus can
        /// send the same request again later. The timing value also tells the parser which case the
        /// reply belongs to.
        /// </summary>
        public void ConfirmUserStatus(OnsiteKasukonMessageParser.ConfirmUserStatusRequest request, OnConfirmUserStatus onResult)
        {
            Log.Trace("\r\n>>>>>>>>>>>>>>>>>>> " + System.Reflection.MethodBase.GetCurrentMethod().Name + " >>>>>>>>>>>>>>>>>>>\r\n");
            confirmUserStatusRequest_ = request;
            onConfirmUserStatusResult_ = onResult;
            confirmUserStatusRequestTiming_ = request.timing;

            curAction_ = OnsiteKasukonAction.ConfirmUserStatus;
            StringBuilder UniqueID = new StringBuilder(16);
            DataCommon.getInstance().ConfigGetValue(LogArchive.SettingKeys.AUTHENTICATION_ID, UniqueID, UniqueID.Capacity);
            if (UniqueID.ToString() != "")
            {
                request.distingId = UniqueID.ToString();
            }
            String strParam = request.ToUrlEncodedString();

            SendForm(CONFIRM_USER_STATE_URL, strParam);
        }

        #endregion
		

        /// <summary>
        /// This only sets a flag. It neither cancels a request in flight nor stops
        /// ConfirmUserStatus from being called directly.
        /// </summary>
        public void PauseSendingConfirmStatus()
        {
            isPausing_ = true;
        }

        /// <summary>
        /// Sends the stored request again with the stored callback only if a pause is pending.
        /// ConfirmUserStatus must have run at least once before the pause, because the stored
        /// request is used as is. The flag is cleared after the send has been started.
        /// </summary>
        public void ResumeSendingConfirmStatus()
        {
            if (isPausing_)
            {
                ConfirmUserStatus(confirmUserStatusRequest_, onConfirmUserStatusResult_);
                isPausing_ = false;
            }
        }

        #region === わくわくかすこんチェック (仕様書：53.バージョンチェック)
        /// <summary>
        /// This is a blocking GET on the caller's thread. It does not use the timer, cookies, user
        /// agent or isRequesting_. It fills the caller's result object in place with the version
        /// and openurl attributes of /infopritafen/update. Any exception is logged and thrown again
        /// to the caller.
        /// </summary>
        public void CheckVersion(OnsiteKasukonMessageParser.CheckVersionResponse result)
        {
            Log.Trace("\r\n>>>>>>>>>>>>>>>>>>> " + System.Reflection.MethodBase.GetCurrentMethod().Name + " >>>>>>>>>>>>>>>>>>>\r\n");
            try
            {
                string strVerifyURL = ""; // Web-API URL
                if (MainForm.strVersionCheckUrl != null && MainForm.strVersionCheckUrl != "")
                {
                    strVerifyURL = MainForm.strVersionCheckUrl;
                }
                else
                {
                    strVerifyURL = VERSION_CHECK_URL;
                }
                HttpWebRequest webreq = (HttpWebRequest)WebRequest.Create(strVerifyURL);       //リクエストを作成

                HttpWebResponse webres = (HttpWebResponse)webreq.GetResponse();               //レスポンスを受け取る
                Stream resSt = webres.GetResponseStream();                  //レスポンス用のストリームを取得

                StreamReader sr = new StreamReader(resSt, Encoding.UTF8);    //第2引数で文字コードを適宜指定

                string strXML = sr.ReadToEnd();

                OnsiteKasukonMessageParser.XMLParser xresp = new OnsiteKasukonMessageParser.XMLParser();
                xresp.loadXml(strXML);


                // バージョン文字列取得
                string strVersion;
                xresp.getAttributeFromXPathWithName("/infopritafen/update", "version", out strVersion, true);
                // ダウンロード先のURL取得
                string strDownloadURL;
                xresp.getAttributeFromXPathWithName("/infopritafen/update", "openurl", out strDownloadURL, true);

                result.strVersion = strVersion;
                result.strDownloadURL = strDownloadURL;

                // Both the response and the reader are closed only on the success path.
                webres.Close();
                sr.Close();
            }
            catch(Exception e)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + " - Failed with exception: " + e.Message);
                throw e;
            }
        }
        #endregion

        /// <summary>
        /// A certificate is accepted only when there are no SSL policy errors. A rejected
        /// certificate makes the request fail with TrustFailure, which GetOnsiteKasukonErrorCode
        /// maps to -14.
        /// </summary>
        private bool CheckServerValidationResult(Object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Posts the form bytes through the WebBrowser with an explicit form content type. If
        /// Navigate throws, -6 is reported through onErrorResult_, which, with curAction_ set to
        /// Kasukon, then sets empty document text through ParseKasukonResponse.
        /// </summary>
        private void Navigate(Uri url, byte[] postData)
        {
            // HTTP POST

            try
            {
                wB_Kasukon.Navigate(url, "", postData, "Content-Type: application/x-www-form-urlencoded" + Environment.NewLine);
            }
            catch (Exception e)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + " - WebBrowser.Navigate to " + url.ToString() + " failed: " + e.Message);
                onErrorResult_(ONSITE_KASUKON_RESULT_START_WEB_BROWSER_FAILED, false);
            }
        }


        void DocumentCompletedEventHandler(Object sender, WebBrowserDocumentCompletedEventArgs e)
        {
        }

        /// <summary>
        /// This runs on a thread-pool thread once the 100 seconds are up. It marks the timeout
        /// under the lock before aborting, so when the aborted request's End call fails with
        /// RequestCanceled (-16), EndRequestWithError sees the flag and reports -13 instead.
        /// </summary>
        private void RequestTimeoutCallback(Object state)
        {
            if (requestTimer_ != null)
            {
                requestTimer_.Dispose();
                requestTimer_ = null;
            }

            HttpWebRequest request = state as HttpWebRequest;

            if (request != null)
            {
                lock (requestLock_)
                {
                    isTimedOut_ = true;
                }
                request.Abort();
            }
        }

        private void SendForm(string url, string param)
        {
            // isHttpError is only set when a WebException carries ProtocolError. onErrorResult_
            // then treats result as an HTTP status.
            int result = ONSITE_KASUKON_RESULT_SUCCESS;
            bool isHttpError = false;

            // The busy check and the claim happen under one lock, so two threads cannot both start
            // a request on the same instance.
            lock (requestLock_)
            {
                if (isRequesting_)
                {
                    Log.Debug(System.Reflection.MethodBase.GetCurrentMethod().Name + " - Current request is in progress --> Skip request");
                    // A second call made while a request is in flight is dropped silently. Its
                    // callback is never invoked, and curAction_, already overwritten by the
                    // caller, is set back to the action of the request in flight.
                    curAction_ = requestAction_;
                    return;
                }

                // Browser posts neither mark the instance busy nor change requestAction_, because
                // they never reach the response callback that would clear the flag.
                if (url != REFRESH_KASUKON_URL)
                {
                    isRequesting_ = true;
                    isTimedOut_ = false;
                    requestAction_ = curAction_;
                }
            }

            // This check comes after the busy flag is set, so the error path through
            // EndRequestWithError clears the flag again.
            if (!NetworkInterface.GetIsNetworkAvailable())
            {
                EndRequestWithError(ONSITE_KASUKON_RESULT_NO_NETWORK_AVAILABLE, isHttpError);
                return;
            }

            targetUrl_ = null;

            // Example: with the default bases, REFRESH_KASUKON_URL resolves against kasukonURL_,
            // and SEARCH_ADDRESS_URL becomes onsiteURL_ followed by
            // "/sFMCWeb/other/SearchAddr.aspx".
            if (url == REFRESH_KASUKON_URL)
            {
                targetUrl_ = kasukonURL_ + url;
            }
            else
            {
                targetUrl_ = onsiteURL_ + url;
            }

            // The browser branch returns here, so none of the HttpWebRequest setup, the timer or
            // the asynchronous callbacks apply to it.
            if (url == REFRESH_KASUKON_URL)
            {
                byte[] postData = null;

                try
                {
                    postData = Encoding.UTF8.GetBytes(param);
                }
                catch (Exception e)
                {
                    Log.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + " - Encoding.UTF8.GetBytes failed: " + e.Message);
                    EndRequestWithError(ONSITE_KASUKON_RESULT_INVALID_PARAM, isHttpError);
                    return;
                }

                Log.Debug(System.Reflection.MethodBase.GetCurrentMethod().Name + " - Request URL: \r\n\t" + targetUrl_);
                Navigate(new Uri(targetUrl_), postData);
                return;
            }

            try
            {
                req = (HttpWebRequest)WebRequest.Create(targetUrl_);
            }
            catch (Exception e)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + " - WebRequest.Create failed: " + e.Message);
                Type exType = e.GetType();

                // The exception type is compared exactly, so a subclass of these types falls
                // through to -5 rather than matching.
                if ((exType == typeof(ArgumentNullException)) || (exType == typeof(UriFormatException)))
                {
                    result = ONSITE_KASUKON_RESULT_INVALID_URL;
                }
                else if (exType == typeof(NotSupportedException))
                {
                    result = ONSITE_KASUKON_RESULT_INVALID_URL;
                }
                else if (exType == typeof(System.Security.SecurityException))
                {
                    result = ONSITE_KASUKON_RESULT_NO_SECURITY_PERMISSION;
                }
                else
                {
                    result = ONSITE_KASUKON_RESULT_UNEXPECTED_EXCEPTION;
                }

                EndRequestWithError(result, isHttpError);
                return;
            }

            // Only these paths share the cookie container. Requests to the other paths carry no
            // cookies, and cookies set in their replies are not stored.
            if (url == LOGIN_MANAGEMENT_MENU_URL || url == UPDATE_USER_INFO_URL || url == UPDATE_AUTHENTICATION_INFO_URL
                || url == UPDATE_CREDIT_CARD_INFO_URL || url == REFRESH_KASUKON_URL || url == SEARCH_ADDRESS_URL
                || url == DISPLAY_BILLING_INFO_URL || url == CANCEL_CONTRACT_URL)
            {
                req.CookieContainer = myCookie;
            }

            req.Method = "POST";
            req.UserAgent = HTTP_USER_AGENT;
            req.ContentType = "application/x-www-form-urlencoded";

            byte[] bytes = null;

            try
            {
                bytes = Encoding.UTF8.GetBytes(param);
            }
            catch (Exception e)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + " - Encoding.UTF8.GetBytes failed: " + e.Message);
                EndRequestWithError(ONSITE_KASUKON_RESULT_INVALID_PARAM, isHttpError);
                return;
            }

            // The content length is the UTF-8 byte count, not the character count. For example,
            // "a=é" is 3 characters but 4 bytes.
            req.ContentLength = bytes.Length;

            // The synchronous branch only logs the reply and returns. It leaves isRequesting_ set,
            // starts no timer and invokes no callback.
            if (isSynchronous_)
            {
                Stream reqStream = req.GetRequestStream();
                reqStream.Write(bytes, 0, bytes.Length);
                reqStream.Close();

                res = (HttpWebResponse)req.GetResponse();
                Encoding enc = Encoding.GetEncoding(res.CharacterSet);
                Stream resStream = res.GetResponseStream();
                StreamReader sr = new StreamReader(resStream, enc);
                string content = sr.ReadToEnd();
                resStream.Close();

                Log.Debug(req.RequestUri);
                Log.Debug(req.Headers);
                Log.Debug(res.Headers);
                Log.Debug(content);

                res.Close();
                return;
            }

            // Any leftover timer is disposed before a new one starts, so only one timeout is
            // pending per instance.
            if (requestTimer_ != null)
            {
                requestTimer_.Dispose();
                requestTimer_ = null;
            }

            // The timer's state object is this exact request, so the timeout callback aborts the
            // request it was started for even if req is later reassigned.
            requestTimer_ = new System.Threading.Timer(new TimerCallback(RequestTimeoutCallback), req, REQUEST_TIMEOUT, Timeout.Infinite);

            // Started from the thread pool: a request sent from the UI thread while the previous
            // response's callback waits in Invoke would otherwise block on Mono until the timeout.
            HttpWebRequest request = req;
            ThreadPool.QueueUserWorkItem(delegate
            {
            try
            {
                // The body bytes travel as the asynchronous state and are written in
                // KasukonWebRequestCallback once the request stream is available.
                request.BeginGetRequestStream(new AsyncCallback(KasukonWebRequestCallback), bytes);
            }
            catch (Exception e)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + " - HttpWebRequest.BeginGetRequestStream - " + e.Message);
                Type exType = e.GetType();

                // Errors thrown here run on the thread-pool thread, so EndRequestWithError and the
                // error dialog path start from there.
                if (exType == typeof(WebException))
                {
                    result = GetOnsiteKasukonErrorCode(e);

                    if (((WebException)e).Status == WebExceptionStatus.ProtocolError)
                    {
                        isHttpError = true;
                    }
                }
                else if (exType == typeof(ProtocolViolationException))
                {
                    result = ONSITE_KASUKON_RESULT_INVALID_PARAM;
                }
                else if ((exType == typeof(InvalidOperationException)) || (exType == typeof(ObjectDisposedException)))
                {
                    result = ONSITE_KASUKON_RESULT_INVALID_STATE;
                }
                else if (exType == typeof(NotSupportedException))
                {
                    result = ONSITE_KASUKON_RESULT_NOT_SUPPORTED;
                }
                else
                {
                    result = ONSITE_KASUKON_RESULT_UNEXPECTED_EXCEPTION;
                }

                EndRequestWithError(result, isHttpError);
            }
            });
        }

        /// <summary>
        /// The timer is disposed before the flag is cleared, so a timeout can no longer fire for
        /// this request. If the timeout had already fired, any result is replaced with -13 and
        /// treated as a non-HTTP error; for example, an abort's -16 becomes -13.
        /// </summary>
        private void EndRequestWithError(int result, bool isHttpError)
        {
            if (requestTimer_ != null)
            {
                requestTimer_.Dispose();
                requestTimer_ = null;
            }

            lock (requestLock_)
            {
                isRequesting_ = false;

                if (isTimedOut_)
                {
                    isTimedOut_ = false;
                    result = ONSITE_KASUKON_RESULT_REQUEST_TIMEOUT;
                    isHttpError = false;
                }
            }

            onErrorResult_(result, isHttpError);
        }

        /// <summary>
        /// Runs on a thread-pool I/O thread. It reads req from the field rather than from ar, which
        /// holds because only one request per instance is in flight.
        /// </summary>
        void KasukonWebRequestCallback(IAsyncResult ar)
        {
            int result = ONSITE_KASUKON_RESULT_SUCCESS;
            bool isHttpError = false;

            byte[] postData = (byte[])ar.AsyncState;
            Stream reqStream = null;

            try
            {
                // When the timer or Cancel has aborted the request, this throws a WebException
                // with RequestCanceled.
                reqStream = req.EndGetRequestStream(ar);
            }
            catch (Exception e)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + " - HttpWebRequest.EndGetRequestStream - " + e.Message);
                Type exType = e.GetType();

                if (exType == typeof(WebException))
                {
                    result = GetOnsiteKasukonErrorCode(e);

                    if (((WebException)e).Status == WebExceptionStatus.ProtocolError)
                    {
                        isHttpError = true;
                    }
                }
                else if (exType == typeof(System.IO.IOException))
                {
                    result = ONSITE_KASUKON_RESULT_ESTABLISH_HTTP_CONNECTION_FAILED;
                }
                else if (exType == typeof(InvalidOperationException))
                {
                    result = ONSITE_KASUKON_RESULT_INVALID_STATE;
                }
                else if ((exType == typeof(ArgumentNullException)) || (exType == typeof(ArgumentException)))
                {
                    result = ONSITE_KASUKON_RESULT_INVALID_PARAM;
                }
                else
                {
                    result = ONSITE_KASUKON_RESULT_UNEXPECTED_EXCEPTION;
                }

                EndRequestWithError(result, isHttpError);
                return;
            }

            try
            {
                // The whole body is written and the stream closed before BeginGetResponse, because
                // HttpWebRequest sends the body only once the request stream is complete.
                reqStream.Write(postData, 0, postData.Length);
                reqStream.Close();
            }
            catch (Exception e)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + " - Stream.Write - " + e.Message);
                reqStream.Close();
                EndRequestWithError(ONSITE_KASUKON_RESULT_ESTABLISH_HTTP_CONNECTION_FAILED, isHttpError);
                return;
            }

            try
            {
                // No state is passed along; the response callback reads req and res from the
                // fields.
                req.BeginGetResponse(new AsyncCallback(KasukonWebResponseCallback), null);
            }
            catch (Exception e)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + " - HttpWebRequest.BeginGetResponse - " + e.Message);
                Type exType = e.GetType();

                if (exType == typeof(WebException))
                {
                    result = GetOnsiteKasukonErrorCode(e);

                    if (((WebException)e).Status == WebExceptionStatus.ProtocolError)
                    {
                        isHttpError = true;
                    }
                }
                else if (exType == typeof(InvalidOperationException))
                {
                    result = ONSITE_KASUKON_RESULT_INVALID_STATE;
                }
                else if (exType == typeof(ProtocolViolationException))
                {
                    result = ONSITE_KASUKON_RESULT_INVALID_PARAM;
                }
                else
                {
                    result = ONSITE_KASUKON_RESULT_UNEXPECTED_EXCEPTION;
                }

                reqStream.Close();
                EndRequestWithError(result, isHttpError);
            }
        }

        /// <summary>
        /// Runs on an I/O thread. From here the Parse methods and the result callbacks run on this
        /// thread, not on the UI thread; only the error dialog is marshalled to the main form.
        /// </summary>
        void KasukonWebResponseCallback(IAsyncResult ar)
        {
            int result = ONSITE_KASUKON_RESULT_SUCCESS;
            bool isHttpError = false;
            Stream resStream = null;
            StreamReader sr = null;

            try
            {
                // A 4xx or 5xx status normally throws here as a WebException with ProtocolError.
                // GetOnsiteKasukonErrorCode then returns the status code itself, for example 500.
                res = (HttpWebResponse)req.EndGetResponse(ar);
            }
            catch (Exception e)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + " - HttpWebRequest.EndGetResponse - " + e.Message);
                Type exType = e.GetType();

                if (exType == typeof(WebException))
                {
                    result = GetOnsiteKasukonErrorCode(e);

                    if (((WebException)e).Status == WebExceptionStatus.ProtocolError)
                    {
                        isHttpError = true;
                    }
                }
                else if (exType == typeof(InvalidOperationException))
                {
                    result = ONSITE_KASUKON_RESULT_INVALID_STATE;
                }
                else if ((exType == typeof(ArgumentNullException)) || (exType == typeof(ArgumentException)))
                {
                    result = ONSITE_KASUKON_RESULT_INVALID_PARAM;
                }
                else
                {
                    result = ONSITE_KASUKON_RESULT_UNEXPECTED_EXCEPTION;
                }

                // resStream is still null at this point, so only res is closed, if set.
                AbortResponse(resStream, result, isHttpError);
                return;
            }

            // For a non-200 status that didn't throw, the raw status code is reported as an HTTP
            // error.
            if (res.StatusCode != HttpStatusCode.OK)
            {
                AbortResponse(resStream, (int) res.StatusCode, true);
                return;
            }

            Encoding enc = null;

            try
            {
                // CharacterSet comes from the response headers. A charset name that is not
                // recognised throws ArgumentException and is reported as -7.
                enc = System.Text.Encoding.GetEncoding(res.CharacterSet);
            }
            catch (ArgumentException e)
            {
                Log.AplExLog(System.Reflection.MethodBase.GetCurrentMethod().Name, e);
                AbortResponse(resStream, ONSITE_KASUKON_RESULT_INVALID_PARAM, isHttpError);
                return;
            }

            try
            {
                resStream = res.GetResponseStream();
            }
            catch (System.Net.ProtocolViolationException e)
            {
                Log.AplExLog(System.Reflection.MethodBase.GetCurrentMethod().Name, e);
                AbortResponse(resStream, ONSITE_KASUKON_RESULT_ESTABLISH_HTTP_CONNECTION_FAILED, isHttpError);
                return;
            }
            catch (System.ObjectDisposedException e)
            {
                Log.AplExLog(System.Reflection.MethodBase.GetCurrentMethod().Name, e);
                AbortResponse(resStream, ONSITE_KASUKON_RESULT_INVALID_STATE, isHttpError);
                return;
            }

            try
            {
                sr = new StreamReader(resStream, enc);
            }
            catch (Exception e)
            {
                Log.AplExLog(System.Reflection.MethodBase.GetCurrentMethod().Name, e);
                AbortResponse(resStream, ONSITE_KASUKON_RESULT_INVALID_PARAM, isHttpError);
                return;
            }

            string content = null;

            try
            {
                content = sr.ReadToEnd();
            }
            catch (System.IO.IOException e)
            {
                Log.AplExLog(System.Reflection.MethodBase.GetCurrentMethod().Name, e);
                AbortResponse(resStream, ONSITE_KASUKON_RESULT_ESTABLISH_HTTP_CONNECTION_FAILED, isHttpError);
                return;
            }
            catch(OutOfMemoryException e)
            {
                Log.AplExLog(System.Reflection.MethodBase.GetCurrentMethod().Name, e);
                AbortResponse(resStream, ONSITE_KASUKON_RESULT_UNEXPECTED_EXCEPTION, isHttpError);
                return;
            }

            // The timer stays active until the body has been read, so a slow body can still be
            // aborted and reported as -13.
            if (requestTimer_ != null)
            {
                requestTimer_.Dispose();
                requestTimer_ = null;
            }

            resStream.Close();

            Log.Debug("\r\n|-------------------- REQUEST --------------------|\r\n");
            Log.Debug(req.RequestUri);
            Log.Debug(req.Headers);
            Log.Debug("\r\n|-------------------------------------------------|\r\n");
            Log.Debug("|-------------------- RESPONSE  --------------------|\r\n");
            Log.Debug("Status: " + (int) res.StatusCode + " " + res.StatusDescription);
            Log.Debug(res.Headers);
            Log.Debug("\r\n|-------------------------------------------------|\r\n");

            res.Close();

            // The busy flag is cleared before the result callback runs, so the callback can start
            // the next request on this instance without being dropped.
            lock (requestLock_)
            {
                isRequesting_ = false;
            }

            // The action is read here, after the response, so it is whatever curAction_ holds now.
            // SendForm keeps it stable by restoring it whenever another call is dropped.
            switch (curAction_)
            {
                default:
                    break;

                case OnsiteKasukonAction.Kasukon:
                    ParseKasukonResponse(content);
                    break;

                case OnsiteKasukonAction.SearchAddress:
                    if (onSearchAddressResult_ != null)
                    {
                        ParseSearchAddressResponse(content);
                    }
                    break;

                case OnsiteKasukonAction.AuthenticateTelNumber:
                    if (onAuthenticateTelNumberResult_ != null)
                    {
                        ParseAuthenticateTelNumberResponse(content);
                    }
                    break;

                case OnsiteKasukonAction.DisplayInitializeForm:
                    if (onDisplayInitializeFormResult_ != null)
                    {
                        ParseDisplayInitializeFormResponse(content);
                    }
                    break;

                case OnsiteKasukonAction.IssueRealPassword:
                    if (onIssueRealPasswordResult_ != null)
                    {
                        ParseIssueRealPasswordResponse(content);
                    }
                    break;

                case OnsiteKasukonAction.IssueTemporaryPassword:
                    if (onIssueTemporaryPasswordResult_ != null)
                    {
                        ParseIssueTemporaryPasswordResponse(content);
                    }
                    break;

                case OnsiteKasukonAction.Initialize:
                    if (onInitializeResult_ != null)
                    {
                        ParseInitializeResponse(content);
                    }
                    break;

                case OnsiteKasukonAction.LoginManagementMenu:
                    if (onLoginManagementMenuResult_ != null)
                    {
                        ParseLoginManagementMenuResponse(content);
                    }
                    break;

                case OnsiteKasukonAction.UpdateUserInfo:
                    if (onUpdateUserInfoResult_ != null)
                    {
                        ParseUpdateUserInfoResponse(content);
                    }
                    break;

                case OnsiteKasukonAction.UpdateAuthenticationInfo:
                    if (onUpdateAuthenticationInfoResult_ != null)
                    {
                        ParseUpdateAuthenticationInfoResponse(content);
                    }
                    break;

				case OnsiteKasukonAction.UpdateCreditCardInfo:
                    if (onUpdateCreditCardInfoResult_ != null)
                    {
                        ParseUpdateCreditCardInfoResponse(content);
                    }
                    break;

                case OnsiteKasukonAction.DisplayBillingInfo:
                    if (onDisplayBillingInfoResult_ != null)
                    {
                        ParseDisplayBillingInfoResponse(content);
                    }
                    break;
 
				case OnsiteKasukonAction.CancelContract:
                    if (onCancelContractResult_ != null)
                    {
                        ParseCancelContractResponse(content);
                    }
                    break;

                case OnsiteKasukonAction.ConfirmAuthenticationStatus:
                    if (onConfirmAuthenticationStatusResult_ != null)
                    {
                        ParseConfirmAuthenticationStatusResponse(content);
                    }
                    break;

                case OnsiteKasukonAction.ConfirmUserStatus:
                    if (onConfirmUserStatusResult_ != null)
                    {
                        ParseConfirmUserStatusResponse(content);
                    }
                    break;
            }
        }

        /// <summary>
        /// Closes whichever of the stream and the response exist, then reports the result through
        /// EndRequestWithError.
        /// </summary>
        private void AbortResponse(Stream resStream, int result, bool isHttpError)
        {
            if (resStream != null)
            {
                resStream.Close();
            }

            if (res != null)
            {
                res.Close();
            }

            EndRequestWithError(result, isHttpError);
        }

        /// <summary>
        /// The parameter must be a WebException; every caller checks the type first, and the cast
        /// would throw otherwise. Statuses without a mapping give -2. When the exception carries a
        /// response, its HTTP status replaces the mapped code, for example ProtocolError with 503
        /// returns 503.
        /// </summary>
        int GetOnsiteKasukonErrorCode(Exception ex)
        {
            int result = ONSITE_KASUKON_RESULT_ESTABLISH_HTTP_CONNECTION_FAILED;

            // limit cast to once
            var webex = (WebException) ex;

            Log.Error(String.Format("{0} WebExceptionStatus  -  [{1}: {2}]",
                System.Reflection.MethodBase.GetCurrentMethod().Name,
                (int)webex.Status,
                webex.Status));


            if(webex.Response != null)
            {

            Log.Error(String.Format("{0} HTTP Response Status code -  [{1}: {2}]",
                System.Reflection.MethodBase.GetCurrentMethod().Name,
                (int)((HttpWebResponse)webex.Response).StatusCode,
                ((HttpWebResponse)webex.Response).StatusCode));
            }

            switch (webex.Status)
            {
                case WebExceptionStatus.NameResolutionFailure:
                    result = ONSITE_KASUKON_RESULT_NAME_RESOLUTION_FAILED;
                    break;

                case WebExceptionStatus.ConnectFailure:
                    result = ONSITE_KASUKON_RESULT_UNREACHABLE;
                    break;

                case WebExceptionStatus.RequestCanceled:
                    result = ONSITE_KASUKON_RESULT_REQUEST_CANCELED;
                    break;

                case WebExceptionStatus.ConnectionClosed:
                    result = ONSITE_KASUKON_RESULT_CONNECTION_CLOSED;
                    break;

                case WebExceptionStatus.TrustFailure:
                    result = ONSITE_KASUKON_RESULT_INVALID_SERVER_CERTIFICATE;
                    break;

                case WebExceptionStatus.SecureChannelFailure:
                    result = ONSITE_KASUKON_RESULT_TLS_CHANNEL_FAILED;
                    break;

                case WebExceptionStatus.Timeout:
                    result = ONSITE_KASUKON_RESULT_REQUEST_TIMEOUT;
                    break;

                default:
                    break;
            }

            // Look at the response status code
            if (webex.Response != null)
            {
                result = (int) ((HttpWebResponse) webex.Response).StatusCode;
            }

            return result;
        }

        /// <summary>
        /// The result parameter is ignored. The HTML, which is null on the error path, goes
        /// straight into the browser.
        /// </summary>
        private void ParseKasukonResponse(string html, int result = 0)
        {
            CreateKasukonDocument(html);
        }

        /// <summary>
        /// On the error path xml is null and result is nonzero, so Parse is skipped and the
        /// callback receives the code. On success, a nonzero return from Parse is reported as -8.
        /// </summary>
        private void ParseSearchAddressResponse(string xml, int result = 0)
        {
            OnsiteKasukonMessageParser.SearchAddressResponse resp = new OnsiteKasukonMessageParser.SearchAddressResponse();

            if ((result == 0) && (resp.Parse(xml) != 0))
            {
                result = ONSITE_KASUKON_RESULT_INVALID_STATE;
            }

            resp.nHTTTErrorCode = result;
            onSearchAddressResult_(resp);
        }

        private void ParseAuthenticateTelNumberResponse(string xml, int result = 0)
        {
            OnsiteKasukonMessageParser.AuthenticateTelNumberResponse resp = new OnsiteKasukonMessageParser.AuthenticateTelNumberResponse();

            if ((result == 0) && (resp.Parse(xml) != 0))
            {
                result = ONSITE_KASUKON_RESULT_INVALID_STATE;
            }

            resp.nHTTTErrorCode = result;
            onAuthenticateTelNumberResult_(resp);
        }

        private void ParseDisplayInitializeFormResponse(string xml, int result = 0)
        {
            OnsiteKasukonMessageParser.DisplayInitializeFormResponse resp = new OnsiteKasukonMessageParser.DisplayInitializeFormResponse();

            if ((result == 0) && (resp.Parse(xml) != 0))
            {
                result = ONSITE_KASUKON_RESULT_INVALID_STATE;
            }

            // distingId is assigned even on the error path, where Parse never ran, so it takes
            // whatever rDistingId a fresh response holds.
            distingId = resp.rDistingId;

            resp.nHTTTErrorCode = result;
            onDisplayInitializeFormResult_(resp);
        }

        private void ParseInitializeResponse(string xml, int result = 0)
        {
            OnsiteKasukonMessageParser.InitializeResponse resp = new OnsiteKasukonMessageParser.InitializeResponse();

            if ((result == 0) && (resp.Parse(xml) != 0))
            {
                result = ONSITE_KASUKON_RESULT_INVALID_STATE;
            }

            resp.nHTTTErrorCode = result;
            onInitializeResult_(resp);
        }

        private void ParseIssueRealPasswordResponse(string xml, int result = 0)
        {
            OnsiteKasukonMessageParser.IssueRealPasswordResponse resp = new OnsiteKasukonMessageParser.IssueRealPasswordResponse();

            if ((result == 0) && (resp.Parse(xml) != 0))
            {
                result = ONSITE_KASUKON_RESULT_INVALID_STATE;
            }

            resp.nHTTTErrorCode = result;
            onIssueRealPasswordResult_(resp);
        }

        private void ParseIssueTemporaryPasswordResponse(string xml, int result = 0)
        {
            OnsiteKasukonMessageParser.IssueTemporaryPasswordResponse resp = new OnsiteKasukonMessageParser.IssueTemporaryPasswordResponse();

            // The originalScreen saved by IssueTemporaryPassword is passed to Parse along with the
            // XML.
            if ((result == 0) && (resp.Parse(xml, orgvalScreen_) != 0))
            {
                result = ONSITE_KASUKON_RESULT_INVALID_STATE;
            }

            resp.nHTTTErrorCode = result;
            onIssueTemporaryPasswordResult_(resp);
        }


        private void ParseLoginManagementMenuResponse(string xml, int result = 0)
        {
            OnsiteKasukonMessageParser.LoginManagementMenuResponse resp = new OnsiteKasukonMessageParser.LoginManagementMenuResponse();

            // UniqueID and distingId are refreshed only when the transport succeeded, even if
            // Parse then reports -8.
            if (result == 0)
            {
                if (resp.Parse(xml, orgvalScreen_) != 0)
                {
                    result = ONSITE_KASUKON_RESULT_INVALID_STATE;
                }

                // The value of the first cookie in the reply becomes UniqueID, which SettingOption
                // and DisplayCallRecord then send to the portal. The other cookies are ignored
                // here.
                if (res.Cookies != null && res.Cookies.Count > 0)
                {
                    UniqueID = res.Cookies[0].Value;
                }
                distingId = resp.rDistingId;
            }

            resp.nHTTTErrorCode = result;
            onLoginManagementMenuResult_(resp);
        }

        private void ParseUpdateUserInfoResponse(string xml, int result = 0)
        {
            OnsiteKasukonMessageParser.UpdateUserInfoResponse resp = new OnsiteKasukonMessageParser.UpdateUserInfoResponse();

            if ((result == 0) && (resp.Parse(xml) != 0))
            {
                result = ONSITE_KASUKON_RESULT_INVALID_STATE;
            }

            resp.nHTTTErrorCode = result;
            onUpdateUserInfoResult_(resp);
        }


        private void ParseUpdateAuthenticationInfoResponse(string xml, int result = 0)
        {
            OnsiteKasukonMessageParser.UpdateAuthenticationInfoResponse resp = new OnsiteKasukonMessageParser.UpdateAuthenticationInfoResponse();

            if ((result == 0) && (resp.Parse(xml) != 0))
            {
                result = ONSITE_KASUKON_RESULT_INVALID_STATE;
            }

            resp.nHTTTErrorCode = result;
            onUpdateAuthenticationInfoResult_(resp);
        }


        private void ParseUpdateCreditCardInfoResponse(string xml, int result = 0)
        {
            OnsiteKasukonMessageParser.UpdateCreditCardInfoResponse resp = new OnsiteKasukonMessageParser.UpdateCreditCardInfoResponse();

            if ((result == 0) && (resp.Parse(xml) != 0))
            {
                result = ONSITE_KASUKON_RESULT_INVALID_STATE;
            }

            resp.nHTTTErrorCode = result;
            onUpdateCreditCardInfoResult_(resp);
        }


        private void ParseDisplayBillingInfoResponse(string xml, int result = 0)
        {
            OnsiteKasukonMessageParser.DisplayBillingInfoResponse resp = new OnsiteKasukonMessageParser.DisplayBillingInfoResponse();

            if ((result == 0) && (resp.Parse(xml) != 0))
            {
                result = ONSITE_KASUKON_RESULT_INVALID_STATE;
            }

            resp.nHTTTErrorCode = result;
            onDisplayBillingInfoResult_(resp);
        }


        private void ParseCancelContractResponse(string xml, int result = 0)
        {
            OnsiteKasukonMessageParser.CancelContractResponse resp = new OnsiteKasukonMessageParser.CancelContractResponse();

            if ((result == 0) && (resp.Parse(xml) != 0))
            {
                result = ONSITE_KASUKON_RESULT_INVALID_STATE;
            }

            resp.nHTTTErrorCode = result;
            onCancelContractResult_(resp);
        }


        private void ParseConfirmAuthenticationStatusResponse(string xml, int result = 0)
        {
            OnsiteKasukonMessageParser.ConfirmAuthenticationStatusResponse resp = new OnsiteKasukonMessageParser.ConfirmAuthenticationStatusResponse();

            if ((result == 0) && (resp.Parse(xml) != 0))
            {
                result = ONSITE_KASUKON_RESULT_INVALID_STATE;
            }

            resp.nHTTTErrorCode = result;
            onConfirmAuthenticationStatusResult_(resp);
        }

        private void ParseConfirmUserStatusResponse(string xml, int result = 0)
        {
            OnsiteKasukonMessageParser.ConfirmUserStatusResponse resp = new OnsiteKasukonMessageParser.ConfirmUserStatusResponse();

            // The timing of the request that ConfirmUserStatus stored decides how the reply is
            // parsed.
            if ((result == 0) && (resp.Parse(xml, confirmUserStatusRequestTiming_) != 0))
            {
                result = ONSITE_KASUKON_RESULT_INVALID_STATE;
            }

            resp.nHTTTErrorCode = result;
            onConfirmUserStatusResult_(resp);
        }


        /// <summary>
        /// Script errors are suppressed before the document text is assigned, so errors in the
        /// page's scripts do not raise browser dialogs.
        /// </summary>
        private void CreateKasukonDocument(string html)
        {
            // kasukon use https
            wB_Kasukon.ScriptErrorsSuppressed = true;

            wB_Kasukon.DocumentText = html;
        }

        #region - エラー番号→エラーメッセージ変換処理 -
        /// <summary>
        /// A zero result returns at once without calling any callback. A local code becomes a
        /// message key through AutomaticErrorDecode, while an HTTP status picks its message by
        /// first digit: 404 gives the 4xx text and 302 the "other" text.
        /// </summary>
        private void onErrorResult_(int result, bool isDistingHTTP = false)
        {
            string nErrorCode = "";

            if (result == 0) return;

            string strErrorMessage = "";

            if (!isDistingHTTP)
            {

                nErrorCode = AutomaticErrorDecode(result);
                strErrorMessage = OnsiteKasukonErrorMessage.Message(nErrorCode, OnsiteKasukonMessageParser.OnsiteIFNumber.IF_HTTP);
            }
            else
            {
                if (result.ToString().StartsWith("4"))
                {
                    // 4xxエラーの場合
                    strErrorMessage = string.Format(LogArchive.Localizer.getString("E_4xx_IF_HTTP"), result.ToString());
                }
                else if (result.ToString().StartsWith("5"))
                {
                    // 5xxエラーの場合
                    strErrorMessage = string.Format(LogArchive.Localizer.getString("E_5xx_IF_HTTP"), result.ToString());
                }
                else                // 4xx/5xx 以外　－ クラウドPBX仕様書「3.6.1 エラー通知」参照
                {
                    strErrorMessage = string.Format(LogArchive.Localizer.getString("E_Not_2xx_4xx_5xx_IF_HTTP"), result.ToString());
                }
            }

            // Cancel and timeout during tel-number authentication show no dialog. The callback
            // below is still invoked with the code.
            if (curAction_ == OnsiteKasukonAction.AuthenticateTelNumber)
            {
                if (result == ONSITE_KASUKON_RESULT_REQUEST_CANCELED || result == ONSITE_KASUKON_RESULT_REQUEST_TIMEOUT)
                {
                    strErrorMessage = "";
                }
            }

            // Off the UI thread the dialog is shown through Invoke, which blocks this thread until
            // the modal dialog closes, so the callback runs only after the user dismisses it.
            if ((fa.Program.GetMainForm().InvokeRequired) && (strErrorMessage != ""))
            {
                MainForm mf = fa.Program.GetMainForm();
                MethodInvoker userInfoProc = () => ShowErrDialog(strErrorMessage);
                mf.Invoke(userInfoProc);
            }
            else if (strErrorMessage != "")
            {
                ShowErrDialog(strErrorMessage);
            }

            // The same dispatch as a successful response, with null content and the error code, so
            // each operation's callback is told about the failure.
            switch (curAction_)
            {
                default:
                    break;

                case OnsiteKasukonAction.Kasukon:
                    ParseKasukonResponse(null, result);
                    break;

                case OnsiteKasukonAction.SearchAddress:
                    if (onSearchAddressResult_ != null)
                    {
                        ParseSearchAddressResponse(null, result);
                    }
                    break;

                case OnsiteKasukonAction.AuthenticateTelNumber:
                    if (onAuthenticateTelNumberResult_ != null)
                    {
                        ParseAuthenticateTelNumberResponse(null, result);
                    }
                    break;

                case OnsiteKasukonAction.DisplayInitializeForm:
                    if (onDisplayInitializeFormResult_ != null)
                    {
                        ParseDisplayInitializeFormResponse(null, result);
                    }
                    break;

                case OnsiteKasukonAction.IssueRealPassword:
                    if (onIssueRealPasswordResult_ != null)
                    {
                        ParseIssueRealPasswordResponse(null, result);
                    }
                    break;

                case OnsiteKasukonAction.IssueTemporaryPassword:
                    if (onIssueTemporaryPasswordResult_ != null)
                    {
                        ParseIssueTemporaryPasswordResponse(null, result);
                    }
                    break;

                case OnsiteKasukonAction.Initialize:
                    if (onInitializeResult_ != null)
                    {
                        ParseInitializeResponse(null, result);
                    }
                    break;

                case OnsiteKasukonAction.LoginManagementMenu:
                    if (onLoginManagementMenuResult_ != null)
                    {
                        ParseLoginManagementMenuResponse(null, result);
                    }
                    break;

                case OnsiteKasukonAction.UpdateUserInfo:
                    if (onUpdateUserInfoResult_ != null)
                    {
                        ParseUpdateUserInfoResponse(null, result);
                    }
                    break;

                case OnsiteKasukonAction.UpdateAuthenticationInfo:
                    if (onUpdateAuthenticationInfoResult_ != null)
                    {
                        ParseUpdateAuthenticationInfoResponse(null, result);
                    }
                    break;

                case OnsiteKasukonAction.UpdateCreditCardInfo:
                    if (onUpdateCreditCardInfoResult_ != null)
                    {
                        ParseUpdateCreditCardInfoResponse(null, result);
                    }
                    break;

                case OnsiteKasukonAction.DisplayBillingInfo:
                    if (onDisplayBillingInfoResult_ != null)
                    {
                        ParseDisplayBillingInfoResponse(null, result);
                    }
                    break;

                case OnsiteKasukonAction.CancelContract:
                    if (onCancelContractResult_ != null)
                    {
                        ParseCancelContractResponse(null, result);
                    }
                    break;

                case OnsiteKasukonAction.ConfirmAuthenticationStatus:
                    if (onConfirmAuthenticationStatusResult_ != null)
                    {
                        ParseConfirmAuthenticationStatusResponse(null, result);
                    }
                    break;

                case OnsiteKasukonAction.ConfirmUserStatus:
                    if (onConfirmUserStatusResult_ != null)
                    {
                        ParseConfirmUserStatusResponse(null, result);
                    }
                    break;
            }
        }

        /// <summary>
        /// Local codes without a case of their own, such as -2, -3, -5 and -7, give the default
        /// key. -16 maps to the default key as well, and -9 and -11 share one key, so those pairs
        /// show the same message.
        /// </summary>
        private string AutomaticErrorDecode(int result)
        {
            string errorCode = "E9809_IF_HTTP";
            switch (result)
            {
                case (ONSITE_KASUKON_RESULT_INVALID_URL):
                    errorCode = "E9810_IF_HTTP";
                    break;
                case (ONSITE_KASUKON_RESULT_INVALID_STATE):
                    errorCode = "E9824_IF_HTTP";
                    break;
                case (ONSITE_KASUKON_RESULT_NO_NETWORK_AVAILABLE):
                    errorCode = "E9814_IF_HTTP";
                    break;
                case (ONSITE_KASUKON_RESULT_NAME_RESOLUTION_FAILED):
                    errorCode = "E9813_IF_HTTP";
                    break;
                case (ONSITE_KASUKON_RESULT_UNREACHABLE):
                    errorCode = "E9814_IF_HTTP";
                    break;
                case (ONSITE_KASUKON_RESULT_CONNECTION_CLOSED):
                    errorCode = "E9815_IF_HTTP";
                    break;
                case (ONSITE_KASUKON_RESULT_REQUEST_TIMEOUT):
                    errorCode = "E9811_IF_HTTP";
                    break;
                case (ONSITE_KASUKON_RESULT_INVALID_SERVER_CERTIFICATE):
                    errorCode = "E9851_IF_HTTP";
                    break;
                case (ONSITE_KASUKON_RESULT_TLS_CHANNEL_FAILED):
                    errorCode = "E9850_IF_HTTP";
                    break;
                case (ONSITE_KASUKON_RESULT_REQUEST_CANCELED):
                    errorCode = "E9809_IF_HTTP";
                    break;
            }
            return errorCode;
        }

        /// <summary>
        /// Shows a modal dialog owned by the main form. It blocks its caller until the dialog is
        /// closed.
        /// </summary>
        private void ShowErrDialog(string message)
        {
            new CommonDialog(LogArchive.Localizer.getString("STR_C_ERR"), message, "")
            {
                Owner = fa.Program.GetMainForm()
            }.ShowDialog();

        }
        #endregion

    }
}
