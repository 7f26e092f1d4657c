/*
 * A settings panel for the web phonebook, with an on/off toggle, an SSL toggle and text boxes for
 * the server address, ID and password. The constructor reads saved values from DataCommon
 * configuration, unescaping the ID and password and stripping the scheme from the link. It enables
 * the fields only while the phonebook is in use. The check button saves the SSL flag, the
 * credentials and the URL, pushes the URL to three WebPhonebookController instances and starts a
 * login. The login callback shows a dialog and starts a recent-history upload, whose progress and
 * error callbacks drive the main form's dialogs and lock the check button and toggle while the
 * upload runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WebPhonebookModule;
using pritaFen.Properties;         

namespace pritaFen
{
    public class SettingsWebAddressBook : UserControl
    {
        /// <summary>
        /// Scheme prefixes that are stripped from the link for display and re-added by AddPrefixUrl
        /// when the URL is built.
        /// </summary>
        private static string PROTOCOL_NONSSL = "http://";
        private static string PROTOCOL_SSL = "https://";
        /// <summary>
        /// Static, so every instance of this panel shares it; IsEnableConnection and the toggle
        /// handler read it.
        /// </summary>
        private static bool useWebPhonebook;

        private Image BTN_COMMON_IMAGE = Resources.header_btn_common;
        /// <summary>
        /// Copy of the button image with brightness adjusted by 50, which release uses to give the
        /// check button a disabled look.
        /// </summary>
        private Image BTN_COMMON_IMAGE_DIS = pritaFen.ImageAdjuster.AdjustBrightness(Resources.header_btn_common, 50);

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnCheck;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lbWebPB;
        private ToggleSwitch toggleWebPB;
        private System.Windows.Forms.TextBox tbWebPassword;
        private System.Windows.Forms.Label lbWebPassword;
        private System.Windows.Forms.TextBox tbWebID;
        private System.Windows.Forms.Label lbWebID;
        private System.Windows.Forms.TextBox tbWebLink;
        private System.Windows.Forms.Label labWebLink;
        private ToggleSwitch toggleSSL;
        private System.Windows.Forms.Label labelSSL;

        /// <summary>
        /// Builds a header panel holding the two buttons and a body panel holding the toggles and
        /// fields; both buttons share button_Click, paintText, register and release, which tell
        /// them apart by Name.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsWebAddressBook));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCheck = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSettings = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tbWebPassword = new System.Windows.Forms.TextBox();
            this.lbWebPassword = new System.Windows.Forms.Label();
            this.lbWebPB = new System.Windows.Forms.Label();
            this.tbWebID = new System.Windows.Forms.TextBox();
            this.lbWebID = new System.Windows.Forms.Label();
            this.toggleWebPB = new ToggleSwitch();
            this.toggleSSL = new ToggleSwitch();
            this.tbWebLink = new System.Windows.Forms.TextBox();
            this.labWebLink = new System.Windows.Forms.Label();
            this.labelSSL = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = pritaFen.Properties.Resources.header_background;
            this.panel1.Controls.Add(this.btnCheck);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.btnSettings);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btnCheck
            // 
            this.btnCheck.BackColor = System.Drawing.Color.Transparent;
            this.btnCheck.BackgroundImage = pritaFen.Properties.Resources.header_btn_common;
            resources.ApplyResources(this.btnCheck, "btnCheck");
            this.btnCheck.FlatAppearance.BorderSize = 0;
            this.btnCheck.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCheck.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCheck.ForeColor = System.Drawing.Color.White;
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.TabStop = false;
            this.btnCheck.UseVisualStyleBackColor = false;
            this.btnCheck.Click += new System.EventHandler(this.button_Click);
            this.btnCheck.Paint += new System.Windows.Forms.PaintEventHandler(this.paintText);
            this.btnCheck.MouseDown += new System.Windows.Forms.MouseEventHandler(this.register);
            this.btnCheck.MouseUp += new System.Windows.Forms.MouseEventHandler(this.release);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Name = "label2";
            // 
            // btnSettings
            // 
            this.btnSettings.BackColor = System.Drawing.Color.Transparent;
            this.btnSettings.BackgroundImage = pritaFen.Properties.Resources.header_btn_common;
            resources.ApplyResources(this.btnSettings, "btnSettings");
            this.btnSettings.FlatAppearance.BorderSize = 0;
            this.btnSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSettings.ForeColor = System.Drawing.Color.White;
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.TabStop = false;
            this.btnSettings.UseVisualStyleBackColor = false;
            this.btnSettings.Click += new System.EventHandler(this.button_Click);
            this.btnSettings.Paint += new System.Windows.Forms.PaintEventHandler(this.paintText);
            this.btnSettings.MouseDown += new System.Windows.Forms.MouseEventHandler(this.register);
            this.btnSettings.MouseUp += new System.Windows.Forms.MouseEventHandler(this.release);
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = pritaFen.Properties.Resources.app_bacground_blue;
            this.panel2.Controls.Add(this.tbWebPassword);
            this.panel2.Controls.Add(this.lbWebPassword);
            this.panel2.Controls.Add(this.lbWebPB);
            this.panel2.Controls.Add(this.tbWebID);
            this.panel2.Controls.Add(this.lbWebID);
            this.panel2.Controls.Add(this.toggleWebPB);
            this.panel2.Controls.Add(this.toggleSSL);
            this.panel2.Controls.Add(this.tbWebLink);
            this.panel2.Controls.Add(this.labWebLink);
            this.panel2.Controls.Add(this.labelSSL);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // tbWebPassword
            // 
            this.tbWebPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbWebPassword, "tbWebPassword");
            this.tbWebPassword.Name = "tbWebPassword";
            this.tbWebPassword.TextChanged += new System.EventHandler(this.onTextChange);
            this.tbWebPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.onCharInput);
            // 
            // lbWebPassword
            // 
            this.lbWebPassword.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbWebPassword, "lbWebPassword");
            this.lbWebPassword.Name = "lbWebPassword";
            // 
            // lbWebPB
            // 
            this.lbWebPB.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbWebPB, "lbWebPB");
            this.lbWebPB.Name = "lbWebPB";
            // 
            // tbWebID
            // 
            this.tbWebID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbWebID, "tbWebID");
            this.tbWebID.Name = "tbWebID";
            this.tbWebID.TextChanged += new System.EventHandler(this.onTextChange);
            this.tbWebID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.onCharInput);
            // 
            // lbWebID
            // 
            this.lbWebID.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbWebID, "lbWebID");
            this.lbWebID.Name = "lbWebID";
            // 
            // toggleWebPB
            // 
            resources.ApplyResources(this.toggleWebPB, "toggleWebPB");
            this.toggleWebPB.Name = "toggleWebPB";
            this.toggleWebPB.TabStop = false;
            // 
            // toggleSSL
            // 
            resources.ApplyResources(this.toggleSSL, "toggleSSL");
            this.toggleSSL.Name = "toggleSSL";
            this.toggleSSL.TabStop = false;
            // 
            // tbWebLink
            // 
            this.tbWebLink.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbWebLink, "tbWebLink");
            this.tbWebLink.Name = "tbWebLink";
            this.tbWebLink.TextChanged += new System.EventHandler(this.onTextChange);
            this.tbWebLink.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.onCharInput);
            this.tbWebLink.LostFocus += new System.EventHandler(this.onFocusLost);
            // 
            // labWebLink
            // 
            this.labWebLink.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labWebLink, "labWebLink");
            this.labWebLink.Name = "labWebLink";
            // 
            // labelSSL
            // 
            this.labelSSL.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelSSL, "labelSSL");
            this.labelSSL.Name = "labelSSL";
            // 
            // SettingsWebAddressBook
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = pritaFen.Properties.Resources.app_bacground_blue;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "SettingsWebAddressBook";
            resources.ApplyResources(this, "$this");
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

#endregion

        public SettingsWebAddressBook()
        {
            InitializeComponent();


            // The ACTION_GETNAME controller instance supplies both the initial use flag and the
            // initial SSL flag.
            useWebPhonebook = WebPhonebookController.GetInstance(WebPhonebookController.WebPhonebookAction.ACTION_GETNAME).isUseAddressBook();

            toggleWebPB.initialize("", "", useWebPhonebook);
            toggleWebPB.Changed += OnWeiPhonebookToggleChange;

            toggleSSL.initialize("", "", WebPhonebookController.GetInstance(WebPhonebookController.WebPhonebookAction.ACTION_GETNAME).getCheckSSL());
            toggleSSL.Changed += OnSSLToggleChange;

            StringBuilder username = new StringBuilder(255);
            StringBuilder password = new StringBuilder(255);
            StringBuilder weblink = new StringBuilder(1024);
            DataCommon.DC_RESULT result;

            // Credentials are stored URL-escaped by SavePhonebookInfo, so they are unescaped for
            // display; a failed read leaves the box empty.
            result = DataCommon.getInstance().ConfigGetValue(LogArchive.SettingKeys.APP_WEBPB_ID, username, username.Capacity);
            if (result == DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                tbWebID.Text = Uri.UnescapeDataString(username.ToString());
            }
            result = DataCommon.getInstance().ConfigGetValue(LogArchive.SettingKeys.APP_WEBPB_PASS, password, password.Capacity);
            if (result == DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                tbWebPassword.Text = Uri.UnescapeDataString(password.ToString());
            }
            result = DataCommon.getInstance().ConfigGetValue(LogArchive.SettingKeys.APP_WEBPB_WEBLINK, weblink, weblink.Capacity);
            if (result == DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                tbWebLink.Text = weblink.ToString();
                removePrefixWeblink();
            }

            // The SSL toggle and the three boxes are editable only while the phonebook is switched
            // on.
            toggleSSL.Enabled = useWebPhonebook;
            tbWebLink.Enabled = useWebPhonebook;
            tbWebID.Enabled = useWebPhonebook;
            tbWebPassword.Enabled = useWebPhonebook;

            // Sets the check button's enabled state and image from the values just loaded.
            UpdateBntCheckStatus();
        }

        /// <summary>
        /// Receives false when an upload starts and true when it finishes or fails, and locks or
        /// unlocks the check button and the main toggle to match.
        /// </summary>
        public void UpdateUploadState(bool isNotUploading)
        {
            UpdateBntCheck(isNotUploading);
            UpdateToggleWebPB(isNotUploading);
        }

        /// <summary>
        /// A request to enable still leaves the button disabled and dimmed unless
        /// IsEnableConnection holds; a request to disable always dims it.
        /// </summary>
        private void UpdateBntCheck(bool isEnable)
        {
            btnCheck.Enabled = isEnable;
            if (isEnable)
            {
                if (IsEnableConnection())
                {
                    btnCheck.BackgroundImage = Resources.header_btn_common;
                }
                else
                {
                    btnCheck.Enabled = false;
                    btnCheck.BackgroundImage = pritaFen.ImageAdjuster.AdjustBrightness(Resources.header_btn_common, 50);
                }
            }
            else
            {
                btnCheck.BackgroundImage = pritaFen.ImageAdjuster.AdjustBrightness(Resources.header_btn_common, 50);
            }
        }

        private void UpdateToggleWebPB(bool isEnable)
        {
            toggleWebPB.Enabled = isEnable;
        }

        /// <summary>
        /// Handles the main toggle: it saves the flag, updates the field states, requests a
        /// recent-history upload when switched off and moves the main form between the recent-calls
        /// tab and the phonebook.
        /// </summary>
        private void OnWeiPhonebookToggleChange(object sender, EventArgs e)
        {
            this.SuspendLayout();

            // Updated before SaveUseWebPhonebook and UpdateBntCheckStatus, both of which read this
            // static field.
            useWebPhonebook = toggleWebPB.getChecked();

            toggleSSL.Enabled = useWebPhonebook;
            tbWebLink.Enabled = useWebPhonebook;
            tbWebID.Enabled = useWebPhonebook;
            tbWebPassword.Enabled = useWebPhonebook;

            SaveUseWebPhonebook();
            UpdateBntCheckStatus();

            this.ResumeLayout();

            // Switching the phonebook off requests a recent-history upload with the final argument
            // false.
            if (!useWebPhonebook)
            {
                WebPhonebookController.GetInstance(WebPhonebookController.WebPhonebookAction.ACTION_UPLOAD_RECENT).UploadRecentsRequest(OnUploadProgress, OnUploadError, false);
            }
            // Reads the flag back through the controller: when it is on the recent tab is removed,
            // and when it is off the tab is restored and phonebook browser windows are closed.
            if (WebPhonebookController.GetInstance(WebPhonebookController.WebPhonebookAction.ACTION_GETNAME).isUseAddressBook())
            {
                fa.Program.GetMainForm().RemoveRecentTab();
            }
            else
            {
                fa.Program.GetMainForm().AddRecentTab();
                DesignFactory.WebPhonebookBrowser.GetInstance().CloseAllWpbTab();
            }
            // Branches on the local flag; when it is on, the parent is cast to Settings to hide
            // its contact button, so this control must be hosted in a Settings.
            if (useWebPhonebook)
            {
                fa.Program.GetMainForm().RemoveRecentTab();
                ((Settings)this.Parent).HideButtonContact();
            }
                              
            else
            {
                WebPhonebookController.GetInstance(WebPhonebookController.WebPhonebookAction.ACTION_UPLOAD_RECENT).UploadRecentsRequest(OnUploadProgress, OnUploadError, false);
                fa.Program.GetMainForm().AddRecentTab();
                DesignFactory.WebPhonebookBrowser.GetInstance().CloseAllWpbTab();
            }
                
        }

        private void OnSSLToggleChange(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The two header buttons share this handler and are distinguished by their Name.
        /// </summary>
        private void button_Click(object sender, EventArgs e)
        {
            string name = ((Button)sender).Name;
            if (name == "btnSettings")
            {
                // Going back to settings clears the main form's phonebook flag and closes the
                // uploading dialog, unless a phonebook browser window is still open.
                MainForm.bShowingWebAddressBook = false;
                if (!DesignFactory.WebPhonebookBrowser.GetInstance().IsWebBrowserOpened())
                    fa.Program.GetMainForm().CloseDialog(MainForm.WPB_DIALOG.UPLOADING, true);
                UpdateBntCheckStatus();
                ((Settings)this.Parent).showSettings();
            }
            else if (name == "btnCheck")
            {
                string username, password;
                // Escaping matches the form SavePhonebookInfo stores; for example "a b" becomes
                // "a%20b".
                username = Uri.EscapeDataString(tbWebID.Text);
                password = Uri.EscapeDataString(tbWebPassword.Text);
                // The settings are saved and the URL is pushed to the controllers before the login
                // request, so the login uses the address just entered.
                SaveSSL();
                SavePhonebookInfo();
                SaveSetting(true);
                loginWPB(username, password);
                // Disabled until OnLoginResponse re-enables it, so a second login cannot start
                // while one is pending.
                UpdateBntCheck(false);
            }
        }

        /// <summary>
        /// Each edit in any of the three boxes rechecks whether the check button may be enabled.
        /// </summary>
        private void onTextChange(object sender, EventArgs e)
        {
            UpdateBntCheckStatus();
        }

        // FOR LOGIN/WEBLINK
        private void onCharInput(object sender, KeyPressEventArgs e)
        {
            // Blocks any typed character that ValidateInput.IsHankakuString rejects, except
            // backspace, in the link, ID and password boxes.
            String tgt = ((TextBox)sender).Name;
            String input = ((TextBox)sender).Text;

            if (tgt.Equals("tbWebLink") || tgt.Equals("tbWebID") || tgt.Equals("tbWebPassword"))
            {
                input = e.KeyChar.ToString();
                if (!ValidateInput.IsHankakuString(input))
                {
                    if (e.KeyChar != '\b')
                        e.Handled = true;
                }
            }
        }

        private void onFocusLost(Object sender, EventArgs e)
        {
        }

        private void Toggle_Changed(object sender, EventArgs e)
        {
        }

        private void loginWPB(String username, String password)
        {
            // The main form's login flag is cleared before each login request.
            MainForm.isWPBLogin = false;
            WebPhonebookController.GetInstance(WebPhonebookController.WebPhonebookAction.ACTION_LOGIN).Login(username, password, OnLoginResponse);
        }

        /// <summary>
        /// Work is marshalled to this control's thread with BeginInvoke before any dialog or
        /// control is touched. A result of 0 is success: a success dialog appears and an upload of
        /// recent history starts with true as its final argument. Any other code is mapped to a
        /// message key by getWPBErrorCode, and the incoming caller name is cleared.
        /// </summary>
        void OnLoginResponse(WebPhonebookParser.AuthenticationStatusResponse response, int result)
        {
            this.BeginInvoke((MethodInvoker)delegate
            {
                if (result == 0)
                {
                     showDialog(MainForm.WPB_DIALOG.LOGIN, LogArchive.Localizer.getString("STR_WEBPB_LOGIN_TITLE"), LogArchive.Localizer.getString("STR_WEBPB_LOGIN_SUCCESS"));
                     WebPhonebookController.GetInstance(WebPhonebookController.WebPhonebookAction.ACTION_UPLOAD_RECENT).UploadRecentsRequest(OnUploadProgress, OnUploadError, true);
                     UpdateBntCheck(true);
                }
                else
                {
                     showDialog(MainForm.WPB_DIALOG.LOGIN, LogArchive.Localizer.getString("STR_WEBPB_LOGIN_TITLE"), LogArchive.Localizer.getString(WebPhonebookController.GetInstance(WebPhonebookController.WebPhonebookAction.ACTION_LOGIN).getWPBErrorCode(result)));
                     MainForm.strCurrentIncomingName = "";
                     UpdateBntCheck(true);
                }
            });
        }

        /// <summary>
        /// READY opens the uploading dialog and locks the controls; DELETING only updates the
        /// progress value; any other state refreshes the recents, updates the progress, closes the
        /// uploading dialog and unlocks the controls.
        /// </summary>
        void OnUploadProgress(WebPhonebookController.UploadRecentState uploadState)
        {
            if (uploadState == WebPhonebookController.UploadRecentState.READY)
            {
                fa.Program.GetMainForm().BeginInvoke((MethodInvoker)delegate
                {
                    WebPhonebookController.GetInstance(WebPhonebookController.WebPhonebookAction.ACTION_UPLOAD_RECENT).GetProgress();
                    string message = LogArchive.Localizer.getString("STR_WPB_UPLOAD_HISTORY_MESSAGE");
                    showDialog(MainForm.WPB_DIALOG.UPLOADING,LogArchive.Localizer.getString("STR_WPB_UPLOAD_HISTORY_TITLE"), message);
                    
                    UpdateUploadState(false);
                });
            }

            else if (uploadState == WebPhonebookController.UploadRecentState.DELETING)
            {
                fa.Program.GetMainForm().BeginInvoke((MethodInvoker)delegate
                {
                    int progres = (int)WebPhonebookController.GetInstance(WebPhonebookController.WebPhonebookAction.ACTION_UPLOAD_RECENT).GetProgress();
                    UpdateUploadProgressDialog(progres);
                });
                
            }
            else
            {
                fa.Program.GetMainForm().BeginInvoke((MethodInvoker)delegate
                {
                    fa.Program.GetMainForm().setRecents();
                    int progres = (int)WebPhonebookController.GetInstance(WebPhonebookController.WebPhonebookAction.ACTION_UPLOAD_RECENT).GetProgress();
                    UpdateUploadProgressDialog(progres);
                    showDialog(MainForm.WPB_DIALOG.UPLOADING);
                    UpdateUploadState(true);
                });
            }                   
        }

        /// <summary>
        /// The uploading dialog is always closed and the controls unlocked; the error dialog
        /// appears only when isRetring is false.
        /// </summary>
        void OnUploadError(int errorCode, bool isRetring)
        {
            fa.Program.GetMainForm().BeginInvoke((MethodInvoker)delegate
            {
                showDialog(MainForm.WPB_DIALOG.UPLOADING);
                UpdateUploadState(true);
                if (!isRetring)
                {
                    showDialog(MainForm.WPB_DIALOG.UPLOAD_ERROR, LogArchive.Localizer.getString("STR_WPB_UPLOAD_HISTORY_TITLE"), LogArchive.Localizer.getString(WebPhonebookController.GetInstance(WebPhonebookController.WebPhonebookAction.ACTION_UPLOAD_RECENT).getWPBErrorCode(errorCode)));
                }
            });
        }


        /// <summary>
        /// Writes "1" or "0" for the use flag; returns -1 after logging a failed write, otherwise
        /// 0.
        /// </summary>
        private int SaveUseWebPhonebook()
        {
            DataCommon.DC_RESULT resq;
            if (useWebPhonebook)
            {
                resq = DataCommon.getInstance().ConfigSetValue(LogArchive.SettingKeys.APP_WEBPB_USE, "1");
                if (resq != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error(@"ConfigSetValue(APP_WEBPB_USE) was failed. return " + (int)resq);
                    return -1;
                }
            }
            else
            {
                resq = DataCommon.getInstance().ConfigSetValue(LogArchive.SettingKeys.APP_WEBPB_USE, "0");
                if (resq != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error(@"ConfigSetValue(APP_WEBPB_USE) was failed. return " + (int)resq);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Writes, in order, the SSL flag, the escaped ID, the escaped password and, if the link
        /// box is not empty, the link with its scheme to both the weblink and VPN weblink keys. The
        /// first failed write logs and returns -1, and writes already made stay in place.
        /// </summary>
        public int SavePhonebookInfo()
        {
            String username = tbWebID.Text;
            String password = tbWebPassword.Text;
            String weblink = ""; 
            DataCommon.DC_RESULT resq;

            /* Check SSL */
            bool uses = toggleSSL.getChecked();
            if (uses)
            {
                resq = DataCommon.getInstance().ConfigSetValue(LogArchive.SettingKeys.APP_WEBPB_CHECK_SSL, "1");
                if (resq != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error(@"ConfigSetValue(WebPB_ID) was failed. return " + (int)resq);
                    return -1;
                }
            }
            else
            {
                resq = DataCommon.getInstance().ConfigSetValue(LogArchive.SettingKeys.APP_WEBPB_CHECK_SSL, "0");
                if (resq != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error(@"ConfigSetValue(WebPB_ID) was failed. return " + (int)resq);
                    return -1;
                }
            }
            
            resq = DataCommon.getInstance().ConfigSetValue(LogArchive.SettingKeys.APP_WEBPB_ID, Uri.EscapeDataString(username));
            if (resq != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error(@"ConfigSetValue(WebPB_ID) was failed. return " + (int)resq);
                return -1;
            }
            
            resq = DataCommon.getInstance().ConfigSetValue(LogArchive.SettingKeys.APP_WEBPB_PASS, Uri.EscapeDataString(password));
            if (resq != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error(@"ConfigSetValue(WebPB_Pass) was failed. return " + (int)resq);
                return -1;
            }

            // An empty link box leaves both stored links unchanged.
            if (tbWebLink.Text.ToString() != string.Empty)
            {
                string link = tbWebLink.Text.ToString();
                link = RemovePrefixUrl(link);
                weblink = AddPrefixUrl(link);

                resq = DataCommon.getInstance().ConfigSetValue(LogArchive.SettingKeys.APP_WEBPB_WEBLINK, weblink);
                if (resq != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error(@"ConfigSetValue(webPB_Weblink) was failed. return " + (int)resq);
                    return -1;
                }

                resq = DataCommon.getInstance().ConfigSetValue(LogArchive.SettingKeys.APP_WEBPB_VPN_WEBLINK, weblink);
                if (resq != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error(@"ConfigSetValue(webPB_VPN_Weblink) was failed. return " + (int)resq);
                    return -1;
                }
            }
            return 0;
        }

        public int SaveSSL()
        {

            return 0;
        }

        /// <summary>
        /// Returns -1 and shows message WPB_E9060 when
        /// ValidateInput.IsHalfWidthNumberLetterPassword rejects the ID; otherwise returns 0.
        /// </summary>
        public int checkUsernameID(string userID)
        {
            if (!ValidateInput.IsHalfWidthNumberLetterPassword(userID))
            {
                showDialog(MainForm.WPB_DIALOG.LOGIN, LogArchive.Localizer.getString("STR_WEBPB_LOGIN_TITLE"), LogArchive.Localizer.getString("WPB_E9060"));
                return -1;  /* failure */
            }

            return 0;
        }


        /// <summary>
        /// Same check and the same message as checkUsernameID, applied to the password.
        /// </summary>
        public int checkPassword(string passWord)
        {
            if (!ValidateInput.IsHalfWidthNumberLetterPassword(passWord))
            {
                showDialog(MainForm.WPB_DIALOG.LOGIN, LogArchive.Localizer.getString("STR_WEBPB_LOGIN_TITLE"), LogArchive.Localizer.getString("WPB_E9060"));
                 return -1;  /* failure */
            }

            return 0;
        }

        /// <summary>
        /// Connection is allowed only when the upload state is COMPLETE, the phonebook is on and
        /// all three boxes are non-empty.
        /// </summary>
        public bool IsEnableConnection()
        {
            WebPhonebookController.UploadRecentState uploadState = WebPhonebookController.GetInstance(WebPhonebookController.WebPhonebookAction.ACTION_UPLOAD_RECENT).GetCurrentUploadRecentState();
            if (uploadState != WebPhonebookController.UploadRecentState.COMPLETE)
            {
                return false;
            }
            if (useWebPhonebook && tbWebID.Text.Length > 0 && tbWebPassword.Text.Length > 0 && tbWebLink.Text.Length > 0)
            {
                return true;
            }
            return false;
        }

        private void UpdateBntCheckStatus()
        {
            if (IsEnableConnection())
                 UpdateBntCheck(true);
            else
            {
                UpdateBntCheck(false);
            } 
            
        }

        public void removePrefixWeblink()
        {
            string weblink = tbWebLink.Text;
            if (weblink.Contains(PROTOCOL_SSL))
            {
                weblink = weblink.Remove(0, PROTOCOL_SSL.Length);
            }
            else if (weblink.Contains(PROTOCOL_NONSSL))
            {
                weblink = weblink.Remove(0, PROTOCOL_NONSSL.Length);
            }
            tbWebLink.Text = weblink;
        }

        private string RemovePrefixUrl(string link)
        {
            string law_value = link;
            if (law_value.StartsWith(PROTOCOL_NONSSL))
            {
                law_value = law_value.Substring(7);
            }
            else if (law_value.StartsWith(PROTOCOL_SSL))
            {
                law_value = law_value.Substring(8);
            }
            return law_value;
        }

        private bool SaveSetting(bool isChanged)
        {
            String url, user, pass, battOn;
            WebPhonebookController.GetInstance(WebPhonebookController.WebPhonebookAction.ACTION_GETNAME).GetUrl(out url, out user, out pass, out battOn);

            bool isUrlChange = false;

            if (isChanged)
            {
                String link = tbWebLink.Text.ToString();
                if (!link.EndsWith("/"))
                {
                    link += "/";
                }

                // if user not remove "http://" char then remove it instead.
                // validate return: no http:// and https://
                if (link.StartsWith("http://"))
                {
                    link = link.Substring("http://".Length);
                    tbWebLink.Text = link;
                }

                else if (link.StartsWith("https://"))
                {
                    link = link.Substring("https://".Length);
                    tbWebLink.Text = link;
                }
                
                link = RemovePrefixUrl(link);
                tbWebLink.Text = link;

                String newUrl = AddPrefixUrl(link);
                if (url == null || (url != null && !url.Equals(newUrl)))
                {
                    isUrlChange = true;
                }
                url = newUrl;
            }
            else
            {
                tbWebLink.Text = url;
            }

            // All three action instances receive the same URL and credentials, so login, name
            // lookup and upload use one address.
            WebPhonebookController.GetInstance(WebPhonebookController.WebPhonebookAction.ACTION_LOGIN).SetUrl(url, user, pass, battOn);
            WebPhonebookController.GetInstance(WebPhonebookController.WebPhonebookAction.ACTION_GETNAME).SetUrl(url, user, pass, battOn);
            WebPhonebookController.GetInstance(WebPhonebookController.WebPhonebookAction.ACTION_UPLOAD_RECENT).SetUrl(url, user, pass, battOn);

            return isUrlChange;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Shows the pressed image, and only for a left-button press.
        /// </summary>
        private void register(object sender, MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
                return;
           Button s = (Button)sender;
           s.BackgroundImage = Resources.header_btn_common_on;
        }

        /// <summary>
        /// On release, the check button gets the dimmed image if the link box is empty; any other
        /// case gets the normal image.
        /// </summary>
        private void release(object sender, MouseEventArgs e)
        {
            Button s = (Button)sender;
            if (tbWebLink.Text.Length == 0 && s.Name == "btnCheck")
            {
                s.BackgroundImage = BTN_COMMON_IMAGE_DIS;
            }
            else
            {
                s.BackgroundImage = BTN_COMMON_IMAGE;
            }
        }

        /// <summary>
        /// Draws the button's background image and then its text, centred, in a 14-pixel MS UI
        /// Gothic font.
        /// </summary>
        private void paintText(object sender, PaintEventArgs e)
        {
            this.SuspendLayout();
            Button b = (Button)sender;
            e.Graphics.DrawImage(b.BackgroundImage, b.ClientRectangle);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            Brush brush = new SolidBrush(b.ForeColor);
            Font font = new Font("MS UI Gothic", 14, GraphicsUnit.Pixel);
            e.Graphics.DrawString(b.Text, font, brush, b.ClientRectangle, format);
            brush.Dispose();
            this.ResumeLayout();
        }

        private void showDialog(MainForm.WPB_DIALOG dialogId, String text, String contents)
        {
            fa.Program.GetMainForm().showDialog(dialogId, text, contents);
        }

        /// <summary>
        /// This overload closes the dialog with the given id rather than showing it.
        /// </summary>
        private void showDialog(MainForm.WPB_DIALOG dialogId)
        {
            fa.Program.GetMainForm().CloseDialog(dialogId, false);
        }

        private void UpdateUploadProgressDialog(int progress)
        {
            fa.Program.GetMainForm().UpdateProgressDialog(progress);
        }
        private string AddPrefixUrl(string url)
        {
            if (WebPhonebookController.GetInstance(WebPhonebookController.WebPhonebookAction.ACTION_GETNAME).getCheckSSL())
            {
                url = PROTOCOL_SSL + url;
            }
            else
            {
                url = PROTOCOL_NONSSL + url;
            }
            return url;
        }
    }
}
