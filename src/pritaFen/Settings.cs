/*
 * Hosts the settings menu and the settings sub-screens, switching between them so that at most one
 * sub-screen is visible over the menu. The constructor builds every sub-screen once, stacks each
 * one above the designer panels, and records itself in a static field so other code can reach it
 * through getInstance. Each show method first calls allHide, which hides every sub-screen and
 * recomputes the Contacts button, and then shows its own screen. btn_Click routes menu buttons to
 * those show methods by control Name. Sub-screens report back through callbacks passed to their
 * constructors, and two of those callbacks are forwarded to delegates supplied by the owner. The
 * enabled state of the Test Call and Connection Mode buttons is recomputed on visibility changes
 * and whenever setEnableButton is called.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;

namespace pritaFen
{
	public partial class Settings : UserControl
	{
		/// <summary>
		/// Owning form. allHide calls setFocus and showTabControl(true) on it, so it must be
		/// assigned before any navigation happens.
		/// </summary>
		private MainForm parentForm;

		/// <summary>
		/// Holds the most recently constructed Settings. It stays null until the constructor runs,
		/// and a second construction replaces the first.
		/// </summary>
		private static Settings settingsInstance;
		private SettingsApplication settingsApplication;
		private SettingsTestCall settingsTestCall;
		private SettingsMyNumber settingsMyNumber;
		private SettingsVersion settingsVersion;
		private SettingsSound settingsSound;
		private SettingsContacts settingsContact;
		private SettingsSendLog settingsSendLog;
		private SettingsAccount settingsAccount;
		private SettingsWebAddressBook settingsWebAddressBook;
		private SettingsConnectionMode settingsConnectionMode;
		private SettingsWelcomeMenu settingsWelcomeMenu;
		private SettingsDefault settingsDefault;
		private SettingsManagementLogin settingsManagementLogin;
		private SettingsManagement settingsManagement;
		private SettingsCarrierPlan settingsCarrierPlan;
		private SettingsAmountInfo settingsAmountInfo;

		/// <summary>
		/// Set by showSendLog and cleared by closeSendLog. closeSendLog does nothing while it is
		/// false, so the log dialog is disposed at most once per opening.
		/// </summary>
		public bool IsShowLogScreen = false;

		/// <summary>
		/// Used by showSendLogButton to re-invoke itself on the UI thread.
		/// </summary>
		public delegate void showSendLogButtonDelegate(bool show);
        public delegate void OnInitializeFinishedDelegate(bool bSuccess);
        public delegate void OnCancelServiceFinishedDelegate();

        /// <summary>
        /// Supplied by the owner through the constructor and possibly null. OnInitializeFinished
        /// and OnCancelServiceCompleted check for null before calling.
        /// </summary>
        private OnInitializeFinishedDelegate onInitializeFinishedDelegate = null;
        private OnCancelServiceFinishedDelegate onCancelServiceFinishedDelegate = null;

        /// <summary>
        /// Normal menu-button image, used when HideButtonContact, setEnableButton and
        /// HideButtonConnectionMode enable a button. btnMenuGray below is the image they use for a
        /// disabled button.
        /// </summary>
        private Image settingsApplicationButtonImage = pritaFen.Properties.Resources.settings_btn_menu_1;
        private Image btnMenuGray = pritaFen.Properties.Resources.menu_btn_gray;

        /// <summary>
        /// Returns null if no Settings has been constructed yet.
        /// </summary>
        public static Settings getInstance()
        {
            return Settings.settingsInstance;
        }

        /// <summary>
        /// InitializeComponent must run first so the menu buttons exist for the enablement checks
        /// at the end of the constructor. The static instance is set before the sub-screens are
        /// built, so getInstance already returns this control while they are created.
        /// </summary>
        public Settings(MainForm mainForm, OnInitializeFinishedDelegate onInitializeFinishedDelegate, OnCancelServiceFinishedDelegate onCancelServiceFinishedDelegate)
		{
			InitializeComponent();
            Settings.settingsInstance = this;

            this.parentForm = mainForm;
            this.onInitializeFinishedDelegate = onInitializeFinishedDelegate;
            this.onCancelServiceFinishedDelegate = onCancelServiceFinishedDelegate;

			// Each sub-screen is added and brought to front, which places it above the designer
			// panels and above the sub-screens added before it. All of them start visible until
			// showSettings hides them below.
			this.settingsApplication = new SettingsApplication();
			this.Controls.Add(this.settingsApplication);
			this.settingsApplication.BringToFront();

			this.settingsTestCall = new SettingsTestCall();
			this.Controls.Add(this.settingsTestCall);
			this.settingsTestCall.BringToFront();

            this.settingsMyNumber = new SettingsMyNumber();
            this.Controls.Add(this.settingsMyNumber);
            this.settingsMyNumber.BringToFront();

            this.settingsVersion = new SettingsVersion();
            this.Controls.Add(this.settingsVersion);
            this.settingsVersion.BringToFront();

            this.settingsSound = new SettingsSound();
            this.Controls.Add(this.settingsSound);
            this.settingsSound.BringToFront();

            this.settingsContact = new SettingsContacts(mainForm);
            this.Controls.Add(this.settingsContact);
            this.settingsContact.BringToFront();

            this.settingsSendLog = new SettingsSendLog();
            this.Controls.Add(this.settingsSendLog);
            this.settingsSendLog.BringToFront();

            this.settingsAccount = new SettingsAccount();
            this.Controls.Add(this.settingsAccount);
            this.settingsAccount.BringToFront();

            this.settingsWebAddressBook = new SettingsWebAddressBook();
            this.Controls.Add(this.settingsWebAddressBook);
            this.settingsWebAddressBook.BringToFront();

            this.settingsConnectionMode = new SettingsConnectionMode();
            this.Controls.Add(this.settingsConnectionMode);
            this.settingsConnectionMode.BringToFront();

            this.settingsWelcomeMenu = new SettingsWelcomeMenu(this);
            this.Controls.Add(this.settingsWelcomeMenu);
            this.settingsWelcomeMenu.BringToFront();

            // SettingsDefault reports the end of initialization through OnInitializeFinished,
            // which forwards the result to the owner, and returns to the menu through
            // showSettings.
            this.settingsDefault = new SettingsDefault(this.OnInitializeFinished, this.showSettings);
            this.Controls.Add(this.settingsDefault);
            this.settingsDefault.BringToFront();

            // SettingsManagementLogin calls showManagement with the login response when it
            // succeeds, and showSettings to go back.
            this.settingsManagementLogin = new SettingsManagementLogin(this.showManagement, this.showSettings);
            this.Controls.Add(this.settingsManagementLogin);
            this.settingsManagementLogin.BringToFront();

            // SettingsManagement can report a completed cancellation, return to the login screen,
            // or return to the menu through the three callbacks passed here.
            this.settingsManagement = new SettingsManagement(this.OnCancelServiceCompleted, this.showManagementLogin, this.showSettings);
            this.Controls.Add(this.settingsManagement);
            this.settingsManagement.BringToFront();

            this.settingsCarrierPlan = new SettingsCarrierPlan();
            this.Controls.Add(this.settingsCarrierPlan);
            this.settingsCarrierPlan.BringToFront();

            this.settingsAmountInfo = new SettingsAmountInfo();
            this.Controls.Add(this.settingsAmountInfo);
            this.settingsAmountInfo.BringToFront();

            // Hides every sub-screen so the menu shows. When MainForm.bInitialized is false, the
            // welcome menu is then shown over the menu instead.
            this.showSettings();
            // 未設定の間は初期起動時メニューから始める
            if (!MainForm.bInitialized)
            {
                this.showWelcomeMenu();
            }
            // Sets the Connection Mode button from the stored SIP credentials as soon as the
            // control is built.
            HideButtonConnectionMode();
		}
		
		/// <summary>
		/// Returns the view to the bare menu. Every show method calls this first, so sub-screens
		/// never overlap. Each call also refocuses the parent form, shows its tab control and
		/// recomputes the Contacts button.
		/// </summary>
		public void allHide()
		{
            this.parentForm.setFocus();
            this.parentForm.showTabControl(true);
            this.settingsApplication.Hide();
            this.settingsTestCall.Hide();
            this.settingsVersion.Hide();
            this.settingsMyNumber.Hide();
            this.settingsSound.Hide();
            this.settingsContact.Hide();
            this.settingsSendLog.Hide();
            this.settingsAccount.Hide();
            this.settingsWebAddressBook.Hide();
            this.settingsConnectionMode.Hide();
            this.settingsWelcomeMenu.Hide();
            this.settingsDefault.Hide();
            this.settingsManagementLogin.Hide();
            this.settingsManagement.Hide();
            this.settingsCarrierPlan.Hide();
            this.settingsAmountInfo.Hide();
            
            this.HideButtonContact();
		}

        /// <summary>
        /// Disables and greys out Contacts while the web phonebook controller reports that an
        /// address book is in use, and restores it otherwise.
        /// </summary>
        public void HideButtonContact()
        {
            WebPhonebookModule.WebPhonebookController webPhonebookController = WebPhonebookModule.WebPhonebookController.GetInstance(WebPhonebookModule.WebPhonebookController.WebPhonebookAction.ACTION_GETNAME);
            if (webPhonebookController.isUseAddressBook())
            {
                this.btnContacts.Enabled = false;
                this.btnContacts.BackgroundImage = this.btnMenuGray;
            }
            else
            {
                this.btnContacts.Enabled = true;
                this.btnContacts.BackgroundImage = this.settingsApplicationButtonImage;
            }
        }

        /// <summary>
        /// 設定画面を表示する
        /// </summary>
        public void showSettings()
        {
            this.allHide();
        }

        /// <summary>
        /// Update Web Phonebook state( isNotUploading == true : enable, isNotUploading == false : disable)
        /// </summary>
        /// <param name="isNotUploading"></param>
        public void SettingWPBUpdateUploadState(bool isNotUploading)
        {
            // Guards against a call made before the constructor has assigned the web address book
            // screen.
            if (this.settingsWebAddressBook != null)
                this.settingsWebAddressBook.UpdateUploadState(isNotUploading);
        }

        public void showApplication()
		{
			// Labels are refreshed before the screen is shown, so it opens with current text.
			this.settingsApplication.setLabelText();
			this.allHide();
			this.settingsApplication.Show();
        }

        public void showsConstructionFailure()
        {
            // Shows the message in a modal dialog owned by the main form. The call blocks until
            // the user closes it.
            ConstractionDialog dialog = new ConstractionDialog("", LogArchive.Localizer.getString("STR_BIZ_SUPPORT_MESSAGE"), LogArchive.Localizer.getString("STR_BIZ_SUPPORT_MESSAGE_HERE"), LogArchive.Localizer.getString("STR_BIZ_SUPPORT_MESSAGE_URL"), "", "");
            dialog.Owner = fa.Program.GetMainForm();
            dialog.ShowDialog();

        }

        public void showTestCall()
		{
			this.allHide();
			this.settingsTestCall.Show();
        }

        public void showMyNumber()
        {
            this.allHide();
            this.settingsMyNumber.Show();
        }

        public void showVersion()
        {
            this.allHide();
            this.settingsVersion.Show();
        }
        
        public void showSound()
        {
            this.allHide();
            this.settingsSound.Show();
        }

        public void showContacts()
        {
            this.allHide();
            this.settingsContact.Show();
        }

        public void showSendLogButton(bool show)
        {
            // When called from a worker thread, Invoke runs this same method synchronously on the
            // UI thread with the same argument. Any exception from setting visibility is logged
            // rather than rethrown.
            if (this.InvokeRequired)
            {
                showSendLogButtonDelegate Delegate = new showSendLogButtonDelegate(this.showSendLogButton);
                this.Invoke(Delegate, new object[] { show });
            }
            else
            {
                try
                {
                    this.btnSendLog.Visible = show;
                }
                catch (Exception err)
                {
                    Log.AplExLog("showSendLogButton:Exception", err);
                }
            }
        }
      
        /// <summary>
        /// Enables the log screen's buttons and sets IsShowLogScreen so that closeSendLog knows
        /// there is a dialog to dispose.
        /// </summary>
        public void showSendLog()
        {
            this.allHide();
            this.settingsSendLog.Show();
            this.settingsSendLog.settingButtonControl(true);
            IsShowLogScreen = true;
        }

        public void closeSendLog()
        {
            // Disposes the log dialog, returns to the menu and clears the flag, in that order.
            // Calling it again without reopening the screen does nothing.
            if (IsShowLogScreen)
            {
                this.settingsSendLog.DisposeDialog();
                this.showSettings();
                IsShowLogScreen = false;
            }
        }

        public void showAccount()
        {
            this.allHide();
            this.settingsAccount.Show();
        }

        /// <summary>
        /// Checks the recent-history upload state before showing the screen. While an upload or
        /// delete is running, the screen's upload controls are disabled and the main form's
        /// progress dialog opens, seeded with the current progress. For example, if GetProgress
        /// returns 40, the dialog starts at 40. In any other state the upload controls are enabled.
        /// </summary>
        public void showWebAddressBook()
        {
            this.allHide();

            WebPhonebookModule.WebPhonebookController.UploadRecentState uploadRecentState = WebPhonebookModule.WebPhonebookController.GetInstance(WebPhonebookModule.WebPhonebookController.WebPhonebookAction.ACTION_UPLOAD_RECENT).GetCurrentUploadRecentState();
            if (uploadRecentState == WebPhonebookModule.WebPhonebookController.UploadRecentState.UPLOADING ||
                        uploadRecentState == WebPhonebookModule.WebPhonebookController.UploadRecentState.DELETING)
            {
                this.settingsWebAddressBook.UpdateUploadState(false);
                showDialog(MainForm.WPB_DIALOG.UPLOADING, LogArchive.Localizer.getString("STR_WPB_UPLOAD_HISTORY_TITLE"), LogArchive.Localizer.getString("STR_WPB_UPLOAD_HISTORY_MESSAGE"));
                int progress = WebPhonebookModule.WebPhonebookController.GetInstance(WebPhonebookModule.WebPhonebookController.WebPhonebookAction.ACTION_UPLOAD_RECENT).GetProgress();
                updateProgressDialog(progress);
            }
            else
            {
                this.settingsWebAddressBook.UpdateUploadState(true);
            }

            this.settingsWebAddressBook.Show();
        }

        public void showConnectionSettings()
        {
            this.allHide();
            this.settingsConnectionMode.Show();
        }

        public void showWelcomeMenu()
        {
            this.allHide();
            this.settingsWelcomeMenu.Show();
        }

        public void showDefault()
        {
            // settingsDefault.showDefault is called before Show, so the screen is prepared before
            // it becomes visible.
            this.allHide();
            this.settingsDefault.showDefault();
            this.settingsDefault.Show();
        }

        public void showManagementLogin()
        {
            this.allHide();
            this.settingsManagementLogin.Show();
        }

        /// <summary>
        /// ログイン成功：応答を管理メニューに渡して表示する
        /// </summary>
        private void showManagement(OnsiteKasukonMessageParser.LoginManagementMenuResponse result)
        {
            // Called back by SettingsManagementLogin after a successful login. The response is
            // handed over before showManagement, so the management screen is built from that login
            // result.
            this.allHide();
            this.settingsManagement.SetLoginResult(result);
            this.settingsManagement.showManagement();
            this.settingsManagement.Show();
        }

        public void showCarrierPlan()
        {
            this.allHide();
            this.settingsCarrierPlan.Show();
        }

        public void showAmountInfo()
        {
            this.allHide();
            this.settingsAmountInfo.Show();
        }

        /// <summary>
        /// Forwards the initialization result to the owner's delegate. When the owner passed null,
        /// the call is ignored.
        /// </summary>
        private void OnInitializeFinished(bool bSuccess)
        {
            if (this.onInitializeFinishedDelegate != null)
            {
                this.onInitializeFinishedDelegate(bSuccess);
            }
        }

        /// <summary>
        /// Forwards a completed service cancellation from SettingsManagement to the owner's
        /// delegate, if one was given.
        /// </summary>
        private void OnCancelServiceCompleted()
        {
            if (this.onCancelServiceFinishedDelegate != null)
            {
                this.onCancelServiceFinishedDelegate();
            }
        }

        /// <summary>
        /// Goes through fa.Program.GetMainForm rather than parentForm to reach the main form's web
        /// phonebook dialog.
        /// </summary>
        private void showDialog(MainForm.WPB_DIALOG type, string title, string msg)
        {
            fa.Program.GetMainForm().showDialog(type, title, msg);
        }

        /// <summary>
        /// Updates the progress dialog opened by showDialog.
        /// </summary>
        private void updateProgressDialog(int progress)
        {
            fa.Program.GetMainForm().UpdateProgressDialog(progress);
        }

		/// <summary>
		/// Dispatches on the Name property of the clicked button, set in the designer. Renaming a
		/// button breaks its routing without any error, because an unmatched name falls through to
		/// the default case and does nothing.
		/// </summary>
		private void btn_Click(object sender, EventArgs e)
		{
            string menu_name = ((Button)sender).Name;

            switch (menu_name)
            {
                case "btnApplication":
                    //アプリケーション
                    this.showApplication();
                    break;
                case "btnConstructionFailure":
                    //工事不通
                    this.showsConstructionFailure();
                    break;
                case "btnTestCall":
                    //テスト発信
                    this.showTestCall();
                    break;
                case "btnMyNumber":
                    //自動番号通知
                    this.showMyNumber();
                    break;
                case "btnVersion":
                    //バージョン情報
                    this.showVersion();
                    break;
                case "btnSound":
                    //着信音
                    this.showSound();
                    break;
                case "btnContacts":
                    // 連絡先
                    this.showContacts();
                    break;
                case "btnSendLog":
                    // ログファイル送信
                    this.showSendLog();
                    break;
                case "btnAccount":
                    // アカウント設定
                    this.showAccount();
                    break;
                case "btnWebAddressBookSettings":
                    // ウェブ電話帳
                    MainForm.bShowingWebAddressBook = true;
                    this.showWebAddressBook();
                    break;
                case "btnConnectionMode":
                    // 接続モード
                    this.showConnectionSettings();
                    break;
                case "btnManagementLogin":
                    // 管理メニューログイン
                    this.showManagementLogin();
                    break;
                case "btnAmountInfo":
                    // 通話料金
                    this.showAmountInfo();
                    break;
                default:
                    break;
            }

			return;
		}
        
        /// <summary>
        /// Swaps in the pressed image on a left-button press. Other mouse buttons leave the image
        /// as it is.
        /// </summary>
        private void btn_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            Button btn = (Button)sender;
            btn.BackgroundImage = pritaFen.Properties.Resources.settings_btn_menu_1_on;
        }

        /// <summary>
        /// Restores the normal image when the left button is released, matching btn_MouseDown.
        /// </summary>
        private void btn_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            Button btn = (Button)sender;
            btn.BackgroundImage = pritaFen.Properties.Resources.settings_btn_menu_1;
        }

        /// <summary>
        /// Custom drawing for the menu buttons. The current BackgroundImage is stretched over the
        /// whole client area, so pressed, normal and greyed states appear, and the text is drawn
        /// centred both ways in a 14-pixel font and the button's ForeColor.
        /// </summary>
        private void btn_Paint(object sender, PaintEventArgs e)
        {
            Button btn = (Button)sender;
            e.Graphics.DrawImage(btn.BackgroundImage, btn.ClientRectangle);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            Brush fontBrush = new SolidBrush(btn.ForeColor);
            Font fontFamily = new Font("MS UI Gothic", 14, GraphicsUnit.Pixel);
            e.Graphics.DrawString(btn.Text, fontFamily, fontBrush, btn.ClientRectangle, sf);

            fontBrush.Dispose();
        }

        /// <summary>
        /// Re-reads the call registration state whenever the control's visibility changes, so the
        /// button states are current each time the menu appears.
        /// </summary>
        private void Settings_VisibleChanged(object sender, EventArgs e)
        {
            setEnableButton(CallControl.GetInstance().GetRegistrationState());
        }

        /// <summary>
        /// Test Call is enabled only when registrationState equals CC_RSTATE_REGISTERED. The
        /// Connection Mode button is also recomputed, so one call refreshes both.
        /// </summary>
        public void setEnableButton(int registrationState)
        {
            
            // Only the registered state enables test call. Every other value, including unknown
            // ones, greys it out.
            if (registrationState == CallControl.CC_RSTATE_REGISTERED)
            {
                this.btnTestCall.Enabled = true;
                this.btnTestCall.BackgroundImage = this.settingsApplicationButtonImage;
            }
            else
            {
                this.btnTestCall.Enabled = false;
                this.btnTestCall.BackgroundImage = this.btnMenuGray;
            }
            HideButtonConnectionMode();
        }

        /// <summary>
        /// Enables Connection Mode only when isLoginConnectionMode finds stored SIP credentials,
        /// and greys it out otherwise.
        /// </summary>
        private void HideButtonConnectionMode()
        {
            if (isLoginConnectionMode())
            {
                this.btnConnectionMode.Enabled = true;
                this.btnConnectionMode.BackgroundImage = this.settingsApplicationButtonImage;
            }
            else
            {
                this.btnConnectionMode.Enabled = false;
                this.btnConnectionMode.BackgroundImage = btnMenuGray;
            }
        }

        /// <summary>
        /// Reads the SIP ID and then the SIP password from configuration into 32-character buffers.
        /// It returns false as soon as either read fails or yields an empty value, so the password
        /// is not read when the ID check fails. It returns true only when both reads succeed and
        /// both values are non-empty.
        /// </summary>
        private bool isLoginConnectionMode()
        {
            DataCommon.DC_RESULT result;
            StringBuilder sipid = new StringBuilder(32);
            StringBuilder password = new StringBuilder(32);
            StringBuilder serverId = new StringBuilder(256);

            // get SipId
            result = DataCommon.getInstance().ConfigGetValue(LogArchive.SettingKeys.SIP_ID, sipid, sipid.Capacity);
            if (DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL != result || sipid.Length == 0)
            {
                return false;
            }
            // get SipPassword
            result = DataCommon.getInstance().ConfigGetValue(LogArchive.SettingKeys.SIP_PASSWORD, password, password.Capacity);
            if (DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL != result || password.Length == 0)
            {
                return false;
            }

            return true;
        }
    }
}
