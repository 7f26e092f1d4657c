/*
 * A management-menu login screen that takes a password for the stored number MainForm.strMyNumber.
 * The constructor preloads the "remember password" setting and, when that setting is on, the saved
 * password. The Login button checks the input locally, locks the buttons and sends an asynchronous
 * request. The response callback runs off the UI thread, so it marshals work back with Invoke. A
 * success either opens a real-password issuing screen or hands the response to the caller's
 * delegate. Error text is shown in a label that pushes the content panel down while it is visible.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using pritaFen.Properties;

namespace pritaFen
{
    public class SettingsManagementLogin : UserControl
    {
        public delegate void OnLoginSuccess(OnsiteKasukonMessageParser.LoginManagementMenuResponse result);
        /// <summary>
        /// Called with the server response once login completes; if it is null, a successful
        /// response does nothing further.
        /// </summary>
        OnLoginSuccess m_OnLoginSuccess = null;

        public delegate void OnMoveToSettingsDelegate();
        /// <summary>
        /// Called after this screen hides when a child screen asks to return to settings.
        /// </summary>
        OnMoveToSettingsDelegate m_OnMoveToSettingsDelegate = null;

        private System.ComponentModel.IContainer components = null;
        private Panel panel2;
        private Button btnSettings;
        private Label label1;
        private Label label4;
        private TextBox tbPassword;
        private Label lbPasswordField;
        private CheckBox cbRememberPassword;
        private Button btnLogin;
        private Button btnIssueTemporaryPassword;
        private Panel pnContent;
        private Label lbValidationError;

        public SettingsManagementLogin(OnLoginSuccess onLoginSuccess, OnMoveToSettingsDelegate onMoveToSettingsDelegate)
        {
            InitializeComponent();

            m_OnLoginSuccess = onLoginSuccess;
            m_OnMoveToSettingsDelegate = onMoveToSettingsDelegate;

            //初期化
            StringBuilder stSkip = new StringBuilder(2);
            // The buffer holds 2 characters, so only a short flag value fits. An empty or "0"
            // value means the password is not remembered; any other value restores the saved
            // password.
            DataCommon.getInstance().ConfigGetValue(LogArchive.SettingKeys.PASSWORD_OMISSION, stSkip, stSkip.Capacity);
            if ((stSkip.ToString() == "") || (stSkip.ToString() == "0"))
            {
                cbRememberPassword.Checked = false;
            }
            else
            {
                cbRememberPassword.Checked = true;
                StringBuilder stPassword = new StringBuilder(32);
                DataCommon.getInstance().ConfigGetValue(LogArchive.SettingKeys.ONSITE_PASSWORD, stPassword, stPassword.Capacity);
                tbPassword.Text = stPassword.ToString();
            }

            // Makes sure the buttons start enabled, using the same routine that the login response
            // later uses to unlock them.
            EnableControl();
        }

        private void EventClick(object sender, EventArgs e)
        {
            // All three buttons share this handler and are told apart by their Name. The cast
            // assumes the sender is a Button.
            string strName = ((Button)sender).Name;
            if (strName == "btnSettings")
            {
                HideError();
                this.Hide();

                ((Settings)this.Parent).showSettings();
            }
            else if (strName == "btnIssueTemporaryPassword")
            {   //一時パスワードを発行
                // The temporary-password screen is added as a child of this control and brought to
                // the front, so it covers the login form. Its success callback only hides this
                // screen.
                SettingsIssueTemporaryPassword user = new SettingsIssueTemporaryPassword(OnsiteKasukonMessageParser.OriginalScreen.OriginalScreenPW1, OnIssueTemporaryPasswordSuccess, OnMoveToSettings);
                this.Controls.Add(user);
                user.Show();
                user.BringToFront();
            }
            else if (strName == "btnLogin")
            {
                HideError();
                // A failed check has already shown its message and marked the field red, so
                // nothing more happens here.
                if (CheckInputValue() != 0)
                {
                    return;
                }

                HideError();
                // The buttons stay disabled until WriteOnsiteLoginManagementLogCallback re-enables
                // them, which stops a second request while one is in flight.
                DisableControl();
                WriteOnsiteLoginManagementLog(MainForm.strMyNumber, tbPassword.Text);
            }
        }

        private void OnIssueTemporaryPasswordSuccess()
        {
            this.Hide();
        }

        //指定した応答コードがパスワードの変更が必須になった場合エラーか
        private bool checkChangePasswordResponseCode(string nResCode)
        {
            // Returns true for the response codes that send the user away from this screen,
            // alongside the common codes.
            switch (nResCode)
            {
                case "E1012":
                case "E1013":
                case "E1021":
                case "E1022":
                case "E1023":
                    return true;
            }

            return false;
        }

        //指定した応答コードがバリデーションエラーになった場合エラーか
        private bool checkValidateResponseCode(string nResCode)
        {
            switch (nResCode)
            {
                case "E1031":
                case "E1032":
                case "E1033":
                    // Besides classifying the code, this marks the password field red. The
                    // callback therefore runs this method on the UI thread through Invoke.
                    lbPasswordField.ForeColor = Color.Red;
                    return true;
            }

            return false;
        }
        //
        // 050病ログイン（管理メニュー）
        //
        private void WriteOnsiteLoginManagementLog(string strMyNumber, string strOnsitePassword)
        {
            OnsiteKasukonMessageParser.LoginManagementMenuRequest request = new OnsiteKasukonMessageParser.LoginManagementMenuRequest();

            request.no050 = strMyNumber;
            request.pw050 = strOnsitePassword;
            // The originating screen is sent with the request; the temporary-password screen is
            // given the same value.
            request.originalScreen = OnsiteKasukonMessageParser.OriginalScreen.OriginalScreenPW1;

            // The call returns at once; the result arrives later in
            // WriteOnsiteLoginManagementLogCallback.
            OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default).LoginManagementMenu(request, WriteOnsiteLoginManagementLogCallback);
        }

        //
        // 050病ログイン（管理メニュー）応答
        //
        private void WriteOnsiteLoginManagementLogCallback(OnsiteKasukonMessageParser.LoginManagementMenuResponse result)
        {
            // Runs first on every outcome, so the buttons are unlocked even on early returns.
            // EnableControl marshals to the UI thread itself.
            EnableControl();

            //通信（HTTP）エラーが発生した場合。
            if (result.nHTTTErrorCode != 0)
            {
                // An HTTP failure returns here without any message from this screen.
                return;
            }

            //OK以外の場合
            if (result.resCd != OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS)
            {
                if ((bool)Invoke(new Func<string, bool>(checkValidateResponseCode), result.resCd))
                {
                    MethodInvoker dValidationError = delegate
                    {
                        // The message key is built from the response code. For example, "E1031"
                        // gives "VALIDATION_ERROR_E1031_IF3_9_PW1".
                        string strKey = "VALIDATION_ERROR_" + result.resCd + "_IF3_9_PW1";
                        string strValidationError = LogArchive.Localizer.getString(strKey);


                        ShowError(strValidationError, true);
                    };
                    Invoke(dValidationError);
                }

                // Common response codes and password-change codes hide this screen. A validation
                // code can show its message and still reach this check.
                if (OnsiteKasukonErrorMessage.IsCommonOnsiteResponseCode(result.resCd) || checkChangePasswordResponseCode(result.resCd))
                {
                    MethodInvoker dMoveToSettings = delegate
                    {
                        this.Hide();
                    };
                    Invoke(dMoveToSettings);
                }
                return;
            }

            //
            // 呼出画面を通知
            //
            Invoke(new MethodInvoker(delegate{
                if (m_OnLoginSuccess != null)
                {
                    // 初めからパスワードが登録されているか
                    if (result.userDv == null)
                    {
                        // The typed password is saved whatever the remember box says. The
                        // real-password screen then takes over, and m_OnLoginSuccess is called
                        // only from OnIssueRealPasswordSuccess.
                        DataCommon.getInstance().ConfigSetValue(LogArchive.SettingKeys.ONSITE_PASSWORD, tbPassword.Text);
                        SettingsIssueRealPassword password = new SettingsIssueRealPassword(OnIssueRealPasswordSuccess, OnMoveToSettings);
                        this.Controls.Add(password);
                        password.Show();
                        password.BringToFront();
                        return;
                    }
                    // The remember flag is stored only after a successful login, so changing the
                    // box without logging in persists nothing.
                    if (cbRememberPassword.Checked)
                    {
                        DataCommon.getInstance().ConfigSetValue(LogArchive.SettingKeys.PASSWORD_OMISSION, "1");
                    }
                    else
                    {
                        DataCommon.getInstance().ConfigSetValue(LogArchive.SettingKeys.PASSWORD_OMISSION, "0");
                    }
                    // Only this direct path resets PASSWORD_CHANGED; the path through
                    // OnIssueRealPasswordSuccess leaves it unchanged.
                    DataCommon.getInstance().ConfigSetValue(LogArchive.SettingKeys.PASSWORD_CHANGED, "0");
                    m_OnLoginSuccess(result);
                }
            }));
        }

        private void OnMoveToSettings()
        {
            // Hides this screen before notifying the owner, so the owner can show settings in its
            // place.
            this.Hide();

            if (m_OnMoveToSettingsDelegate != null)
            {
                m_OnMoveToSettingsDelegate();
            }
        }

        private void OnIssueRealPasswordSuccess(OnsiteKasukonMessageParser.LoginManagementMenuResponse result)
        {
            // Stores the remember flag in the same way as the direct success path. It then calls
            // m_OnLoginSuccess without the null check that the callback uses.
            if (cbRememberPassword.Checked)
            {
                DataCommon.getInstance().ConfigSetValue(LogArchive.SettingKeys.PASSWORD_OMISSION, "1");
            }
            else
            {
                DataCommon.getInstance().ConfigSetValue(LogArchive.SettingKeys.PASSWORD_OMISSION, "0");
            }

            m_OnLoginSuccess(result);
        }

        private void EventMouseDown(object _sender, MouseEventArgs e)
        {
            // Only a left press swaps in the pressed image, while any mouse-up restores the normal
            // one.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            Button button = (Button)_sender;
            string name = button.Name;
            // Each button has its own pressed and normal image pair, chosen by Name. Any other
            // button, here btnSettings, uses the header image pair.
            if (name == "btnIssueTemporaryPassword")
            {
                button.BackgroundImage = Resources.startup_btn_orange_on;
            }
            else if (name == "btnLogin")
            {
                button.BackgroundImage = Resources.startup_btn_green_on;
            }
            else
            {
                button.BackgroundImage = Resources.header_btn_common_on;
            }
        }

        private void EventMouseUp(object _sender, MouseEventArgs e)
        {
            Button button = (Button)_sender;
            string name = button.Name;
            if (name == "btnIssueTemporaryPassword")
            {
                button.BackgroundImage = Resources.startup_btn_orange;
            }
            else if (name == "btnLogin")
            {
                button.BackgroundImage = Resources.startup_btn_green;
            }
            else
            {
                button.BackgroundImage = Resources.header_btn_common;
            }
        }

        private void Draw(object _sender, PaintEventArgs e)
        {
            Button button = (Button)_sender;
            // The button's current background image is stretched over the whole client area, so
            // the MouseDown and MouseUp image swaps show up when the button is repainted.
            e.Graphics.DrawImage(button.BackgroundImage, button.ClientRectangle);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;

            Brush brush = new SolidBrush(button.ForeColor);
            Font font = new Font("MS UI Gothic", 14f, GraphicsUnit.Pixel);

            // The text is drawn centered in the button in its ForeColor, using a 14 pixel font.
            e.Graphics.DrawString(button.Text, font, brush, button.ClientRectangle, format);
            brush.Dispose();
        }

        private void ShowError(string strError, bool isCommonMessage = true)
        {
            // 呼出画面の情報メッセージを消す
            lbValidationError.Text = "";
            // An empty or null message only clears the label; its visibility and the panel
            // position stay as they were.
            if (string.IsNullOrEmpty(strError))
            {
                return;
            }

            // エラーメッセージを表示
            if (isCommonMessage)
            {
                // Common messages get the localized prefix on a line above the detail text.
                lbValidationError.Text = LogArchive.Localizer.getString("VALIDATION_ERROR_PREFIX") + Environment.NewLine + strError;
            }
            else
            {
                lbValidationError.Text = strError;
            }

            // The layout shifts only when the label becomes visible, so repeated errors do not
            // push the panel further down. For example, with the panel at y=100 and a 30-pixel
            // label, the label moves to y=100 and the panel to y=130.
            if (!lbValidationError.Visible)
            {
                lbValidationError.Visible = true;

                // エラーの分だけ、ログイン情報を下げる
                lbValidationError.Location = new Point(pnContent.Location.X, pnContent.Location.Y);
                pnContent.Location = new Point(pnContent.Location.X, pnContent.Location.Y + lbValidationError.Size.Height);
            }
        }

        private void HideError()
        {
            if (lbValidationError.Visible)
            {
                lbValidationError.Visible = false;
                // The label sits where the panel was before the shift, so moving the panel to the
                // label's location undoes ShowError's move.
                pnContent.Location = new Point(lbValidationError.Location.X, lbValidationError.Location.Y);
            }

            // Also clears the red marking set by validation or by checkValidateResponseCode.
            lbPasswordField.ForeColor = SystemColors.ControlText;
        }

        //管理者用ログインのみ
        private int CheckInputValue()
        {
            // Returns 0 when the password passes and -1 otherwise. Only the password field is
            // checked.
            bool isCheck = true;
            int nRet = CheckInputPassword(lbPasswordField, tbPassword, isCheck);

            //エラー数
            if (nRet != 0)
            {
                isCheck = false;
            }

            if (isCheck)
            {
                return 0;
            }
            return -1;
        }
        private int CheckInputPassword(Label label, TextBox text, bool isCheckOnly = true)
        {
            string strError = "";

            // Checks run in order (empty, allowed characters, then length), and only the first
            // failure is reported.
            if (string.IsNullOrEmpty(text.Text))
            {
                strError = LogArchive.Localizer.getString("VALIDATION_ERROR_PASSWORD_NONE");
            }
            else if (!ValidateInput.IsHalfWidthNumberLetterPassword(text.Text))
            {
                strError = LogArchive.Localizer.getString("VALIDATION_ERROR_PASSWORD_CHARACTER_CODE");
            }
            else if (text.Text.Length < ValidateInput.PASSWORD_MIN_LENGTH || ValidateInput.PASSWORD_MAX_LENGTH < text.Text.Length)
            {
                strError = LogArchive.Localizer.getString("VALIDATION_ERROR_PASSWORD_LENGTH");
            }
            else
            {
                // A valid password clears the field's red marking and shows no message.
                label.ForeColor = SystemColors.ControlText;
                return 0;
            }

            label.ForeColor = Color.Red;
            // The field is marked red whenever a check fails, but the message is shown only when
            // isCheckOnly is true.
            if (isCheckOnly)
            {
                ShowError(strError);
            }

            return -1;
        }

        private void OnVisibleChanged(object sender, EventArgs e)
        {
            // Re-enables the buttons whenever the screen is shown or hidden, including after it is
            // hidden mid-request.
            EnableControl();
        }

        private void OnLoad(object sender, EventArgs e)
        {
            // Puts the caret in the password box when the control first loads.
            tbPassword.Focus();
        }

        //
        // コントロール操作
        //
        private void EnableControl()
        {
            MethodInvoker dEnableControl = delegate
            {
                btnSettings.Enabled = true;
                btnIssueTemporaryPassword.Enabled = true;
                btnLogin.Enabled = true;
                this.UseWaitCursor = false;
            };
            // Called from both the UI thread and the response callback's thread, so the work is
            // marshaled when needed.
            if (this.InvokeRequired)
            {
                Invoke(dEnableControl);
            }
            else
            {
                dEnableControl();
            }
        }
        private void DisableControl()
        {
            MethodInvoker dDisableControl = delegate
            {
                btnSettings.Enabled = false;
                btnIssueTemporaryPassword.Enabled = false;
                btnLogin.Enabled = false;
            //ログイン中など表示 ：日本語仕様
            this.UseWaitCursor = true;
            };
            if (this.InvokeRequired)
            {
                Invoke(dDisableControl);
            }
            else
            {
                dDisableControl();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsManagementLogin));
            this.panel2 = new Panel();
            this.btnSettings = new Button();
            this.label1 = new Label();
            this.label4 = new Label();
            this.tbPassword = new TextBox();
            this.lbPasswordField = new Label();
            this.cbRememberPassword = new CheckBox();
            this.btnLogin = new Button();
            this.btnIssueTemporaryPassword = new Button();
            this.pnContent = new Panel();
            this.lbValidationError = new Label();
            this.panel2.SuspendLayout();
            this.pnContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackgroundImage = Resources.header_background;
            this.panel2.Controls.Add(this.btnSettings);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Name = "panel2";
            // 
            // btnSettings
            // 
            resources.ApplyResources(this.btnSettings, "btnSettings");
            this.btnSettings.BackColor = Color.Transparent;
            this.btnSettings.BackgroundImage = Resources.header_btn_common;
            this.btnSettings.FlatAppearance.BorderSize = 0;
            this.btnSettings.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnSettings.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnSettings.ForeColor = Color.White;
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.TabStop = false;
            this.btnSettings.UseVisualStyleBackColor = false;
            this.btnSettings.Click += new EventHandler(this.EventClick);
            this.btnSettings.Paint += new PaintEventHandler(this.Draw);
            this.btnSettings.MouseDown += new MouseEventHandler(this.EventMouseDown);
            this.btnSettings.MouseUp += new MouseEventHandler(this.EventMouseUp);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = Color.Transparent;
            this.label1.ForeColor = Color.White;
            this.label1.Name = "label1";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = Color.Transparent;
            this.label4.Name = "label4";
            // 
            // tbPassword
            // 
            resources.ApplyResources(this.tbPassword, "tbPassword");
            this.tbPassword.BorderStyle = BorderStyle.FixedSingle;
            this.tbPassword.Name = "tbPassword";
            // 
            // lbPasswordField
            // 
            resources.ApplyResources(this.lbPasswordField, "lbPasswordField");
            this.lbPasswordField.BackColor = Color.FromArgb(192, 255, 192);
            this.lbPasswordField.BorderStyle = BorderStyle.FixedSingle;
            this.lbPasswordField.Name = "lbPasswordField";
            // 
            // cbRememberPassword
            // 
            resources.ApplyResources(this.cbRememberPassword, "cbRememberPassword");
            this.cbRememberPassword.BackColor = Color.Transparent;
            this.cbRememberPassword.Name = "cbRememberPassword";
            this.cbRememberPassword.UseVisualStyleBackColor = false;
            // 
            // btnLogin
            // 
            resources.ApplyResources(this.btnLogin, "btnLogin");
            this.btnLogin.BackColor = Color.Transparent;
            this.btnLogin.BackgroundImage = Resources.startup_btn_green;
            this.btnLogin.FlatAppearance.BorderSize = 0;
            this.btnLogin.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnLogin.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.TabStop = false;
            this.btnLogin.UseVisualStyleBackColor = false;
            this.btnLogin.Click += new EventHandler(this.EventClick);
            this.btnLogin.Paint += new PaintEventHandler(this.Draw);
            this.btnLogin.MouseDown += new MouseEventHandler(this.EventMouseDown);
            this.btnLogin.MouseUp += new MouseEventHandler(this.EventMouseUp);
            // 
            // btnIssueTemporaryPassword
            // 
            resources.ApplyResources(this.btnIssueTemporaryPassword, "btnIssueTemporaryPassword");
            this.btnIssueTemporaryPassword.BackColor = Color.Transparent;
            this.btnIssueTemporaryPassword.BackgroundImage = Resources.startup_btn_orange;
            this.btnIssueTemporaryPassword.FlatAppearance.BorderSize = 0;
            this.btnIssueTemporaryPassword.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnIssueTemporaryPassword.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnIssueTemporaryPassword.Name = "btnIssueTemporaryPassword";
            this.btnIssueTemporaryPassword.TabStop = false;
            this.btnIssueTemporaryPassword.UseVisualStyleBackColor = false;
            this.btnIssueTemporaryPassword.Click += new EventHandler(this.EventClick);
            this.btnIssueTemporaryPassword.Paint += new PaintEventHandler(this.Draw);
            this.btnIssueTemporaryPassword.MouseDown += new MouseEventHandler(this.EventMouseDown);
            this.btnIssueTemporaryPassword.MouseUp += new MouseEventHandler(this.EventMouseUp);
            // 
            // pnContent
            // 
            resources.ApplyResources(this.pnContent, "pnContent");
            this.pnContent.BackgroundImage = Resources.app_bacground_blue;
            this.pnContent.Controls.Add(this.btnLogin);
            this.pnContent.Controls.Add(this.btnIssueTemporaryPassword);
            this.pnContent.Controls.Add(this.cbRememberPassword);
            this.pnContent.Controls.Add(this.lbPasswordField);
            this.pnContent.Controls.Add(this.label4);
            this.pnContent.Controls.Add(this.tbPassword);
            this.pnContent.Name = "pnContent";
            // 
            // lbValidationError
            // 
            resources.ApplyResources(this.lbValidationError, "lbValidationError");
            this.lbValidationError.ForeColor = Color.Red;
            this.lbValidationError.Name = "lbValidationError";
            // 
            // SettingsManagementLogin
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lbValidationError);
            this.Controls.Add(this.pnContent);
            this.Name = "SettingsManagementLogin";
            this.Load += new EventHandler(this.OnLoad);
            this.VisibleChanged += new EventHandler(this.OnVisibleChanged);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnContent.ResumeLayout(false);
            this.pnContent.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
