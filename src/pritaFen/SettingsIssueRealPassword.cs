/*
 * Implements a settings screen where the user replaces a temporary password with a new one, checks
 * the entry locally, and sends it to the onsite service. On register, the stored number and
 * temporary password are read from configuration, both text boxes are validated, the UI is locked
 * and an asynchronous issue request is sent. OnIssueRealPasswordResponse then shows a server-side
 * field message, returns to settings through the move callback, or saves the new password. Inside
 * SettingsManagementLogin it chains a management menu login and passes that result to the success
 * callback; elsewhere the success callback gets null. LockUI and UnlockUI bracket each request,
 * and the validation banner pushes the content panel down while it is visible.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace pritaFen
{
    /// <summary>
    /// 「本パスワードの発行」ユーザコントロール
    /// </summary>
    public partial class SettingsIssueRealPassword : UserControl
    {
        /// <summary>
        /// 本パスワード発行成功後のコールバック
        /// </summary>
        public delegate void OnIssueRealPasswordSuccess(OnsiteKasukonMessageParser.LoginManagementMenuResponse result);

        /// <summary>
        /// 設定へ戻る際のコールバック
        /// </summary>
        public delegate void OnMoveToSettingsDelegate();

        /// <summary>
        /// 本パスワード発行成功時のコールバック
        /// </summary>
        private OnIssueRealPasswordSuccess _OnIssueRealPasswordSuccess;

        /// <summary>
        /// 設定へ戻った際のコールバック
        /// </summary>
        private OnMoveToSettingsDelegate _OnMoveToSettingsDelegate;

        /// <summary>
        /// 仮パスワード受け取りバッファ
        /// </summary>
        private StringBuilder tempPassWord = new StringBuilder(32);

        public SettingsIssueRealPassword(OnIssueRealPasswordSuccess onIssueRealPasswordSuccess, OnMoveToSettingsDelegate onMoveToSettingsDelegate)
        {
            // InitializeComponent must run first, because every control field used below is null
            // until it creates them.
            InitializeComponent();

            this._OnIssueRealPasswordSuccess = onIssueRealPasswordSuccess;
            this._OnMoveToSettingsDelegate = onMoveToSettingsDelegate;

            // Both boxes start empty, so a fresh instance fails the first validation step until
            // the user types.
            this.tbRealPassword.Text = "";
            this.tbRepeatRealPassword.Text = "";

            // Buttons start enabled and the wait cursor off; UnlockUI moves onto the UI thread by
            // itself if needed.
            UnlockUI();

            // ログイン入力中である旨をセットする
            MainForm.bControlLogin = true;
        }

        /// <summary>
        /// ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnButton_Click(object sender, EventArgs e)
        {
            // Dispatches on the control's Name, so a button whose Name is neither btnBack nor
            // btnRegister falls into the default branch, which does nothing.
            switch (((Button)sender).Name)
            {
                // バックボタン
                case "btnBack":
                    // Hiding the banner first moves pnContent back to its original place, so a
                    // later show starts from the normal layout.
                    InvisibleValidationMessage();

                    // Re-enables both buttons and clears the wait cursor, so the control is usable
                    // if it is shown again.
                    UnlockUI();
                    this.Hide();

                    // 設定の中から呼び出された場合は、メニューから抜ける
                    if (this.Parent.Name == "Settings")
                    {
                        // ログイン入力終了をセットする
                        MainForm.bControlLogin = false;

                        // Only when hosted directly in Settings does back also clear the
                        // login-in-progress flag set in the constructor and reset the settings
                        // sub-index to 0; other hosts keep both.
                        SettingsRegistry.setSubIndex(0);
                    }
                    break;

                // 本パスワード発行ボタン
                case "btnRegister":
                    // The 32-character capacity is passed as the buffer size to ConfigGetValue,
                    // and so is the field's capacity for the temporary password.
                    StringBuilder number = new StringBuilder(32);

                    DataCommon.getInstance().ConfigGetValue(LogArchive.SettingKeys.ONSITE_MYNUMBER, number, number.Capacity);
                    // The temporary password must be loaded before validation, because check 4 in
                    // ValidateRealPasswordInput compares the new password against tempPassWord.
                    DataCommon.getInstance().ConfigGetValue(LogArchive.SettingKeys.ONSITE_PASSWORD, tempPassWord, tempPassWord.Capacity);

                    InvisibleValidationMessage();
                    // Any local error leaves the banner and red labels showing and sends nothing;
                    // LockUI has not run yet for this attempt, so the buttons stay usable.
                    if (ValidateRealPasswordInput() != 0)
                    {
                        return;
                    }
                    InvisibleValidationMessage();

                    // Disables both buttons until OnIssueRealPasswordResponse calls UnlockUI, so
                    // register cannot resend while waiting.
                    LockUI();

                    // 送信
                    OnsiteKasukonMessageParser.IssueRealPasswordRequest request =
                        new OnsiteKasukonMessageParser.IssueRealPasswordRequest();

                    // The request carries the stored number, the stored temporary password and the
                    // typed new password; the repeat box is used only for the local match check.
                    request.no050 = number.ToString();
                    request.tmpPw050 = tempPassWord.ToString();
                    request.realPw050 = tbRealPassword.Text;

                    // OnIssueRealPasswordResponse is passed as the completion callback; that
                    // handler routes its control work through Invoke so it runs on the thread that
                    // owns the controls.
                    OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default).IssueRealPassword(
                        request, OnIssueRealPasswordResponse);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// 「本パスワードの発行」でエラーになった場合、エラーになる可能性のあるレスポンスであるかを判定する。
        /// ・登録済みではありません、その他エラー、は発生し得るが、
        ///   回線接続数オーバー、3G未対応など、発生し得ないものを指定する。
        /// ※チェックシートにも定義済みのエラーコードをハードコード
        /// </summary>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        private bool IsNgIssueRealPassword(string errorCode)
        {
            // A listed code means the screen cannot continue, and the response handler then hides
            // it and returns to settings; any other code, null included, returns false.
            switch (errorCode)
            {
                case "E1012":
                case "E1013":
                case "E1021":
                case "E1022":
                case "E1023":
                case "E1031":
                case "E1032":
                case "E1033":
                case "E1101":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 本パスワード、繰り返し入力でエラーになる可能性のあるレスポンスであるかを判定する
        /// </summary>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        private bool IsNgValidationError(string errorCode)
        {
            // A null detail code means there is no field-level error to show.
            if (errorCode == null) return false;

            switch (errorCode)
            {
                // These four detail codes count as problems with the new password; only the first
                // password label turns red, which is why the response handler runs this method
                // through Invoke.
                case "E0281":
                case "E0282":
                case "E0283":
                case "E0284":
                    lbRealPasswordField.ForeColor = Color.Red;
                    return true;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// 「本パスワードの発行」のレスポンスを処理する
        /// </summary>
        /// <param name="response"></param>
        private void OnIssueRealPasswordResponse(OnsiteKasukonMessageParser.IssueRealPasswordResponse response)
        {
            // Unlocks first, so every outcome below, early returns included, leaves the buttons
            // usable.
            UnlockUI();

            // A nonzero transport error code ends handling here, with nothing shown by this
            // control.
            if (response.nHTTTErrorCode != 0) return;

            if (response.resCd != OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS)
            {
                // 本パスワードの発行エラー
                if (response.resCd == "E3008" &&
                    (bool)this.Invoke(new Func<string, bool>(this.IsNgValidationError), response.errCd))
                {
                    // For resCd E3008 with a listed detail code, the message key is built from
                    // that code; for example errCd E0282 looks up VALIDATION_ERROR_E0282_IF3_5,
                    // which is shown under the error prefix.
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        string key = "VALIDATION_ERROR_" + response.errCd + "_IF3_5";
                        String errorMessage = LogArchive.Localizer.getString(key);
                        VisibleValidationMessage(errorMessage);
                    }));
                }
                // This check is separate from the E3008 one, so a code can show a banner and, if
                // it is also common or listed, still close the screen; other failures just return
                // with the screen left open.
                if (OnsiteKasukonErrorMessage.IsCommonOnsiteResponseCode(response.resCd) ||
                    IsNgIssueRealPassword(response.resCd))
                {
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        this.Hide();

                        // The callback may be null, in which case the screen is simply left
                        // hidden.
                        if (this._OnMoveToSettingsDelegate != null)
                        {
                            this._OnMoveToSettingsDelegate();
                        }
                    }));
                }

                return;
            }
            // The new password is saved as the stored password before any follow-up login, so
            // configuration holds it even if the menu login then fails.
            if (response.resCd == OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS)
            {
                // コンフィグを更新
                DataCommon.getInstance().ConfigSetValue(LogArchive.SettingKeys.ONSITE_PASSWORD, tbRealPassword.Text);

                // 設定の中から呼び出された場合はメニューログインする
                if (this.Parent.Name == "SettingsManagementLogin")
                {
                    // Locks again because UnlockUI ran at the top of this handler;
                    // OnLoginManagementMenu unlocks when the login reply arrives.
                    LockUI();

                    // メニューログインリクエスト
                    OnsiteKasukonMessageParser.LoginManagementMenuRequest menuRequest = new OnsiteKasukonMessageParser.LoginManagementMenuRequest();
                    // The number is taken from the issue response, not from the config value sent
                    // in the request.
                    menuRequest.no050 = response.rNo050;
                    menuRequest.pw050 = tbRealPassword.Text;
                    menuRequest.originalScreen = OnsiteKasukonMessageParser.OriginalScreen.OriginalScreenPW3;
                    OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default).LoginManagementMenu(
                        menuRequest, OnLoginManagementMenu);
                }
                else
                {
                    // Outside SettingsManagementLogin the success callback receives null, because
                    // no menu login result exists on this path.
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        this.Hide();
                        if (this._OnIssueRealPasswordSuccess != null)
                        {
                            this._OnIssueRealPasswordSuccess(null);
                        }
                    }));
                }
            }
        }

        /// <summary>
        /// エラーになる可能性があるメニューログインのエラーコードかを判定する。
        /// メニューログインのレスポンスで運用不可能なもの、ローカルファイルが壊れている 等
        /// </summary>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        private bool IsNgMenuLoginError(string errorCode)
        {
            // Same codes as the issue list plus E1102 and E2001; a match makes
            // OnLoginManagementMenu hide the screen and return to settings.
            switch (errorCode)
            {
                case "E1012":
                case "E1013":
                case "E1021":
                case "E1022":
                case "E1023":
                case "E1031":
                case "E1032":
                case "E1033":
                case "E1101":
                case "E1102":
                case "E2001":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// メニューログイン実行結果
        /// </summary>
        /// <param name="result"></param>
        private void OnLoginManagementMenu(OnsiteKasukonMessageParser.LoginManagementMenuResponse result)
        {
            // Mirrors the issue handler: unlock, stop silently on a transport error, and return to
            // settings only for common or listed codes.
            UnlockUI();

            if (result.nHTTTErrorCode != 0) return;

            if (result.resCd != OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS)
            {
                if (OnsiteKasukonErrorMessage.IsCommonOnsiteResponseCode(result.resCd) ||
                    IsNgMenuLoginError(result.resCd))
                {
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        this.Hide();

                        if (this._OnMoveToSettingsDelegate != null)
                        {
                            this._OnMoveToSettingsDelegate();
                        }
                    }));
                }

                return;
            }

            // On a successful login the user category in the result decides the next step.
            this.Invoke(new MethodInvoker(delegate()
            {
                // ユーザー区分をもとに設定するメニューを決定する
                MainForm form = fa.Program.GetMainForm();

                // A missing userDv is treated as an error: a modal error dialog is shown on the
                // main form, then this control hides and goes back to settings.
                if (result.userDv == null)
                {
                    form.Invoke(new MethodInvoker(delegate()
                    {
                        CommonDialog dlg = new CommonDialog(LogArchive.Localizer.getString("STR_C_ERR"), LogArchive.Localizer.getString("N000_IF3_9_PW3"), "");
                        dlg.Owner = fa.Program.GetMainForm();
                        dlg.ShowDialog();
                    }));

                    this.Hide();

                    if (this._OnMoveToSettingsDelegate != null)
                    {
                        this._OnMoveToSettingsDelegate();
                    }
                }
                else
                {
                    // The full login result goes to the success callback; this control is not
                    // hidden on this path, so the callback decides what is shown next.
                    if (this._OnIssueRealPasswordSuccess != null)
                    {
                        this._OnIssueRealPasswordSuccess(result);
                    } 
                }
            }));
        }

        /// <summary>
        /// ParentChangedイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnParentChanged(object sender, EventArgs e)
        {
            // Back button text depends on the host's Name; in SettingsDefaultCaution the button is
            // hidden, and a host with any other name keeps the current text and visibility.
            if (this.Parent.Name == "SettingsManagementLogin")
            {
                btnBack.Text = LogArchive.Localizer.getString("STR_SPW_1_2");
            }
            else if (this.Parent.Name == "SettingsDefaultCaution")
            {
                btnBack.Visible = false;
                btnBack.Text = LogArchive.Localizer.getString("STR_S11_4_1");
            }
            else if (this.Parent.Name == "Settings")
            {
                btnBack.Visible = true;
                btnBack.Text = LogArchive.Localizer.getString("STR_S11_1_1");
            }
        }

        /// <summary>
        /// ボタンのDownイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnButton_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left mouse button shows the pressed image; MouseUp restores the normal
            // image for any button.
            if (e.Button != MouseButtons.Left) return;

            Button btn = (Button)sender;
            switch (btn.Name)
            {
                // btnBack swaps to its pressed header image; the default branch uses the pressed
                // menu-button image for any other button routed here.
                case "btnBack":
                    btn.BackgroundImage = Properties.Resources.header_btn_common_on;
                    break;
                default:
                    btn.BackgroundImage = Properties.Resources.settings_btn_menu_2_on;
                    break;
            }
        }

        /// <summary>
        /// ボタンのUPイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnButton_MouseUp(object sender, MouseEventArgs e)
        {
            // Restores the image MouseDown replaced, using the same Name switch so the two
            // handlers stay matched.
            Button btn = (Button)sender;
            switch (btn.Name)
            {
                case "btnBack":
                    btn.BackgroundImage = Properties.Resources.header_btn_common;
                    break;
                default:
                    btn.BackgroundImage = Properties.Resources.settings_btn_menu_2;
                    break;
            }
        }

        /// <summary>
        /// ボタンの描画
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnButton_Paint(object sender, PaintEventArgs e)
        {
            // Custom painting draws the current background image scaled to the client rectangle,
            // which is how the MouseDown and MouseUp image swaps become visible.
            Button btn = (Button)sender;
            e.Graphics.DrawImage(btn.BackgroundImage, btn.ClientRectangle);

            // 描画文字列のStringFormatを用意します。
            StringFormat sf = new StringFormat();
            // Alignmentを真ん中に
            sf.Alignment = StringAlignment.Center;
            // LineAlignmentを真ん中に
            sf.LineAlignment = StringAlignment.Center;
            // 塗りつぶし用にブラシを作成します。
            Brush br = new SolidBrush(btn.ForeColor);

            // フォントを作成します。
            Font font = new Font("MS UI Gothic", 14.0f, GraphicsUnit.Pixel);

            // Text is centred both ways in the button's ForeColor, using a fixed 14-pixel font.
            e.Graphics.DrawString(btn.Text, font, br, btn.ClientRectangle, sf);

            // brの後始末をします。
            br.Dispose();
        }

        /// <summary>
        /// 入力エラーメッセージ表示関数
        /// </summary>
        private void VisibleValidationMessage(String message = null, bool errPrefix = true)
        {
            // Clearing first means a null or empty message leaves an empty label without changing
            // its visibility or the layout.
            lbValidationError.Text = "";
            if (String.IsNullOrEmpty(message)) return;

            // With the prefix, the label shows the localized prefix on one line and the message on
            // the next.
            if (errPrefix)
            {
                // エラーメッセージと入力エラーなのでプレフィックスを付与してメッセージ表示
                lbValidationError.Text = LogArchive.Localizer.getString("VALIDATION_ERROR_PREFIX")
                                        + Environment.NewLine + message;
            }
            else
            {
                // エラーメッセージだが入力エラーではないのでメッセージのみ表示
                lbValidationError.Text = message;
            }

            // The shift happens only when the label becomes visible, so repeated calls do not keep
            // pushing the panel down; for example pnContent at (0, 60) with a 30-pixel label puts
            // the label at (0, 60) and the panel at (0, 90).
            if (!lbValidationError.Visible)
            {
                lbValidationError.Visible = true;
                lbValidationError.Location = new Point(this.pnContent.Location.X, this.pnContent.Location.Y);
                this.pnContent.Location = new Point(this.pnContent.Location.X,
                    this.pnContent.Location.Y + lbValidationError.Size.Height);
            }
        }

        /// <summary>
        /// 入力エラーメッセージ非表示関数
        /// </summary>
        private void InvisibleValidationMessage()
        {
            // エラーメッセージ欄が表示されているかどうかを確認し、位置を調整する
            if (lbValidationError.Visible)
            {
                lbValidationError.Visible = false;
                // The label sits where the panel started, so moving the panel to the label's
                // location undoes the shift, for example from (0, 90) back to (0, 60).
                this.pnContent.Location = new Point(lbValidationError.Location.X, lbValidationError.Location.Y);
            }
            // Field labels are reset even when no banner was shown, clearing red marks left by
            // earlier local or server errors.
            this.lbRealPasswordField.ForeColor = SystemColors.ControlText;
            this.lbRepeatRealPasswordField.ForeColor = SystemColors.ControlText;
        }

        /// <summary>
        /// 本パスワードと確認用パスワードのバリデーションチェック
        /// 入力エラーだった場合はエラーメッセージを表示
        /// チェックの順番は以下の通り
        /// 1. 本パスワードの個別チェック
        /// 2. 確認用パスワードの個別チェック
        /// 3. 本パスワードと確認用パスワードが等しいか
        /// 4. 本パスワードと仮パスワードが異なるか
        /// </summary>
        /// <returns>0:入力エラーではない -1:入力エラーである</returns>
        private int ValidateRealPasswordInput()
        {
            // nextFlag stays true only while every check so far passes; it is also passed as
            // showMessage for the repeat box, so only the first failing check writes the banner.
            bool nextFlag = true;

            this.lbRealPasswordField.ForeColor = SystemColors.ControlText;
            this.lbRepeatRealPasswordField.ForeColor = SystemColors.ControlText;

            if (ValidateEachRealPasswordInput(lbRealPasswordField, tbRealPassword, nextFlag) != 0)
            {
                // 1. 本パスワードにバリデートエラー
                nextFlag = false;
            }
            // If the first box failed, the repeat box is still checked and can turn red, but its
            // message is suppressed.
            if (ValidateEachRealPasswordInput(lbRepeatRealPasswordField, tbRepeatRealPassword, nextFlag) != 0)
            {
                // 2. 確認用パスワードにバリデートエラー
                nextFlag = false;
            }

            // 入力した本パスワードと確認用パスワードが一致するか
            if (nextFlag && (tbRealPassword.Text != tbRepeatRealPassword.Text))
            {
                // 不一致
                lbRealPasswordField.ForeColor = Color.Red;
                // A mismatch marks both labels red; it is checked only when both boxes are valid
                // on their own.
                lbRepeatRealPasswordField.ForeColor = Color.Red;
                if (nextFlag)
                {
                    VisibleValidationMessage(LogArchive.Localizer.getString("VALIDATION_ERROR_PASSWORD_INCONSITENCE"));
                }
                nextFlag = false;
            }

            // 入力した本パスワードと仮パスワードが異なるか
            if (nextFlag && (tbRealPassword.Text == tempPassWord.ToString()))
            {
                // Reusing the temporary password as the new one is rejected; only the new-password
                // label is marked.
                lbRealPasswordField.ForeColor = Color.Red;
                if (nextFlag)
                {
                    VisibleValidationMessage(LogArchive.Localizer.getString("VALIDATION_ERROR_SAME_TEMP_REAL_PASSWORD"));
                }
                nextFlag = false;
            }

            // Returns 0 when all four checks pass, otherwise -1 with at least one label red.
            if (nextFlag) return 0;
            
            return -1;
        }

        /// <summary>
        /// 個別の本パスワード・確認用パスワードの入力バリデーションチェック
        /// 入力エラーだった場合はエラーメッセージを表示
        /// チェックの順番は以下の通り
        /// 1. パスワードの入力有無
        /// 2. パスワードの入力文字
        /// 3. パスワードの文字数
        /// </summary>
        /// <param name="label">ラベル名</param>
        /// <param name="textBox">テキストボックス名</param>
        /// <param name="showMessage">エラーメッセージを表示するか</param>
        /// <returns>0:入力エラーではない -1:入力エラーである</returns>
        private int ValidateEachRealPasswordInput(Label label, TextBox textBox, bool showMessage = true)
        {
            // 入力エラーメッセージ
            String errorMessage = "";

            // Checks run in the order empty, allowed characters, then length; the first failure
            // picks the message, so an empty box never reports a length error.
            if (String.IsNullOrEmpty(textBox.Text))
            {
                // 値が入ってない
                errorMessage = LogArchive.Localizer.getString("VALIDATION_ERROR_PASSWORD_NONE_PW3");
            }
            else if (!ValidateInput.IsHalfWidthNumberLetterPassword(textBox.Text))
            {
                // 半角英数字以外の文字が存在
                errorMessage = LogArchive.Localizer.getString("VALIDATION_ERROR_PASSWORD_CHARACTER_CODE_PW3");
            }
            else if (textBox.Text.Length <ValidateInput.PASSWORD_MIN_LENGTH 
                || ValidateInput.PASSWORD_MAX_LENGTH < textBox.Text.Length)
            {
                // 値が入っているが桁数が範囲外
                errorMessage = LogArchive.Localizer.getString("VALIDATION_ERROR_PASSWORD_LENGTH_PW3");
            }
            else
            {
                // ここまでこれたらエラーなし
                label.ForeColor = SystemColors.ControlText;
                // Reaching this return needs a non-empty value that passes the character check,
                // with a length from PASSWORD_MIN_LENGTH to PASSWORD_MAX_LENGTH, both ends
                // inclusive.
                return 0;
            }

            // ここまで来たらエラーあり
            label.ForeColor = Color.Red;
            // The label is always marked red on failure; the banner is written only when
            // showMessage is true.
            if (showMessage)
            {
                VisibleValidationMessage(errorMessage);
            }

            return -1;
        }

        /// <summary>
        /// Loadイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnScUseApplyLicenseDelegate_GotFocus(object sender, EventArgs e)
        {
            // 本パスワードにフォーカスを移す
            tbRealPassword.Focus();
        }

        /// <summary>
        /// 操作不能にする
        /// </summary>
        private void LockUI()
        {
            // The delegate re-enters LockUI; run through Invoke it executes on the UI thread,
            // where InvokeRequired is false and the body below runs.
            MethodInvoker methodInvoker = new MethodInvoker(delegate()
            {
                LockUI();
            });

            // 呼び出しもとのスレッドでの呼び出しか判定
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has applied the change.
                this.Invoke(methodInvoker);
                return;
            }

            // 操作ボタンをロックする
            btnBack.Enabled = false;
            // With both buttons disabled, neither back nor a second register can start while a
            // request is pending.
            btnRegister.Enabled = false;

            // マウスカーソルを砂時計にする
            this.UseWaitCursor = true;
        }

        /// <summary>
        /// 操作可能にする
        /// </summary>
        private void UnlockUI()
        {
            // Same thread handling as LockUI, undoing the disabled buttons and the wait cursor.
            MethodInvoker methodInvoker = new MethodInvoker(delegate()
            {
                UnlockUI();
            });

            // 呼び出しもとのスレッドでの呼び出しか判定
            if (this.InvokeRequired)
            {
                this.Invoke(methodInvoker);
                return;
            }

            // 操作ボタンをロック解除する
            btnBack.Enabled = true;
            btnRegister.Enabled = true;

            // マウスカーソルを通常の表示にする
            this.UseWaitCursor = false;
        }
    }
}
