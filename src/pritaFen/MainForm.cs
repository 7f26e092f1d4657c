/*
 * Builds the main window with five pages (keypad, recents, contacts, favorites, settings) and a
 * row of tab buttons. It reads log and debug settings, initializes DataCommon, SoundElements and
 * CallControl, and then registers with the SIP server. CallControl reports events on its own
 * thread, so each handler is posted to the UI thread with BeginInvoke. An incoming call opens an
 * IncomingPopup, and the DialogResult it has when closed decides whether the call is answered,
 * saved as missed or declined. Static fields carry state read by other screens, a background
 * thread checks for a newer version, and a threading timer periodically asks the onsite server for
 * the user state.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using WebPhonebookModule;

namespace pritaFen
{
    /// <summary>
    /// メイン画面。キーパッド・履歴・連絡先・お気に入り・設定の各タブを持ち、起動／終了処理、
    /// 登録状態と着信の処理、各画面が共通で使う処理を受け持つ
    /// </summary>
    public class MainForm : Form, IRemoteObject
    {
        /// <summary>
        /// showDialog puts UPLOADING into the progress-dialog slot and every other value into the
        /// single result-dialog slot.
        /// </summary>
        public enum WPB_DIALOG { LOGIN, UPLOADING, UPLOAD_ERROR }

        /// <summary>SoundElements.Play の戻り値と比較する</summary>
        public enum ErrorCode { ERR_FILE_NOTFOUND = (int)StatusCode.ERROR_FILE_NOT_FOUND, ERR_FILE_INVALID = (int)StatusCode.INVALID_OPERATION_EXCEPTION }

        // 通話中の着信は Busy Here、着信画面での拒否は Decline で断る
        private const int REJECT_CODE_BUSY = 486;
        /// <summary>
        /// 486 is sent from incomingReject, and 603 from incomingPopup_FormClosed when the popup
        /// closes with neither OK nor Abort.
        /// </summary>
        private const int REJECT_CODE_DECLINE = 603;

        public static bool bAmount;
        /// <summary>
        /// editCallNumber passes 0 to PhoneMakeUserPart when this is true and 1 when it is false.
        /// </summary>
        public static bool bCallId;
        public static bool bControlLogin;
        public static bool bInitialized;
        public static bool bKeypadDtmf;
        /// <summary>
        /// Written only by setRegisterState, which sets it before the keypad label is redrawn.
        /// </summary>
        public static bool bRegistered;
        public static bool bRingtone;
        public static bool bSendLog;
        public static bool bShowingCallForm;
        public static bool bShowingWebAddressBook;
        public static bool bStartup;
        public static bool isWPBLogin;
        public static bool mDebug;
        /// <summary>
        /// Set when the popup opens and used for the recents entry when the popup closes, so a
        /// missed or declined call records its arrival time rather than its close time.
        /// </summary>
        public static DateTime dtIncomingTime;
        public static DateTime dtSendLog;
        public static int nL1aTimer;
        public static int nL2aTimer;
        /// <summary>
        /// Updated only when editCallNumber succeeds; a failed edit leaves the previous value in
        /// place.
        /// </summary>
        public static int nPrivacy;
        public static int nTestPlaytimer;
        public static int nTestRecordtimer;
        public static int nWhenStopGetWPBImage;
        public static string strCurrentIncomingName = "";
        public static string strLogMailAddress = "";
        public static string strMyNumber = "";
        public static string strOnsitePassword = "";
        public static string strTestcallServerAddress = "";
        public static string strVersionCheckUrl = "";
        public static string strVersionNo = "";
        public static ushort usTestcallServerPort;

        /// <summary>
        /// Set when DataCommon fails to initialize; the constructor then returns before
        /// CallControl, the pages and the timers are set up.
        /// </summary>
        public bool bCrash;
        public bool bIncoming;
        /// <summary>
        /// Set together with bIncoming while an IncomingPopup is open; onCallStateChanged checks it
        /// to refuse a second call.
        /// </summary>
        public bool bIncomingFlag;
        public Form UploadRecentdlg;
        public Form WebAddressResponsedlg;
        public WebBrowserForm webBrowserForm;

        private FileIO fileIO = new FileIO();
        private Keypad keypad;
        private Recents recents;
        private Contacts contacts;
        private Favorites favorites;
        private Settings settings;
        /// <summary>
        /// Indexed in parallel with tabButtons and tabImages: 0 keypad, 1 recents, 2 contacts, 3
        /// favorites, 4 settings.
        /// </summary>
        private Control[] pages;
        private Button[] tabButtons;
        private int currentTab;
        /// <summary>
        /// Remembered so that showTabControl(true) keeps the recents tab hidden after
        /// RemoveRecentTab.
        /// </summary>
        private bool recentTabShown = true;
        private IncomingPopup incomingPopup;
        private string uploadTitle;
        private Timer logTimer;
        /// <summary>
        /// Its callback runs on a thread-pool thread; stopConfirmUserState disposes it and clears
        /// the field.
        /// </summary>
        private System.Threading.Timer confirmUserStateTimer;

        public MainForm(string[] args)
        {
            // 子画面のコンストラクタから GetMainForm() が使われるため、最初に登録する
            fa.Program.mainForm = this;
            // Creates tabButtons and logTimer, so it has to run before startLogTimer below or that
            // call would meet a null timer.
            InitializeComponent();

            mDebug = fileIO.debugConfig_init();
            // A negative configured level leaves Log at its own default.
            if (fileIO.getLogLevel() >= 0) Log.setLogLevel(fileIO.getLogLevel());
            Log.setLogOutput(fileIO.getLogOutput());
            Log.LogOpen();

            // ログ収集の状態と開始時刻（ログ送信画面で On にした時に保存される）
            bSendLog = SettingsRegistry.getSendLog();
            // If the stored text does not parse, dtSendLog stays DateTime.MinValue, and the first
            // logTimer tick then finds the period already over and stops collection.
            DateTime.TryParse(SettingsRegistry.getSendLogTime(), out dtSendLog);
            Log.setSendLog(bSendLog);
            if (bSendLog) startLogTimer();

            // デバッグ設定（未設定の値は既定値）
            nL1aTimer = Math.Max(fileIO.getL1aTimer(), 0);
            nL2aTimer = fileIO.getL2aTimer();
            nWhenStopGetWPBImage = fileIO.getStopWPBImage();
            strTestcallServerAddress = fileIO.getTestServerAddress();
            usTestcallServerPort = fileIO.getTestServerPort();
            // A configured value of 0 or less falls back to 10 here and to 12 for the play timer
            // below.
            nTestRecordtimer = fileIO.getTestRecordtimer() > 0 ? fileIO.getTestRecordtimer() : 10;
            nTestPlaytimer = fileIO.getTestPlaytimer() > 0 ? fileIO.getTestPlaytimer() : 12;
            strVersionNo = fileIO.getAppVersion() != "" ? fileIO.getAppVersion() : Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
            strVersionCheckUrl = fileIO.getAppVersionCheckUrl();
            strLogMailAddress = fileIO.getLogMail();
            OnsiteKasukonController.GetInstance().SetOnsiteKasukonParams(fileIO.getOnsiteServerAddress(), fileIO.getKasukonServerAddress());

            // On failure nothing else is initialized, and the form is left with only its tab
            // buttons.
            if (DataCommon.getInstance().initialize() != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                MessageBox.Show(Strings.ERROR_START_APPLICATION_MESSAGE, Strings.ERROR_START_APPLICATION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                bCrash = true;
                return;
            }
            DataCommon.getInstance().SetLang(getLanguage() ? DataCommon.DC_LANG.DC_LANG_ENG : DataCommon.DC_LANG.DC_LANG_JP);
            SoundElements.GetInstance().Initialize();

            // 初期設定（Onsite）済みならその番号、そうでなければ PBX アカウントの SIP ID
            bool onsiteInitialized = DataCommon.getInstance().getInitialized();
            strMyNumber = getConfig(onsiteInitialized ? LogArchive.SettingKeys.ONSITE_MYNUMBER : LogArchive.SettingKeys.SIP_ID);
            strOnsitePassword = getConfig(onsiteInitialized ? LogArchive.SettingKeys.ONSITE_PASSWORD : LogArchive.SettingKeys.SIP_PASSWORD);
            // True after onsite setup, or when a PBX SIP ID is stored, since getConfig returns ""
            // for a missing key.
            bInitialized = onsiteInitialized || strMyNumber != "";

            // CallControl のコールバックは UI スレッドへ BeginInvoke するため、先にハンドルを作る
            CreateHandle();
            SetCallControlDelegate();
            int ret = CallControl.GetInstance().Initialize();
            if (ret != CallControl.CCERR_SUCCESS) Log.Error("CallControl Initialize:" + ret);

            // 設定画面の初期化は setFocus() でキーパッドを、その他は履歴を参照するので、この順に作る
            recents = new Recents(this);
            keypad = new Keypad();
            contacts = new Contacts(this);
            favorites = new Favorites(this);
            settings = new Settings(this, onInitializeFinished, onCancelServiceFinished);
            // The order must match TAB_NAMES, because selectTab uses the same index for the page,
            // its button and its images.
            pages = new Control[] { keypad, recents, contacts, favorites, settings };
            foreach (Control page in pages)
            {
                page.Location = Point.Empty;
                // Pages fill the top 490 of the 540-pixel client area, and the tab buttons sit in
                // the remaining 50.
                page.Size = new Size(320, 490);
                Controls.Add(page);
            }
            selectTab(0);
            // Using the web phonebook hides the recents tab and spreads the other four across the
            // width.
            if (WebPhonebookController.GetInstance(WebPhonebookController.WebPhonebookAction.ACTION_GETNAME).isUseAddressBook()) RemoveRecentTab();
            // The log-send button appears in debug mode or while collection is on; a valid
            // password argument can also show it later.
            settings.showSendLogButton(mDebug || bSendLog);
            contacts.setContacts();

            startRegister();
            // Runs as a background thread so that a slow version request does not keep the process
            // alive after the form closes.
            new System.Threading.Thread(checkVersion) { IsBackground = true }.Start();
            // Passing true gives the timer a due time of 0, so the first user-state check runs at
            // once.
            if (onsiteInitialized) startConfirmUserState(true);
            checkLogSendPassword(args);
        }

        #region 起動引数・終了

        /// <summary>
        /// 2 つ目の起動から（リモート呼び出しのスレッドで）呼ばれる。画面を前面に出し、引数を処理する
        /// </summary>
        public void StartupNextInstance(params object[] parameters)
        {
            // Posted because this method runs on the remoting thread, and the form may only be
            // changed on its own thread.
            BeginInvoke((MethodInvoker)delegate
            {
                if (WindowState == FormWindowState.Minimized) WindowState = FormWindowState.Normal;
                Activate();
            });
            // parameters[0] is cast to string[]; any other type throws InvalidCastException. This
            // call runs on the calling thread.
            checkLogSendPassword((string[])parameters[0]);
        }

        /// <summary>
        /// 2 つ目の起動の呼び出し先を期限切れにしない（Mono はリース時間 0 を無期限として扱わない）
        /// </summary>
        public override object InitializeLifetimeService() { return null; }

        /// <summary>
        /// 引数が今月のログ送信パスワードなら、設定画面にログ送信ボタンを出す
        /// </summary>
        private void checkLogSendPassword(string[] args)
        {
            uint password;
            // Nothing happens when there is no argument, when it is not an unsigned number, or
            // when it differs from the password.
            if (args.Length > 0 && uint.TryParse(args[0], out password) && password == Log.getLogSendPassword())
            {
                settings.showSendLogButton(true);
            }
        }

        /// <summary>
        /// Timers are stopped first so that no callback fires during teardown; CallControl is
        /// stopped before it is terminated; the log closes last so the earlier steps can still
        /// write to it.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            stopLogTimer();
            stopConfirmUserState();
            CallControl.GetInstance().Stop();
            CallControl.GetInstance().Terminate();
            DataCommon.getInstance().cleanup();
            Log.LogClose();
            base.OnFormClosed(e);
        }

        #endregion

        #region 共通処理（静的）

        /// <summary>
        /// true: 英語表示（UI カルチャが英語）、false: 日本語表示
        /// </summary>
        public static bool getLanguage()
        {
            // For example "en-US" gives "en" and returns true; "ja-JP" and every other language
            // return false and use Japanese.
            return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "en";
        }

        /// <summary>
        /// エラーメッセージをメイン画面のスレッドで表示する（どのスレッドからも呼べる）。0 以外のコードは括弧で付ける
        /// </summary>
        public static void ErrorDialog(string message, int errorCode)
        {
            // For example message "Failed" with code 5 becomes "Failed(5)"; code 0 leaves the
            // message unchanged.
            if (errorCode != 0) message += "(" + errorCode + ")";
            // Any exception from getting the form or posting to it is logged and swallowed, and
            // then no dialog is shown.
            try
            {
                MainForm mf = fa.Program.GetMainForm();
                mf.BeginInvoke((MethodInvoker)delegate
                {
                    CommonDialog dialog = new CommonDialog(LogArchive.Localizer.getString("STR_C_ERR"), message, "");
                    dialog.Owner = mf;
                    dialog.Show();
                    Log.Error(message);
                });
            }
            catch (Exception e) { Log.AplExLog("MainForm ErrorDialog():", e); }
        }

        /// <summary>
        /// 全角の数字・記号を半角にする
        /// </summary>
        public static string editCharacterByte(string number)
        {
            // NFKC compatibility normalization turns full-width characters into their ASCII forms,
            // e.g. "０３" becomes "03".
            return number.Normalize(NormalizationForm.FormKC);
        }

        /// <summary>
        /// 発信に使う番号（SIP のユーザ部）を作る。184/186 または発信者番号通知の設定から nPrivacy も決まる。
        /// 作れない番号は空文字
        /// </summary>
        public static string editCallNumber(string number)
        {
            // The builder capacity of 64 is passed as the buffer size that PhoneMakeUserPart may
            // fill.
            StringBuilder userPart = new StringBuilder(64);
            int isAnonymous = 0;
            if (DataCommon.getInstance().PhoneMakeUserPart(editCharacterByte(number), bCallId ? 0 : 1, ref isAnonymous, userPart, (uint)userPart.Capacity) != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                return "";
            }
            nPrivacy = isAnonymous;
            return userPart.ToString();
        }

        /// <summary>
        /// Expects a number already converted by editCallNumber and leaves the decision to
        /// DataCommon.
        /// </summary>
        public static bool CheckCallNumber(string editedNumber)
        {
            return DataCommon.getInstance().PhoneIsApproved(editedNumber);
        }

        /// <summary>
        /// 登録状態をキーパッドの通知欄に出す（UI スレッドで呼ぶ）。登録完了で緑、登録できない・切れた場合は赤（未設定ならオレンジ）
        /// </summary>
        public static void setRegisterState(int state, int param1, int param2)
        {
            Keypad keypad = fa.Program.GetMainForm().keypad;
            // REGISTER_COMPLETE counts as success only with param1 SUCCESS or REGISTERED; any
            // other param1 falls through to the failure branch below.
            if (state == CallControl.CCEV_REG_REGISTER_COMPLETE && (param1 == CallControl.CCEVS_REG_SUCCESS || param1 == CallControl.CCEVS_REG_REGISTERED))
            {
                // setLabelText が発信ボタンを bRegistered から描き直すので、先に更新する
                bRegistered = true;
                keypad.setLabelText(strMyNumber, 1);
            }
            else if (state == CallControl.CCEV_REG_REGISTER_COMPLETE || state == CallControl.CCEV_REG_EXPIRED || state == CallControl.CCEV_REG_DISCONNECTED)
            {
                bRegistered = false;
                keypad.setLabelText(LogArchive.Localizer.getString(bInitialized ? "STR_S1_1_3" : "STR_S1_12_1"), bInitialized ? 0 : 2);
            }
        }

        #endregion

        #region CallControl

        public void SetCallControlDelegate()
        {
            // Registration events are posted to the UI thread here, call-state events post
            // themselves inside onCallStateChanged, and test-call errors are only logged. answer
            // calls this again when the call window closes, so these handlers are installed once
            // more.
            CallControl.GetInstance().SetDelegate((state, param1, param2) => BeginInvoke((MethodInvoker)delegate { setRegisterState(state, param1, param2); }),
                onCallStateChanged, error => Log.Error("MainForm onTestCallError:" + error), error => Log.Error("MainForm onTestRecordingError:" + error), Log.WriteLog);
        }

        /// <summary>
        /// 保存されたアカウントで登録し直す
        /// </summary>
        public void ccVpnStart()
        {
            // Stops the current registration first, so Start runs again with the values now stored
            // in the config.
            CallControl.GetInstance().Stop();
            startRegister();
        }

        private void startRegister()
        {
            // A configured port of 0 becomes the standard SIP port 5060; any codec other than
            // G729A becomes G711.
            ushort port = fileIO.getServerPort() > 0 ? fileIO.getServerPort() : (ushort)5060;
            int codec = fileIO.getCodec() == CallControl.CC_CODEC_G729A ? CallControl.CC_CODEC_G729A : CallControl.CC_CODEC_G711;
            // PBX アカウントのサーバ（接続モードが VPN なら VPN 側）、なければ初期設定（Onsite）で受け取ったゲートウェイ
            string server = getConfig(getConfig(LogArchive.SettingKeys.SERVER_MODE) == SettingsConnectionMode.SERVER_MODE_VPN ? LogArchive.SettingKeys.PBX_VPN_SERVER_ADDRESS : LogArchive.SettingKeys.PBX_SERVER_ADDRESS);
            // Used only when the chosen PBX address is empty.
            if (server == "") server = getConfig(LogArchive.SettingKeys.TRANSFER_GATEWAY_ADDRESS);
            // The credentials always come from SIP_ID and SIP_PASSWORD, even when strMyNumber
            // holds the onsite number.
            int ret = CallControl.GetInstance().Start(server, port, getConfig(LogArchive.SettingKeys.SIP_ID), getConfig(LogArchive.SettingKeys.SIP_PASSWORD), codec);
            if (ret != CallControl.CCERR_SUCCESS) Log.Error("CallControl Start:" + ret);
        }

        private void onCallStateChanged(int state, string number, int param1, int param2)
        {
            // CallControl のスレッドから呼ばれるため、UI スレッドで処理する
            if (InvokeRequired)
            {
                // Posts this same method with the same arguments; on the UI thread InvokeRequired
                // is false and the body runs.
                BeginInvoke(new CallControl.PFChangeCallStateDelegate(onCallStateChanged), state, number, param1, param2);
                return;
            }
            if (state == CallControl.EVENT_CALL_INCOMING)
            {
                // 着信画面を出している間の着信は断り、不在着信として残す
                if (bIncomingFlag)
                {
                    incomingReject(number);
                    saveIncomingRecents(DateTime.Now, DataCommon.DC_RECENTS_TYPE.DC_RECENTS_TYPE_ABSENT, number);
                    return;
                }
                dtIncomingTime = DateTime.Now;
                bIncoming = bIncomingFlag = true;
                incomingPopup = new IncomingPopup(number);
                incomingPopup.strTelNum = number;
                // The outcome of the call is decided in FormClosed from the popup's DialogResult.
                incomingPopup.FormClosed += incomingPopup_FormClosed;
                incomingPopup.Show();
            }
            else if ((state == CallControl.EVENT_CALL_DISCONNECTED || state == CallControl.EVENT_CALL_REJECTED) && bIncomingFlag)
            {
                // 応答前に相手が切った
                incomingPopup.DialogResult = DialogResult.Abort;
                incomingPopup.Close();
            }
        }

        private void incomingPopup_FormClosed(object sender, FormClosedEventArgs e)
        {
            IncomingPopup popup = (IncomingPopup)sender;
            // Tones are stopped and the flags cleared before any branch, so the next incoming call
            // is no longer refused once the popup is gone.
            SoundElements.GetInstance().StopAllTone();
            bIncoming = bIncomingFlag = false;
            // OK answers, Abort (the caller hung up) saves a missed call, and every other result,
            // such as Cancel or the close box, declines with 603 and saves a rejected call.
            if (popup.DialogResult == DialogResult.OK)
            {
                answer(popup.strTelNum);
            }
            else if (popup.DialogResult == DialogResult.Abort)
            {
                saveIncomingRecents(dtIncomingTime, DataCommon.DC_RECENTS_TYPE.DC_RECENTS_TYPE_ABSENT, popup.strTelNum);
            }
            else
            {
                CallControl.GetInstance().Reject(REJECT_CODE_DECLINE);
                saveIncomingRecents(dtIncomingTime, DataCommon.DC_RECENTS_TYPE.DC_RECENTS_TYPE_REJECT, popup.strTelNum);
            }
        }

        /// <summary>
        /// 着信に応答する。通話中はメイン画面を隠し、通話画面が閉じたら同じ位置に戻す
        /// </summary>
        private void answer(string number)
        {
            CallForm cForm = new CallForm(number, CallForm.CallAction.Incoming, number, -1);
            Hide();
            // Marks the line busy for as long as the call window is open; the FormClosed handler
            // sets it back to 0.
            CallControl.GetInstance().SetBusy(1);
            cForm.FormClosed += delegate
            {
                CallControl.GetInstance().SetBusy(0);
                // The main window reappears where the user left the call window, which was first
                // placed at the main window's own location below.
                Location = cForm.Location;
                SetCallControlDelegate();
                Show();
                WindowState = FormWindowState.Minimized;
                WindowState = FormWindowState.Normal;
            };
            cForm.setCallInstance(cForm);
            cForm.StartPosition = FormStartPosition.Manual;
            cForm.Location = Location;
            cForm.Show();
        }

        private void saveIncomingRecents(DateTime time, DataCommon.DC_RECENTS_TYPE type, string number)
        {
            if (bInitialized)
            {
                // Only minutes are stored; seconds are dropped by the format. Before setup nothing
                // is stored, but the list is still refreshed and the upload still runs.
                DataCommon.getInstance().setRecents(time.ToString("yyyy-MM-dd HH:mm"), DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_RECV, type, 0, number, 0, -1);
            }
            setRecents();
            // 通話画面と同じく、保存した履歴を Web 電話帳へ送る
            CallForm.WPBUploadRecents();
        }

        /// <summary>
        /// 通話中の着信を断る（CallForm から CallControl のスレッドで呼ばれる）。履歴は CallForm が不在着信として残す
        /// </summary>
        public void incomingReject(string number)
        {
            Log.Trace("MainForm incomingReject:" + number);
            // The recents entry for this call is left to the caller; the 486 code signals Busy
            // Here.
            CallControl.GetInstance().Reject(REJECT_CODE_BUSY);
        }

        /// <summary>
        /// 断った着信の履歴は CallForm が書いて一覧も更新するため、ここで行うことはない
        /// </summary>
        public void setRejectRecents(bool noPendingRejects)
        {
        }

        /// <summary>
        /// Web 電話帳の名前検索結果を着信画面へ渡す
        /// </summary>
        public void ProcessResult(WebPhonebookParser.SearchInfoResponse contactInfo, int result)
        {
            // Ignored when no popup has been created yet.
            if (incomingPopup != null) incomingPopup.SetContactInfo(contactInfo, result);
        }

        #endregion

        #region 各画面への転送

        public void setRecents()
        {
            // 通話終了時に CallControl のスレッドから呼ばれることがある
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(setRecents));
                return;
            }
            recents.setRecents();
        }

        public void setContacts() { contacts.setContacts(); }

        public void setFavorites() { favorites.setOneTouch(); }

        public void callbackFlagClear() { recents.callbackFlagClear(); }

        public void updateCallback() { recents.updateCallback(); }

        public void setFocus() { keypad.setFocus(); }

        public void SettingWPBUpdateUploadState(bool isNotUploading) { settings.SettingWPBUpdateUploadState(isNotUploading); }

        public bool IsInSettingsWPB() { return bShowingWebAddressBook; }

        /// <summary>
        /// キーパッドに戻って番号をセットする（contactId が -1 なら連絡先なし）
        /// </summary>
        public void setKeypadTelNumber(int contactId, string number)
        {
            // A negative contactId takes the number-only overload.
            if (contactId < 0) keypad.setTelNumber(number);
            else keypad.setTelNumber(contactId, number);
            selectTab(0);
        }

        public OpenFileDialog openfileDialog(string fileName, string initialDirectory, string filter, string title)
        {
            // Returns the dialog without showing it; the caller shows it and disposes of it.
            return new OpenFileDialog { FileName = fileName, InitialDirectory = initialDirectory, Filter = filter, Title = title };
        }

        public SaveFileDialog savefileDialog(string fileName, string initialDirectory, string filter, string title)
        {
            return new SaveFileDialog { FileName = fileName, InitialDirectory = initialDirectory, Filter = filter, Title = title };
        }

        /// <summary>
        /// 初期設定（Onsite）の終了。成功なら受け取ったアカウントで登録する。契約が解約済みなら未設定に戻す
        /// </summary>
        private void onInitializeFinished(bool bSuccess)
        {
            // A failed setup goes through the same reset as a cancelled service.
            if (!bSuccess)
            {
                onCancelServiceFinished();
                return;
            }
            ccVpnStart();
            settings.showSettings();
        }

        /// <summary>
        /// 退会の完了。登録をやめ、保存したアカウントを消して未設定に戻す
        /// </summary>
        private void onCancelServiceFinished()
        {
            // Cleared first so that later visits to the settings tab start from the welcome menu;
            // the stored credentials are blanked so the next startRegister has no account.
            bInitialized = false;
            DataCommon.getInstance().ConfigSetValue(LogArchive.SettingKeys.INITIALIZED_STATUS, "0");
            DataCommon.getInstance().ConfigSetValue(LogArchive.SettingKeys.SIP_ID, "");
            DataCommon.getInstance().ConfigSetValue(LogArchive.SettingKeys.SIP_PASSWORD, "");
            CallControl.GetInstance().Stop();
            stopConfirmUserState();
            settings.showWelcomeMenu();
        }

        #endregion

        #region タブ

        public void showTabControl(bool show)
        {
            // Shows or hides every button, then keeps the recents button hidden if that tab was
            // removed.
            foreach (Button button in tabButtons) button.Visible = show;
            tabButtons[1].Visible = show && recentTabShown;
        }

        public void RemoveRecentTab() { setRecentTab(false); }

        public void AddRecentTab() { setRecentTab(true); }

        /// <summary>
        /// Web 電話帳を使う間は履歴タブを外し、残りのタブで幅を分ける
        /// </summary>
        private void setRecentTab(bool shown)
        {
            recentTabShown = shown;
            tabButtons[1].Visible = shown;
            // Moves to the keypad if the recents page is the one showing. InitializeComponent
            // calls this with true before pages exist, and only then is this skipped safely.
            if (!shown && currentTab == 1) selectTab(0);
            // With 320 pixels and five tabs each is 64 wide; with recents hidden the other four
            // are 80 wide at x = 0, 80, 160 and 240.
            int width = ClientSize.Width / (shown ? tabButtons.Length : tabButtons.Length - 1), x = 0;
            for (int i = 0; i < tabButtons.Length; i++)
            {
                if (i == 1 && !shown) continue;
                // Buttons sit at y 490 with height 50, which fills the 540-pixel client area under
                // the pages.
                tabButtons[i].SetBounds(x, 490, width, 50);
                x += width;
            }
        }

        private void selectTab(int index)
        {
            currentTab = index;
            for (int i = 0; i < pages.Length; i++)
            {
                // Only the selected page is visible, and its button gets the selected image at
                // column 1.
                pages[i].Visible = i == index;
                tabButtons[i].BackgroundImage = tabImages[i, i == index ? 1 : 0];
            }
            // キーパッドは入力欄にフォーカス、連絡先・お気に入りは Web 電話帳の利用状態を反映する
            if (index == 0) keypad.setFocus();
            else if (index == 2) contacts.UpdateWebPhonebookStatus();
            else if (index == 3) favorites.UpdateWebPhonebookStatus();
            // 未設定の間は、設定タブを開くたびに初期起動時メニューから始める（Settings の生成時と同じ）。設定の途中（bControlLogin）はその画面のまま
            else if (index == 4 && !bInitialized && !bControlLogin) settings.showWelcomeMenu();
        }

        private void tabButton_Click(object sender, EventArgs e)
        {
            // Only tab buttons are wired to this handler, so the index found is always 0 to 4.
            selectTab(Array.IndexOf(tabButtons, sender));
        }

        /// <summary>
        /// Its length sets the number of tabs, and each name builds the resource keys, e.g.
        /// "app_tab_keypad_on_eng".
        /// </summary>
        private static readonly string[] TAB_NAMES = { "keypad", "recents", "contacts", "favorite", "settings" };

        /// <summary>
        /// Column 0 holds the normal image and column 1 the selected image. This instance
        /// initializer runs before the constructor, so the array exists when InitializeComponent
        /// fills it.
        /// </summary>
        private Image[,] tabImages = new Image[TAB_NAMES.Length, 2];

        #endregion

        #region Web 電話帳ダイアログ

        /// <summary>
        /// UPLOADING は進捗ダイアログ（UploadRecentdlg）、それ以外は結果ダイアログ（WebAddressResponsedlg）
        /// </summary>
        public void showDialog(WPB_DIALOG type, string title, string message)
        {
            // A second UPLOADING request is ignored while a progress dialog is open.
            if (type == WPB_DIALOG.UPLOADING && UploadRecentdlg != null) return;
            CommonDialog dialog = new CommonDialog(title, message, "");
            dialog.Owner = this;
            if (type == WPB_DIALOG.UPLOADING)
            {
                uploadTitle = title;
                UploadRecentdlg = dialog;
            }
            else
            {
                // The previous result dialog is closed first, so at most one is open at a time.
                if (WebAddressResponsedlg != null) WebAddressResponsedlg.Close();
                WebAddressResponsedlg = dialog;
            }
            dialog.Show();
        }

        public void UpdateProgressDialog(int progress)
        {
            // For example title "Upload" and progress 40 show "Upload 40%".
            if (UploadRecentdlg != null) UploadRecentdlg.Text = uploadTitle + " " + progress + "%";
        }

        public void CloseDialog(WPB_DIALOG type, bool force)
        {
            // Only the progress dialog is closed here; clearing the field lets the next UPLOADING
            // request open a new one.
            if (type == WPB_DIALOG.UPLOADING && UploadRecentdlg != null)
            {
                UploadRecentdlg.Close();
                UploadRecentdlg = null;
            }
        }

        #endregion

        #region ログ収集・状態確認・バージョン確認

        /// <summary>
        /// The Windows Forms timer ticks every 60 seconds on the UI thread.
        /// </summary>
        public void startLogTimer() { logTimer.Start(); }

        public void stopLogTimer() { logTimer.Stop(); }

        /// <summary>
        /// ログ保持時間（デバッグ設定、既定は最大値）を過ぎたらログ収集を止め、集めたログをファイルに残す
        /// </summary>
        private void logTimer_Tick(object sender, EventArgs e)
        {
            // The period is in hours; with 24 and collection started at 09:00, the first tick at
            // or after 09:00 the next day writes the log file and turns collection off everywhere.
            int period = fileIO.getLogAvailablePeriod() > 0 ? fileIO.getLogAvailablePeriod() : FileIO.MAX_LOG_AVAILABLE_PERIOD;
            if (DateTime.Now - dtSendLog < TimeSpan.FromHours(period)) return;
            Log.putLogFile();
            bSendLog = false;
            SettingsRegistry.setSendLog(false);
            Log.setSendLog(false);
            stopLogTimer();
        }

        /// <summary>
        /// 初期設定完了後の利用者状態の定期確認を始める（HTTP 応答のスレッドから呼ばれる）
        /// </summary>
        public void ConfirmUserStatePeriodicAfterInitialized()
        {
            // Unlike at startup, the first check runs only after one full interval.
            startConfirmUserState(false);
        }

        private void startConfirmUserState(bool now)
        {
            int interval;
            // The interval is in seconds, and a missing, non-numeric or non-positive value uses
            // the controller's default. For example "600" gives 600000 ms, computed as long to
            // avoid int overflow.
            if (!int.TryParse(fileIO.getConfirmUserStateInterval(), out interval) || interval <= 0) interval = OnsiteKasukonController.CONFIRM_USER_STATE_INTERVAL;
            // The previous timer is disposed, so only one periodic check is ever active.
            stopConfirmUserState();
            confirmUserStateTimer = new System.Threading.Timer(delegate
            {
                OnsiteKasukonMessageParser.ConfirmUserStatusRequest request = new OnsiteKasukonMessageParser.ConfirmUserStatusRequest();
                request.no050 = strMyNumber;
                request.pw050 = strOnsitePassword;
                // The timing sent is APPLICATION_STARTED on every run, including the periodic
                // ones.
                request.timing = OnsiteKasukonMessageParser.ConfirmUserStatusRequestTiming.APPLICATION_STARTED;
                OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.IF25).ConfirmUserStatus(request, onConfirmUserStatus);
            }, null, now ? 0 : interval * 1000L, interval * 1000L);
        }

        private void stopConfirmUserState()
        {
            if (confirmUserStateTimer != null) confirmUserStateTimer.Dispose();
            confirmUserStateTimer = null;
        }

        private void onConfirmUserStatus(OnsiteKasukonMessageParser.ConfirmUserStatusResponse response)
        {
            // エラーはメッセージ解析側で表示済み
            if (response.nHTTTErrorCode != 0 || response.resCd != OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS) return;
            if (!string.IsNullOrEmpty(response.accessDTime))
            {
                DataCommon.getInstance().TimeInitialize(response.accessDTime);
            }
            // 解約済みなら初期設定時と同じ案内を出し、確認を止めて未設定に戻す
            if (response.cancelUm == "3")
            {
                BeginInvoke((MethodInvoker)delegate
                {
                    CommonDialog dialog = new CommonDialog(LogArchive.Localizer.getString("APPLICATION_NAME"), LogArchive.Localizer.getString("N0000_Contract_Canceled_IF3_25_Initialize_Finished"), LogArchive.Localizer.getString("STR_C_OK"));
                    dialog.Owner = this;
                    dialog.ShowDialog();
                    onCancelServiceFinished();
                });
            }
        }

        /// <summary>
        /// 新しいバージョンが公開されていればダウンロード先を案内する（別スレッドで実行）
        /// </summary>
        private void checkVersion()
        {
            // Any exception, such as a missing or malformed version string that Version cannot
            // parse, is logged and no prompt is shown.
            OnsiteKasukonMessageParser.CheckVersionResponse response = new OnsiteKasukonMessageParser.CheckVersionResponse();
            try
            {
                OnsiteKasukonController.GetInstance().CheckVersion(response);
                // Version compares parts numerically, so "1.2.10" is newer than "1.2.9", which a
                // plain string comparison would get wrong.
                if (new Version(response.strVersion) <= new Version(strVersionNo)) return;
            }
            catch (Exception e)
            {
                Log.AplExLog("MainForm checkVersion:", e);
                return;
            }
            // Posted from the background thread so the dialog is owned by the form and runs on its
            // thread; only a Yes result opens the download URL.
            BeginInvoke((MethodInvoker)delegate
            {
                CommonDialog dialog = new CommonDialog(LogArchive.Localizer.getString("APPLICATION_NAME"), string.Format(LogArchive.Localizer.getString("STR_VERSION_UPDATE"), response.strVersion), response.strDownloadURL, response.strDownloadURL, "", "");
                dialog.Owner = this;
                if (dialog.ShowDialog() == DialogResult.Yes) CustomMethod.OpenUrl(response.strDownloadURL);
            });
        }

        #endregion

        /// <summary>
        /// Reads up to the 256-character buffer and returns "" when the read fails, so callers
        /// treat a missing key as an empty value.
        /// </summary>
        private static string getConfig(string key)
        {
            StringBuilder value = new StringBuilder(256);
            return DataCommon.getInstance().ConfigGetValue(key, value, value.Capacity) == DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL ? value.ToString() : "";
        }

        /// <summary>
        /// Creates the tab buttons with their normal and selected images, the one-minute log timer
        /// and the fixed 320 by 540 window. It ends with setRecentTab(true), which lays out the
        /// buttons; that call is safe before the pages exist only because showing the tab never
        /// calls selectTab.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabButtons = new Button[TAB_NAMES.Length];
            this.SuspendLayout();
            for (int i = 0; i < tabButtons.Length; i++)
            {
                LogArchive.NoFocusButton button = new LogArchive.NoFocusButton();
                button.Name = "btnTab_" + TAB_NAMES[i];
                button.FlatStyle = FlatStyle.Flat;
                button.FlatAppearance.BorderSize = 0;
                button.BackgroundImageLayout = ImageLayout.Stretch;
                button.Click += new EventHandler(this.tabButton_Click);
                // 通常／選択中の画像（英語表示では _eng）
                this.tabImages[i, 0] = (Image)global::pritaFen.Properties.Resources.ResourceManager.GetObject("app_tab_" + TAB_NAMES[i] + (getLanguage() ? "_eng" : ""));
                this.tabImages[i, 1] = (Image)global::pritaFen.Properties.Resources.ResourceManager.GetObject("app_tab_" + TAB_NAMES[i] + "_on" + (getLanguage() ? "_eng" : ""));
                this.tabButtons[i] = button;
                this.Controls.Add(button);
            }
            this.logTimer = new Timer();
            this.logTimer.Interval = 60 * 1000;
            this.logTimer.Tick += new EventHandler(this.logTimer_Tick);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackgroundImage = global::pritaFen.Properties.Resources.app_bacground_blue;
            this.ClientSize = new Size(320, 540);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = LogArchive.Localizer.getString("APPLICATION_NAME");
            this.setRecentTab(true);
            this.ResumeLayout(false);
        }
    }
}
