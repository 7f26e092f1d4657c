/*
 * Passcode entry screen in the sign-up flow. It checks the typed passcode locally, sends it to the
 * server for authentication and, depending on the reply, shows an error, returns to the caller or
 * hands over to a SettingsSignupWait child control. The caller supplies two callbacks through
 * SetDelegate, one for going on after the wait screen succeeds and one for going back, and this
 * control hides itself before calling either. The error label pushes the content panel down by its
 * own height when it appears, and the parameterless CheckValidatePasscode moves the panel back up.
 * OnAPI routes its control changes through Invoke or BeginInvoke.
 */
namespace pritaFen
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Text;
    using System.Resources;
    using System.Windows.Forms;
    using pritaFen.Properties;
    using LogArchive;

    public class SettingsSignup : UserControl
    {
        /// <summary>
        /// Callback for going on once the wait screen reports success.
        /// </summary>
        public delegate void SettingsSignup_OnConfirmAuthenticationStatusSuccess();

        /// <summary>
        /// Callback for going back to the settings screen.
        /// </summary>
        public delegate void OnMoveToSettingsDelegate();

        /// <summary>
        /// May be null, so every call site checks it first.
        /// </summary>
        private SettingsSignup_OnConfirmAuthenticationStatusSuccess _solu;
        private OnMoveToSettingsDelegate _omtst;
        /// <summary>
        /// The telephone number and password are not used here; they are handed on to
        /// SettingsSignupWait.
        /// </summary>
        private string TelNumber;
        private string PassLogin;
        private IContainer components;
        private Panel pnContent;
        private Button btnStart;
        private Label label4;
        private Panel panel2;
        private Label label1;
        private Label label5;
        private TextBox tbPassCode;
        private Label lbPasscodeField;
        private Label label2;
        private Label label6;
        private Label lbValidationError;

        public SettingsSignup(string strTelNumber, string strPassword)
        {
            this.InitializeComponent();
            this.TelNumber = strTelNumber;
            this.PassLogin = strPassword;
            // Sets a shared MainForm flag as soon as the screen is built.
            MainForm.bControlLogin = true;
        }

        public void SetDelegate(SettingsSignup_OnConfirmAuthenticationStatusSuccess onConfirmAuthenticationStatusSuccess, OnMoveToSettingsDelegate onMoveToSettingsDelegate)
        {
            // Must be called before the user can finish or leave this screen, because a null
            // callback is skipped and the flow only hides itself.
            this._solu = onConfirmAuthenticationStatusSuccess;
            this._omtst = onMoveToSettingsDelegate;
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            string btnName = ((Button)sender).Name;
            if (btnName == "btnStart")
            {
                // With no arguments this picks the parameterless overload, which only clears the
                // previous error display and resets the field label colour.
                this.CheckValidatePasscode();
                // The check with output enabled shows its own message, so a failure simply stops
                // here.
                if (this.CheckValidateAllItem() != 0)
                {
                    return;
                }

                //処理中表示
                this.CheckValidatePasscode();
                // With the passcode valid, the parameterless call just above only resets the label
                // colour. After that the button is disabled until OnAPI restores it.
                this.ChangeUIToProcessing();

                OnsiteKasukonMessageParser.AuthenticateTelNumberRequest apiRequest = new OnsiteKasukonMessageParser.AuthenticateTelNumberRequest();
                apiRequest.passCd = this.tbPassCode.Text;

                // The request is sent asynchronously, and OnAPI receives the reply.
                OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default)
                    .AuthenticateTelNumber(apiRequest, OnAPI);
            }
        }

        /// <summary>
        /// 認証以降の処理を続けることができないerrCdか判定する
        /// </summary>
        /// <param name="ethCd"></param>
        /// <returns></returns>
        private bool CanNotReturnSignUp(string ethCd)
        {
            // Error codes that stop the sign-up from going on; OnAPI sends the user back when any
            // of them comes with "E3005".
            switch (ethCd)
            {
                case "E0421":
                case "E0422":
                case "E0423":
                case "E0905":
                    return true;
            }

            return false;
        }

        /// <summary>
        /// パスコードのエラーを示すerrCdか判定する
        /// </summary>
        /// <param name="ethCd"></param>
        /// <returns></returns>
        private bool CheckValidationError(string ethCd)
        {
            // Error codes that point at the passcode itself; it marks the field label red, so
            // OnAPI calls it through Invoke.
            switch (ethCd)
            {
                case "E0271":
                case "E0272":
                case "E0273":
                    this.lbPasscodeField.ForeColor = Color.Red;
                    return true;
            }

            return false;
        }

        private void OnAPI(OnsiteKasukonMessageParser.AuthenticateTelNumberResponse response)
        {
            //処理中表示を戻す
            this.RevertchangesToUIFromProcessing();
            // Any other transport error only restores the button. -13 goes on, and the success
            // branch below treats it like a repeat attempt.
            if (response.nHTTTErrorCode != 0 && response.nHTTTErrorCode != -13)
            {
                return;
            }
            //パスコードのエラーを表示する
            if (response.resCd == "E3005" && (bool)this.Invoke(new Func<string, bool>(this.CheckValidationError), response.errCd))
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    // The text key is built from the error code. For errCd "E0271" it is
                    // "VALIDATION_ERROR_E0271_IF1_9".
                    string errCode = "VALIDATION_ERROR_" + response.errCd + "_IF1_9";
                    string msg = LogArchive.Localizer.getString(errCode);
                    //画面エラー
                    this.OutputValidationMessage(msg);
                }));
            }
            // This check runs even after a passcode error has been shown, so a code that matches
            // both shows the message and then leaves the screen.
            if (OnsiteKasukonErrorMessage.IsCommonOnsiteResponseCode(response.resCd) ||
                (response.resCd == "E3005" && this.CanNotReturnSignUp(response.errCd)))
            {
                //元の画面に戻る
                this.Invoke(new MethodInvoker(() =>
                {
                    // Hides and calls the back callback, the same steps as MoveToOriginalSetting,
                    // but marshalled to the UI thread.
                    this.Hide();
                    if (this._omtst != null)
                    {
                        this._omtst();
                    }
                }));
            }
            else if (response.resCd == OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS || 
                (response.resCd == "E3005" && response.errCd == "E0902") ||
                response.nHTTTErrorCode == -13)
            {
                //登録要求に進む
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    // Stores sub index 3 in the registry before the wait screen opens.
                    SettingsRegistry.setSubIndex(3);
                    bool isSecondTime = false;
                    // "E0902" under "E3005" or transport code -13 opens the wait screen in its
                    // repeat-attempt mode; a plain success does not.
                    if ((response.resCd == "E3005" && response.errCd == "E0902") ||
                            response.nHTTTErrorCode == -13)
                    {
                        isSecondTime = true;
                    }

                    //待機
                    SettingsSignupWait frm = new SettingsSignupWait(this.TelNumber, this.PassLogin, isSecondTime);
                    // The wait screen calls back into this control, which hides itself and passes
                    // control on to the caller's matching callback.
                    frm.SetDelegate(this.OnConfirmAuthenticationStatusSuccess,
                        this.MoveToOriginalSetting);
                    // The wait screen is added as a child of this control and brought to the front
                    // over the passcode form.
                    this.Controls.Add(frm);
                    frm.Show();
                    frm.BringToFront();
                }));

            }
        }

        /// <summary>
        /// 元の画面に戻る
        /// </summary>
        private void MoveToOriginalSetting()
        {
            //画面遷移
            this.Hide();
            // Hides first, then notifies the caller; without a callback the screen only
            // disappears.
            if (this._omtst != null)
            {
                this._omtst();
            }
        }

        /// <summary>
        /// 契約申し込み問い合わせ成功後の処理
        /// </summary>
        private void OnConfirmAuthenticationStatusSuccess()
        {
            //自分を隠してから次の画面へ進む
            this.Hide();
            // Same order as MoveToOriginalSetting, but calls the success callback.
            if (this._solu != null)
            {
                this._solu();
            }
        }

        private void MenuButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            Button btn = (Button)sender;
            // Swaps to the pressed image on a left press; MenuButton_Paint then draws it.
            btn.BackgroundImage = Resources.startup_btn_green_2_on;
        }

        private void MenuButton_MouseUp(object sender, MouseEventArgs e)
        {
            // Restores the normal image whichever mouse button was released.
            Button btn = (Button)sender;
            btn.BackgroundImage = Resources.startup_btn_green_2;
        }

        private void MenuButton_Paint(object sender, PaintEventArgs e)
        {
            Button btn = (Button)sender;
            // Draws the image stretched over the button, then the text centred, with the button's
            // ForeColor.
            e.Graphics.DrawImage(btn.BackgroundImage, btn.ClientRectangle);

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            Brush fontBrush = new SolidBrush(btn.ForeColor);
            Font drawFont = new Font("MS UI Gothic", 14, GraphicsUnit.Pixel);
            e.Graphics.DrawString(btn.Text, drawFont, fontBrush, btn.ClientRectangle, sf);

            fontBrush.Dispose();
        }

        private void tbPasscode_KeyPressHalfNumber(object sender, KeyPressEventArgs e)
        {
            // Blocks every key outside '0' to '9' except Backspace. Pasted text can get past this,
            // so CheckValidatePasscode checks the characters again.
            if (e.KeyChar < '0' | '9' < e.KeyChar)
            {
                if (e.KeyChar != (char)Keys.Back)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 画面バリテーションエラーを出力する
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        /// <param name="hasExtendMessage">「入力エラー」の見出しを付けるか</param>
        private void OutputValidationMessage(string message, bool hasExtendMessage = true)
        {
            // Cleared first, so an empty message leaves the label blank but does not change
            // whether it is visible.
            this.lbValidationError.Text = "";

            // エラーメッセージ文字列が空の場合は何も表記しない
            if (string.IsNullOrEmpty(message))
            {
                return;
            }

            // By default a localized heading and a line break go above the message.
            if (hasExtendMessage)
            {
                // 「入力エラー」のテキストをエラーメッセージの上にセットする
                this.lbValidationError.Text = LogArchive.Localizer.getString("VALIDATION_ERROR_PREFIX") + System.Environment.NewLine + message;
            }
            else
            {
                // エラーメッセージを表示
                this.lbValidationError.Text = message;
            }

            // エラー非表示中だったらエラー表示にする
            if (!this.lbValidationError.Visible)
            {
                // Done only on the first show. The label takes the panel's place and the panel
                // moves down by the label height: a panel at Y=60 with a 40-pixel label ends at
                // Y=100 and the label at Y=60.
                this.lbValidationError.Visible = true;

                //エラーラベルをパネルの位置に移す
                this.lbValidationError.Location = new System.Drawing.Point(pnContent.Location.X, pnContent.Location.Y);
                //パネルをエラーラベルの高さ分下げる
                this.pnContent.Location = new System.Drawing.Point(pnContent.Location.X, pnContent.Location.Y + lbValidationError.Size.Height);
            }
        }

        /// <summary>
        /// バリデーションエラー表示を解除する
        /// </summary>
        private void CheckValidatePasscode()
        {
            // Undoes the shift from OutputValidationMessage by putting the panel back at the
            // label's position, Y=60 in that example. The Visible check keeps the panel from being
            // moved twice.
            if (this.lbValidationError.Visible)
            {
                this.lbValidationError.Visible = false;
                // 表示内容不正エラーが非表示になる分上にもっていく
                this.pnContent.Location = new System.Drawing.Point(lbValidationError.Location.X, lbValidationError.Location.Y);
            }
            // Always resets the field label colour, even when no error was showing.
            this.lbPasscodeField.ForeColor = System.Drawing.SystemColors.ControlText;
        }

        /// <summary>
        /// バリテーションチェック
        /// </summary>
        /// <returns>
        /// 処理結果
        /// 0 = 成功
        /// -1= 失敗。
        /// </returns>
        private int CheckValidateAllItem()
        {
            // Only the passcode is checked, so the result is 0 when it passes and -1 otherwise.
            bool isSuccess = true;

            // isSuccess is still true here, so the check shows its message on failure.
            if (this.CheckValidatePasscode(isSuccess) != 0)
            {
                isSuccess = false;
            }

            if (isSuccess)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// パスコードのバリテーションチェック
        /// </summary>
        /// <param name="isValidationOutput">バリデータ表記するときはTrueにしておくこと。それ以外はFalse</param>
        /// <returns>
        /// 処理結果
        /// 0 = 成功
        /// -1= 失敗
        /// </returns>
        private int CheckValidatePasscode(bool isValidationOutput = true)
        {
            string validateErrorMessage = "";

            // The first failing rule sets the message, in this order: empty, not half-width
            // digits, wrong length.
            if (string.IsNullOrEmpty(this.tbPassCode.Text))
            {
                validateErrorMessage = LogArchive.Localizer.getString("VALIDATION_ERROR_PASSCODE_NONE");
            }
            else if (ValidateInput.IsHalfWidthNumber(this.tbPassCode.Text) != true)
            {
                validateErrorMessage = LogArchive.Localizer.getString("VALIDATION_ERROR_PASSCODE_CHARACTER_CODE");
            }
            else if (this.tbPassCode.Text.Length != ValidateInput.PASSCODE_FIXED_LENGTH)
            {
                validateErrorMessage = LogArchive.Localizer.getString("VALIDATION_ERROR_PASSCODE_LENGTH");
            }
            else
            {
                // A valid passcode resets the colour but does not hide a message that is already
                // showing; the parameterless overload does that.
                this.lbPasscodeField.ForeColor = System.Drawing.SystemColors.ControlText;
                return 0;
            }

            // Every failure marks the field label red, whether or not the message is shown.
            this.lbPasscodeField.ForeColor = System.Drawing.Color.Red;

            if (isValidationOutput)
            {
                this.OutputValidationMessage(validateErrorMessage);
            }
            return -1;
        }

        /// <summary>
        /// 認証処理中の画面にかえる
        /// </summary>
        private void ChangeUIToProcessing()
        {
            // Called from another thread, it re-runs itself on the UI thread through Invoke and
            // returns.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.ChangeUIToProcessing();
                }));
                return;
            }

            // Disabling the button stops a second request while one is still pending.
            this.btnStart.Enabled = false;
            this.UseWaitCursor = true;
        }

        /// <summary>
        /// 認証処理中の画面から元にもどる
        /// </summary>
        private void RevertchangesToUIFromProcessing()
        {
            // Same re-entry as ChangeUIToProcessing, because OnAPI calls this first and may not be
            // on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.RevertchangesToUIFromProcessing();
                }));
                return;
            }

            // Runs for every reply, errors included, so the user can try again.
            this.btnStart.Enabled = true;
            this.UseWaitCursor = false;
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true; base.Dispose always runs.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            
            base.Dispose(disposing);
        }

        /// <summary>
        /// The error label is added next to pnContent and not inside it, so OutputValidationMessage
        /// can move both in the same coordinate space.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SettingsSignup));
            this.pnContent = new Panel();
            this.label5 = new Label();
            this.tbPassCode = new TextBox();
            this.lbPasscodeField = new Label();
            this.label2 = new Label();
            this.btnStart = new Button();
            this.label6 = new Label();
            this.label4 = new Label();
            this.panel2 = new Panel();
            this.label1 = new Label();
            this.lbValidationError = new Label();
            this.pnContent.SuspendLayout();
            this.panel2.SuspendLayout();
            base.SuspendLayout();
            resources.ApplyResources(this.pnContent, "pnContent");
            this.pnContent.Controls.Add(this.label5);
            this.pnContent.Controls.Add(this.tbPassCode);
            this.pnContent.Controls.Add(this.lbPasscodeField);
            this.pnContent.Controls.Add(this.label2);
            this.pnContent.Controls.Add(this.btnStart);
            this.pnContent.Controls.Add(this.label6);
            this.pnContent.Controls.Add(this.label4);
            this.pnContent.Name = "pnContent";
            this.label5.BackColor = Color.Transparent;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.tbPassCode.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbPassCode, "tbPassCode");
            this.tbPassCode.Name = "tbPassCode";
            this.tbPassCode.KeyPress += new KeyPressEventHandler(this.tbPasscode_KeyPressHalfNumber);
            this.lbPasscodeField.BackColor = Color.FromArgb(192, 255, 192);
            this.lbPasscodeField.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.lbPasscodeField, "lbPasscodeField");
            this.lbPasscodeField.Name = "lbPasscodeField";
            this.label2.BackColor = Color.Transparent;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.btnStart.BackColor = Color.Transparent;
            this.btnStart.BackgroundImage = Resources.startup_btn_green_2;
            resources.ApplyResources(this.btnStart, "btnStart");
            this.btnStart.FlatAppearance.BorderSize = 0;
            this.btnStart.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnStart.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnStart.Name = "btnStart";
            this.btnStart.TabStop = false;
            this.btnStart.UseVisualStyleBackColor = false;
            this.btnStart.Click += new EventHandler(this.btnStart_Click);
            this.btnStart.Paint += new PaintEventHandler(this.MenuButton_Paint);
            this.btnStart.MouseDown += new MouseEventHandler(this.MenuButton_MouseDown);
            this.btnStart.MouseUp += new MouseEventHandler(this.MenuButton_MouseUp);
            this.label6.BackColor = Color.White;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.label4.BackColor = Color.White;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.panel2.BackgroundImage = Resources.header_background;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.label1);
            this.panel2.Name = "panel2";
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = Color.Transparent;
            this.label1.ForeColor = Color.White;
            this.label1.Name = "label1";
            resources.ApplyResources(this.lbValidationError, "lbValidationError");
            this.lbValidationError.ForeColor = Color.Red;
            this.lbValidationError.Name = "lbValidationError";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.lbValidationError);
            base.Controls.Add(this.pnContent);
            base.DoubleBuffered = true;
            base.Name = "SettingsSignup";
            this.pnContent.ResumeLayout(false);
            this.pnContent.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
