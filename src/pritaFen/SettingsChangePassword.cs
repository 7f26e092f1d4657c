/*
 * Collects the old password, a new one and its repeat, checks them locally, then sends old and new
 * to OnsiteKasukonController with showResponse as the callback. The buttons stay disabled from
 * sending until the response arrives. The response may come off the UI thread, so UI changes go
 * through Invoke. Success stores the new password and a changed flag of "1", then shows a
 * completion dialog. Errors mark fields, show a message, or hide this view and hand over to the
 * relogin or settings delegate.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using LogArchive;

namespace pritaFen
{
    public class SettingsChangePassword : UserControl
    {
        /// <summary>
        /// Called after an E4000 response, once this view is hidden; null is allowed and skipped.
        /// </summary>
        public delegate void OnMoveToReloginDelegate();
        private OnMoveToReloginDelegate showReloginDelegate;

        /// <summary>
        /// Called after a response code that OnsiteKasukonErrorMessage counts as common; it may be
        /// null.
        /// </summary>
        public delegate void OnMoveToSettingsDelegate();
        private OnMoveToSettingsDelegate moveToSettingsDelegate;

        private System.ComponentModel.IContainer components = null;
        private Button btnSettings;
        private Button btnChangePassword;
        private Panel pnContent;
        private Panel panel2;
        private Label label1;
        private Label label3;
        private Label lbOldPasswordField;
        private Label lbNewPasswordField;
        private Label lbRepeatNewPasswordField;
        private TextBox tbOldPassword;
        private TextBox tbRepeatNewPassword;
        private LogArchive.PlaceholderTextBox tbNewPassword;
        private Label lbValidationError;

        /// <summary>
        /// Either delegate may be null. The placeholder text is set after InitializeComponent has
        /// created the box.
        /// </summary>
        public SettingsChangePassword(OnMoveToReloginDelegate onMoveToReloginDelegate,
            OnMoveToSettingsDelegate onMoveToSettingsDelegate)
        {
            InitializeComponent();
            this.showReloginDelegate = onMoveToReloginDelegate;
            this.moveToSettingsDelegate = onMoveToSettingsDelegate;
            tbNewPassword.initialize(LogArchive.Localizer.getString("STR_S7_3_8"));
        }
        
        /// <summary>
        /// Both buttons share this handler and are told apart by Name. A failed validate() stops
        /// here and leaves its message shown; otherwise marks are cleared, the buttons disabled and
        /// the request sent asynchronously.
        /// </summary>
        private void Button_Click(object sender, EventArgs e)
        {
            String name = ((Button)sender).Name;
            switch (name)
            {
                case "btnSettings":
                    clearValidationResult();
                    setFormEnable();
                    ((SettingsManagement)Parent).showManagement();
                    break;
                case "btnChangePassword":
                    if (validate() != 0)
                    {
                        return;
                    }
                    clearValidationResult();
                    setFormDisable();
                    OnsiteKasukonMessageParser.UpdateAuthentiacationInfoRequest parameter =
                        new OnsiteKasukonMessageParser.UpdateAuthentiacationInfoRequest();
                    // Only old and new text are sent; the repeat box is compared locally only.
                    parameter.oPw050 = tbOldPassword.Text;
                    parameter.nPw050 = tbNewPassword.Text;
                    OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default)
                        .UpdateAuthenticationInfo(parameter, showResponse);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// E0311 to E0314 mark the old-password label red and E0321 to E0324 the new one. It
        /// returns true only for these eight codes, and showResponse shows a message only then.
        /// </summary>
        private bool setFormValidtionResult(String errorCode)
        {
            switch (errorCode)
            {
                case "E0311":
                case "E0312":
                case "E0313":
                case "E0314":
                    lbOldPasswordField.ForeColor = Color.Red;
                    return true;
                case "E0321":
                case "E0322":
                case "E0323":
                case "E0324":
                    lbNewPasswordField.ForeColor = Color.Red;
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// setFormEnable marshals itself, so calling it first is valid on any thread. A non-zero
        /// HTTP error code only re-enables the buttons and shows nothing.
        /// </summary>
        private void showResponse(OnsiteKasukonMessageParser.UpdateAuthenticationInfoResponse result)
        {
            setFormEnable();
            if (result.nHTTTErrorCode != 0)
            {
                return;
            }
            if (result.resCd != OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS)
            {
                //error postprocess
                StringBuilder value = new StringBuilder(2);
                // Any non-empty value other than "0", such as "1", counts as changed.
                DataCommon.getInstance().ConfigGetValue(
                    LogArchive.SettingKeys.PASSWORD_CHANGED,
                    value, value.Capacity);

                int changeFlag = (!string.IsNullOrEmpty(value.ToString())
                    && value.ToString() != "0") ? 1 : 0;

                // On E4000, the omission and changed flags are reset to "0", but only when the
                // changed flag was set.
                if (result.resCd == "E4000")
                {
                    if (changeFlag == 1)
                    {
                        //console service2.6.1 response err4000 should clear password
                        DataCommon.getInstance().ConfigSetValue(
                            LogArchive.SettingKeys.PASSWORD_OMISSION, "0");
                        DataCommon.getInstance().ConfigSetValue(
                            LogArchive.SettingKeys.PASSWORD_CHANGED, "0");
                    }
                }

                // Runs through Invoke because it touches labels; the boxed result is cast back to
                // bool.
                if (result.resCd == "E3011" && (bool)this.Invoke(new Func<string, bool>(setFormValidtionResult), result.errCd))
                {
                    //on-site validation error
                    this.Invoke((MethodInvoker)delegate
                    {
                        // For example, errCd E0321 gives the key VALIDATION_ERROR_E0321_IF3_13.
                        String cfnKey = "VALIDATION_ERROR_" + result.errCd + "_IF3_13";
                        String validationError = LogArchive.Localizer.getString(cfnKey);
                        showValidationResultAppend(validationError);
                    });
                }

                // Any other code leaves this view open, showing at most the validation message.
                if (result.resCd == "E4000")
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        Hide();
                        if (this.showReloginDelegate != null)
                        {
                            this.showReloginDelegate();
                        }                        
                    });
                }
                else if (OnsiteKasukonErrorMessage.IsCommonOnsiteResponseCode(result.resCd))
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        Hide();
                        if (this.moveToSettingsDelegate != null)
                        {
                            this.moveToSettingsDelegate();
                        }                        
                    });
                }
                return;
            }

            //change password ok,updata password configuration
            DataCommon.getInstance().ConfigSetValue(
                                LogArchive.SettingKeys.ONSITE_PASSWORD, tbNewPassword.Text);
            // The "1" written here is what a later E4000 response checks before resetting the
            // flags.
            DataCommon.getInstance().ConfigSetValue(
                                LogArchive.SettingKeys.PASSWORD_CHANGED, "1");
            //change password Complete, show complete message box.
            if (InvokeRequired)
            {
                // The dialog is modal and owned by the main form, and this view hides only after
                // it closes; when the callback already runs on the UI thread, neither happens.
                this.Invoke((MethodInvoker)delegate
                {
                    CommonDialog dialog = new CommonDialog(LogArchive.Localizer.getString("STR_S7_3_2"),
                                                           LogArchive.Localizer.getString("STR_S7_3"), "");
                    dialog.Owner = (Form)fa.Program.GetMainForm();
                    dialog.ShowDialog();
                    Hide();
                });
            }
        }

        /// <summary>
        /// Only a left press swaps in the pressed image; btnChangePassword uses the menu pair and
        /// btnSettings the header pair.
        /// </summary>
        private void Button_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            Button button = (Button)sender;
            String name = button.Name;
            switch (name)
            {
                case "btnChangePassword":
                    button.BackgroundImage = global::pritaFen.Properties.Resources.settings_btn_menu_2_on;
                    break;
                default:
                    button.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_common_on;
                    break;
            }
        }
        private void Button_MouseUp(object sender, MouseEventArgs e)
        {
            Button button = (Button)sender;
            String name = button.Name;
            switch (name)
            {
                case "btnChangePassword":
                    button.BackgroundImage = global::pritaFen.Properties.Resources.settings_btn_menu_2;
                    break;
                default:
                    button.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_common;
                    break;
            }
        }
        /// <summary>
        /// Stretches the background image over the button, then centers the text in the fore color,
        /// so the mouse image swaps become visible.
        /// </summary>
        private void Button_Paint(object sender, PaintEventArgs e)
        {
            Button btn = (Button)sender;
            e.Graphics.DrawImage(btn.BackgroundImage, btn.ClientRectangle);

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            Brush textColor = new SolidBrush(btn.ForeColor);
            Font font = new Font("MS UI Gothic", 14, GraphicsUnit.Pixel);
            e.Graphics.DrawString(btn.Text, font, textColor
                    , btn.ClientRectangle, sf);

            textColor.Dispose();
        }
        /// <summary>
        /// Wired to tbNewPassword's Enter event, so input is masked with '*' while that box has
        /// focus.
        /// </summary>
        private void pwOldPasswordGotFocus(object sender, EventArgs e)
        {
            tbNewPassword.PasswordChar = '*';
        }
        /// <summary>
        /// Leaving the box empty switches masking off with '\0'; a box holding text stays masked.
        /// </summary>
        private void pwOldPasswordLostFocus(object sender, EventArgs e)
        {
            if (tbNewPassword.Text == "")
            {
                tbNewPassword.PasswordChar = '\0';
            }
        }

        /// <summary>
        /// Replaces rather than adds to the message; hasPrefix puts the localized prefix on its own
        /// line above it. An empty or null message clears the text and returns without changing
        /// visibility or layout.
        /// </summary>
        private void showValidationResultAppend(String errorMsg, bool hasPrefix = true)
        {
            
            lbValidationError.Text = "";
            if (string.IsNullOrEmpty(errorMsg))
            {
                return;
            }
            if (hasPrefix)
            {
                lbValidationError.Text = LogArchive.Localizer.getString("VALIDATION_ERROR_PREFIX")
                                        + Environment.NewLine + errorMsg;
            }
            else
            {
                lbValidationError.Text = errorMsg;
            }

            // The first time, the label takes pnContent's position and pnContent moves down by the
            // label's height; clearValidationResult moves pnContent back to the label's spot, so
            // the two must stay paired.
            if (!lbValidationError.Visible)
            {
                lbValidationError.Visible = true;

                lbValidationError.Location = new Point(pnContent.Location.X, pnContent.Location.Y);

                pnContent.Location = new Point(pnContent.Location.X,
                                               pnContent.Location.Y + lbValidationError.Size.Height);
            }
        }

        /// <summary>
        /// Resets all three field labels to HotTrack even when no message was shown.
        /// </summary>
        private void clearValidationResult()
        {
            if (lbValidationError.Visible)
            {
                lbValidationError.Visible = false;

                pnContent.Location = new Point(lbValidationError.Location.X, lbValidationError.Location.Y);
            }

            lbOldPasswordField.ForeColor = System.Drawing.SystemColors.HotTrack;
            lbNewPasswordField.ForeColor = System.Drawing.SystemColors.HotTrack;
            lbRepeatNewPasswordField.ForeColor = System.Drawing.SystemColors.HotTrack;
        }

        /// <summary>
        /// All three fields are checked so each bad one turns red, but flagResult is passed as the
        /// show flag, so only the first failure gets a message. For example, an empty old password
        /// and a too short new one show only the empty message and turn both labels red. The
        /// mismatch and same-as-old checks run only if every field passed.
        /// </summary>
        private int validate()
        {
            bool flagResult = true;
            lbNewPasswordField.ForeColor = System.Drawing.SystemColors.HotTrack;
            lbRepeatNewPasswordField.ForeColor = System.Drawing.SystemColors.HotTrack;

            if (validatePassword(lbOldPasswordField, tbOldPassword,flagResult) != 0)
            {
                flagResult = false;
            }
            if (validatePassword(lbNewPasswordField, tbNewPassword,flagResult,false) != 0)
            {
                flagResult = false;
            }
            if (validatePassword(lbRepeatNewPasswordField, tbRepeatNewPassword,flagResult,false) != 0)
            {
                flagResult = false;
            }
            if (flagResult && tbNewPassword.Text != tbRepeatNewPassword.Text)
            {
                lbNewPasswordField.ForeColor = Color.Red;
                lbRepeatNewPasswordField.ForeColor = Color.Red;
                if (flagResult)
                {
                    showValidationResultAppend(LogArchive.Localizer.getString("VALIDATION_ERROR_PASSWORD_INCONSITENCE_CHANGE_PASSWORD"));
                }
                flagResult = false;
            }
            if (flagResult && tbNewPassword.Text == tbOldPassword.Text)
            {
                lbNewPasswordField.ForeColor = Color.Red;
                if (flagResult)
                {
                    showValidationResultAppend(LogArchive.Localizer.getString("VALIDATION_ERROR_SAME_OLD_NEW_PASSWORD"));
                }
                flagResult = false;
            }
            if (flagResult)
            {
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Checks in order: empty, then ValidateInput's character rule, then length from
        /// PASSWORD_MIN_LENGTH to PASSWORD_MAX_LENGTH inclusive. The first failing check picks the
        /// message, and old chooses the old or new wording; the repeat box gets the new wording. A
        /// pass resets the label and returns 0; a failure turns it red and returns -1.
        /// </summary>
        private int validatePassword(Label passwordField,TextBox input,
            bool validateFlag = true,bool old = true)
        {
            String errorInfo="";
            if (string.IsNullOrEmpty(input.Text))
            {
                errorInfo = LogArchive.Localizer.getString("VALIDATION_ERROR_PASSWORD_NONE");
            }
            else if (!ValidateInput.IsHalfWidthNumberLetterPassword(input.Text))
            {
                if (old)
                {
                    errorInfo = LogArchive.Localizer.getString("VALIDATION_ERROR_PASSWORD_CHARACTER_CODE_CHANGE_PASSWORD_OLD");
                }
                else
                {
                    errorInfo = LogArchive.Localizer.getString("VALIDATION_ERROR_PASSWORD_CHARACTER_CODE_CHANGE_PASSWORD_NEW");
                }
                
            }
            else if (input.Text.Length < ValidateInput.PASSWORD_MIN_LENGTH ||
                     input.Text.Length > ValidateInput.PASSWORD_MAX_LENGTH)
            {
                if (old)
                {
                    errorInfo = LogArchive.Localizer.getString("VALIDATION_ERROR_PASSWORD_LENGTH_CHANGE_PASSWORD_OLD");
                }
                else
                {
                    errorInfo = LogArchive.Localizer.getString("VALIDATION_ERROR_PASSWORD_LENGTH_CHANGE_PASSWORD_NEW");
                }
            }
            else
            {
                passwordField.ForeColor = System.Drawing.SystemColors.HotTrack;
                return 0;
            }
            passwordField.ForeColor = Color.Red;
            if (validateFlag)
            {
                showValidationResultAppend(errorInfo);
            }
            return -1;
        }

        /// <summary>
        /// Acts only on becoming visible: it clears all three boxes, turns masking off, focuses the
        /// old-password box and re-enables the buttons.
        /// </summary>
        private void settingsChangePasswordVisibleChanged(object sender, EventArgs e)
        {
            if (((SettingsChangePassword)sender).Visible)
            {
                this.tbOldPassword.Text = "";
                this.tbNewPassword.SetValue("");
                this.tbNewPassword.PasswordChar = '\0';
                this.tbRepeatNewPassword.Text = "";
                this.tbOldPassword.Focus();
                setFormEnable();
            }
        }

        /// <summary>
        /// Re-calls itself through Invoke when off the UI thread; setFormEnable reverses this.
        /// </summary>
        private void setFormDisable()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(
                    (MethodInvoker)delegate
                    {
                        setFormDisable();
                    }
                );
                return;
            }
            this.btnSettings.Enabled = false;
            this.btnChangePassword.Enabled = false;
            this.UseWaitCursor = true;
        }

        private void setFormEnable()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(
                    (MethodInvoker)delegate
                    {
                        setFormEnable();
                    }
                );
                return;
            }
            this.btnSettings.Enabled = true;
            this.btnChangePassword.Enabled = true;
            this.UseWaitCursor = false;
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
        /// lbValidationError sits on this control beside pnContent, so both share coordinates and
        /// showValidationResultAppend can swap their positions.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsChangePassword));
            this.btnSettings = new Button();
            this.btnChangePassword = new Button();
            this.pnContent = new Panel();
            this.tbNewPassword = new LogArchive.PlaceholderTextBox();
            this.lbRepeatNewPasswordField = new Label();
            this.tbRepeatNewPassword = new TextBox();
            this.lbNewPasswordField = new Label();
            this.lbOldPasswordField = new Label();
            this.tbOldPassword = new TextBox();
            this.label3 = new Label();
            this.panel2 = new Panel();
            this.label1 = new Label();
            this.lbValidationError = new Label();
            this.pnContent.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSettings
            // 
            resources.ApplyResources(this.btnSettings, "btnSettings");
            this.btnSettings.BackColor = Color.Transparent;
            this.btnSettings.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_common;
            this.btnSettings.FlatAppearance.BorderSize = 0;
            this.btnSettings.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnSettings.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnSettings.ForeColor = Color.White;
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.TabStop = false;
            this.btnSettings.UseVisualStyleBackColor = false;
            this.btnSettings.Click += new EventHandler(this.Button_Click);
            this.btnSettings.Paint += new PaintEventHandler(this.Button_Paint);
            this.btnSettings.MouseDown += new MouseEventHandler(this.Button_MouseDown);
            this.btnSettings.MouseUp += new MouseEventHandler(this.Button_MouseUp);
            // 
            // btnChangePassword
            // 
            resources.ApplyResources(this.btnChangePassword, "btnChangePassword");
            this.btnChangePassword.BackColor = Color.Transparent;
            this.btnChangePassword.BackgroundImage = global::pritaFen.Properties.Resources.settings_btn_menu_2;
            this.btnChangePassword.FlatAppearance.BorderSize = 0;
            this.btnChangePassword.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnChangePassword.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnChangePassword.ForeColor = Color.White;
            this.btnChangePassword.Name = "btnChangePassword";
            this.btnChangePassword.TabStop = false;
            this.btnChangePassword.UseVisualStyleBackColor = false;
            this.btnChangePassword.Click += new EventHandler(this.Button_Click);
            this.btnChangePassword.Paint += new PaintEventHandler(this.Button_Paint);
            this.btnChangePassword.MouseDown += new MouseEventHandler(this.Button_MouseDown);
            this.btnChangePassword.MouseUp += new MouseEventHandler(this.Button_MouseUp);
            // 
            // pnContent
            // 
            resources.ApplyResources(this.pnContent, "pnContent");
            this.pnContent.BackgroundImage = global::pritaFen.Properties.Resources.app_bacground_blue;
            this.pnContent.Controls.Add(this.tbNewPassword);
            this.pnContent.Controls.Add(this.btnChangePassword);
            this.pnContent.Controls.Add(this.lbRepeatNewPasswordField);
            this.pnContent.Controls.Add(this.tbRepeatNewPassword);
            this.pnContent.Controls.Add(this.lbNewPasswordField);
            this.pnContent.Controls.Add(this.lbOldPasswordField);
            this.pnContent.Controls.Add(this.tbOldPassword);
            this.pnContent.Controls.Add(this.label3);
            this.pnContent.Name = "pnContent";
            // 
            // tbNewPassword
            // 
            resources.ApplyResources(this.tbNewPassword, "tbNewPassword");
            this.tbNewPassword.ForeColor = Color.Gray;
            this.tbNewPassword.Name = "tbNewPassword";
            this.tbNewPassword.Enter += new EventHandler(this.pwOldPasswordGotFocus);
            this.tbNewPassword.Leave += new EventHandler(this.pwOldPasswordLostFocus);
            // 
            // lbRepeatNewPasswordField
            // 
            resources.ApplyResources(this.lbRepeatNewPasswordField, "lbRepeatNewPasswordField");
            this.lbRepeatNewPasswordField.BackColor = Color.Transparent;
            this.lbRepeatNewPasswordField.ForeColor = SystemColors.HotTrack;
            this.lbRepeatNewPasswordField.Name = "lbRepeatNewPasswordField";
            // 
            // tbRepeatNewPassword
            // 
            resources.ApplyResources(this.tbRepeatNewPassword, "tbRepeatNewPassword");
            this.tbRepeatNewPassword.Name = "tbRepeatNewPassword";
            // 
            // lbNewPasswordField
            // 
            resources.ApplyResources(this.lbNewPasswordField, "lbNewPasswordField");
            this.lbNewPasswordField.BackColor = Color.Transparent;
            this.lbNewPasswordField.ForeColor = SystemColors.HotTrack;
            this.lbNewPasswordField.Name = "lbNewPasswordField";
            // 
            // lbOldPasswordField
            // 
            resources.ApplyResources(this.lbOldPasswordField, "lbOldPasswordField");
            this.lbOldPasswordField.BackColor = Color.Transparent;
            this.lbOldPasswordField.ForeColor = SystemColors.HotTrack;
            this.lbOldPasswordField.Name = "lbOldPasswordField";
            // 
            // tbOldPassword
            // 
            resources.ApplyResources(this.tbOldPassword, "tbOldPassword");
            this.tbOldPassword.Name = "tbOldPassword";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = Color.Transparent;
            this.label3.Name = "label3";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackgroundImage = global::pritaFen.Properties.Resources.header_background;
            this.panel2.Controls.Add(this.btnSettings);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Name = "panel2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = Color.Transparent;
            this.label1.ForeColor = Color.White;
            this.label1.Name = "label1";
            // 
            // lbValidationError
            // 
            resources.ApplyResources(this.lbValidationError, "lbValidationError");
            this.lbValidationError.ForeColor = Color.Red;
            this.lbValidationError.Name = "lbValidationError";
            // 
            // SettingsChangePassword
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lbValidationError);
            this.Controls.Add(this.pnContent);
            this.Name = "SettingsChangePassword";
            this.VisibleChanged += new EventHandler(this.settingsChangePasswordVisibleChanged);
            this.pnContent.ResumeLayout(false);
            this.pnContent.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
