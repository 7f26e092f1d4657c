/*
 * Runs the window for one phone call. The Load handler picks a start path: place a call, answer
 * one, hang up, or run a test call. The window then takes the call engine's registration and
 * call-state callbacks and updates labels, buttons, tones and the recents history as the call
 * moves between states. The call state, stopwatch, tone timers, media players and the instance
 * reached by static callbacks are static fields shared by every instance, and setCallInstance must
 * register the window. A test call on an account that is not set up runs as a timer chain:
 * guidance, recording, server playback, closing guidance, close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using WebPhonebookModule;

namespace pritaFen
{
    /// <summary>
    /// One instance serves one call. The constructor only records the numbers and the requested
    /// action; nothing is dialled until the Load event, so the form must be shown for the call to
    /// start. Every end path closes the window through enableClose, and those paths are reached
    /// from several threads: the form's own thread, thread-pool timers and engine callbacks.
    /// </summary>
    public class CallForm : Form
    {
        #region constant
        private const int BLOCK_BEFORE_SEND = 2000;
        private const int SEND_INVITE_TIMEOUT = 500;
        /// <summary>
        /// Device-type selectors for GetSoundDeviceName. The speaker name found with 0 goes to
        /// StartTestCall, and the microphone name found with 1 goes to StartRecording.
        /// </summary>
        private const int SOUND_DEVICE_SPEAKER = 0;
        private const int SOUND_DEVICE_MIC = 1;
        /// <summary>
        /// Extended window style OR'd into CreateParams. It makes the form and all its child
        /// controls paint composited and double-buffered, which matters when overlay panels such as
        /// the dialer and the call controls swap over one another. It is left off when the OS name
        /// is WindowsXP.
        /// </summary>
        private const int WS_EX_COMPOSITED = 0x02000000;
        #endregion

        #region field (private)
        /// <summary>
        /// One-shot delay between starting the pre-send RTP stream and sending the call. It is
        /// created only on that path and is disposed in the closing handler if it still exists.
        /// </summary>
        private System.Timers.Timer sSendInviteTimeoutTimer;
        /// <summary>
        /// Contact id supplied by the caller. A value of 0 or more makes the outgoing path look the
        /// name up by id; a negative value looks it up by the edited number. The id is also written
        /// into the call's recents entry.
        /// </summary>
        private int mContactId;
        /// <summary>
        /// Overlay panels created on first use by the contacts and speaker buttons and then reused.
        /// Each one is 320x540 at (4,4), so it covers the call screen.
        /// </summary>
        private ContactsList mContactsList;
        private ContactsDetail mContactsDetail;
        private SettingsSound mSettingsSound;
        /// <summary>
        /// Layout and status-label mode. The constructor sets it from its argument, and onCalling,
        /// onEarlymedia and onConnected overwrite it as the call progresses. Its default value is
        /// Outgoing, which is what the Load handler sees when the constructor returned early.
        /// </summary>
        private CallAction callAction;
        /// <summary>
        /// Mirrors the value SetMicMute was last given. It is toggled only while the state allows
        /// muting.
        /// </summary>
        private bool isMuting;
        /// <summary>
        /// Toggled with each hold press and kept in step with mCallState: Hold while true,
        /// Connected when false.
        /// </summary>
        private bool isHolding;
        /// <summary>
        /// Recents type written with the call record when the call ends. onConnected sets TOLD, and
        /// onDisconnected overwrites it for most failure codes. Codes that don't assign it leave
        /// whatever value it already held, since the field is static.
        /// </summary>
        private static DataCommon.DC_RECENTS_TYPE needSetRejectRecentType;
        /// <summary>
        /// Direction stored with the call record: SEND on the outgoing path, RECV on the answering
        /// path.
        /// </summary>
        private static DataCommon.DC_RECENTS_DIR mRecentsDir;
        /// <summary>
        /// Stopwatch reading taken at the end of the call; the duration in seconds is computed from
        /// it.
        /// </summary>
        private static TimeSpan stopDuration;
        /// <summary>
        /// Start time written to recents in yyyy-MM-dd HH:mm form. It is set to now when dialling
        /// and to the main form's incoming time when answering.
        /// </summary>
        private static DateTime mCallStartTime;
        /// <summary>
        /// Thread-pool timer reused by each stage of the local test call: recording, server
        /// playback and closing guidance. Each stage callback disposes the current timer first and
        /// then assigns the timer for the next stage, and interruptTestCall disposes it on
        /// cancellation.
        /// </summary>
        public static System.Threading.Timer timer;
        /// <summary>
        /// One-shot timer that re-enables the keypad after a DTMF press. Its callback disposes and
        /// clears it.
        /// </summary>
        private System.Threading.Timer dtmfTimer;
        /// <summary>
        /// Seconds counted by timer1 ticks and shown in lbAction. startCallTimer resets it to 0,
        /// and setupCallAction reads it to tell whether the call timer has ticked yet.
        /// </summary>
        private int mCallDurationSeconds;
        /// <summary>
        /// Error saved by ErrorDialog. CallForm_VisibleChanged shows it and then clears it; a
        /// non-zero code is appended in parentheses.
        /// </summary>
        private int errorCode;
        /// <summary>
        /// Callback delegates handed to CallControl in the Load handler. Holding them in fields
        /// keeps the delegate objects referenced for as long as the form lives.
        /// </summary>
        private CallControl.PFChangeRegisterStateDelegate pfChangeRegisterState;
        private CallControl.PFChangeCallStateDelegate pfChangeCallState;
        private CallControl.PFTestCallErrorDelegate pfTestCallError;
        private CallControl.PFTestRecordingErrorDelegate pfTestRecordingError;
        private CallControl.PFDebugLogDelegate pfDebugLog;
        /// <summary>
        /// Id given to the transfer Caller. It keeps its default of 0, which sendTransfer maps to
        /// the transfer button, while parkHoldCallerId is 1 for the park-hold button.
        /// </summary>
        private int transferCallerId;

        private FileIO fileio = new FileIO();
        /// <summary>
        /// Number dialled for a test call on a set-up account; debug mode can replace it from the
        /// file settings. The call-state handlers compare reported numbers with it to recognise the
        /// test call.
        /// </summary>
        private string testTelNumber = "1234";
        /// <summary>
        /// Digits sent as DTMF during this call. setDtmfLabel trims it to the last 22.
        /// </summary>
        private string dtmfNumber = "";
        /// <summary>
        /// Rejected calls seen during this call, kept as two parallel lists: number, and time in
        /// yyyy-MM-dd HH:mm form. The lists must stay the same length because resetRejectTelAndTime
        /// walks them by a shared index before clearing both.
        /// </summary>
        private List<String> list_str_rejectTelno = new List<string>();
        private List<String> list_str_rejectDatetime = new List<string>();
        /// <summary>
        /// telNumber is the number shown on screen and stored in recents. mStrCallNumber is the
        /// string actually passed to CallControl.Call; the two come from separate constructor
        /// arguments.
        /// </summary>
        private string telNumber = "";
        private string mStrCallNumber = "";
        /// <summary>
        /// Key-press timing value. In debug mode it is replaced by the file setting, but only when
        /// that setting is positive.
        /// </summary>
        private int sTimerKeyPress = 500;
        private string errorMessage = "";
        private int parkHoldCallerId = 1;
        #endregion

        #region field (controls)
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnEnd;
        private System.Windows.Forms.Button btnMute;
        private System.Windows.Forms.Button btnSpeaker;
        private System.Windows.Forms.Button btnHold;
        private System.Windows.Forms.Button btnDialer;
        private System.Windows.Forms.Label lbTelNumber;
        private System.Windows.Forms.Panel gbCallControls;
        private System.Windows.Forms.Panel gbDialer;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button buttonSharp;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button0;
        private System.Windows.Forms.Button buttonAster;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button btnHideKeypad;
        private System.Windows.Forms.Label lbAction;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnNone;
        private System.Windows.Forms.Button btnContacts;
        private System.Windows.Forms.Label lblInformation;
        private System.Windows.Forms.Label labelDtmf;
        private System.Windows.Forms.Button btnParkHold;
        private System.Windows.Forms.Button btnTransfer;
        #endregion

        #region field (private static)
        /// <summary>
        /// Shared stopwatch for the connected time. Its Elapsed value becomes the duration written
        /// to recents and passed to the billing check; every end path stops and resets it.
        /// </summary>
        private static Stopwatch sw = new Stopwatch();
        /// <summary>
        /// Current call state, shared by every instance and written from several threads through
        /// the static setupmode overload. Button handlers, end paths and timer callbacks all check
        /// it before acting.
        /// </summary>
        public static CallState mCallState = CallState.Idle;
        /// <summary>
        /// Main form captured in the constructor. The end paths use it to refresh the recents list
        /// and log an error when it is null.
        /// </summary>
        private static MainForm mMainForm = null;
        /// <summary>
        /// Instance reached by static callbacks: the media-ended handlers, the post-disconnect tone
        /// timer and stopGuidance. The constructor sets it to null and only setCallInstance sets
        /// it, so setCallInstance must be called after construction for those paths to reach this
        /// window.
        /// </summary>
        private static CallForm mCallForm = null;
        /// <summary>
        /// Callback flag passed through with the call's recents record by every end path that
        /// writes one.
        /// </summary>
        public static int nCallback = 0;

        /// <summary>
        /// True for answered calls and for test calls on a set-up account. When it is false,
        /// onDisconnected and EndSequence() force the call record to be saved, setDisableButton
        /// also disables End, and showCallAmount may show the charges.
        /// </summary>
        private static bool isIncomingOrTest = false;
        /// <summary>
        /// Tells the end paths whether to write a recents entry. Each path that writes the entry
        /// clears the flag afterwards, so the same call is not written twice.
        /// </summary>
        private static bool isSaveRecents = false;
        private static bool isConnectTesttelMobile = false;

        /// <summary>
        /// Directory of the sound files, taken from getWavFilePath and ending in a backslash, to
        /// which guidance file names are appended. mStrMonitorFileName is the recording made and
        /// later deleted by the local test call.
        /// </summary>
        private static string mStrGuidanceFileName = "";
        private static string mStrMonitorFileName = "";

        /// <summary>
        /// One-shot 2000 ms timer that ends the busy tone after a far-end disconnect. A new
        /// incoming call or the closing handler stops it early.
        /// </summary>
        private static System.Timers.Timer phoneRingTimer = null;
        private static bool bChangeIncomingName = false;

        /// <summary>
        /// WPF media players for the opening and closing guidance. Their MediaEnded handlers move
        /// the local test call to its next step, and StopSound stops and drops them.
        /// </summary>
        private static System.Windows.Media.MediaPlayer mpStart = null;
        private static System.Windows.Media.MediaPlayer mpEnd = null;
        #endregion

        #region Delegates and Events
        /// <summary>
        /// Delegate types for methods that call themselves again on the form's thread when
        /// InvokeRequired is true.
        /// </summary>
        private delegate void DelegateTestState();
        private delegate void DelegateAppendText(string i_str);
        private delegate void DelegateSetNumName(String Num, String Name);
        private delegate void DelegateTestcallResult(bool result);
        #endregion

        #region Enums
        /// <summary>
        /// Screen mode requested by the caller and updated as the call proceeds. The Load handler
        /// maps it to a start path.
        /// </summary>
        public enum CallAction : int
        {
            Outgoing = 0,
            Incoming = 1,
            Incall = 2,
            Hold = 3,
            Finish = 4,
            Testcall = 5,
        }

        /// <summary>
        /// Engine-level state, stored statically. Recording and Testcalling are the two stages of
        /// the local test call, TestCall is a real call to the test number, and Error marks a
        /// failure that is reported when the form's visibility next changes.
        /// </summary>
        public enum CallState : int
        {
            Idle = 0,
            Outgoing = 1,
            Incoming = 2,
            Connected = 3,
            Hold = 4,
            Held = 5,
            Disconnecting = 6,
            Error = 7,
            Recording = 8,
            Testcalling = 9,
            TestCall = 10,
        }
        #endregion

        #region Methods

        /// <summary>
        /// Shows a modeless error dialog owned by the main form and logs the message. A non-zero
        /// code is appended; for example, message M with code 484 becomes M(484).
        /// </summary>
        private void ShowErrorDialog(string setMessage, int setErrcode)
        {
            string temp = setMessage;
            if (setErrcode != 0)
            {
                temp = temp + "(" + setErrcode + ")";
            }
            try
            {
                // BeginInvoke queues the dialog on the main form's thread without waiting, so
                // callers on any thread can use this method and continue at once.
                fa.Program.GetMainForm().BeginInvoke((MethodInvoker)delegate ()
                {
                    CommonDialog dialog = new CommonDialog(LogArchive.Localizer.getString("STR_C_ERR"), temp, "");
                    dialog.Owner = fa.Program.GetMainForm();
                    dialog.Show();
                    Log.Error(temp);
                });
            }
            catch (Exception ex)
            {
                Log.AplExLog("CallForm ErrorDialog():", ex);
            }
        }

        //通話時間計測用タイマ
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs on the form's thread at each timer1 interval. Under one day TimeSpan prints
            // hh:mm:ss, so 3725 s shows 01:02:05. From one day on, the day count is folded into
            // the hours: 90061 s is 1 day and 01:01:01, so hours become 1 + 24 = 25 and the label
            // shows 25:01:01.
            mCallDurationSeconds++;
            TimeSpan span = new TimeSpan(0, 0, mCallDurationSeconds);
            if (mCallDurationSeconds < 86400)
            {
                lbAction.Text = span.ToString();
            }
            else
            {
                int days = mCallDurationSeconds / 86400;
                int hours = int.Parse(span.ToString("hh"));
                string minutes = span.ToString("mm");
                string seconds = span.ToString("ss");
                hours += days * 24;
                lbAction.Text = hours + ":" + minutes + ":" + seconds;
            }
            lbAction.Refresh();
        }

        /// <summary>
        /// Zeroes the second count and starts timer1. It is called from onConnected, which is
        /// queued to the form's thread, and from the local test path started by the Load handler.
        /// </summary>
        private void startCallTimer()
        {
            mCallDurationSeconds = 0;
            timer1.Start();
        }

        private void stopCallTimer()
        {
            // WinForms timers are touched on the form's thread only; a far-end hang-up arrives on
            // the call engine's thread.
            if (this.InvokeRequired)
            {
                // Invoke waits until the stop has run, so the timer is stopped when this method
                // returns, whichever thread called it.
                this.Invoke((MethodInvoker)stopCallTimer);
                return;
            }
            timer1.Stop();
        }

        /// <summary>
        /// Builds the sounds directory from the install path held in the registry. The first and
        /// last characters are removed, then \&lt;assembly name&gt;.exe is replaced with \sounds\.
        /// For example, with assembly Name and a stored path X:\App\Name.exe wrapped in one
        /// character on each side, the result is X:\App\sounds\. A value shorter than two
        /// characters, or an exception, gives an empty string.
        /// </summary>
        private string getWavFilePath()
        {
            string path = "";
            try
            {
                string installPath = SettingsRegistry.getInstallPath();
                if (installPath.Length >= 2)
                {
                    string trimmed = installPath.Remove(0, 1);
                    trimmed = trimmed.Remove(trimmed.Length - 1, 1);
                    path = trimmed.Replace("\\" + Assembly.GetExecutingAssembly().GetName().Name + ".exe", "\\sounds\\");
                }
                else
                {
                    Log.Error("getWavFilePath getInstallPath Error");
                }
            }
            catch (Exception ex)
            {
                Log.AplExLog("getWavFilePath", ex);
            }
            return path;
        }

        #region Public
        /// <summary>
        /// Captures the main form, resets the per-call statics and records the numbers and the
        /// action. The Load handler starts the call.
        /// </summary>
        public CallForm(string strTelNumber, CallAction callAction, string strCallNumber, int id)
        {
            InitializeComponent();

            mMainForm = fa.Program.GetMainForm();
            // Until setCallInstance is called for this window, the static callbacks reach no
            // instance.
            mCallForm = null;

            mStrCallNumber = "";
            telNumber = strTelNumber;
            isConnectTesttelMobile = false;
            mContactId = id;
            isSaveRecents = false;
            bChangeIncomingName = false;

            Log.Trace("CallForm >>");
            Log.Trace("CallForm: callAction = " + callAction);

            if (MainForm.mDebug)
            {
                int _timer = fileio.getTimerKeyPress();
                if (_timer > 0)
                {
                    sTimerKeyPress = _timer;
                }
            }

            // Any open WebAddressResponsedlg is closed and its reference cleared, so later checks
            // see null.
            if (fa.Program.GetMainForm().WebAddressResponsedlg != null)
            {
                fa.Program.GetMainForm().WebAddressResponsedlg.Close();
                fa.Program.GetMainForm().WebAddressResponsedlg = null;
            }

            // A new window opened while the previous call is still disconnecting is refused.
            // ErrorDialog sets the Error state and the remaining fields are not assigned. The Load
            // handler then sets up the default Outgoing layout and returns before dialling, and
            // the message appears on the next visibility change.
            if (mCallState == CallState.Disconnecting)
            {
                Log.Error("CallForm Call - CallState = " + mCallState);
                SoundElements.GetInstance().StopAllTone();
                ErrorDialog(LogArchive.Localizer.getString("E_SIP_1_6"), 0);
                return;
            }
            telNumber = strTelNumber;
            mStrCallNumber = strCallNumber;
            this.callAction = callAction;
        }
        #endregion

        /// <summary>
        /// Connects the engine callbacks to this window, lays out the screen for callAction, then
        /// runs the start path. bShowingCallForm is set only when a start path was entered, not on
        /// the Error return or the unknown-action return.
        /// </summary>
        private void CallForm_Load(object sender, EventArgs e)
        {
            mMainForm.setFocus();

            //Call control initial
            pfChangeRegisterState = new CallControl.PFChangeRegisterStateDelegate(onRegisted);
            pfChangeCallState = new CallControl.PFChangeCallStateDelegate(onCallStateChanged);
            pfTestCallError = new CallControl.PFTestCallErrorDelegate(onTestCallError);
            pfTestRecordingError = new CallControl.PFTestRecordingErrorDelegate(onRecordingError);
            pfDebugLog = new CallControl.PFDebugLogDelegate(onDebugLog);
            CallControl.GetInstance().SetDelegate(pfChangeRegisterState, pfChangeCallState, pfTestCallError, pfTestRecordingError, pfDebugLog);
            SettingsRegistry.setTabIndex(2);
            // The designer starts timer1 enabled, so it is stopped here; the duration then counts
            // only from startCallTimer.
            stopCallTimer();
            setupmode(callAction);

            //色付け
            if (MainForm.getLanguage())
            {
                // When getLanguage() is true the _eng image set is used. The same choice appears
                // wherever a button image is replaced.
                btnEnd.BackgroundImage = pritaFen.Properties.Resources.call_btn_hangup_eng;
                btnSpeaker.BackgroundImage = pritaFen.Properties.Resources.call_btn_audio_eng;
                btnContacts.BackgroundImage = pritaFen.Properties.Resources.call_btn_contacts_eng;
                btnDialer.BackgroundImage = pritaFen.Properties.Resources.call_btn_keypad_eng;
                btnMute.BackgroundImage = pritaFen.Properties.Resources.call_btn_mute_eng;
                btnHold.BackgroundImage = pritaFen.Properties.Resources.call_btn_hold_on_eng;
            }
            else
            {
                btnEnd.BackgroundImage = pritaFen.Properties.Resources.call_btn_hangup;
                btnSpeaker.BackgroundImage = pritaFen.Properties.Resources.call_btn_audio;
                btnContacts.BackgroundImage = pritaFen.Properties.Resources.call_btn_contacts;
                btnDialer.BackgroundImage = pritaFen.Properties.Resources.call_btn_keypad;
                btnMute.BackgroundImage = pritaFen.Properties.Resources.call_btn_mute;
                btnHold.BackgroundImage = pritaFen.Properties.Resources.call_btn_hold_on;
            }

            // ErrorDialog in the constructor left the state at Error. No start path runs, and
            // CallForm_VisibleChanged later reports the error and closes the window.
            if (mCallState == CallState.Error)
            {
                return;
            }

            // Finish hangs up, Outgoing dials, Testcall runs a test call and Incoming answers.
            // Incall and Hold are not valid start actions and are routed to an error.
            switch (callAction)
            {
                case CallAction.Finish:
                    start_Test_TELtel(); break;
                case CallAction.Outgoing:
                    start_Test_TELmobile(); break;
                case CallAction.Testcall:
                    start_Test_Testcall(); break;
                case CallAction.Incoming:
                    start_Test_mobiletel(); break;
                default:
                    Log.Error("CallForm Call - callAction = " + callAction);
                    ErrorDialog(LogArchive.Localizer.getString("E_SIP_1_6"), 0);
                    return;
            }
            MainForm.bShowingCallForm = true;
        }

        /// <summary>
        /// Hang-up start path: marks the screen finished, hangs up in the engine and stops tones.
        /// As in the other end paths, the phonebook name lookup is interrupted only when
        /// nWhenStopGetWPBImage is 0.
        /// </summary>
        private void start_Test_TELtel()
        {//TEL<->TEL
            Log.Trace(MethodBase.GetCurrentMethod().Name + " >>");
            setupCallAction(CallAction.Finish);
            CallControl.GetInstance().Hangup();
            SoundElements.GetInstance().StopAllTone();

            if (MainForm.nWhenStopGetWPBImage == 0)
            {
                WebPhonebookController.GetInstance(WebPhonebookController.WebPhonebookAction.ACTION_GETNAME).Interrupt();
            }
        }

        /// <summary>
        /// Outgoing start path. It marks the call to be saved as a sent record and shows the name
        /// for telNumber. It then dials at once, or, when pre-send RTP is enabled with a positive
        /// nL1aTimer, starts pre-send RTP and leaves timeout_OnTimer to dial after nL1aTimer ms. If
        /// the client is not registered, it stops with an error before anything is sent.
        /// </summary>
        private void start_Test_TELmobile()
        {//TEL->MOBILE
            int nResult = -1;
            Log.Trace(MethodBase.GetCurrentMethod().Name + " >>");

            // The end paths read these statics later to write a SEND record timed from this
            // moment.
            isSaveRecents = true;
            mRecentsDir = DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_SEND;
            mCallStartTime = DateTime.Now;

            // Only a value of 1 from getRtpEnable enables pre-send RTP. Any other value, or an
            // nL1aTimer of 0, makes the call dial at once.
            int l1aUse = fileio.getRtpEnable();
            bool mFlag = true;

            string strNameFromNumber = "";
            // The name comes from the contact id when one was given, otherwise from the number
            // after editCallNumber. An empty result shows the number with a blank name.
            if (mContactId >= 0)
            {
                strNameFromNumber = DataCommon.getInstance().getNameFromId(mContactId);
            }
            else
            {
                String editNumber = MainForm.editCallNumber(telNumber);
                strNameFromNumber = DataCommon.getInstance().getNameFromNumber(editNumber);
            }
            if (strNameFromNumber.Length != 0)
            {
                setNumName(telNumber, strNameFromNumber);
            }
            else
            {
                setNumName(telNumber, "");
            }

            // Because this flag is false, onDisconnected and EndSequence() will force the record
            // of this outgoing call to be saved.
            isIncomingOrTest = false;

            if (l1aUse != 1 || MainForm.nL1aTimer == 0) mFlag = false;

            if (!MainForm.bRegistered)
            {
                ErrorDialog(LogArchive.Localizer.getString("E_SIP_1_6"), 0);
                return;
            }

            // Pre-send path: the method returns without playing a tone, and timeout_OnTimer dials
            // later on a thread-pool thread.
            if (mFlag)
            {
                if (MainForm.nL1aTimer > 0)
                {
                    nResult = CallControl.GetInstance().StartPresendRtp();
                    if (nResult == 0)
                    {
                        // With AutoReset false the timer fires once. The closing handler disposes
                        // it if it is still held.
                        sSendInviteTimeoutTimer = new System.Timers.Timer();
                        sSendInviteTimeoutTimer.Enabled = true;
                        sSendInviteTimeoutTimer.AutoReset = false;
                        sSendInviteTimeoutTimer.Interval = MainForm.nL1aTimer;
                        sSendInviteTimeoutTimer.Elapsed += new System.Timers.ElapsedEventHandler(timeout_OnTimer);
                        sSendInviteTimeoutTimer.Start();
                        return;
                    }
                    Log.Error("CallForm StartPresendRtp - nResult = " + nResult);
                    ErrorDialog(LogArchive.Localizer.getString("E_SIP_1_6"), 0);
                    return;
                }
            }
            else
            {
                MainForm.editCallNumber(telNumber);

                // mStrCallNumber, not telNumber, is the string dialled. MainForm.nPrivacy is
                // passed through unchanged.
                nResult = CallControl.GetInstance().Call(mStrCallNumber, MainForm.nPrivacy);
                if (nResult != 0)
                {
                    Log.Error("CallForm Call 2 - nResult = " + nResult);
                    ErrorDialog(LogArchive.Localizer.getString("E_SIP_1_6"), 0);
                    return;
                }
                // The SDT tone keeps playing until a call-state handler or an end path calls
                // StopAllTone.
                SoundElements.GetInstance().Play(SoundElements.Sound.SDT, true);
            }
        }

        /// <summary>
        /// Test-call start path with two modes. With bInitialized set it places a real call to
        /// testTelNumber and sets the state to TestCall. Otherwise it runs a local check against
        /// the test server: play guidance, record from the microphone, send the recording, then
        /// play closing guidance. Both modes clear isSaveRecents.
        /// </summary>
        private void start_Test_Testcall()
        {//TEST CALL
            Log.Trace(MethodBase.GetCurrentMethod().Name + " >> ");
            int nResult = -1;
            isSaveRecents = false;

            if (MainForm.bInitialized)
            {
                Log.Trace("CallAction.Testcall(契約後)");
                isIncomingOrTest = true;

                if (!MainForm.bRegistered)
                {
                    ErrorDialog(LogArchive.Localizer.getString("E_SIP_1_10"), 0);
                    return;
                }

                string strAddress = "";
                // Debug mode may replace the test number with one from the file settings; an empty
                // value keeps the default.
                if (MainForm.mDebug)
                {
                    strAddress = fileio.getTestNum();
                    if (strAddress.Length != 0)
                    {
                        testTelNumber = strAddress;
                    }
                }

                // The test call is placed with 0 as its second argument. If Call fails, the main
                // form's recents list is refreshed as well as the error raised.
                nResult = CallControl.GetInstance().Call(testTelNumber, 0);
                if (0 != nResult)
                {
                    Log.Error("CallForm TestCall Invite : nResult = " + nResult);
                    ErrorDialog(LogArchive.Localizer.getString("E_SIP_1_12"), 0);
                    fa.Program.GetMainForm().setRecents();
                    return;
                }
                // TestCall, unlike Testcalling, marks a real call to the test number. For this
                // state EndSequence writes the rejected calls queued during the call into recents.
                setupmode(CallState.TestCall);
                setupCallAction(CallAction.Testcall);
                return;
            }

            Log.Trace("CallAction.Testcall(未契約)");
            // Local mode: any file already at the monitor path is deleted before recording into
            // it.
            mStrGuidanceFileName = getWavFilePath();
            mStrMonitorFileName = System.Windows.Forms.Application.CommonAppDataPath + "temporary.wav";
            deleteFile(mStrMonitorFileName);

            mpStart = null;
            mpEnd = null;

            Log.Trace("Testcall >> ");
            // The server address and port come from the main form. If either one is missing, the
            // path stops before any sound plays.
            if ((MainForm.strTestcallServerAddress.Length == 0) || (MainForm.usTestcallServerPort == 0))
            {
                ErrorDialog(LogArchive.Localizer.getString("E_SIP_1_12"), 0);
                return;
            }

            // The duration timer and the stopwatch run for the whole local test; onAfterEndGuid or
            // interruptTestCall stops them.
            startCallTimer();
            sw.Start();

            setupmode(CallState.Recording);
            setupCallAction(CallAction.Testcall);
            this.Text = LogArchive.Localizer.getString("STR_S1_6_4");
            // Plays tcall_a1.wav. Its MediaEnded handler calls onAfterStartGuid on the registered
            // instance, which starts recording.
            Mp3Play(mStrGuidanceFileName + "tcall_a1.wav", true);
        }

        /// <summary>
        /// Answering start path. It sets the Incoming state, records a received call starting at
        /// the main form's incoming time, and asks the engine to connect. The Connected callback
        /// later fills in the number and starts the timer; a Connect failure sets the Error state.
        /// </summary>
        private void start_Test_mobiletel()
        {//MOBILE->TEL
            Log.Trace(MethodBase.GetCurrentMethod().Name + " >>");
            setupmode(CallState.Incoming);

            isIncomingOrTest = true;
            mCallStartTime = MainForm.dtIncomingTime;
            mRecentsDir = DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_RECV;
            isSaveRecents = true;
            setupActionMode(callAction);

            int nResult = CallControl.GetInstance().Connect();
            if (nResult != 0)
            {
                Log.Warning("CallForm Incoming Connect:ret =" + nResult);
                ErrorDialog(LogArchive.Localizer.getString("E_SIP_1_7"), 0);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread when the pre-send delay ends. It stops pre-send RTP and
        /// then dials mStrCallNumber the same way as the direct path, including the SDT tone.
        /// </summary>
        void timeout_OnTimer(object sender, System.Timers.ElapsedEventArgs e)
        {
            int nResult = CallControl.GetInstance().StopPresendRtp();
            MainForm.editCallNumber(telNumber);
            nResult = CallControl.GetInstance().Call(mStrCallNumber, MainForm.nPrivacy);
            if (nResult != 0)
            {
                ErrorDialog(LogArchive.Localizer.getString("E_SIP_1_6"), 0);
                return;
            }
            SoundElements.GetInstance().Play(SoundElements.Sound.SDT, true);
        }

        /// <summary>
        /// Defers an error. It only stores the message and code and switches the state to Error.
        /// The dialog, busy tone, recents write and close all happen in CallForm_VisibleChanged, so
        /// nothing is shown until the form's visibility next changes.
        /// </summary>
        private void ErrorDialog(string setMessage, int setErrcode)
        {
            errorMessage = setMessage;
            errorCode = setErrcode;
            setupmode(CallState.Error);
        }

        //試験案内再生後に録音を開始する
        private void onAfterStartGuid()
        {
            // Looks up the microphone name: the builder holds 128 characters and 127 is passed as
            // the limit. It then arms the stage timer for nTestRecordtimer seconds (5 gives 5000
            // ms) and records into the monitor file. A failed name lookup is logged, and the empty
            // name is still passed to StartRecording.
            StringBuilder Device_Name = new StringBuilder(128);

            Log.Trace("onAfterStartGuid");

            Device_Name.Clear();
            int ret = CallControl.GetInstance().GetSoundDeviceName(SOUND_DEVICE_MIC, 0, Device_Name, Device_Name.Capacity - 1);
            if (ret != 0)
            {
                Log.Error("GetSoundDeviceName(CC_DEVTYPE_MIC) failed with error " + ret);
            }
            else
            {
                Log.Trace("GetSoundDeviceName(CC_DEVTYPE_MIC) Mic name: " + Device_Name);
            }

            System.Threading.TimerCallback timerDelegate = new System.Threading.TimerCallback(onRecordingTimer);
            // Due time and period are equal, but onRecordingTimer disposes the timer on its first
            // run, so the stage runs once.
            timer = new System.Threading.Timer(timerDelegate, null, MainForm.nTestRecordtimer * 1000, MainForm.nTestRecordtimer * 1000);

            Log.Trace("Testcall:StartRecording >> ");
            int result = CallControl.GetInstance().StartRecording(mStrMonitorFileName, Device_Name.ToString());
            Log.Trace("Testcall:StartRecording << ", result);
        }

        //録音終了後の処理開始
        private void onRecordingTimer(Object state)
        {
            // Runs on a thread-pool thread. It ends the recording, finds the speaker name,
            // switches to Testcalling and starts the exchange with the server using the recorded
            // file. On success it plays a-tone.wav and arms the next stage for nTestPlaytimer
            // seconds. On failure it shows an error, stops the timer, stopwatch and tones, hides
            // the form on the form's thread and closes it.
            StringBuilder Device_Name = new StringBuilder(128);
            int ret = -1;

            Log.Trace("onRecordingTimer");
            if (timer != null)
            {
                // Disposing first cancels the repeating period, so this stage does not run again.
                timer.Dispose();
            }

            CallControl.GetInstance().StopRecording(); //録音を止める

            Device_Name.Clear();
            ret = CallControl.GetInstance().GetSoundDeviceName(SOUND_DEVICE_SPEAKER, 0, Device_Name, Device_Name.Capacity - 1);
            if (ret != 0)
            {
                Log.Error("GetSoundDeviceName(CC_DEVTYPE_SPEAKER) failed with error " + ret);
            }
            else
            {
                Log.Trace("GetSoundDeviceName(CC_DEVTYPE_SPEAKER) Speaker name: " + Device_Name);
            }

            // The state must be Testcalling before StartTestCall, so that an interruption from
            // here on calls StopTestCall instead of StopRecording.
            setupmode(CallState.Testcalling);

            int result = CallControl.GetInstance().StartTestCall(MainForm.strTestcallServerAddress,
                                                  MainForm.usTestcallServerPort,
                                                  mStrMonitorFileName,
                                                  Device_Name.ToString());
            if (result != 0)
            {
                Log.Error("StartTestCall Error! ret =", result);
                ShowErrorDialog(LogArchive.Localizer.getString("E_SIP_1_11"), 0);
                stopCallTimer();
                sw.Stop();
                sw.Reset();
                SoundElements.GetInstance().StopAllTone();
                setupmode(CallState.Idle);

                // Invoke is used because this callback runs on a thread-pool thread, not the
                // form's thread.
                this.Invoke((Action)(() =>
                {
                    Hide();
                }));
                enableClose(false);
                return;
            }

            SoundElements.GetInstance().Play(mStrGuidanceFileName + "a-tone.wav", false);
            // The period equals the due time, but onTestcallTimer disposes the timer on its first
            // run.
            timer = new System.Threading.Timer(new System.Threading.TimerCallback(onTestcallTimer), null, MainForm.nTestPlaytimer * 1000, MainForm.nTestPlaytimer * 1000);
        }

        //試験呼終了後の処理開始
        private void onTestcallTimer(Object state)
        {
            // Ends the exchange with the server, deletes the recording, plays tcall_a2.wav and
            // arms a single 8000 ms timer leading to onAfterEndGuid; a period of 0 means it does
            // not repeat. The state stays Testcalling meanwhile, so End pressed during the closing
            // guidance still goes through interruptTestCall.
            Log.Trace("onTestcallTimer");

            if (timer != null)
            {
                timer.Dispose();
            }

            CallControl.GetInstance().StopTestCall();

            // The recording is deleted as soon as the exchange with the server ends.
            deleteFile(mStrMonitorFileName);
            SoundElements.GetInstance().Play(mStrGuidanceFileName + "tcall_a2.wav", false);
            System.Threading.TimerCallback timerDelegate = new System.Threading.TimerCallback(stopGuidance);
            timer = new System.Threading.Timer(timerDelegate, null, 8000, 0);
        }

        //試験案内終了後の処理
        private void stopGuidance(Object state)
        {
            // Goes through the static instance rather than this. Nothing happens if
            // setCallInstance was never called, or if a newer window's constructor has cleared the
            // reference.
            Log.Trace("onAfterEndGuid_temp");
            if (mCallForm != null)
            {
                mCallForm.onAfterEndGuid();
            }
        }

        private void onAfterEndGuid()
        {
            // Final step of the local test: stops the duration timer, stopwatch and tones. The
            // Idle check skips hiding when an interruption has already reset the state, but the
            // form is closed either way.
            Log.Trace("onAfterEndGuid");

            stopCallTimer();
            sw.Stop();
            sw.Reset();
            SoundElements.GetInstance().StopAllTone();

            if (mCallState != CallState.Idle)
            {
                setupmode(CallState.Idle);
                this.Invoke((Action)(() =>
                {
                    Hide();
                }));
            }
            enableClose(true);
        }

        //試験呼でエラーが発生したときの処理
        private void onTestCallError(int val)
        {
            // Engine callback for a failure during the exchange with the server. The bool given to
            // interruptTestCall appears only in its log line.
            Log.Error("CallForm - onTestCallError = " + val);
            interruptTestCall(false);
            // Idle is set only after the interruption, because interruptTestCall reads the state
            // to choose which engine operation to stop.
            setupmode(CallState.Idle);
            enableClose(false);
        }

        //録音中にエラーが発生したときの処理
        private void onRecordingError(int val)
        {
            // Engine callback for a failure while recording; it follows the same order as
            // onTestCallError.
            Log.Error("CallForm - onRecordingError = " + val);
            interruptTestCall(true);
            setupmode(CallState.Idle);
            enableClose(true);
        }

        //試験呼のキャンセル
        private void interruptTestCall(bool f)
        {
            // Cancels a local test at any stage. It disposes the stage timer, stops both sound
            // paths, stops recording or the server exchange according to the current state, and
            // deletes the recording. The duration timer and stopwatch are stopped inside the timer
            // check, so they are stopped only when a stage timer exists.
            Log.Trace("TestCall_interupt: f=" + f + " CallState =" + mCallState);
            int ret;

            try
            {
                if (timer != null)
                {
                    timer.Dispose();
                    stopCallTimer();
                    sw.Stop();
                    sw.Reset();
                }
            }
            catch (Exception ex)
            {
                Log.AplExLog("TestCall_interupt :", ex);
            }
            // SoundElements tones and the WPF guidance players are separate sound paths, so both
            // are stopped.
            SoundElements.GetInstance().StopAllTone();
            StopSound();

            //録音中止
            if (mCallState == CallState.Recording)
            {
                ret = CallControl.GetInstance().StopRecording();
                Log.Trace("StopRecording ret =" + ret);
            }
            else if (mCallState == CallState.Testcalling)
            {//試験呼中止
                ret = CallControl.GetInstance().StopTestCall();
                Log.Trace("StopTestCall ret =" + ret);
            }

            // ファイル削除
            deleteFile(mStrMonitorFileName);
        }

        #region Event

        /// <summary>
        /// Engine callback for registration changes. The main form's state update is queued to the
        /// main form's thread when this runs on another thread.
        /// </summary>
        private void onRegisted(int i_nState, int i_nParam1, int i_nParam2)
        {
            Log.Trace("[" + Thread.CurrentThread.ManagedThreadId + "] CallForm - onRegisted State = " + i_nState + " Param1 = " + i_nParam1 + " Param2 = " + i_nParam2);
            if (fa.Program.GetMainForm().InvokeRequired)
            {
                fa.Program.GetMainForm().BeginInvoke((MethodInvoker)delegate () { MainForm.setRegisterState(i_nState, i_nParam1, i_nParam2); });
            }
            else
            {
                MainForm.setRegisterState(i_nState, i_nParam1, i_nParam2);
            }

            // A dropped registration during a test call on a set-up account is treated as failure:
            // an error is shown and the call is ended.
            if ((i_nState == CallControl.CCEV_REG_DISCONNECTED) && (MainForm.bInitialized) && callAction == CallAction.Testcall)
            {
                ShowErrorDialog(LogArchive.Localizer.getString("E_SIP_1_11"), 0);
                EndSequence();
            }
        }

        private void onDebugLog(string strLog)
        {
            Log.WriteLog(strLog);
        }

        /// <summary>
        /// Engine callback for call progress. The state codes map as the log lines show: 1 calling,
        /// 2 ringing, 3 incoming, 4 early media, 5 connected, 6 disconnected, 7 rejected. Any other
        /// value sets Idle and closes the window.
        /// </summary>
        private void onCallStateChanged(int i_nState, string i_pszNumber, int i_nParam1, int i_nParam2)
        {
            switch (i_nState)
            {
                case 1:
                    Log.Trace("CallStateChange CALLING \n");
                    setupmode(CallState.Outgoing);
                    onCalling(i_pszNumber);
                    // An outgoing call clears the incoming name, so onConnected, which may show
                    // that name, starts from an empty one.
                    MainForm.strCurrentIncomingName = "";
                    break;
                case 2:
                    Log.Trace("CallStateChange RINGING \n");
                    onRinging(i_pszNumber);
                    break;
                case 3:
                    Log.Trace("CallForm - onIncoming");
                    // A busy-tone timer still running from the last disconnect is stopped before
                    // the number is handed to the main form's incomingReject.
                    if (phoneRingTimer != null)
                    {
                        SoundElements.GetInstance().StopAllTone();
                        phoneRingTimer.Stop();
                        phoneRingTimer.Dispose();
                        phoneRingTimer = null;
                    }
                    fa.Program.GetMainForm().incomingReject(i_pszNumber);
                    break;
                case 4:
                    Log.Trace("CallStateChange EARLYMEDIA \n");
                    onEarlymedia(i_pszNumber);
                    break;
                case 5:
                    Log.Trace("CallStateChange CONNECTED \n");
                    // The state is set here, before the queued onConnected runs, so mute and hold
                    // presses see Connected at once.
                    setupmode(CallState.Connected);
                    //UI スレッドに追加
                    this.BeginInvoke((MethodInvoker)delegate () { onConnected(i_pszNumber); });
                    break;
                case 6:
                    Log.Trace("CallStateChange DISCONNECTED \n");
                    // Codes 3 and 10 under reason 3 get their dialog here, and onDisconnected
                    // shows nothing for them; other codes under reason 3 get E_SIP_1_8 in
                    // onDisconnected.
                    if (i_nParam1 == 3)
                    {
                        if ((i_nParam2 == 3) || (i_nParam2 == 10))
                        {
                            ShowErrorDialog(LogArchive.Localizer.getString("E_SIP_1_9"), 0);
                        }
                    }
                    // EndSequence sets Disconnecting before it hangs up. A disconnect report
                    // arriving before EndSequence resets the state to Idle is therefore ignored
                    // here, and the record is not written twice.
                    if (getCallState() == CallState.Disconnecting)
                    {
                        Log.Trace("Already Disconnecting");
                    }
                    else
                    {
                        setupmode(CallState.Disconnecting);
                        onDisconnected(i_pszNumber, i_nParam1, i_nParam2);
                    }
                    break;
                case 7:
                    Log.Trace("CallStateChange REJECTED \n");
                    onRejected(i_pszNumber);
                    break;
                default:
                    Log.Error("CallStateChange UNKNOWN \n");
                    setupmode(CallState.Idle);
                    enableClose(true);
                    break;
            }
            Log.Trace(" <<< CallForm - onCallStateChanged State = " + i_nState + " Param1 = " + i_nParam1 + " Param2 = " + i_nParam2);
        }
        #endregion

        private void setRejectRecents(string strNum)
        {
            CallControl.GetInstance().Hangup();
            SoundElements.GetInstance().StopAllTone();

            string strTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            DataCommon.DC_RECENTS_TYPE type;
            DataCommon instance = new DataCommon();

            Log.Trace("CallForm:setRecent");
            type = DataCommon.DC_RECENTS_TYPE.DC_RECENTS_TYPE_REJECT;
            int iMissCall = getActCntRejectTelno();
            if (MainForm.bInitialized)
            {
                setRecents(instance, strTime, DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_RECV, type, 0, strNum, 0, mContactId, (iMissCall > 0) ? false : true);
            }
            resetRejectTelAndTime();
            fa.Program.GetMainForm().setRecents();
        }

        /// <summary>
        /// Queues a rejected call with its time. For a test call the queue is written at once;
        /// otherwise the entries wait until an end path that writes the call's own record writes
        /// them after it.
        /// </summary>
        private void onRejected(string strNum)
        {
            Log.Trace("CallForm - onRejected");
            string strTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            list_str_rejectTelno.Add(strNum);
            list_str_rejectDatetime.Add(strTime);

            if (callAction == CallAction.Testcall)
            {
                resetRejectTelAndTime();
                fa.Program.GetMainForm().setRecents();
            }
        }

        /// <summary>
        /// Writes each queued rejection as a received ABSENT entry with zero duration and contact
        /// id -1, without uploading per entry. It then uploads once if anything was queued and
        /// empties both lists; two queued entries give two records and one WPBUploadRecents call.
        /// The main form is first told whether the queue was empty.
        /// </summary>
        private void resetRejectTelAndTime()
        {
            int iMissCall = getActCntRejectTelno();
            if (fa.Program.GetMainForm() != null)
            {
                fa.Program.GetMainForm().setRejectRecents((iMissCall > 0) ? false : true);
            }
            DataCommon.DC_RECENTS_DIR dir = DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_RECV;
            DataCommon.DC_RECENTS_TYPE type = DataCommon.DC_RECENTS_TYPE.DC_RECENTS_TYPE_ABSENT;
            DataCommon instance = DataCommon.getInstance();

            for (int i = 0; i < list_str_rejectTelno.Count; ++i)
            {
                // Records are written only when bInitialized is set; the lists are cleared and the
                // upload is requested either way.
                if (MainForm.bInitialized)
                {
                    setRecents(instance, list_str_rejectDatetime[i], dir, type, 0, list_str_rejectTelno[i], 0, -1, false);
                }
            }
            if (list_str_rejectTelno.Count > 0)
            {
                WPBUploadRecents();
            }
            list_str_rejectTelno.Clear();
            list_str_rejectDatetime.Clear();
        }

        private int getActCntRejectTelno()
        {
            return list_str_rejectTelno.Count;
        }

        /// <summary>
        /// Plays the RBT tone while the far end rings; a later state or end path stops it.
        /// </summary>
        private void onRinging(string str)
        {
            Log.Trace("CallForm - onRinging");
            SoundElements.GetInstance().Play(SoundElements.Sound.RBT, true);
        }

        /// <summary>
        /// Plays SDT and marks the call outgoing.
        /// </summary>
        private void onCalling(string str)
        {
            Log.Trace("CallForm - onCalling");
            SoundElements.GetInstance().Play(SoundElements.Sound.SDT, true);

            callAction = CallAction.Outgoing;
            setupActionMode(callAction);
        }

        /// <summary>
        /// Stops local tones when early media arrives and enables the speaker button. The button
        /// change is queued to the form's thread.
        /// </summary>
        private void onEarlymedia(string str)
        {
            Log.Trace("CallForm - onEarlymedia");
            SoundElements.GetInstance().StopAllTone();

            callAction = CallAction.Outgoing;
            setupActionMode(callAction);
            this.BeginInvoke((MethodInvoker)delegate ()
            {
                btnSpeaker.Enabled = true;
                if (MainForm.getLanguage()) btnSpeaker.BackgroundImage = pritaFen.Properties.Resources.call_btn_audio_eng;
                else btnSpeaker.BackgroundImage = pritaFen.Properties.Resources.call_btn_audio;
            });
        }

        /// <summary>
        /// Runs on the form's thread, queued by onCallStateChanged. A number equal to testTelNumber
        /// is the test call: no recents entry and the test window title. Otherwise it works out the
        /// displayed number and name, marks the call to be saved as TOLD and switches to the
        /// in-call layout. In both cases it starts the duration timer and restarts the stopwatch.
        /// </summary>
        private void onConnected(string strPhoneNumber)
        {
            Log.Trace("CallForm - onConnected");
            SoundElements.GetInstance().StopAllTone();

            if (strPhoneNumber == testTelNumber)
            {
                isSaveRecents = false;
                callAction = CallAction.Testcall;
                setupActionMode(callAction);
            }
            else
            {
                // With the web phonebook in use and the number not in the local contacts, the name
                // stored for the incoming call is shown. For outgoing calls onCallStateChanged has
                // already cleared that name.
                if (WebPhonebookController.GetInstance(WebPhonebookController.WebPhonebookAction.ACTION_GETNAME).isUseAddressBook()
                    && !DataCommon.getInstance().isAddedContacts(strPhoneNumber))
                {
                    setNumName(strPhoneNumber, MainForm.strCurrentIncomingName);
                }
                else
                {
                    string strNameFromNumber = DataCommon.getInstance().getNameFromNumber(strPhoneNumber);
                    if (strNameFromNumber.Length != 0)
                    {
                        // Outgoing calls keep showing the number as dialled in telNumber; incoming
                        // calls show the number reported by the engine.
                        if (callAction == CallAction.Outgoing)
                        {
                            setNumName(telNumber, strNameFromNumber);
                        }
                        else
                        {
                            setNumName(strPhoneNumber, strNameFromNumber);
                        }
                    }
                    else if (callAction == CallAction.Outgoing)
                    {
                        setNumName(telNumber, "");
                    }
                    else
                    {
                        string editTelNumber = strPhoneNumber;
                        // 先頭が+81なら、0と国番号を除外して10桁にする
                        // 先頭が+の場合、+を除外して頭に010をつける
                        if (strPhoneNumber.StartsWith("+81"))
                        {
                            // Example: +81 followed by digits d becomes 0d, and +1 followed by d
                            // becomes 0101d.
                            editTelNumber = "0" + strPhoneNumber.Substring("+81".Length);
                        }
                        else if (strPhoneNumber.StartsWith("+"))
                        {
                            if (strPhoneNumber.Length >= 1)
                            {
                                editTelNumber = "010" + strPhoneNumber.Substring(1);
                            }
                            else
                            {
                                editTelNumber = "010";
                            }
                        }
                        setNumName(editTelNumber, "");
                    }
                }

                // onDisconnected may still replace this type when it maps a failure code.
                needSetRejectRecentType = DataCommon.DC_RECENTS_TYPE.DC_RECENTS_TYPE_TOLD;
                isSaveRecents = true;
                isConnectTesttelMobile = true;
                callAction = CallAction.Incall;
                setupActionMode(callAction);
            }

            startCallTimer();

            // Restart zeroes a stopwatch that is already running, so the duration counts from
            // connection.
            if (sw.IsRunning)
            {
                sw.Restart();
            }
            else
            {
                sw.Start();
            }

            if (MainForm.getLanguage()) btnHold.BackgroundImage = pritaFen.Properties.Resources.call_btn_hold_eng;
            else btnHold.BackgroundImage = pritaFen.Properties.Resources.call_btn_hold;
        }

        /// <summary>
        /// End of call reported by the engine. It freezes the screen, takes the duration from the
        /// stopwatch, and maps the reason (i_nParam1) and status (i_nParam2) to a message, a
        /// recents type and a save decision. It then writes the call record and the queued
        /// rejections, shows billing, and plays the busy tone for 2000 ms before the window closes.
        /// </summary>
        private void onDisconnected(string i_pszNumber, int i_nParam1, int i_nParam2)
        {
            Log.Trace("[" + Thread.CurrentThread.ManagedThreadId + "] CallForm - onDisconnected(" + i_nParam1 + ", " + i_nParam2 + ")");

            int nDuration = 0;
            SoundElements.GetInstance().StopAllTone();

            if (MainForm.nWhenStopGetWPBImage == 0)
            {
                WebPhonebookController.GetInstance(WebPhonebookController.WebPhonebookAction.ACTION_GETNAME).Interrupt();
            }
            // The controls are disabled first, synchronously on the form's thread, before the
            // timers stop.
            setDisableButton();
            setupCallAction(CallAction.Finish);
            stopCallTimer();

            sw.Stop();

            stopDuration = sw.Elapsed;

            // Whole seconds including days: 1 day 2:03:04 gives 86400 + 7200 + 180 + 4 = 93784.
            // The log string below shows only hours, minutes and seconds.
            nDuration = stopDuration.Days * 24 * 3600 +
                        stopDuration.Hours * 3600 +
                        stopDuration.Minutes * 60 +
                        stopDuration.Seconds;

            string strDuration = string.Format("{0:00}:{1:00}:{2:00}",
                                              stopDuration.Hours, stopDuration.Minutes, stopDuration.Seconds);

            Log.Trace("Elapsed:" + strDuration);
            sw.Reset();

            //切断理由
            switch (i_nParam1)
            {
                // Reason 1 carries a status code in i_nParam2. Each case picks a message and a
                // save decision, and most also set the recents type to NOTFOUND, REJECT or BUSY.
                // Codes 480, 500 and 407, and any unlisted code, leave the type as it was and
                // clear the save flag.
                case 1:
                    string strMessage = "";
                    switch (i_nParam2)
                    {
                        case 410:
                            strMessage = LogArchive.Localizer.getString("E_SIP_1_2");
                            needSetRejectRecentType = DataCommon.DC_RECENTS_TYPE.DC_RECENTS_TYPE_NOTFOUND;
                            isSaveRecents = true;
                            break;
                        case 487:
                            strMessage = LogArchive.Localizer.getString("STR_S1_6_1");
                            needSetRejectRecentType = DataCommon.DC_RECENTS_TYPE.DC_RECENTS_TYPE_REJECT;
                            isSaveRecents = true;
                            break;
                        case 480:
                        case 500:
                            strMessage = LogArchive.Localizer.getString("E_SIP_1_3");
                            isSaveRecents = false;
                            break;
                        case 486:
                        case 600:
                            strMessage = LogArchive.Localizer.getString("E_SIP_1_4");
                            needSetRejectRecentType = DataCommon.DC_RECENTS_TYPE.DC_RECENTS_TYPE_BUSY;
                            isSaveRecents = true;
                            break;
                        case 603:
                            strMessage = LogArchive.Localizer.getString("E_SIP_1_5");
                            needSetRejectRecentType = DataCommon.DC_RECENTS_TYPE.DC_RECENTS_TYPE_BUSY;
                            isSaveRecents = true;
                            break;
                        case 404:
                            strMessage = LogArchive.Localizer.getString("E_SIP_1_1");
                            needSetRejectRecentType = DataCommon.DC_RECENTS_TYPE.DC_RECENTS_TYPE_NOTFOUND;
                            isSaveRecents = true;
                            break;
                        case 407:
                            strMessage = LogArchive.Localizer.getString("E_SIP_1_1");
                            isSaveRecents = false;
                            break;
                        case 484:
                            strMessage = LogArchive.Localizer.getString("E_SIP_1_1");
                            needSetRejectRecentType = DataCommon.DC_RECENTS_TYPE.DC_RECENTS_TYPE_BUSY;
                            isSaveRecents = true;
                            break;
                        default:
                            strMessage = LogArchive.Localizer.getString("E_SIP_1_1");
                            isSaveRecents = false;
                            break;
                    }

                    Log.Error("Callform : onDisconnected -" + strMessage + " code:" + i_nParam2);

                    // 484 gets its own dialog, with the code. Otherwise the test number gets a
                    // test-failure dialog unless the status is 487, and its queued rejections are
                    // written at once.
                    if (i_nParam2 == 484)
                    {
                        ShowErrorDialog(LogArchive.Localizer.getString("E_SIP_1_14"), i_nParam2);
                    }
                    else if (i_pszNumber == testTelNumber)
                    {///テストコール時の発信エラー
                        if (i_nParam2 != 487)
                        {
                            ShowErrorDialog(LogArchive.Localizer.getString("STR_S6_4C_1"), 0);
                        }
                        isSaveRecents = false;
                        resetRejectTelAndTime();
                        if (mMainForm != null)
                        {
                            mMainForm.setRecents();
                        }
                    }
                    // Below 400 the call is saved. From 400 up, the status label and title show
                    // the message with the code, for example message(486).
                    if (i_nParam2 < 400)
                    {
                        isSaveRecents = true;
                    }
                    else
                    {
                        setupCallAction(strMessage + "(" + i_nParam2 + ")");
                    }
                    break;
                case 2:
                    // Reason 2 saves the record for every number except the test number.
                    if (i_pszNumber == testTelNumber)
                    {
                        isSaveRecents = false;
                    }
                    else
                    {
                        isSaveRecents = true;
                    }
                    break;
                case 3:
                    switch (i_nParam2)
                    {
                        ///ユーザー起因で終了した場合はエラーを表示しない
                        case 3:
                        case 10:
                            break;
                        default:
                            ShowErrorDialog(LogArchive.Localizer.getString("E_SIP_1_8"), 0);
                            break;
                    }
                    break;
                case 4:
                    ShowErrorDialog(LogArchive.Localizer.getString("E_SIP_1_7"), 0);
                    break;
                case 5:
                    ShowErrorDialog(LogArchive.Localizer.getString("E_SIP_1_8"), 0);
                    break;
                case 6:
                    ShowErrorDialog(LogArchive.Localizer.getString("STR_S1_2_8"), 0);
                    break;
                case 7:
                    ShowErrorDialog(LogArchive.Localizer.getString("E_SIP_1_8"), 0);
                    break;
                default:
                    break;
            }

            // Outgoing calls are saved whatever the status switch decided. For example, a 480
            // clears the flag in the switch and this line sets it again.
            if (isIncomingOrTest == false)
            {
                isSaveRecents = true;
            }

            if (isSaveRecents == true)
            {
                // The record uses the start time, not the end time. Its upload flag is false when
                // rejections are queued, because resetRejectTelAndTime uploads them all together.
                string strTime = mCallStartTime.ToString("yyyy-MM-dd HH:mm");
                DataCommon instance = new DataCommon();

                Log.Trace("CallForm:setRecent(Disconneted)");

                int iMissCall = getActCntRejectTelno();
                if (MainForm.bInitialized)
                {
                    setRecents(instance, strTime, mRecentsDir, needSetRejectRecentType, nDuration, telNumber, nCallback, mContactId, (iMissCall > 0) ? false : true);
                }

                resetRejectTelAndTime();

                if (mMainForm != null)
                {
                    mMainForm.setRecents();
                }
                else
                {
                    Log.Error("onDisconnected: Mainform Instanse is nul");
                }
                isSaveRecents = false;

                showCallAmount(nDuration);
            }

            // Same response-dialog cleanup as in the constructor.
            if (fa.Program.GetMainForm().WebAddressResponsedlg != null)
            {
                fa.Program.GetMainForm().WebAddressResponsedlg.Close();
                fa.Program.GetMainForm().WebAddressResponsedlg = null;
            }

            // If the state is still Disconnecting, the busy tone plays from a 2000 ms one-shot
            // timer created on the main form's thread. timerDisonnectedHandler then stops the tone
            // and closes the window.
            if (getCallState() == CallState.Disconnecting)
            {
                fa.Program.GetMainForm().BeginInvoke((MethodInvoker)delegate ()
                {
                    Log.Trace("[" + Thread.CurrentThread.ManagedThreadId + "] CallForm - SoundPlayer.SamplePlay(SoundPlayer.getBTFile(), true) >>> ");
                    phoneRingTimer = new System.Timers.Timer();
                    phoneRingTimer.Enabled = true;
                    phoneRingTimer.AutoReset = false;
                    phoneRingTimer.Interval = 2000;
                    phoneRingTimer.Elapsed += new System.Timers.ElapsedEventHandler(timerDisonnectedHandler);
                    SoundElements.GetInstance().Play(SoundElements.Sound.BT, true);
                    phoneRingTimer.Start();
                    Log.Trace("[" + Thread.CurrentThread.ManagedThreadId + "] CallForm - SoundPlayer.SamplePlay(SoundPlayer.getBTFile(), true) <<< ");
                });
            }
        }

        // 通話料金の表示設定が有効なら、通話した発信の料金（050 とキャリアプラン）を積算して表示する
        private void showCallAmount(int nDuration)
        {
            if (MainForm.bAmount && isIncomingOrTest == false && nDuration > 0)
            {
                // BillCheck fills in each charge for the duration: talkYen under a fixed plan
                // constant and carrierYen under the plan stored in settings. BillAccumulateCheck
                // receives both, and the dialog is told whether the carrier charge is the lower
                // one.
                uint talkYen = 0, carrierYen = 0;
                DataCommon.BillCheck(ref talkYen, telNumber, DataCommon.DC_CARRIER_PLAN.DC_CARRIER_PLAN_TORVETIAPRITAFEN, (uint)nDuration);
                DataCommon.BillCheck(ref carrierYen, telNumber, (DataCommon.DC_CARRIER_PLAN)SettingsRegistry.getMobilePlan(), (uint)nDuration);
                DataCommon.BillAccumulateCheck(carrierYen, talkYen, (uint)nDuration);
                // Shown on the UI thread: a far-end hang-up arrives on the call engine's thread.
                fa.Program.GetMainForm().BeginInvoke((MethodInvoker)delegate ()
                {
                    new CallBillingShow(nDuration, talkYen, carrierYen, carrierYen < talkYen).Show();
                });
            }
        }

        /// <summary>
        /// Static handler on a thread-pool thread. It acts only while the state is still
        /// Disconnecting, so an end path that has already reset the state is left alone. It stops
        /// the tone, sets Idle and closes the registered instance on the main form's thread.
        /// </summary>
        private static void timerDisonnectedHandler(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (getCallState() == CallState.Disconnecting)
            {
                Log.Trace("[" + Thread.CurrentThread.ManagedThreadId + "] CallForm - SoundPlayer.SamplePlay(SoundPlayer.getBTFile(), true) >>> ");
                SoundElements.GetInstance().StopAllTone();
                Log.Trace("[" + Thread.CurrentThread.ManagedThreadId + "] CallForm - SoundPlayer.SamplePlay(SoundPlayer.getBTFile(), true) <<< ");
                setupmode(CallState.Idle);
                fa.Program.GetMainForm().BeginInvoke((MethodInvoker)delegate () { getCallInstance().enableClose(true); });
            }
        }

        #region Public
        /// <summary>
        /// 通話終了時に使用します。
        /// </summary>
        public void EndSequence()
        {
            // Local hang-up. A local test is cancelled according to its stage. A live call, one
            // neither Disconnecting nor Idle, is marked Disconnecting before Hangup, and the
            // record, queued rejections and billing are handled here. Every path then closes the
            // response dialog, sets Idle and closes the window, so pressing End during the
            // post-disconnect tone closes it at once.
            Log.Trace("EndSequence >>");
            if ((mCallState == CallState.Recording) ||
            (mCallState == CallState.Testcalling))
            {//試験呼
                if (mCallState == CallState.Recording)
                {
                    interruptTestCall(true);
                }
                else
                {
                    interruptTestCall(false);
                }
            }
            else if ((getCallState() != CallState.Disconnecting) && (getCallState() != CallState.Idle))
            {
                // A real test call writes the rejections queued during it before the hang-up.
                if (mCallState == CallState.TestCall)
                {
                    //到着、不在着信を履歴に残す
                    resetRejectTelAndTime();
                    if (mMainForm != null)
                    {
                        mMainForm.setRecents();
                    }
                }
                setupmode(CallState.Disconnecting);
                setDisableButton();
                CallControl.GetInstance().Hangup();

                if (MainForm.nWhenStopGetWPBImage == 0)
                {
                    WebPhonebookController.GetInstance(WebPhonebookController.WebPhonebookAction.ACTION_GETNAME).Interrupt();
                }
                setupCallAction(CallAction.Finish);
                // Answered calls and test calls keep the save decision made earlier; outgoing
                // calls are always saved here.
                if (!isIncomingOrTest) isSaveRecents = true;

                int nDuration = 0;
                if (isSaveRecents == true)
                {
                    stopCallTimer();
                    sw.Stop();

                    stopDuration = sw.Elapsed;

                    nDuration = stopDuration.Days * 24 * 3600 +
                                stopDuration.Hours * 3600 +
                                stopDuration.Minutes * 60 +
                                stopDuration.Seconds;

                    string strDuration = string.Format("{0:00}:{1:00}:{2:00}",
                                                      stopDuration.Hours, stopDuration.Minutes, stopDuration.Seconds);
                    Log.Trace("Elapsed:" + strDuration);
                    sw.Reset();

                    string strTime = mCallStartTime.ToString("yyyy-MM-dd HH:mm");
                    DataCommon instance = new DataCommon();

                    Log.Trace("CallForm:setRecent(Disconnet)");

                    int iMissCall = getActCntRejectTelno();
                    if (MainForm.bInitialized)
                    {
                        setRecents(instance, strTime, mRecentsDir, needSetRejectRecentType, nDuration, telNumber, nCallback, mContactId, (iMissCall > 0) ? false : true);
                    }

                    resetRejectTelAndTime();

                    isSaveRecents = false;
                    if (mMainForm != null)
                    {
                        mMainForm.setRecents();
                    }
                    else
                    {
                        Log.Error("EndSequence: Mainform Instanse is null");
                    }
                    showCallAmount(nDuration);
                }
                SoundElements.GetInstance().StopAllTone();
            }
            Log.Trace("EndSequence <<");

            if (fa.Program.GetMainForm().WebAddressResponsedlg != null)
            {
                fa.Program.GetMainForm().WebAddressResponsedlg.Close();
                fa.Program.GetMainForm().WebAddressResponsedlg = null;
            }
            setupmode(CallState.Idle);
            enableClose(true);
        }

        public void EndSequence(bool bFromIncoming)
        {
            // Variant of EndSequence for callers that say whether the call was incoming. Unlike
            // EndSequence(), it also proceeds from Idle, decides saving by bFromIncoming rather
            // than isIncomingOrTest, and always uploads the record. It does not write queued
            // rejections, show billing or close the response dialog.
            Log.Trace("EndSequence %d>>", bFromIncoming);
            if ((mCallState == CallState.Recording) ||
            (mCallState == CallState.Testcalling))
            {//試験呼
                if (mCallState == CallState.Recording)
                {
                    interruptTestCall(true);
                }
                else
                {
                    interruptTestCall(false);
                }
            }
            else if (getCallState() != CallState.Disconnecting)
            {//disconnect sequence
                setupmode(CallState.Disconnecting);
                setDisableButton();
                CallControl.GetInstance().Hangup();

                if (MainForm.nWhenStopGetWPBImage == 0)
                {
                    WebPhonebookController.GetInstance(WebPhonebookController.WebPhonebookAction.ACTION_GETNAME).Interrupt();
                }
                setupCallAction(CallAction.Finish);
                if (!bFromIncoming) isSaveRecents = true;
                int nDuration = 0;
                if (isSaveRecents == true)
                {
                    stopCallTimer();
                    sw.Stop();

                    stopDuration = sw.Elapsed;
                    nDuration = stopDuration.Days * 24 * 3600 +
                                stopDuration.Hours * 3600 +
                                stopDuration.Minutes * 60 +
                                stopDuration.Seconds;

                    string strDuration = string.Format("{0:00}:{1:00}:{2:00}",
                                                      stopDuration.Hours, stopDuration.Minutes, stopDuration.Seconds);
                    Log.Trace("Elapsed:" + strDuration);
                    sw.Reset();

                    string strTime = mCallStartTime.ToString("yyyy-MM-dd HH:mm");
                    DataCommon instance = new DataCommon();

                    Log.Trace("CallForm:setRecent(Disconnet)");

                    if (MainForm.bInitialized)
                    {
                        setRecents(instance, strTime, mRecentsDir, needSetRejectRecentType, nDuration, telNumber, nCallback, mContactId, true);
                    }

                    isSaveRecents = false;
                    if (mMainForm != null)
                    {
                        mMainForm.setRecents();
                    }
                    else
                    {
                        Log.Error("EndSequence: Mainform Instanse is null");
                    }
                }
                SoundElements.GetInstance().StopAllTone();
            }
            Log.Trace("EndSequence <<");
            setupmode(CallState.Idle);
            enableClose(true);
        }

        public static CallState getCallState()
        {
            return mCallState;
        }

        public void setCallInstance(CallForm instance)
        {
            mCallForm = instance;
        }

        public static CallForm getCallInstance()
        {
            return mCallForm;
        }

        /// <summary>
        /// Queued to the form's thread, so it can be called from any thread once the window handle
        /// exists.
        /// </summary>
        public void UpdateIncomingName(string strName)
        {
            this.BeginInvoke((MethodInvoker)delegate ()
            {
                lbName.Text = strName;

                bChangeIncomingName = true;
            });
        }

        #endregion

        #region mouse events
        //通話制御用の数字ボタン
        private void OnButtonClick(object sender, EventArgs e)
        {
            // Shared click handler for every call-screen button. The action is chosen by the
            // sender's Name, so renaming a designer control cuts it off from its action.
            // DTMF_INTERVAL_WAIT comes from the settings unless FileIO.TimerDelayDTMF is 0 or
            // more; an override of 0 therefore replaces the setting.
            try
            {
                // Only mouse clicks are filtered by button (Mono raises Click with plain EventArgs).
                if (e is MouseEventArgs && ((MouseEventArgs)e).Button != MouseButtons.Left)
                    return;
            }
            catch (Exception ex)
            {
                Log.AplExLog("CallForm:OnButtonClick - ", ex);
                return;
            }
            string message = ((Button)sender).Name;
            int iRet = 0;
            int DTMF_INTERVAL_WAIT = pritaFen.Properties.Settings.Default.DTMF_INTERVAL_WAIT;
            if (FileIO.TimerDelayDTMF >= 0)
            {
                DTMF_INTERVAL_WAIT = FileIO.TimerDelayDTMF;
            }
            Log.Trace("CallForm:OnButtonClick - " + message);
            if (message == "btnEnd")
            {
                EndSequence();
            }
            else if (message == "btnMute")
            {
                // Mute is allowed while dialling, connected or on hold. The flag, the engine call
                // and the image change together.
                if ((mCallState == CallState.Outgoing) ||
                    (mCallState == CallState.Connected) ||
                    (mCallState == CallState.Hold) ||
                    (mCallState == CallState.Held))
                {
                    isMuting = !isMuting;
                    int iMute = isMuting ? 1 : 0;
                    CallControl.GetInstance().SetMicMute(iMute);

                    //色付け
                    if (isMuting)
                    {
                        if (MainForm.getLanguage())
                        {
                            btnMute.BackgroundImage = pritaFen.Properties.Resources.call_btn_mute_on_eng;
                        }
                        else
                            btnMute.BackgroundImage = pritaFen.Properties.Resources.call_btn_mute_on;
                    }
                    else
                    {
                        if (MainForm.getLanguage())
                        {
                            btnMute.BackgroundImage = pritaFen.Properties.Resources.call_btn_mute_eng;
                        }
                        else
                            btnMute.BackgroundImage = pritaFen.Properties.Resources.call_btn_mute;
                    }
                }
                else
                {
                    Log.Warning("CallForm:btnMute BadState :" + mCallState);
                    return;
                }
            }
            else if (message == "btnHold")
            {
                // Hold toggles between Connected and Hold. Transfer and park are disabled while
                // the call is held and enabled again on retrieve.
                if ((mCallState == CallState.Connected) || (mCallState == CallState.Hold))
                {
                    isHolding = !isHolding;
                    if (isHolding)
                    {
                        setupmode(CallState.Hold);
                        setupCallAction(CallAction.Hold);

                        CallControl.GetInstance().Hold(SoundElements.GetInstance().HoldPath);

                        //色付け
                        if (MainForm.getLanguage())
                        {
                            btnHold.BackgroundImage = pritaFen.Properties.Resources.call_btn_hold_on_eng;
                        }
                        else
                            btnHold.BackgroundImage = pritaFen.Properties.Resources.call_btn_hold_on;

                        btnTransfer.Enabled = false;
                        btnParkHold.Enabled = false;
                    }
                    else
                    {
                        setupmode(CallState.Connected);
                        setupCallAction(CallAction.Incall);
                        CallControl.GetInstance().Retrieve();
                        //色付け
                        if (MainForm.getLanguage())
                        {
                            btnHold.BackgroundImage = pritaFen.Properties.Resources.call_btn_hold_eng;
                        }
                        else
                            btnHold.BackgroundImage = pritaFen.Properties.Resources.call_btn_hold;
                        btnTransfer.Enabled = true;
                        btnParkHold.Enabled = true;
                    }
                }
                else
                {
                    Log.Warning("CallForm:btnHold BadState :" + mCallState);
                    return;
                }
            }
            else if (message == "btnDialer")
            {
                gbCallControls.Hide();
                gbDialer.Show();
            }
            else if (message == "btnHideKeypad")
            {
                gbDialer.Hide();
                gbCallControls.Show();
            }
            else if (message == "btnSpeaker")
            {
                // 生成時刻短縮のためメニュー要求時に生成するように変更
                if (mSettingsSound == null)
                {
                    Thread.Sleep(500);
                    mSettingsSound = new SettingsSound();
                    mSettingsSound.Width = 320;
                    mSettingsSound.Height = 540;
                    mSettingsSound.Left = 4;
                    mSettingsSound.Top = 4;
                    Controls.Add(mSettingsSound);
                    mSettingsSound.setControl();
                }
                mSettingsSound.Show();
                mSettingsSound.BringToFront();
            }
            else if (message == "btnContacts")
            {
                // With the web phonebook in use, its browser opens instead of the local list.
                // Otherwise the local list is created once, and clicking a contact opens its
                // detail through onCallback.
                if (WebPhonebookController.GetInstance(WebPhonebookController.WebPhonebookAction.ACTION_GETNAME).isUseAddressBook())
                {
                    DesignFactory.WebPhonebookBrowser.GetInstance().StartWPBBrowser();
                }
                else
                {
                    // 生成時刻短縮のためメニュー要求時に生成するように変更
                    if (mContactsList == null)
                    {
                        mContactsList = new ContactsList();
                        mContactsList.Width = 320;
                        mContactsList.Height = 540;
                        mContactsList.setCallFormSize(320, 540);
                        mContactsList.Left = 4;
                        mContactsList.Top = 4;
                        mContactsList.setContactsAll();
                        mContactsList.ItemClick += new ContactsList.ChangeEventHandler(onCallback);
                        Controls.Add(mContactsList);
                        mContactsList.Hide();
                    }
                    mContactsList.BringToFront();
                    mContactsList.Show();
                    mContactsList.Refresh();
                }
            }
            else if (message == "btnContacts_1")
            {
                // 生成時刻短縮のためメニュー要求時に生成するように変更
                if (mContactsList == null)
                {
                    mContactsList = new ContactsList();
                    mContactsList.Width = 320;
                    mContactsList.Height = 540;
                    mContactsList.setCallFormSize(320, 540);
                    mContactsList.Left = 4;
                    mContactsList.Top = 4;
                    mContactsList.setContactsAll();
                    mContactsList.ItemClick += new ContactsList.ChangeEventHandler(onCallback);
                    Controls.Add(mContactsList);
                    mContactsList.Hide();
                }
                mContactsList.BringToFront();
                mContactsList.Show();
                mContactsList.Refresh();
            }
            else if (message == "btnClose")
            {
                setupmode(CallState.Idle);
                enableClose(true);
            }
            else if (message == "btnTransfer")
            {
                // Transfer sends * then 2, and park hold sends * then 3, through CallerController
                // with DTMF_INTERVAL_WAIT passed to Run. The pressed button stays disabled until
                // sendTransfer is called back with the matching id.
                btnTransfer.Enabled = false;
                Caller caller = new Caller(transferCallerId, new Caller.SetResultControl(sendTransfer));
                caller.Add("*");
                caller.Add("2");
                CallerController.GetInstance().Run(caller, DTMF_INTERVAL_WAIT);
            }
            else if (message == "btnParkHold")
            {
                btnParkHold.Enabled = false;
                Caller caller = new Caller(parkHoldCallerId, new Caller.SetResultControl(sendTransfer));
                caller.Add("*");
                caller.Add("3");
                CallerController.GetInstance().Run(caller, DTMF_INTERVAL_WAIT);
            }
            else if (message == "button0")
            {
                // Each key disables the whole keypad. A one-shot timer (period -1) enables it
                // again after DTMF_INTERVAL_WAIT ms, so with a wait of 300 the keys stay grey for
                // 300 ms and presses are limited to one per interval. The remaining keys follow
                // the same steps.
                setDisableInputButton(false);
                dtmfTimer = new System.Threading.Timer(new System.Threading.TimerCallback(setDisableInputButton), true, DTMF_INTERVAL_WAIT, -1);
                iRet = CallControl.GetInstance().SendDtmf('0');
                dtmfNumber += "0";
                setDtmfLabel();
            }
            else if (message == "button1")
            {
                setDisableInputButton(false);
                dtmfTimer = new System.Threading.Timer(new System.Threading.TimerCallback(setDisableInputButton), true, DTMF_INTERVAL_WAIT, -1);
                iRet = CallControl.GetInstance().SendDtmf('1');
                dtmfNumber += "1";
                setDtmfLabel();
            }
            else if (message == "button2")
            {
                setDisableInputButton(false);
                dtmfTimer = new System.Threading.Timer(new System.Threading.TimerCallback(setDisableInputButton), true, DTMF_INTERVAL_WAIT, -1);
                iRet = CallControl.GetInstance().SendDtmf('2');
                dtmfNumber += "2";
                setDtmfLabel();
            }
            else if (message == "button3")
            {
                setDisableInputButton(false);
                dtmfTimer = new System.Threading.Timer(new System.Threading.TimerCallback(setDisableInputButton), true, DTMF_INTERVAL_WAIT, -1);
                iRet = CallControl.GetInstance().SendDtmf('3');
                dtmfNumber += "3";
                setDtmfLabel();
            }
            else if (message == "button4")
            {
                setDisableInputButton(false);
                dtmfTimer = new System.Threading.Timer(new System.Threading.TimerCallback(setDisableInputButton), true, DTMF_INTERVAL_WAIT, -1);
                iRet = CallControl.GetInstance().SendDtmf('4');
                dtmfNumber += "4";
                setDtmfLabel();
            }
            else if (message == "button5")
            {
                setDisableInputButton(false);
                dtmfTimer = new System.Threading.Timer(new System.Threading.TimerCallback(setDisableInputButton), true, DTMF_INTERVAL_WAIT, -1);
                iRet = CallControl.GetInstance().SendDtmf('5');
                dtmfNumber += "5";
                setDtmfLabel();
            }
            else if (message == "button6")
            {
                setDisableInputButton(false);
                dtmfTimer = new System.Threading.Timer(new System.Threading.TimerCallback(setDisableInputButton), true, DTMF_INTERVAL_WAIT, -1);
                iRet = CallControl.GetInstance().SendDtmf('6');
                dtmfNumber += "6";
                setDtmfLabel();
            }
            else if (message == "button7")
            {
                setDisableInputButton(false);
                dtmfTimer = new System.Threading.Timer(new System.Threading.TimerCallback(setDisableInputButton), true, DTMF_INTERVAL_WAIT, -1);
                iRet = CallControl.GetInstance().SendDtmf('7');
                dtmfNumber += "7";
                setDtmfLabel();
            }
            else if (message == "button8")
            {
                setDisableInputButton(false);
                dtmfTimer = new System.Threading.Timer(new System.Threading.TimerCallback(setDisableInputButton), true, DTMF_INTERVAL_WAIT, -1);
                iRet = CallControl.GetInstance().SendDtmf('8');
                dtmfNumber += "8";
                setDtmfLabel();
            }
            else if (message == "button9")
            {
                setDisableInputButton(false);
                dtmfTimer = new System.Threading.Timer(new System.Threading.TimerCallback(setDisableInputButton), true, DTMF_INTERVAL_WAIT, -1);
                iRet = CallControl.GetInstance().SendDtmf('9');
                dtmfNumber += "9";
                setDtmfLabel();
            }
            else if (message == "buttonAster")
            {
                setDisableInputButton(false);
                dtmfTimer = new System.Threading.Timer(new System.Threading.TimerCallback(setDisableInputButton), true, DTMF_INTERVAL_WAIT, -1);
                iRet = CallControl.GetInstance().SendDtmf('*');
                dtmfNumber += "*";
                setDtmfLabel();
            }
            else if (message == "buttonSharp")
            {
                setDisableInputButton(false);
                dtmfTimer = new System.Threading.Timer(new System.Threading.TimerCallback(setDisableInputButton), true, DTMF_INTERVAL_WAIT, -1);
                iRet = CallControl.GetInstance().SendDtmf('#');
                dtmfNumber += "#";
                setDtmfLabel();
            }
            // Only the keypad branches assign iRet, so other buttons never log here.
            if (iRet != 0)
            {
                Log.Error("DTMF送信エラー");
            }
        }

        private void backgroundWorkerSettings_DoWork(object sender, DoWorkEventArgs e)
        {
            MainForm mainForm = fa.Program.GetMainForm();
            lock (mainForm.webBrowserForm)
            {
                this.BeginInvoke((Action)(() =>
                {
                    mainForm.webBrowserForm.Show();
                }));
            }
        }

        private void backgroundWorkerSettings_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private void CallForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!fa.Program.GetMainForm().IsInSettingsWPB())
            {
                fa.Program.GetMainForm().CloseDialog(MainForm.WPB_DIALOG.UPLOADING, true);
            }
        }

        /// <summary>
        /// The false argument comes from a click on the form's thread and disables all twelve keys
        /// at once. The true argument comes from the timer thread, so enabling is queued with
        /// BeginInvoke, and the spent timer is then disposed and cleared.
        /// </summary>
        private void setDisableInputButton(object arg)
        {
            bool flag = (bool)arg;
            if (flag)
            {
                this.BeginInvoke((MethodInvoker)delegate ()
                {
                    button0.Enabled = true;
                    button1.Enabled = true;
                    button2.Enabled = true;
                    button3.Enabled = true;
                    button4.Enabled = true;
                    button5.Enabled = true;
                    button6.Enabled = true;
                    button7.Enabled = true;
                    button8.Enabled = true;
                    button9.Enabled = true;
                    buttonAster.Enabled = true;
                    buttonSharp.Enabled = true;
                });
                if (dtmfTimer != null)
                {
                    dtmfTimer.Dispose();
                    dtmfTimer = null;
                }
            }
            else
            {
                button0.Enabled = false;
                button1.Enabled = false;
                button2.Enabled = false;
                button3.Enabled = false;
                button4.Enabled = false;
                button5.Enabled = false;
                button6.Enabled = false;
                button7.Enabled = false;
                button8.Enabled = false;
                button9.Enabled = false;
                buttonAster.Enabled = false;
                buttonSharp.Enabled = false;
            }
        }
        #endregion

        /// <summary>
        /// Completion callback from a Caller run, queued to the form's thread. The id set when the
        /// Caller was built tells which button to enable again: 0 is transfer, which also opens the
        /// keypad, and 1 is park hold.
        /// </summary>
        private void sendTransfer(int id)
        {
            int _id = id;
            Log.Debug(MethodBase.GetCurrentMethod().Name + "Id: " + _id);
            this.BeginInvoke((MethodInvoker)delegate ()
            {
                switch (_id)
                {
                    case 0: // 転送
                        gbCallControls.Hide();
                        gbDialer.Show();
                        btnTransfer.Enabled = true;
                        break;
                    case 1: // Park hold
                        btnParkHold.Enabled = true;
                        break;
                }
            });
        }

        #region DisplayMethods
        #region DisplayLabelValues

        /// <summary>
        /// Keeps the last 22 digits. At exactly 22 the label drops the first two and shows ... plus
        /// the last 20; for example, 25 presses keep digits 4-25 and show ... with digits 6-25.
        /// Since longer strings are cut back to 22, once 22 digits have been sent the ... form
        /// remains.
        /// </summary>
        private void setDtmfLabel()
        {
            if (dtmfNumber.Length > 22)
            {
                dtmfNumber = dtmfNumber.Remove(0, dtmfNumber.Length - 22);
            }
            if (dtmfNumber.Length == 22)
            {
                string tmp = "..." + dtmfNumber.Remove(0, 2);
                labelDtmf.Text = tmp;
            }
            else
            {
                labelDtmf.Text = dtmfNumber;
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Swaps in the pressed image, for the left mouse button only. The four top-level buttons
        /// have English variants and the keypad images do not. Mute, hold, transfer and park are
        /// not handled here; their images follow their click state.
        /// </summary>
        private void button_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;

            Button saveButton = (Button)sender;
            string saveButtonName = saveButton.Name;

            // ボタン タッチ時
            if (saveButtonName == "btnSpeaker")
            {
                if (MainForm.getLanguage()) saveButton.BackgroundImage = pritaFen.Properties.Resources.call_btn_audio_on_eng;
                else saveButton.BackgroundImage = pritaFen.Properties.Resources.call_btn_audio_on;
            }
            else if (saveButtonName == "btnContacts")
            {
                if (MainForm.getLanguage()) saveButton.BackgroundImage = pritaFen.Properties.Resources.call_btn_contacts_on_eng;
                else saveButton.BackgroundImage = pritaFen.Properties.Resources.call_btn_contacts_on;
            }
            else if (saveButtonName == "btnDialer")
            {
                if (MainForm.getLanguage()) saveButton.BackgroundImage = pritaFen.Properties.Resources.call_btn_keypad_on_eng;
                else saveButton.BackgroundImage = pritaFen.Properties.Resources.call_btn_keypad_on;
            }
            else if (saveButtonName == "btnEnd")
            {
                if (MainForm.getLanguage()) saveButton.BackgroundImage = pritaFen.Properties.Resources.call_btn_hangup_on_eng;
                else saveButton.BackgroundImage = pritaFen.Properties.Resources.call_btn_hangup_on;
            }
            else if (saveButtonName == "button0")
            {
                saveButton.BackgroundImage = pritaFen.Properties.Resources.call_btn_number0_on;
            }
            else if (saveButtonName == "button1")
            {
                saveButton.BackgroundImage = pritaFen.Properties.Resources.call_btn_number1_on;
            }
            else if (saveButtonName == "button2")
            {
                saveButton.BackgroundImage = pritaFen.Properties.Resources.call_btn_number2_on;
            }
            else if (saveButtonName == "button3")
            {
                saveButton.BackgroundImage = pritaFen.Properties.Resources.call_btn_number3_on;
            }
            else if (saveButtonName == "button4")
            {
                saveButton.BackgroundImage = pritaFen.Properties.Resources.call_btn_number4_on;
            }
            else if (saveButtonName == "button5")
            {
                saveButton.BackgroundImage = pritaFen.Properties.Resources.call_btn_number5_on;
            }
            else if (saveButtonName == "button6")
            {
                saveButton.BackgroundImage = pritaFen.Properties.Resources.call_btn_number6_on;
            }
            else if (saveButtonName == "button7")
            {
                saveButton.BackgroundImage = pritaFen.Properties.Resources.call_btn_number7_on;
            }
            else if (saveButtonName == "button8")
            {
                saveButton.BackgroundImage = pritaFen.Properties.Resources.call_btn_number8_on;
            }
            else if (saveButtonName == "button9")
            {
                saveButton.BackgroundImage = pritaFen.Properties.Resources.call_btn_number9_on;
            }
            else if (saveButtonName == "buttonAster")
            {
                saveButton.BackgroundImage = pritaFen.Properties.Resources.call_btn_asterisk_on;
            }
            else if (saveButtonName == "buttonSharp")
            {
                saveButton.BackgroundImage = pritaFen.Properties.Resources.call_btn_sharp_on;
            }
            else if (saveButtonName == "btnHideKeypad")
            {
                saveButton.BackgroundImage = pritaFen.Properties.Resources.menu_btn_gray_on;
            }
        }

        /// <summary>
        /// Puts back the normal images for the same buttons that button_MouseDown changes.
        /// </summary>
        private void button_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;

            Button saveButton = (Button)sender;
            string saveButtonName = saveButton.Name;

            // ボタン タッチ解除時
            if (saveButtonName == "btnSpeaker")
            {
                if (MainForm.getLanguage()) saveButton.BackgroundImage = pritaFen.Properties.Resources.call_btn_audio_eng;
                else saveButton.BackgroundImage = pritaFen.Properties.Resources.call_btn_audio;
            }
            else if (saveButtonName == "btnContacts")
            {
                if (MainForm.getLanguage()) saveButton.BackgroundImage = pritaFen.Properties.Resources.call_btn_contacts_eng;
                else saveButton.BackgroundImage = pritaFen.Properties.Resources.call_btn_contacts;
            }
            else if (saveButtonName == "btnDialer")
            {
                if (MainForm.getLanguage()) saveButton.BackgroundImage = pritaFen.Properties.Resources.call_btn_keypad_eng;
                else saveButton.BackgroundImage = pritaFen.Properties.Resources.call_btn_keypad;
            }
            else if (saveButtonName == "btnEnd")
            {
                if (MainForm.getLanguage()) saveButton.BackgroundImage = pritaFen.Properties.Resources.call_btn_hangup_eng;
                else saveButton.BackgroundImage = pritaFen.Properties.Resources.call_btn_hangup;
            }
            else if (saveButtonName == "button0")
            {
                saveButton.BackgroundImage = pritaFen.Properties.Resources.call_btn_number0;
            }
            else if (saveButtonName == "button1")
            {
                saveButton.BackgroundImage = pritaFen.Properties.Resources.call_btn_number1;
            }
            else if (saveButtonName == "button2")
            {
                saveButton.BackgroundImage = pritaFen.Properties.Resources.call_btn_number2;
            }
            else if (saveButtonName == "button3")
            {
                saveButton.BackgroundImage = pritaFen.Properties.Resources.call_btn_number3;
            }
            else if (saveButtonName == "button4")
            {
                saveButton.BackgroundImage = pritaFen.Properties.Resources.call_btn_number4;
            }
            else if (saveButtonName == "button5")
            {
                saveButton.BackgroundImage = pritaFen.Properties.Resources.call_btn_number5;
            }
            else if (saveButtonName == "button6")
            {
                saveButton.BackgroundImage = pritaFen.Properties.Resources.call_btn_number6;
            }
            else if (saveButtonName == "button7")
            {
                saveButton.BackgroundImage = pritaFen.Properties.Resources.call_btn_number7;
            }
            else if (saveButtonName == "button8")
            {
                saveButton.BackgroundImage = pritaFen.Properties.Resources.call_btn_number8;
            }
            else if (saveButtonName == "button9")
            {
                saveButton.BackgroundImage = pritaFen.Properties.Resources.call_btn_number9;
            }
            else if (saveButtonName == "buttonAster")
            {
                saveButton.BackgroundImage = pritaFen.Properties.Resources.call_btn_asterisk;
            }
            else if (saveButtonName == "buttonSharp")
            {
                saveButton.BackgroundImage = pritaFen.Properties.Resources.call_btn_sharp;
            }
            else if (saveButtonName == "btnHideKeypad")
            {
                saveButton.BackgroundImage = pritaFen.Properties.Resources.menu_btn_gray;
            }
        }

        #region Setup Display Mode
        /// <summary>
        /// Picks the first layout for a start action: Outgoing, Incoming or Testcall. The test
        /// layout also clears the number and shows a fixed name. The status text is then set, after
        /// the dialer has been hidden.
        /// </summary>
        private void setupmode(CallAction m)
        {
            gbDialer.Hide();

            if (m == CallAction.Outgoing)
            {
                call();
            }
            else if (m == CallAction.Incoming)
            {
                incoming();
            }
            else if (m == CallAction.Testcall)
            {
                testcall();
                lbTelNumber.Text = "";
                lbName.Text = LogArchive.Localizer.getString("STR_S1_6_6");
            }
            setupCallAction(m);
        }

        /// <summary>
        /// action用のmodeメソッド
        /// </summary>
        /// <param name="m"></param>
        private void setupActionMode(CallAction m)
        {
            // Switches the layout during the call. Only Incall, Hold, Finish and Testcall are
            // handled, and Testcall only sets the window title; Outgoing and Incoming change
            // nothing.
            if (m == CallAction.Incall)
            {
                incall();
            }
            else if (m == CallAction.Hold)
            {
                hold();
            }
            else if (m == CallAction.Finish)
            {
                finish();
            }
            else if (m == CallAction.Testcall)
            {
                this.Text = LogArchive.Localizer.getString("STR_S1_6_4");
            }
        }

        /// <summary>
        /// 発信画面
        /// </summary>
        private void call()
        {
            // Dialling layout: End is visible, while speaker, transfer and park stay disabled
            // until early media or connection enables them.
            ShowView(btnEnd);
            btnSpeaker.Enabled = false;
            btnTransfer.Enabled = false;
            btnParkHold.Enabled = false;
            if (MainForm.getLanguage())
            {
                btnSpeaker.BackgroundImage = pritaFen.Properties.Resources.call_btn_audio_on_eng;
            }
            else
            {
                btnSpeaker.BackgroundImage = pritaFen.Properties.Resources.call_btn_audio_on;
            }
        }

        /// <summary>
        /// 着信画面
        /// </summary>
        private void incoming()
        {
            // Answering layout: every control is hidden, including End.
            HideView(gbCallControls);
            HideView(btnEnd);
            HideView(gbDialer);
        }

        /// <summary>
        /// 試験発信画面
        /// </summary>
        private void testcall()
        {
            // Test layout: only End is shown.
            HideView(gbCallControls);
            ShowView(btnEnd);
            HideView(gbDialer);
        }

        /// <summary>
        /// 通話画面
        /// </summary>
        private void incall()
        {
            // Connected layout: the controls and End are shown, and speaker, park and transfer are
            // enabled. Update repaints those two buttons at once. The status text is taken from
            // the current callAction.
            ShowView(gbCallControls);
            ShowView(btnEnd);
            HideView(gbDialer);
            btnSpeaker.Enabled = true;
            btnParkHold.Enabled = true;
            btnTransfer.Enabled = true;
            btnParkHold.Update();
            btnTransfer.Update();

            if (MainForm.getLanguage())
            {
                btnSpeaker.BackgroundImage = pritaFen.Properties.Resources.call_btn_audio_eng;
            }
            else
            {
                btnSpeaker.BackgroundImage = pritaFen.Properties.Resources.call_btn_audio;
            }

            setupCallAction(callAction);
        }

        /// <summary>
        /// 保留画面
        /// </summary>
        private void hold()
        {
        }

        /// <summary>
        /// 通話終了画面
        /// </summary>
        private void finish()
        {
        }

        #region Allocation of number key operation
        /// <summary>
        /// ボタンを表示する
        /// </summary>
        /// <param name="cont">コントロール</param>
        private void ShowView(Control cont)
        {
            cont.Show();
        }

        /// <summary>
        /// ボタンを非表示する
        /// </summary>
        /// <param name="cont">コントロール</param>
        private void HideView(Control cont)
        {
            cont.Hide();
        }
        #endregion

        /// <summary>
        /// Only records the new state and logs the change; it touches no controls and is called
        /// from several threads. The setupmode(CallAction) overload is the one that changes the
        /// layout.
        /// </summary>
        private static void setupmode(CallState m)
        {
            Log.Trace("CallState:" + mCallState + "->" + m);
            mCallState = m;
        }
        #endregion

        #region Display Setup Method
        /// <summary>
        /// 通話終了時にボタンを無効化する
        /// </summary>
        private void setDisableButton()
        {
            // Greys out the call controls after the call ends. Invoke makes the change synchronous
            // when the caller is off the form's thread, and a brightness of -50 darkens each
            // image. End stays enabled for answered and test calls and is disabled for outgoing
            // calls.
            try
            {
                if (this.InvokeRequired)
                {
                    DelegateTestState d = new DelegateTestState(setDisableButton);
                    this.Invoke(d);
                }
                else
                {
                    try
                    {
                        gbDialer.Hide();

                        btnMute.Enabled = false;
                        btnSpeaker.Enabled = false;
                        btnContacts.Enabled = false;
                        btnHold.Enabled = false;
                        btnDialer.Enabled = false;
                        btnTransfer.Enabled = false;
                        btnParkHold.Enabled = false;

                        //色付け
                        if (MainForm.getLanguage())
                        {
                            btnMute.BackgroundImage = pritaFen.ImageAdjuster.AdjustBrightness(pritaFen.Properties.Resources.call_btn_mute_eng, -50);
                            btnSpeaker.BackgroundImage = pritaFen.ImageAdjuster.AdjustBrightness(pritaFen.Properties.Resources.call_btn_audio_eng, -50);
                            btnContacts.BackgroundImage = pritaFen.ImageAdjuster.AdjustBrightness(pritaFen.Properties.Resources.call_btn_contacts_eng, -50);
                            btnHold.BackgroundImage = pritaFen.ImageAdjuster.AdjustBrightness(pritaFen.Properties.Resources.call_btn_hold_eng, -50);
                            btnDialer.BackgroundImage = pritaFen.ImageAdjuster.AdjustBrightness(pritaFen.Properties.Resources.call_btn_keypad_eng, -50);
                            btnNone.BackgroundImage = pritaFen.ImageAdjuster.AdjustBrightness(pritaFen.Properties.Resources.call_btn_none, -50);
                            if (isIncomingOrTest == false)
                            {
                                btnEnd.Enabled = false;
                                pritaFen.ImageAdjuster.AdjustBrightness(pritaFen.Properties.Resources.call_btn_hangup_eng, -50);
                            }
                        }
                        else
                        {
                            btnMute.BackgroundImage = pritaFen.ImageAdjuster.AdjustBrightness(pritaFen.Properties.Resources.call_btn_mute, -50);
                            btnSpeaker.BackgroundImage = pritaFen.ImageAdjuster.AdjustBrightness(pritaFen.Properties.Resources.call_btn_audio, -50);
                            btnContacts.BackgroundImage = pritaFen.ImageAdjuster.AdjustBrightness(pritaFen.Properties.Resources.call_btn_contacts, -50);
                            btnHold.BackgroundImage = pritaFen.ImageAdjuster.AdjustBrightness(pritaFen.Properties.Resources.call_btn_hold, -50);
                            btnDialer.BackgroundImage = pritaFen.ImageAdjuster.AdjustBrightness(pritaFen.Properties.Resources.call_btn_keypad, -50);
                            btnNone.BackgroundImage = pritaFen.ImageAdjuster.AdjustBrightness(pritaFen.Properties.Resources.call_btn_none, -50);
                            if (isIncomingOrTest == false)
                            {
                                btnEnd.Enabled = false;
                                pritaFen.ImageAdjuster.AdjustBrightness(pritaFen.Properties.Resources.call_btn_hangup, -50);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error("setDisableButton:An error occurred." + ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("setDisableButton:error" + ex.Message);
            }
        }

        /// <summary>
        /// Deletes the file if it exists. Lock and permission errors are written to the console and
        /// not rethrown, so callers carry on.
        /// </summary>
        private void deleteFile(string filename)
        {
            try
            {
                if (System.IO.File.Exists(filename))
                {
                    System.IO.File.Delete(filename);
                }
            }
            catch (System.IO.IOException e)
            {
                Console.WriteLine("File Locked ? " + filename);
                Console.WriteLine(e.Message);
            }
            catch (System.UnauthorizedAccessException e)
            {
                Console.WriteLine("permission error" + filename);
                Console.WriteLine(e.Message);
            }
        }

        private void setupCallAction(string str)
        {
            // Sets the status label and the window title to str on the form's thread. The in-call
            // text before the first tick is a special case: the nested call sets both to 00:00:00,
            // then this call sets the title back to the in-call text, so the label keeps 00:00:00.
            if (this.InvokeRequired)
            {
                DelegateAppendText d = new DelegateAppendText(setupCallAction);
                this.Invoke(d, new object[] { str });
                return;
            }
            try
            {
                if ((str == LogArchive.Localizer.getString("STR_S1_6_4")) && (mCallDurationSeconds == 0))
                {
                    setupCallAction("00:00:00");
                }
                else
                {
                    lbAction.Text = str;
                }
                this.Text = str;
                lbAction.Refresh();
            }
            catch (Exception ex)
            {
                Log.Error("An error occurred." + ex.Message);
            }
        }

        /// <summary>
        /// Maps an action to its localized status text. Outgoing and Testcall share one string, and
        /// any other action leaves the label unchanged.
        /// </summary>
        private void setupCallAction(CallAction m)
        {
            try
            {
                if ((m == CallAction.Outgoing) || (m == CallAction.Testcall))
                {
                    setupCallAction(LogArchive.Localizer.getString("STR_S1_6_2"));
                }
                else if (m == CallAction.Incoming)
                {
                    setupCallAction(LogArchive.Localizer.getString("STR_S1_6_3"));
                }
                else if (m == CallAction.Incall)
                {
                    setupCallAction(LogArchive.Localizer.getString("STR_S1_6_4"));
                }
                else if (m == CallAction.Hold)
                {
                    setupCallAction(LogArchive.Localizer.getString("STR_S1_6_5"));
                }
                else if (m == CallAction.Finish)
                {
                    setupCallAction(LogArchive.Localizer.getString("STR_S1_6_1"));
                }
            }
            catch (Exception e)
            {
                Log.AplExLog("setupCallAction:" + m, e);
            }
        }

        /// <summary>
        /// 発信した相手のTelNum,Nameを表示
        /// </summary>
        private void setNumName(String Num, String Name)
        {
            //To avoid GUI access with no owning window handle (before window creation) and  No message queue exception
            if (this.InvokeRequired)
            {
                DelegateSetNumName d = new DelegateSetNumName(setNumName);
                this.Invoke(d, new object[] { Num, Name });
                return;
            }

            String strTelNumber;

            // Caller-ID placeholder strings are matched exactly, case included, and shown as
            // localized labels. Other non-empty numbers go through PhoneTransformNumber with a
            // 64-character buffer, and the raw number is used if it fails.
            if (String.Compare(Num, "Anonymous") == 0)
            {
                strTelNumber = LogArchive.Localizer.getString("STR_S3_1_8");
            }
            else if (String.Compare(Num, "Coin line/payphone") == 0)
            {
                strTelNumber = LogArchive.Localizer.getString("STR_S3_1_9");
            }
            else if (String.Compare(Num, "Interaction with other service") == 0)
            {
                strTelNumber = LogArchive.Localizer.getString("STR_S3_1_10");
            }
            else if (String.Compare(Num, "Unavailable") == 0)
            {
                strTelNumber = LogArchive.Localizer.getString("STR_S3_1_11");
            }
            else if (Num.Length != 0)
            {
                DataCommon.DC_RESULT ret;
                System.Text.StringBuilder sCallerId = new System.Text.StringBuilder(64);
                ret = DataCommon.getInstance().PhoneTransformNumber(Num, sCallerId, sCallerId.Capacity);
                if (ret == DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    strTelNumber = sCallerId.ToString();
                }
                else
                {
                    Log.Error("setNumName():PhoneTransformNumber Error. ret = " + ret);
                    strTelNumber = Num;
                }
            }
            else
            {
                Log.Error("setNumName():unexpect route. callAction = " + callAction);
                strTelNumber = Num;
            }

            lbTelNumber.Text = strTelNumber;
            lbTelNumber.Refresh();

            // Once UpdateIncomingName has set a name, later number updates of this call leave it
            // alone. A new call window clears the flag.
            if (!bChangeIncomingName)
            {
                lbName.Text = Name;
                lbName.Refresh();
            }
        }

        private void OnPaint(object sender, PaintEventArgs e)
        {
            Button refButtom = (Button)sender;
        }
        #endregion

        #region LocationMethods

        /// <summary>
        /// Opens the contact detail panel for a clicked list entry. The panel is created on the
        /// first click and reused afterwards.
        /// </summary>
        private void onCallback(int id)
        {
            if (mContactsDetail == null)
            {
                mContactsDetail = new ContactsDetail(null);
                mContactsDetail.Width = 320;
                mContactsDetail.Height = 540;
                mContactsDetail.Left = 4;
                mContactsDetail.Top = 4;
                Controls.Add(mContactsDetail);
            }
            mContactsDetail.setDetail(id, ContactsEdit.Screen.CallForm);
            mContactsDetail.Show();
            mContactsDetail.BringToFront();
        }

        /// <summary>
        /// Wired to FormClosing. It disposes the pre-send and busy-tone timers, restores the window
        /// state and ends the call. The listed system and owner close reasons call EndSequence even
        /// when the state is Idle, and any other reason does so only while the state is not Idle.
        /// EndSequence leaves the state Idle, so the final check does not run it again.
        /// </summary>
        private void CallForm_FormClosed(object sender, FormClosingEventArgs e)
        {
            if (sSendInviteTimeoutTimer != null)
            {
                sSendInviteTimeoutTimer.Stop();
                sSendInviteTimeoutTimer.Dispose();
                sSendInviteTimeoutTimer = null;
            }

            if (phoneRingTimer != null)
            {
                SoundElements.GetInstance().StopAllTone();
                phoneRingTimer.Stop();
                phoneRingTimer.Dispose();
                phoneRingTimer = null;
            }
            if (this.WindowState != FormWindowState.Normal)
            {
                this.WindowState = FormWindowState.Normal;
            }
            // UserClosing and any other reason fall to default and rely on the state check below.
            switch (e.CloseReason)
            {
                case CloseReason.ApplicationExitCall:
                    Log.Trace("Application.Exitによるアプリケーション終了");
                    EndSequence();
                    break;
                case CloseReason.FormOwnerClosing:
                    Log.Trace("所有側のフォームが閉じられようとしているアプリケーション終了");
                    EndSequence();
                    break;
                case CloseReason.MdiFormClosing:
                    Log.Trace("MDIの親フォームが閉じられようとしているアプリケーション終了");
                    EndSequence();
                    break;
                case CloseReason.TaskManagerClosing:
                    Log.Trace("タスクマネージャによるアプリケーション終了");
                    EndSequence();
                    break;
                case CloseReason.WindowsShutDown:
                    Log.Trace("OSのシャットダウンによるアプリケーション終了");
                    EndSequence();
                    break;
                default:
                    break;
            }

            if (mCallState != CallState.Idle)
            {
                EndSequence();
            }
            MainForm.bShowingCallForm = false;

            // A hidden upload dialog is closed together with the call window; a visible one is
            // left open.
            if (fa.Program.GetMainForm().UploadRecentdlg != null)
            {
                if (fa.Program.GetMainForm().UploadRecentdlg.Visible == false)
                {
                    fa.Program.GetMainForm().CloseDialog(MainForm.WPB_DIALOG.UPLOADING, true);
                }
            }
        }

        #endregion

        #region SoundMethods

        /// <summary>
        /// Stops tones, then plays a file through a new WPF MediaPlayer in the start slot or the
        /// end slot; that slot's MediaEnded handler drives the next step of the test. new Uri needs
        /// an absolute path, which getWavFilePath supplies.
        /// </summary>
        private static void Mp3Play(string strFilename, bool start)
        {
            Log.Trace("GuidancePlay f:" + start);

            SoundElements.GetInstance().StopAllTone();

            try
            {
                if (start)
                {
                    mpStart = new System.Windows.Media.MediaPlayer();

                    mpStart.MediaEnded += new EventHandler(mpStart_MediaEnded);
                    mpStart.Open(new Uri(strFilename));
                    mpStart.Play();
                }
                else
                {
                    mpEnd = new System.Windows.Media.MediaPlayer();

                    mpEnd.MediaEnded += new EventHandler(mpEnd_MediaEnded);
                    mpEnd.Open(new Uri(strFilename));
                    mpEnd.Play();
                }
            }
            catch (FileNotFoundException ex)
            {
                Log.AplExLog("ファイルが見つかりませんでした。", ex);
            }
            catch (IOException ex)
            {
                Log.AplExLog("ファイルがロックされている可能性があります。", ex);
            }
            catch (UnauthorizedAccessException ex)
            {
                Log.AplExLog("必要なアクセス許可がありません。", ex);
            }
            catch (InvalidOperationException ex)
            {
                Log.AplExLog("wavが破損しています", ex);
            }
        }

        /// <summary>
        /// Stops, closes and clears whichever of the two players exist.
        /// </summary>
        private static void StopSound()
        {
            try
            {
                if (mpStart != null)
                {
                    Log.Trace("StopSound:mpStart");
                    mpStart.Stop();
                    mpStart.Close();
                    mpStart = null;
                }
                if (mpEnd != null)
                {
                    Log.Trace("StopSound:mpEnd");
                    mpEnd.Stop();
                    mpEnd.Close();
                    mpEnd = null;
                }
            }
            catch (FileNotFoundException ex)
            {
                Log.AplExLog("ファイルが見つかりませんでした。", ex);
            }
            catch (IOException ex)
            {
                Log.AplExLog("ファイルがロックされている可能性があります。", ex);
            }
            catch (UnauthorizedAccessException ex)
            {
                Log.AplExLog("必要なアクセス許可がありません。", ex);
            }
            catch (InvalidOperationException ex)
            {
                Log.AplExLog("wavが破損しています", ex);
            }
        }

        /// <summary>
        /// 試験呼案内音声の終了
        /// </summary>
        private static void mpStart_MediaEnded(object sender, EventArgs e)
        {
            // Static handler: releases the start player and continues with onAfterStartGuid on the
            // registered instance.
            try
            {
                mpStart.Close();
                mpStart = null;
            }
            catch (InvalidOperationException ex)
            {
                Log.AplExLog("wavが破損しています", ex);
            }

            CallForm mCallform = getCallInstance();
            if (mCallform != null)
            {
                mCallform.onAfterStartGuid();
            }
        }

        /// <summary>
        /// 試験呼終了音声の終了
        /// </summary>
        private static void mpEnd_MediaEnded(object sender, EventArgs e)
        {
            // Static handler: releases the end player and continues with onAfterEndGuid on the
            // registered instance.
            try
            {
                mpEnd.Close();
                mpEnd = null;
            }
            catch (InvalidOperationException ex)
            {
                Log.AplExLog("wavが破損しています", ex);
            }

            CallForm mCallform = getCallInstance();
            if (mCallform != null)
            {
                mCallform.onAfterEndGuid();
            }
        }

        #endregion

        #region closeMethod
        //通話画面を閉じる
        private void CallForm_VisibleChanged(object sender, EventArgs e)
        {
            // Reports an error deferred by ErrorDialog; only the Error state does anything here.
            // It queues a 2000 ms busy tone, freezes the controls, writes a pending record with
            // zero duration when bInitialized is set, shows and clears the stored message, and
            // after a 500 ms pause sets Idle and closes. Because Idle is set before closing, the
            // visibility change caused by closing does nothing.
            if (CallState.Error == getCallState())
            {
                fa.Program.GetMainForm().BeginInvoke((MethodInvoker)delegate ()
                {
                    SoundElements.GetInstance().Play(SoundElements.Sound.BT, true);
                    // The Sleep runs inside the queued delegate, so the main form's thread is busy
                    // for these 2000 ms.
                    System.Threading.Thread.Sleep(2000);
                    SoundElements.GetInstance().StopAllTone();
                });

                setDisableButton();
                setupCallAction(CallAction.Finish);
                stopCallTimer();

                sw.Stop();
                sw.Reset();

                // An error after dialling has begun, such as a failed Call on the outgoing path,
                // still writes the call's record, with duration 0.
                if (isSaveRecents == true)
                {
                    string strTime = mCallStartTime.ToString("yyyy-MM-dd HH:mm");
                    DataCommon instance = new DataCommon();

                    Log.Trace("CallForm:setRecent(Disconneted)");

                    int iMissCall = getActCntRejectTelno();
                    if (MainForm.bInitialized)
                    {
                        setRecents(instance, strTime, mRecentsDir, needSetRejectRecentType, 0, telNumber, nCallback, mContactId, (iMissCall > 0) ? false : true);
                    }

                    resetRejectTelAndTime();

                    if (mMainForm != null)
                    {
                        mMainForm.setRecents();
                    }
                    else
                    {
                        Log.Error("onDisconnected: Mainform Instanse is nul");
                    }
                    isSaveRecents = false;
                }

                if ((errorMessage != null) && (errorMessage != ""))
                {
                    ShowErrorDialog(errorMessage, errorCode);
                }

                errorMessage = "";
                errorCode = 0;
                System.Threading.Thread.Sleep(500);
                setupmode(CallState.Idle);
                enableClose(false);
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // WinForms reads this property when it creates the window handle, so the style
                // applies from the first paint.
                CreateParams createParams = base.CreateParams;
                if ("WindowsXP" != OSInformation.GetOSName())
                {
                    createParams.ExStyle |= WS_EX_COMPOSITED;
                }
                return createParams;
            }
        }
        #endregion

        #region UploadRecentMethods

        /// <summary>
        /// Uploads recents only when the web phonebook is in use. Progress and errors come back
        /// through the static handlers below.
        /// </summary>
        internal static void WPBUploadRecents()
        {
            if (WebPhonebookController.GetInstance(WebPhonebookController.WebPhonebookAction.ACTION_GETNAME).isUseAddressBook())
            {
                WebPhonebookController.GetInstance(WebPhonebookController.WebPhonebookAction.ACTION_UPLOAD_RECENT).UploadRecentsRequest(
                    new WebPhonebookController.OnUploadRecent(onUploadRecent),
                    new WebPhonebookController.OnErrorUploadRecent(onErrorUploadRecent),
                    true);
            }
        }

        /// <summary>
        /// Writes one record through the given DataCommon and, unless upload is false, starts an
        /// upload at once.
        /// </summary>
        private void setRecents(DataCommon instance, string strTime, DataCommon.DC_RECENTS_DIR dir, DataCommon.DC_RECENTS_TYPE type, int nDuration, string strNumber, int nCallbackFlag, int nId, bool upload = true)
        {
            instance.setRecents(strTime, dir, type, nDuration, strNumber, nCallbackFlag, nId);
            if (upload)
            {
                WPBUploadRecents();
            }
        }

        /// <summary>
        /// Upload progress callback, always queued to the main form's thread. UPLOADING opens the
        /// progress dialog and sets the upload state to false, DELETING updates the progress, and
        /// any other state refreshes recents, shows the final progress, closes the dialog and sets
        /// the upload state back to true.
        /// </summary>
        private static void onUploadRecent(WebPhonebookController.UploadRecentState state)
        {
            if (state == WebPhonebookController.UploadRecentState.UPLOADING)
            {
                fa.Program.GetMainForm().BeginInvoke((MethodInvoker)delegate ()
                {
                    WebPhonebookController.GetInstance(WebPhonebookController.WebPhonebookAction.ACTION_UPLOAD_RECENT).GetProgress();
                    LogArchive.Localizer.getString("STR_WPB_UPLOAD_HISTORY_MESSAGE");
                    showDialog(MainForm.WPB_DIALOG.UPLOADING, LogArchive.Localizer.getString("STR_WPB_UPLOAD_HISTORY_TITLE"), LogArchive.Localizer.getString("STR_WPB_UPLOAD_HISTORY_MESSAGE"));
                    fa.Program.GetMainForm().SettingWPBUpdateUploadState(false);
                });
            }
            else if (state == WebPhonebookController.UploadRecentState.DELETING)
            {
                fa.Program.GetMainForm().BeginInvoke((MethodInvoker)delegate ()
                {
                    int progress = WebPhonebookController.GetInstance(WebPhonebookController.WebPhonebookAction.ACTION_UPLOAD_RECENT).GetProgress();
                    updateProgressDialog(progress);
                });
            }
            else
            {
                fa.Program.GetMainForm().BeginInvoke((MethodInvoker)delegate ()
                {
                    fa.Program.GetMainForm().setRecents();
                    int progress = WebPhonebookController.GetInstance(WebPhonebookController.WebPhonebookAction.ACTION_UPLOAD_RECENT).GetProgress();
                    updateProgressDialog(progress);
                    closeDialog(MainForm.WPB_DIALOG.UPLOADING);
                    fa.Program.GetMainForm().SettingWPBUpdateUploadState(true);
                });
            }
        }

        /// <summary>
        /// Closes the progress dialog and sets the upload state back to true. The error dialog,
        /// whose text key comes from getWPBErrorCode, is skipped when isRetring is true.
        /// </summary>
        private static void onErrorUploadRecentMain(int nErrorCode, bool isRetring)
        {
            closeDialog(MainForm.WPB_DIALOG.UPLOADING);
            fa.Program.GetMainForm().SettingWPBUpdateUploadState(true);
            if (!isRetring)
            {
                showDialog(MainForm.WPB_DIALOG.UPLOAD_ERROR, LogArchive.Localizer.getString("STR_WPB_UPLOAD_HISTORY_TITLE"),
                    LogArchive.Localizer.getString(WebPhonebookController.GetInstance(WebPhonebookController.WebPhonebookAction.ACTION_UPLOAD_RECENT).getWPBErrorCode(nErrorCode)));
            }
        }

        /// <summary>
        /// Error callback. It runs the handling on the main form's thread, queuing it there when
        /// called from another thread.
        /// </summary>
        private static void onErrorUploadRecent(int nErrorCode, bool isRetring)
        {
            if (fa.Program.GetMainForm().InvokeRequired)
            {
                fa.Program.GetMainForm().BeginInvoke((MethodInvoker)delegate ()
                {
                    onErrorUploadRecentMain(nErrorCode, isRetring);
                });
                return;
            }
            onErrorUploadRecentMain(nErrorCode, isRetring);
        }

        private static void showDialog(MainForm.WPB_DIALOG dialog, string title, string message)
        {
            fa.Program.GetMainForm().showDialog(dialog, title, message);
        }

        private static void closeDialog(MainForm.WPB_DIALOG dialog)
        {
            fa.Program.GetMainForm().CloseDialog(dialog, false);
        }

        private static void updateProgressDialog(int progress)
        {
            fa.Program.GetMainForm().UpdateProgressDialog(progress);
        }
        #endregion

        /// <summary>
        /// Closes the window on the main form's thread, queuing the close when called from another
        /// thread. The argument is only logged.
        /// </summary>
        private void enableClose(bool result)
        {
            Log.Trace("Close CallForm - result:" + result);
            if (fa.Program.GetMainForm().InvokeRequired)
            {
                fa.Program.GetMainForm().BeginInvoke((MethodInvoker)delegate ()
                {
                    Close();
                });
                return;
            }
            Close();
        }

        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Every button except btnNone sends Click, MouseDown and MouseUp to the
        /// shared handlers, which tell buttons apart by Name. timer1 starts enabled with a 985 ms
        /// interval, and FormClosing is wired to CallForm_FormClosed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CallForm));
            this.lbTelNumber = new System.Windows.Forms.Label();
            this.lbName = new System.Windows.Forms.Label();
            this.btnEnd = new System.Windows.Forms.Button();
            this.lbAction = new System.Windows.Forms.Label();
            this.lblInformation = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.gbCallControls = new System.Windows.Forms.Panel();
            this.btnParkHold = new System.Windows.Forms.Button();
            this.btnTransfer = new System.Windows.Forms.Button();
            this.btnNone = new System.Windows.Forms.Button();
            this.btnContacts = new System.Windows.Forms.Button();
            this.btnSpeaker = new System.Windows.Forms.Button();
            this.btnDialer = new System.Windows.Forms.Button();
            this.btnMute = new System.Windows.Forms.Button();
            this.btnHold = new System.Windows.Forms.Button();
            this.gbDialer = new System.Windows.Forms.Panel();
            this.labelDtmf = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.btnHideKeypad = new System.Windows.Forms.Button();
            this.buttonSharp = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button0 = new System.Windows.Forms.Button();
            this.buttonAster = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.gbCallControls.SuspendLayout();
            this.gbDialer.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbTelNumber
            // 
            this.lbTelNumber.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbTelNumber, "lbTelNumber");
            this.lbTelNumber.ForeColor = System.Drawing.Color.White;
            this.lbTelNumber.Name = "lbTelNumber";
            // 
            // lbName
            // 
            this.lbName.AutoEllipsis = true;
            this.lbName.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbName, "lbName");
            this.lbName.ForeColor = System.Drawing.Color.White;
            this.lbName.Name = "lbName";
            // 
            // btnEnd
            // 
            this.btnEnd.BackColor = System.Drawing.Color.Transparent;
            this.btnEnd.BackgroundImage = pritaFen.Properties.Resources.call_btn_hangup;
            resources.ApplyResources(this.btnEnd, "btnEnd");
            this.btnEnd.FlatAppearance.BorderSize = 0;
            this.btnEnd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnEnd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnEnd.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.TabStop = false;
            this.btnEnd.UseVisualStyleBackColor = true;
            this.btnEnd.Click += new System.EventHandler(this.OnButtonClick);
            this.btnEnd.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            this.btnEnd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btnEnd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // lbAction
            // 
            this.lbAction.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbAction, "lbAction");
            this.lbAction.ForeColor = System.Drawing.Color.White;
            this.lbAction.Name = "lbAction";
            // 
            // lblInformation
            // 
            resources.ApplyResources(this.lblInformation, "lblInformation");
            this.lblInformation.BackColor = System.Drawing.Color.Transparent;
            this.lblInformation.ForeColor = System.Drawing.Color.White;
            this.lblInformation.Name = "lblInformation";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 985;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // gbCallControls
            // 
            this.gbCallControls.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.gbCallControls, "gbCallControls");
            this.gbCallControls.Controls.Add(this.btnParkHold);
            this.gbCallControls.Controls.Add(this.btnTransfer);
            this.gbCallControls.Controls.Add(this.btnNone);
            this.gbCallControls.Controls.Add(this.btnContacts);
            this.gbCallControls.Controls.Add(this.btnSpeaker);
            this.gbCallControls.Controls.Add(this.btnDialer);
            this.gbCallControls.Controls.Add(this.btnMute);
            this.gbCallControls.Controls.Add(this.btnHold);
            this.gbCallControls.Name = "gbCallControls";
            // 
            // btnParkHold
            // 
            this.btnParkHold.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnParkHold.BackgroundImage = pritaFen.Properties.Resources.call_control_panel_icon_parkhold_2x;
            resources.ApplyResources(this.btnParkHold, "btnParkHold");
            this.btnParkHold.FlatAppearance.BorderSize = 0;
            this.btnParkHold.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnParkHold.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnParkHold.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnParkHold.Name = "btnParkHold";
            this.btnParkHold.TabStop = false;
            this.btnParkHold.UseVisualStyleBackColor = false;
            this.btnParkHold.Click += new System.EventHandler(this.OnButtonClick);
            this.btnParkHold.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            this.btnParkHold.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btnParkHold.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // btnTransfer
            // 
            this.btnTransfer.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnTransfer.BackgroundImage = pritaFen.Properties.Resources.call_control_panel_icon_trans_2x;
            resources.ApplyResources(this.btnTransfer, "btnTransfer");
            this.btnTransfer.FlatAppearance.BorderSize = 0;
            this.btnTransfer.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnTransfer.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnTransfer.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnTransfer.Name = "btnTransfer";
            this.btnTransfer.TabStop = false;
            this.btnTransfer.UseVisualStyleBackColor = false;
            this.btnTransfer.Click += new System.EventHandler(this.OnButtonClick);
            this.btnTransfer.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            this.btnTransfer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btnTransfer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // btnNone
            // 
            this.btnNone.BackColor = System.Drawing.Color.Transparent;
            this.btnNone.BackgroundImage = pritaFen.Properties.Resources.call_btn_none;
            resources.ApplyResources(this.btnNone, "btnNone");
            this.btnNone.FlatAppearance.BorderSize = 0;
            this.btnNone.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNone.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNone.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnNone.Name = "btnNone";
            this.btnNone.TabStop = false;
            this.btnNone.UseVisualStyleBackColor = true;
            // 
            // btnContacts
            // 
            this.btnContacts.BackColor = System.Drawing.Color.Transparent;
            this.btnContacts.BackgroundImage = pritaFen.Properties.Resources.call_btn_contacts;
            resources.ApplyResources(this.btnContacts, "btnContacts");
            this.btnContacts.FlatAppearance.BorderSize = 0;
            this.btnContacts.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnContacts.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnContacts.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnContacts.Name = "btnContacts";
            this.btnContacts.TabStop = false;
            this.btnContacts.UseVisualStyleBackColor = true;
            this.btnContacts.Click += new System.EventHandler(this.OnButtonClick);
            this.btnContacts.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            this.btnContacts.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btnContacts.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // btnSpeaker
            // 
            this.btnSpeaker.BackColor = System.Drawing.Color.Transparent;
            this.btnSpeaker.BackgroundImage = pritaFen.Properties.Resources.call_btn_audio;
            resources.ApplyResources(this.btnSpeaker, "btnSpeaker");
            this.btnSpeaker.FlatAppearance.BorderSize = 0;
            this.btnSpeaker.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSpeaker.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSpeaker.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnSpeaker.Name = "btnSpeaker";
            this.btnSpeaker.TabStop = false;
            this.btnSpeaker.UseVisualStyleBackColor = true;
            this.btnSpeaker.Click += new System.EventHandler(this.OnButtonClick);
            this.btnSpeaker.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            this.btnSpeaker.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btnSpeaker.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // btnDialer
            // 
            this.btnDialer.BackColor = System.Drawing.Color.Transparent;
            this.btnDialer.BackgroundImage = pritaFen.Properties.Resources.call_btn_keypad;
            resources.ApplyResources(this.btnDialer, "btnDialer");
            this.btnDialer.FlatAppearance.BorderSize = 0;
            this.btnDialer.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDialer.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDialer.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnDialer.Name = "btnDialer";
            this.btnDialer.TabStop = false;
            this.btnDialer.UseVisualStyleBackColor = true;
            this.btnDialer.Click += new System.EventHandler(this.OnButtonClick);
            this.btnDialer.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            this.btnDialer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btnDialer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // btnMute
            // 
            this.btnMute.BackColor = System.Drawing.Color.Transparent;
            this.btnMute.BackgroundImage = pritaFen.Properties.Resources.call_btn_mute;
            resources.ApplyResources(this.btnMute, "btnMute");
            this.btnMute.FlatAppearance.BorderSize = 0;
            this.btnMute.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMute.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMute.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnMute.Name = "btnMute";
            this.btnMute.TabStop = false;
            this.btnMute.UseVisualStyleBackColor = false;
            this.btnMute.Click += new System.EventHandler(this.OnButtonClick);
            this.btnMute.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            this.btnMute.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btnMute.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // btnHold
            // 
            this.btnHold.BackColor = System.Drawing.Color.Transparent;
            this.btnHold.BackgroundImage = pritaFen.Properties.Resources.call_btn_hold;
            resources.ApplyResources(this.btnHold, "btnHold");
            this.btnHold.FlatAppearance.BorderSize = 0;
            this.btnHold.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnHold.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnHold.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnHold.Name = "btnHold";
            this.btnHold.TabStop = false;
            this.btnHold.UseVisualStyleBackColor = true;
            this.btnHold.Click += new System.EventHandler(this.OnButtonClick);
            this.btnHold.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            this.btnHold.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btnHold.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // gbDialer
            // 
            this.gbDialer.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.gbDialer, "gbDialer");
            this.gbDialer.Controls.Add(this.labelDtmf);
            this.gbDialer.Controls.Add(this.button4);
            this.gbDialer.Controls.Add(this.btnHideKeypad);
            this.gbDialer.Controls.Add(this.buttonSharp);
            this.gbDialer.Controls.Add(this.lblInformation);
            this.gbDialer.Controls.Add(this.button9);
            this.gbDialer.Controls.Add(this.button6);
            this.gbDialer.Controls.Add(this.button3);
            this.gbDialer.Controls.Add(this.button0);
            this.gbDialer.Controls.Add(this.buttonAster);
            this.gbDialer.Controls.Add(this.button8);
            this.gbDialer.Controls.Add(this.button7);
            this.gbDialer.Controls.Add(this.button5);
            this.gbDialer.Controls.Add(this.button2);
            this.gbDialer.Controls.Add(this.button1);
            this.gbDialer.Name = "gbDialer";
            // 
            // labelDtmf
            // 
            resources.ApplyResources(this.labelDtmf, "labelDtmf");
            this.labelDtmf.ForeColor = System.Drawing.Color.White;
            this.labelDtmf.Name = "labelDtmf";
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.Transparent;
            this.button4.BackgroundImage = pritaFen.Properties.Resources.call_btn_number4;
            resources.ApplyResources(this.button4, "button4");
            this.button4.FlatAppearance.BorderSize = 0;
            this.button4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button4.Name = "button4";
            this.button4.TabStop = false;
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.OnButtonClick);
            this.button4.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            this.button4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // btnHideKeypad
            // 
            this.btnHideKeypad.BackColor = System.Drawing.Color.Transparent;
            this.btnHideKeypad.BackgroundImage = pritaFen.Properties.Resources.menu_btn_gray;
            resources.ApplyResources(this.btnHideKeypad, "btnHideKeypad");
            this.btnHideKeypad.FlatAppearance.BorderSize = 0;
            this.btnHideKeypad.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnHideKeypad.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnHideKeypad.ForeColor = System.Drawing.Color.White;
            this.btnHideKeypad.Name = "btnHideKeypad";
            this.btnHideKeypad.TabStop = false;
            this.btnHideKeypad.UseVisualStyleBackColor = true;
            this.btnHideKeypad.Click += new System.EventHandler(this.OnButtonClick);
            this.btnHideKeypad.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            this.btnHideKeypad.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btnHideKeypad.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // buttonSharp
            // 
            this.buttonSharp.BackColor = System.Drawing.Color.Transparent;
            this.buttonSharp.BackgroundImage = pritaFen.Properties.Resources.call_btn_sharp;
            resources.ApplyResources(this.buttonSharp, "buttonSharp");
            this.buttonSharp.FlatAppearance.BorderSize = 0;
            this.buttonSharp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonSharp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonSharp.Name = "buttonSharp";
            this.buttonSharp.TabStop = false;
            this.buttonSharp.UseVisualStyleBackColor = true;
            this.buttonSharp.Click += new System.EventHandler(this.OnButtonClick);
            this.buttonSharp.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            this.buttonSharp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.buttonSharp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button9
            // 
            this.button9.BackColor = System.Drawing.Color.Transparent;
            this.button9.BackgroundImage = pritaFen.Properties.Resources.call_btn_number9;
            resources.ApplyResources(this.button9, "button9");
            this.button9.FlatAppearance.BorderSize = 0;
            this.button9.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button9.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button9.Name = "button9";
            this.button9.TabStop = false;
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.OnButtonClick);
            this.button9.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            this.button9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button9.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button6
            // 
            this.button6.BackColor = System.Drawing.Color.Transparent;
            this.button6.BackgroundImage = pritaFen.Properties.Resources.call_btn_number6;
            resources.ApplyResources(this.button6, "button6");
            this.button6.FlatAppearance.BorderSize = 0;
            this.button6.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button6.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button6.Name = "button6";
            this.button6.TabStop = false;
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.OnButtonClick);
            this.button6.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            this.button6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.Transparent;
            this.button3.BackgroundImage = pritaFen.Properties.Resources.call_btn_number3;
            resources.ApplyResources(this.button3, "button3");
            this.button3.FlatAppearance.BorderSize = 0;
            this.button3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button3.Name = "button3";
            this.button3.TabStop = false;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.OnButtonClick);
            this.button3.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            this.button3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button0
            // 
            this.button0.BackColor = System.Drawing.Color.Transparent;
            this.button0.BackgroundImage = pritaFen.Properties.Resources.call_btn_number0;
            resources.ApplyResources(this.button0, "button0");
            this.button0.FlatAppearance.BorderSize = 0;
            this.button0.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button0.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button0.Name = "button0";
            this.button0.TabStop = false;
            this.button0.UseVisualStyleBackColor = true;
            this.button0.Click += new System.EventHandler(this.OnButtonClick);
            this.button0.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            this.button0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button0.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // buttonAster
            // 
            this.buttonAster.BackColor = System.Drawing.Color.Transparent;
            this.buttonAster.BackgroundImage = pritaFen.Properties.Resources.call_btn_asterisk;
            resources.ApplyResources(this.buttonAster, "buttonAster");
            this.buttonAster.FlatAppearance.BorderSize = 0;
            this.buttonAster.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonAster.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonAster.Name = "buttonAster";
            this.buttonAster.TabStop = false;
            this.buttonAster.UseVisualStyleBackColor = true;
            this.buttonAster.Click += new System.EventHandler(this.OnButtonClick);
            this.buttonAster.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            this.buttonAster.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.buttonAster.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button8
            // 
            this.button8.BackColor = System.Drawing.Color.Transparent;
            this.button8.BackgroundImage = pritaFen.Properties.Resources.call_btn_number8;
            resources.ApplyResources(this.button8, "button8");
            this.button8.FlatAppearance.BorderSize = 0;
            this.button8.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button8.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button8.Name = "button8";
            this.button8.TabStop = false;
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.OnButtonClick);
            this.button8.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            this.button8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button8.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button7
            // 
            this.button7.BackColor = System.Drawing.Color.Transparent;
            this.button7.BackgroundImage = pritaFen.Properties.Resources.call_btn_number7;
            resources.ApplyResources(this.button7, "button7");
            this.button7.FlatAppearance.BorderSize = 0;
            this.button7.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button7.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button7.Name = "button7";
            this.button7.TabStop = false;
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.OnButtonClick);
            this.button7.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            this.button7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button7.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button5
            // 
            this.button5.BackColor = System.Drawing.Color.Transparent;
            this.button5.BackgroundImage = pritaFen.Properties.Resources.call_btn_number5;
            resources.ApplyResources(this.button5, "button5");
            this.button5.FlatAppearance.BorderSize = 0;
            this.button5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button5.Name = "button5";
            this.button5.TabStop = false;
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.OnButtonClick);
            this.button5.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            this.button5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Transparent;
            this.button2.BackgroundImage = pritaFen.Properties.Resources.call_btn_number2;
            resources.ApplyResources(this.button2, "button2");
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button2.Name = "button2";
            this.button2.TabStop = false;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.OnButtonClick);
            this.button2.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            this.button2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.BackgroundImage = pritaFen.Properties.Resources.call_btn_number1;
            resources.ApplyResources(this.button1, "button1");
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button1.Name = "button1";
            this.button1.TabStop = false;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.OnButtonClick);
            this.button1.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            this.button1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // CallForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = pritaFen.Properties.Resources.app_bacground_black;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lbTelNumber);
            this.Controls.Add(this.gbCallControls);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.btnEnd);
            this.Controls.Add(this.lbAction);
            this.Controls.Add(this.gbDialer);
            this.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "CallForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CallForm_FormClosed);
            this.Load += new System.EventHandler(this.CallForm_Load);
            this.VisibleChanged += new System.EventHandler(this.CallForm_VisibleChanged);
            this.gbCallControls.ResumeLayout(false);
            this.gbDialer.ResumeLayout(false);
            this.gbDialer.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
