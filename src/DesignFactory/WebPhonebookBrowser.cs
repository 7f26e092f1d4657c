/*
 * Opens the web phonebook login page in an Internet Explorer COM window and signs in
 * automatically, and can later find or close such windows. StartWPBBrowser first loads the base
 * URL, ID and password from configuration into three StringBuilder buffers. It then creates the
 * browser, subscribes jsLogin to DocumentComplete and navigates to the base URL plus RCV_PAGE.
 * jsLogin fills the loginId and password fields and clicks the submit inputs, guarded by is_login
 * so it acts once per StartWPBBrowser call. IsWebBrowserOpened and CloseAllWpbTab scan
 * ShellWindows for browser windows whose location name contains the phonebook title.
 */
using System;
using System.Threading;
using System.Net.Sockets;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using pritaFen;
using mshtml;

namespace DesignFactory
{
    /// <summary>
    /// Reached through GetInstance so callers share one helper and its objIE, although the public
    /// constructor still allows other instances.
    /// </summary>
    class WebPhonebookBrowser
    {
        private static WebPhonebookBrowser _instance;
        /// <summary>
        /// Appended to the configured base URL when navigating, and also the suffix jsLogin
        /// requires of a loaded URL before it fills the form.
        /// </summary>
        private static readonly string RCV_PAGE = "/login.do";
        /// <summary>
        /// Matched with Contains against each window's LocationName, so any window whose location
        /// name merely includes this text also counts.
        /// </summary>
        private static readonly string WPB_WINDOW_TITLE = "Web電話帳";
        private static readonly string IE_NAME = "Internet Explorer";
        /// <summary>
        /// A ShellWindows entry counts as a browser window only when its Name equals one of these
        /// two strings; other shell windows are skipped.
        /// </summary>
        private static readonly string IE_NAME_WINDOWS = "Windows Internet Explorer";

        #region constructor

        public WebPhonebookBrowser() { }

        /// <summary>
        /// Creates the shared instance on the first call and returns that same instance on every
        /// later call.
        /// </summary>
        public static WebPhonebookBrowser GetInstance()
        {
            if (_instance == null)
                _instance = new WebPhonebookBrowser();
            return _instance;
        }

        #endregion

        #region properties
        /// <summary>
        /// Set by jsLogin on the first matching DocumentComplete and reset by StartWPBBrowser, so
        /// the page loads that follow the submit do not refill the form.
        /// </summary>
        private bool is_login = false;
        /// <summary>
        /// Buffers filled by ConfigGetValue, with each Capacity passed as the limit: 255 for the ID
        /// and password, 1024 for the URL.
        /// </summary>
        private StringBuilder jsValue = new StringBuilder(255);
        private StringBuilder jsPasswordValue = new StringBuilder(255);
        private StringBuilder jsWeblinkValue = new StringBuilder(1024);
        

        SHDocVw.WebBrowser ie;
        #endregion


        #region Acessors
        public SHDocVw.InternetExplorer objIE { get; private set; }
        #endregion


        #region Methods

        private void jsLogout(object e, ref object arg)
        {
        }

        /// <summary>
        /// Clicks the element if it is not null and swallows any exception, so one failing button
        /// does not abort the loop in jsLogin.
        /// </summary>
        private void jsClick(HTMLInputElement e)
        {
            try
            {
                if (e != null)
                {
                    e.click();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Web電話帳のログイン画面をInternet Explorerで開き、保存されたID・パスワードでログインする。
        /// </summary>
        public void StartWPBBrowser()
        {
            GetUrl();
            GetUsernameId();
            GetPassword();
            is_login = false;
            // A new browser window is created on every call and objIE is replaced, so jsLogin
            // reads the document of the newest window only.
            objIE = new SHDocVw.InternetExplorer();
            // Subscribed before Navigate so the completion event of the first load is not missed.
            objIE.DocumentComplete += jsLogin;
            objIE.Visible = true;
            objIE.Navigate(jsWeblinkValue.ToString() + RCV_PAGE);
        }

        /// <summary>
        /// ログイン画面の読み込み完了時に一度だけID・パスワードを入力して送信する。
        /// </summary>
        private void jsLogin(object pDisp, ref object URL)
        {
            try
            {
                // DocumentComplete can fire several times per navigation; only the first
                // completion whose URL ends with RCV_PAGE goes on to fill the form.
                if (is_login || !URL.ToString().EndsWith(RCV_PAGE))
                {
                    return;
                }
                // Set before the DOM is touched, so if a field is missing and the catch swallows
                // the error, later loads do not try again.
                is_login = true;
                HTMLDocument doc = (HTMLDocument)objIE.Document;
                ((HTMLInputElement)doc.getElementById("loginId")).value = jsValue.ToString();
                ((HTMLInputElement)doc.getElementById("password")).value = jsPasswordValue.ToString();
                // Every input whose type is submit is clicked, so a page with two submit buttons
                // receives two clicks.
                foreach (HTMLInputElement e in doc.getElementsByTagName("input"))
                {
                    if (e.type == "submit")
                    {
                        jsClick(e);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public void CloseAllWpbTab()
        {
            // The scan runs on a new thread, so the caller returns at once without waiting for
            // windows to close.
            ThreadStart threadSt = new System.Threading.ThreadStart(() =>
            {
                SHDocVw.ShellWindows _shellWindows = new SHDocVw.ShellWindows();
                if (_shellWindows.Count > 0)
                {
                    foreach (SHDocVw.InternetExplorer ie in _shellWindows)
                    {
                        if (ie.Name == IE_NAME || ie.Name == IE_NAME_WINDOWS)
                        {
                            if (ie.LocationName.Contains(WPB_WINDOW_TITLE))
                            {
                                try
                                {
                                    ie.Quit();
                                    ie.Refresh2(System.Reflection.Missing.Value);
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
            });
            Thread t = new Thread(threadSt);
            t.Start();
        }
      
        public bool IsWebBrowserOpened()
        {
            bool result = false;
            SHDocVw.ShellWindows shellWindows = new SHDocVw.ShellWindows();
            if (shellWindows.Count > 0)
            {
                foreach (SHDocVw.InternetExplorer ie in shellWindows)
                {
                    if (ie.Name == IE_NAME || ie.Name == IE_NAME_WINDOWS)
                    {
                        if (ie.LocationName.Contains(WPB_WINDOW_TITLE))
                        {
                            result = true;
                            break;
                        }
                    }
                }
            }
            return result;
        }

        

        /// <summary>
        /// A failed read is only logged; StartWPBBrowser still navigates with whatever the buffer
        /// then holds.
        /// </summary>
        private void GetUrl()
        {
            pritaFen.DataCommon.DC_RESULT result = DataCommon.getInstance().ConfigGetValue(LogArchive.SettingKeys.APP_WEBPB_WEBLINK, jsWeblinkValue, jsWeblinkValue.Capacity);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Debug("WebBrowserForm -- ConfigGetValue -- Get weblink error");
            }
        }
        private void GetUsernameId()
        {
            pritaFen.DataCommon.DC_RESULT result = DataCommon.getInstance().ConfigGetValue(LogArchive.SettingKeys.APP_WEBPB_ID, jsValue, jsValue.Capacity);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Debug("WebBrowserForm -- ConfigGetValue -- Get username error");
            }
        }
        private void GetPassword()
        {
            pritaFen.DataCommon.DC_RESULT result = DataCommon.getInstance().ConfigGetValue(LogArchive.SettingKeys.APP_WEBPB_PASS, jsPasswordValue, jsPasswordValue.Capacity);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Debug("WebBrowserForm -- ConfigGetValue -- Get password error");
            }
        }

       

      
        #endregion
    }
}
