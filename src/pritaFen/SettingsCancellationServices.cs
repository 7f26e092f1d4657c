/*
 * Shows a contract-cancellation questionnaire and sends the answers to the server when the cancel
 * button is pressed. On submit it validates the free-text answer, turns each checkbox group into a
 * string of codes joined by "$", and passes a CancelContractRequest to the OnsiteKasukonController
 * singleton. The response arrives in OnCancelContract, which either shows a completion control or,
 * depending on the response and error codes, hides this control and calls one of three
 * host-supplied delegates. Every change of visibility clears all answers. Waiting mode disables
 * both buttons from the moment a request is built until its callback runs.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using pritaFen.Properties;
using static pritaFen.OnsiteKasukonMessageParser;

namespace pritaFen
{
    /// <summary>
    /// Apart from the designer controls, the only mutable state is FreeComment and the layout shift
    /// of pnBody that the validation banner causes.
    /// </summary>
    public class SettingsCancellationServices : UserControl
    {
        /// <summary>
        /// Callbacks the host supplies for leaving this screen. Each is checked for null before it
        /// is called, so a host can pass null for any of them.
        /// </summary>
        public delegate void OnCancelServiceCompletedDelegate();
        public delegate void OnMoveToReloginDelegate();
        public delegate void OnMoveToSettingsDelegate();

        OnCancelServiceCompletedDelegate onCancelServiceCompletedDelegate;
        OnMoveToReloginDelegate onMoveToReloginDelegate;
        OnMoveToSettingsDelegate onMoveToSettingsDelegate;

        /// <summary>
        /// Separator placed between answer codes in each canResAns string, for example "0$2$7".
        /// </summary>
        private static readonly string SPLIT_CHARACTER = @"$";
        /// <summary>
        /// Normalized free-text answer. ValidationInputFreeComment writes it, and the request
        /// copies it, so validation must run before the request is built.
        /// </summary>
        private string FreeComment = "";

        public SettingsCancellationServices(
            OnCancelServiceCompletedDelegate onCancelServiceCompletedDelegate,
            OnMoveToReloginDelegate onMoveToReloginDelegate,
            OnMoveToSettingsDelegate onMoveToSettingsDelegate)
        {
            InitializeComponent();

            this.onCancelServiceCompletedDelegate = onCancelServiceCompletedDelegate;
            this.onMoveToReloginDelegate = onMoveToReloginDelegate;
            this.onMoveToSettingsDelegate = onMoveToSettingsDelegate;
            
            // The text box shows a localized placeholder while it is empty.
            tbAnswer6.initialize(LogArchive.Localizer.getString("STR_S7_3_6_Free_Answer_PlaceHolder"));
        }

        /// <summary>
        /// Appends string_second only when bIsChecked is true, and adds SPLIT_CHARACTER only if
        /// something is already there. Starting from "": checked "0" gives "0", unchecked "1" is
        /// skipped, and checked "2" gives "0$2". The accumulator must start as "" and not null.
        /// </summary>
        void appendSplitCharAndString(ref string string_first, string string_second, bool bIsChecked)
        {
            if(!bIsChecked)
            {
                return;
            }

            if(string_first != "")
            {
                string_first += SPLIT_CHARACTER;
            }

            string_first += string_second;
        }

        void toJosaBntClick(object sender, EventArgs e)
        {
            // Both buttons share this handler and are told apart by control Name. Any other name
            // falls through and does nothing.
            string name = ((Button)sender).Name;

            // Back clears the error banner and waiting state, then hides. Hiding raises
            // VisibleChanged, which clears every answer.
            if (name == "btnBack")
            {
                validateInputDataReset();
                resetWaitingMode();
                this.Hide();
                return;
            }

            if (name == "btnCancelContract")
            {
                // 入力チェックエラーの残像を消す
                validateInputDataReset();
                // On failure the error banner is already shown and no request is sent.
                if (ValidationInputFreeComment(sender) != 0)
                {
                    return;
                }

                // 入力チェックエラーに表示を更新
                validateInputDataReset();

                // 解約処理開始
                setWaitingMode();
                // Waiting mode was set just before this, so neither button can be pressed again
                // until OnCancelContract calls resetWaitingMode.
                CancelContractRequest request = new CancelContractRequest();

                // Codes are written in the order of these calls, not in the order the checkboxes
                // are laid out. For example, ticking cbBasicFeeExpensive and cbEatBattery gives
                // "1$11". If nothing is ticked the field is "".
                string canResAns1 = "";
                appendSplitCharAndString(ref canResAns1, "0", cbBasicFeeRequired.Checked);
                appendSplitCharAndString(ref canResAns1, "1", cbBasicFeeExpensive.Checked);
                appendSplitCharAndString(ref canResAns1, "2", cbCostExpensive.Checked);
                appendSplitCharAndString(ref canResAns1, "3", cbOperationDifficult.Checked);
                appendSplitCharAndString(ref canResAns1, "4", cbNotAlwaysUse.Checked);
                appendSplitCharAndString(ref canResAns1, "5", cbDifficultRememberNumber.Checked);
                appendSplitCharAndString(ref canResAns1, "6", cbPoorQuality.Checked);
                appendSplitCharAndString(ref canResAns1, "7", cbNotWork.Checked);
                appendSplitCharAndString(ref canResAns1, "8", cbEasierUsable.Checked);
                appendSplitCharAndString(ref canResAns1, "9", cbAnswer1Other.Checked);
                appendSplitCharAndString(ref canResAns1, "11", cbEatBattery.Checked);
                appendSplitCharAndString(ref canResAns1, "12", cbBrokenAudio.Checked);
                appendSplitCharAndString(ref canResAns1, "13", cbNoiseAudio.Checked);
                appendSplitCharAndString(ref canResAns1, "14", cbDelayedAudio.Checked);
                appendSplitCharAndString(ref canResAns1, "15", cbConfinedAudio.Checked);
                appendSplitCharAndString(ref canResAns1, "16", cbSmallAudio.Checked);
                request.canResAns1 = canResAns1;

                // Question 2 uses the codes 0, 1, 3 and 5 to 9, in the order of the calls below.
                string canResAns2 = "";
                appendSplitCharAndString(ref canResAns2, "0", cbSkype.Checked);
                appendSplitCharAndString(ref canResAns2, "1", cbViber.Checked);
                appendSplitCharAndString(ref canResAns2, "3", cbAnswer2Other.Checked);
                appendSplitCharAndString(ref canResAns2, "5", cbKakao.Checked);
                appendSplitCharAndString(ref canResAns2, "6", cbLine.Checked);
                appendSplitCharAndString(ref canResAns2, "7", cbSMARTalk.Checked);
                appendSplitCharAndString(ref canResAns2, "8", cbRAKUTENDENWA.Checked);
                appendSplitCharAndString(ref canResAns2, "9", cbLaLaCall.Checked);
                request.canResAns2 = canResAns2;

                string canResAns3 = "";
                appendSplitCharAndString(ref canResAns3, "0", cbCampain.Checked);
                appendSplitCharAndString(ref canResAns3, "1", cbCheapCost.Checked);
                appendSplitCharAndString(ref canResAns3, "2", cbMonthlyCheap.Checked);
                appendSplitCharAndString(ref canResAns3, "3", cbFree.Checked);
                appendSplitCharAndString(ref canResAns3, "4", cbGoodQuality.Checked);
                appendSplitCharAndString(ref canResAns3, "5", cbReliable.Checked);
                appendSplitCharAndString(ref canResAns3, "6", cbUsable.Checked);
                appendSplitCharAndString(ref canResAns3, "7", cbAnswer3Other.Checked);
                request.canResAns3 = canResAns3;

                // Question 4 starts with code 9 for its "other" box, so "9" comes first whenever
                // it is ticked.
                string canResAns4 = "";
                appendSplitCharAndString(ref canResAns4, "9", cbAnswer4Other.Checked);
                appendSplitCharAndString(ref canResAns4, "11", cbSearch.Checked);
                appendSplitCharAndString(ref canResAns4, "13", cbBlockCall.Checked);
                appendSplitCharAndString(ref canResAns4, "14", cbTransferCall.Checked);
                appendSplitCharAndString(ref canResAns4, "15", cbUpdateTrainInfo.Checked);
                appendSplitCharAndString(ref canResAns4, "17", cbCombiPayment.Checked);
                request.canResAns4 = canResAns4;

                // Combines gender and age in one field: gender code 0 or 1 first, then age code 2
                // to 7, with the separator only if a gender code is present. Female with cb30Age
                // gives "1$4", cb20Age alone gives "3", and nothing ticked gives "". The else-if
                // chains take only the first ticked box, and the CheckedChanged handlers below
                // also keep at most one ticked in each group.
                string canResAns5 = "";
                if (cbMale.Checked)
                {
                    canResAns5 += "0";
                }
                else if (cbFemale.Checked)
                {
                    canResAns5 += "1";
                }

                if (cb10Age.Checked)
                {
                    canResAns5 += String.IsNullOrEmpty(canResAns5) ? "2" : SPLIT_CHARACTER + "2";
                }
                else if (cb20Age.Checked)
                {
                    canResAns5 += String.IsNullOrEmpty(canResAns5) ? "3" : SPLIT_CHARACTER + "3";
                }
                else if (cb30Age.Checked)
                {
                    canResAns5 += String.IsNullOrEmpty(canResAns5) ? "4" : SPLIT_CHARACTER + "4";
                }
                else if (cb40Age.Checked)
                {
                    canResAns5 += String.IsNullOrEmpty(canResAns5) ? "5" : SPLIT_CHARACTER + "5";
                }
                else if (cb50Age.Checked)
                {
                    canResAns5 += String.IsNullOrEmpty(canResAns5) ? "6" : SPLIT_CHARACTER + "6";
                }
                else if (cb60Age.Checked)
                {
                    canResAns5 += String.IsNullOrEmpty(canResAns5) ? "7" : SPLIT_CHARACTER + "7";
                }
                request.canResAns5 = canResAns5;

                // This is the value just produced by ValidationInputFreeComment, converted by
                // ToFullWidthString with CR and LF removed.
                request.canResAns6 = FreeComment;

                // OnCancelContract is passed as the completion callback and does its own
                // marshalling to the UI thread.
                OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default).CancelContract(request, new OnsiteKasukonController.OnCancelContract(this.OnCancelContract));
            }
            return;
        }

        /// <summary>
        /// True only for the errCd values E0391, E0392 and E0393. OnCancelContract uses it,
        /// together with resCd "E3015", to send the user back to settings.
        /// </summary>
        private bool IsCheckSettingServiceId(string resCd)
        {
            switch(resCd)
            {
            case "E0391":
                return true;

            case "E0392":
                return true;

            case "E0393":
                return true;
            }

            return false;
        }

        /// <summary>
        /// For E0401 or E0402 it turns the question 6 label red as a side effect and returns true.
        /// The caller then shows a localized message whose key is built from errCd.
        /// </summary>
        private bool IsCheckInvalidPermitCode(string errCd)
        {
            switch(errCd)
            {
            case "E0401":
                lbQuestion6.ForeColor = Color.Red;
                return true;

            case "E0402":
                lbQuestion6.ForeColor = Color.Red;
                return true;
            }

            return false;
        }

        /// <summary>
        /// resetWaitingMode runs first, so the buttons are re-enabled on every outcome, including
        /// an HTTP error. An HTTP error returns without any message and leaves the screen as it is.
        /// </summary>
        private void OnCancelContract(CancelContractResponse result)
        {
            resetWaitingMode();

            if (result.nHTTTErrorCode != 0)
            {
                return;
            }

            if (result.resCd == OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS)
            {
                // The completion control is created on the UI thread, through Invoke, whichever
                // thread this callback runs on.
                if (InvokeRequired || IsHandleCreated)
                {
                    Invoke(new MethodInvoker(() => {
                        /* SettingsCancellationComplete　クラス */
                        SettingsCancellationComplete control
                            = new SettingsCancellationComplete();
                        // Whenever the completion control's visibility changes,
                        // OnCancelCancellationComplete hides this control and notifies the host.
                        control.VisibleChanged += 
                            new EventHandler(OnCancelCancellationComplete);
                        // The control is added as a child of this one and brought to front so it
                        // covers the questionnaire.
                        Controls.Add(control);
                        control.BringToFront();
                        control.Show();
                    }));
                }
            }
            else
            {
                // All error handling runs on the UI thread because it touches labels and calls
                // Hide.
                Invoke(new MethodInvoker(() => {
                    // Example: resCd "E3015" with errCd "E0401" looks up
                    // "VALIDATION_ERROR_E0401_IF3_21" and shows it with the prefix. The inner
                    // Invoke is already on the UI thread, so it runs at once.
                    if (result.resCd == "E3015")
                    {
                        if (IsCheckInvalidPermitCode(result.errCd))
                        {
                            Invoke(new MethodInvoker(() => {
                                var value = "VALIDATION_ERROR_" + result.errCd + "_IF3_21";
                                var message = LogArchive.Localizer.getString(value);
                                ShowValidationError(message, true);
                            }));
                        }
                    }

                    // Reads PASSWORD_CHANGED into a buffer with capacity 2. passwordIsOmitted
                    // becomes true only when the stored value is non-empty and not "0".
                    var strText = new System.Text.StringBuilder(2);
                    DataCommon.getInstance().ConfigGetValue(
                        LogArchive.SettingKeys.PASSWORD_CHANGED, strText, strText.Capacity);
                    bool passwordIsOmitted =
                        !(string.IsNullOrEmpty(strText.ToString()) ||
                        strText.ToString() == "0");

                    // For E4000, when that flag is set, both PASSWORD_OMISSION and
                    // PASSWORD_CHANGED are reset to "0" before relogin.
                    if (result.resCd == "E4000")
                    {
                        if (passwordIsOmitted)
                        {
                            DataCommon.getInstance().ConfigSetValue(
                                LogArchive.SettingKeys.PASSWORD_OMISSION, "0");
                            DataCommon.getInstance().ConfigSetValue(
                                LogArchive.SettingKeys.PASSWORD_CHANGED, "0");
                        }
                    }

                    // E4000 leads to relogin. Common response codes, or E3015 with a service-id
                    // errCd, lead back to settings. Any other code leaves this control visible,
                    // showing only whatever validation message was set above.
                    if (result.resCd == "E4000")
                    {
                        Hide();
                        if (onMoveToReloginDelegate != null)
                        {
                            onMoveToReloginDelegate();
                        }
                    }
                    else if (OnsiteKasukonErrorMessage.IsCommonOnsiteResponseCode(result.resCd)
                        || (result.resCd == "E3015" && IsCheckSettingServiceId(result.errCd)))
                    {
                        Hide();
                        if (onMoveToSettingsDelegate != null)
                        {
                            onMoveToSettingsDelegate();
                        }
                    }

                }));
            }
        }

        /// <summary>
        /// When called off the UI thread it posts the work with BeginInvoke and returns without
        /// waiting. Otherwise it runs directly. Hide raises this control's VisibleChanged, which
        /// clears the answers before the host is notified.
        /// </summary>
        private void OnCancelCancellationComplete(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() =>
                {
                    Hide();
                    if (onCancelServiceCompletedDelegate != null)
                    {
                        onCancelServiceCompletedDelegate();
                    }
                }
                ));
                return;
            }

            Hide();
            if (onCancelServiceCompletedDelegate != null)
            {
                onCancelServiceCompletedDelegate();
            }
        }

        /// <summary>
        /// Only the left button swaps in the pressed image. The button's Name picks between the
        /// cancel-button image pair and the common header image pair.
        /// </summary>
        private void toJosaBntMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            Button clickButton = (Button)sender;
            switch (clickButton.Name)
            {
            case "btnCancelContract":
                clickButton.BackgroundImage = Resources.settings_btn_menu_2_on;
                break;

            default:
                clickButton.BackgroundImage = Resources.header_btn_common_on;
                break;
            }
        }

        /// <summary>
        /// Restores the normal image for any mouse button, so a non-left release simply reassigns
        /// the image that is already shown.
        /// </summary>
        private void toJosaBntMouseUp(object sender, MouseEventArgs e)
        {
            Button clickButton = (Button)sender;
            switch (clickButton.Name)
            {
            case "btnCancelContract":
                clickButton.BackgroundImage = Resources.settings_btn_menu_2;
                break;

            default:
                clickButton.BackgroundImage = Resources.header_btn_common;
                break;
            }
        }

        /// <summary>
        /// Owner-draws the button: the current BackgroundImage is stretched over the client area,
        /// then Text is centered on it in the button's ForeColor at a fixed 14-pixel size.
        /// MouseDown and MouseUp therefore change the look only through BackgroundImage.
        /// </summary>
        private void toJosaButtonPaint(object sender, PaintEventArgs e)
        {
            Button clickButton = (Button)sender;
            e.Graphics.DrawImage(clickButton.BackgroundImage, clickButton.ClientRectangle);

            /* 出力する文字列の書式指定 */
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;

            /* ブラシの作成 */
            Brush brush = new SolidBrush(clickButton.ForeColor);

            /* フォントの作成 */
            Font font = new Font("MS UI Gothic", 14, GraphicsUnit.Pixel);
            e.Graphics.DrawString(clickButton.Text, font, brush, clickButton.ClientRectangle, format);

            brush.Dispose();
        }

        private void toJosaPanelPaint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// The text is cleared first, so an empty message leaves an empty banner and does not
        /// change the layout. With isAppendower the localized prefix and a line break come before
        /// the message.
        /// </summary>
        private void ShowValidationError(string message, bool isAppendower = true)
        {
            lbValidationError.Text = "";

            if (String.IsNullOrEmpty(message))
            {
                return;
            }

            if (isAppendower)
            {
                lbValidationError.Text = (LogArchive.Localizer.getString("VALIDATION_ERROR_PREFIX")
                    + Environment.NewLine + message);
            }
            else
            {
                lbValidationError.Text = message;
            }

            // The first time the banner is shown, it takes pnBody's old top-left corner, and
            // pnBody moves down and shrinks by the banner height, so its bottom edge stays put.
            // The Visible check stops repeated calls from shifting it twice.
            // validateInputDataReset undoes exactly this shift.
            if (false == lbValidationError.Visible)
            {
                lbValidationError.Visible = true;
                lbValidationError.Location = new Point(pnBody.Location.X, pnBody.Location.Y);
                pnBody.Location = new Point(pnBody.Location.X,
                    pnBody.Location.Y + lbValidationError.Size.Height);
                pnBody.Height -= lbValidationError.Height;
            }
        }

        /// <summary>
        /// Reverses the ShowValidationError layout shift only if the banner is visible, putting
        /// pnBody back where the banner sits and adding its height back. It also restores the
        /// question 6 label colour in every case.
        /// </summary>
        private void validateInputDataReset()
        {
            if (true == lbValidationError.Visible)
            {
                lbValidationError.Visible = false;
                pnBody.Location = new Point(lbValidationError.Location.X, lbValidationError.Location.Y);
                pnBody.Height += lbValidationError.Height;
            }

            lbQuestion6.ForeColor = SystemColors.ControlText;
        }

        /// <summary>
        /// Runs the bool overload with display enabled. Returns 0 when the comment is accepted and
        /// -1 otherwise.
        /// </summary>
        private int ValidationInputFreeComment(object sender)
        {
            bool isValidation = true;
            if (ValidationInputFreeComment(isValidation) != 0)
            {
                isValidation = false;
            }

            if (isValidation == false)
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// FreeComment is overwritten even when validation fails. The checks run in order, so only
        /// the first error is reported: a non-full-width character first, then a length over
        /// CANCEL_CONTRACT_FREE_COMMENT_MAX_LENGTH. Line breaks are removed before measuring, so
        /// they never count toward the limit.
        /// </summary>
        private int ValidationInputFreeComment(bool isValidation = true)
        {
            string errorAppender = "";

            FreeComment = ValidateInput.ToFullWidthString(tbAnswer6.Text);
            FreeComment = FreeComment.Replace("\r", "").Replace("\n", "");

            if (false == ValidateInput.IsZenkakuString(FreeComment))
            {
                errorAppender = LogArchive.Localizer.getString("VALIDATION_ERROR_CANCEL_CONTRACT_FREE_COMMENT_CHARACTER_CODE");
            }
            else if (FreeComment.Length > ValidateInput.CANCEL_CONTRACT_FREE_COMMENT_MAX_LENGTH)
            {
                errorAppender = LogArchive.Localizer.getString("VALIDATION_ERROR_CANCEL_CONTRACT_FREE_COMMENT_LENGTH");
            }
            else
            {
                lbQuestion6.ForeColor = SystemColors.ControlText;
                return 0;
            }

            lbQuestion6.ForeColor = Color.Red;
            // With isValidation false, the label still turns red but no banner message is shown.
            if (isValidation)
            {
                ShowValidationError(errorAppender);
            }
            return -1;
        }

        /// <summary>
        /// 表示切替時に回答内容を初期化する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowCancellationServiceTimeStamp(object sender, EventArgs e)
        {
            // Wired to this control's VisibleChanged, so it runs both when the control is shown
            // and when it is hidden. Unchecking a box raises CheckedChanged, but the gender and
            // age handlers return early when the box is unchecked, so clearing causes no extra
            // changes.
            IEnumerable<CheckBox> controls = null;

            // 質問1 回答用チェックボックス全解除
            controls = CustomMethod.GetChildControls<CheckBox>(pnQuestion1);
            foreach (CheckBox control in controls)
            {
                control.Checked = false;
            }

            // 質問2 回答用チェックボックス全解除
            controls = CustomMethod.GetChildControls<CheckBox>(pnQuestion2);
            foreach (CheckBox control in controls)
            {
                control.Checked = false;
            }

            // 質問3 回答用チェックボックス全解除
            controls = CustomMethod.GetChildControls<CheckBox>(pnQuestion3);
            foreach (CheckBox control in controls)
            {
                control.Checked = false;
            }

            // 質問4 回答用チェックボックス全解除
            controls = CustomMethod.GetChildControls<CheckBox>(pnQuestion4);
            foreach (CheckBox control in controls)
            {
                control.Checked = false;
            }

            // 質問5 回答用チェックボックス全解除
            controls = CustomMethod.GetChildControls<CheckBox>(pnQuestion5);
            foreach (CheckBox control in controls)
            {
                control.Checked = false;
            }

            // 性別回答用チェックボックス全解除
            controls = CustomMethod.GetChildControls<CheckBox>(pnGender);
            foreach (CheckBox control in controls)
            {
                control.Checked = false;
            }

            // 年代回答用チェックボックス全解除
            controls = CustomMethod.GetChildControls<CheckBox>(pnAge);
            foreach (CheckBox control in controls)
            {
                control.Checked = false;
            }

            // Clearing the box is enough, because FreeComment is recomputed from this text on the
            // next submit.
            tbAnswer6.Text = "";

            // Scrolls the questionnaire back to the top for the next display.
            pnBody.VerticalScroll.Value = 0;

            resetWaitingMode();
        }

        /// <summary>
        /// When called off the UI thread it re-enters itself through Invoke and waits for it. It
        /// disables both buttons and shows the wait cursor until resetWaitingMode reverses this.
        /// </summary>
        private void setWaitingMode()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => {
                    setWaitingMode();
                }));
                return;
            }

            btnBack.Enabled = false;
            btnCancelContract.Enabled = false;
            UseWaitCursor = true;
        }
        private void resetWaitingMode()
        {
            if (InvokeRequired) {
                Invoke(new MethodInvoker(() => {
                    resetWaitingMode();
                }));
                return;
            }
            btnBack.Enabled = true;
            btnCancelContract.Enabled = true;
            UseWaitCursor = false;
        }

        // ★「性別」の問題
        // （選択項目は、男性・女性 のどちらか一方）

        // 男性選択
        private void onMaleCheckedChanged(object sender, EventArgs e)
        {
            // Ticking male unticks female, which raises the female handler. That handler returns
            // at once because its box is now unchecked, so the pair never loops, and both boxes
            // can end up unticked.
            CheckBox check = (CheckBox)sender;

            if (!check.Checked)
                return;

            cbFemale.Checked	=	false; // 女性

        }

        // 女性選択
        private void onFemaleCheckedChanged(object sender, EventArgs e)
        {
            CheckBox check = (CheckBox)sender;

            if (!check.Checked)
                return;
            
            cbMale.Checked	=	false;	// 男性

        }

        // ★「年代」の問題
        // （選択項目は、10代・20代・30代・40代・50代・60代以上 のいずれか一つ）

        // 10代選択
        private void onAge10CheckedChanged(object sender, EventArgs e)
        {
            // Every age handler follows the gender pattern: ticking one box unticks the other
            // five, and the handlers for those boxes return early because they are now unchecked.
            CheckBox check = (CheckBox)sender;

            if (!check.Checked)
                return;

            cb20Age.Checked =	false;	// 20代
            cb30Age.Checked =	false;	// 30代
            cb40Age.Checked =	false;	// 40代
            cb50Age.Checked =	false;	// 50代
            cb60Age.Checked =	false;	// 60代以上
        }

        // 20代選択
        private void onAge20CheckedChanged(object sender, EventArgs e)
        {
            CheckBox check = (CheckBox)sender;

            if (!check.Checked)
                return;

            cb10Age.Checked =	false;	// 10代
            cb30Age.Checked =	false;	// 30代
            cb40Age.Checked =	false;	// 40代
            cb50Age.Checked =	false;	// 50代
            cb60Age.Checked =	false;	// 60代以上
        }

        // 30代選択
        private void onAge30CheckedChanged(object sender, EventArgs e)
        {
            CheckBox check = (CheckBox)sender;

            if (!check.Checked)
                return;

            cb10Age.Checked =	false;	// 10代
            cb20Age.Checked =	false;	// 20代
            cb40Age.Checked =	false;	// 40代
            cb50Age.Checked =	false;	// 50代
            cb60Age.Checked =	false;	// 60代以上
        }

        // 40代選択
        private void onAge40CheckedChanged(object sender, EventArgs e)
        {
            CheckBox check = (CheckBox)sender;

            if (!check.Checked)
                return;

            cb10Age.Checked =	false;	// 10代
            cb20Age.Checked =	false;	// 20代
            cb30Age.Checked =	false;	// 30代
            cb50Age.Checked =	false;	// 50代
            cb60Age.Checked =	false;	// 60代以上
        }

        // 50代選択
        private void onAge50CheckedChanged(object sender, EventArgs e)
        {
            CheckBox check = (CheckBox)sender;

            if (!check.Checked)
                return;

            cb10Age.Checked =	false;	// 10代
            cb20Age.Checked =	false;	// 20代
            cb30Age.Checked =	false;	// 30代
            cb40Age.Checked =	false;	// 40代
            cb60Age.Checked =	false;	// 60代以上
        }

        // 60代以上
        private void onAge60CheckedChanged(object sender, EventArgs e)
        {
            CheckBox check = (CheckBox)sender;

            if (!check.Checked)
                return;

            cb10Age.Checked =	false;	// 10代
            cb20Age.Checked =	false;	// 20代
            cb30Age.Checked =	false;	// 30代
            cb40Age.Checked =	false;	// 40代
            cb50Age.Checked =	false;	// 50代
        }

        /// <summary>
        /// Disposes the designer component container when present, then the base control along with
        /// its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout from the resource file and wires the shared button handlers and the
        /// CheckedChanged handlers. lbValidationError is a direct child of this control, not of
        /// pnBody, so ShowValidationError can move pnBody below it. VisibleChanged is hooked to the
        /// clearing routine at the end.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources =
                new ComponentResourceManager(typeof(SettingsCancellationServices));
            btnBack = new Button();
            pnQuestion1 = new Panel();
            lbQuestion1_1 = new Label();
            cbBrokenAudio = new CheckBox();
            cbNoiseAudio = new CheckBox();
            cbDelayedAudio = new CheckBox();
            cbConfinedAudio = new CheckBox();
            cbSmallAudio = new CheckBox();
            lbQuestion1 = new Label();
            cbBasicFeeRequired = new CheckBox();
            cbBasicFeeExpensive = new CheckBox();
            cbCostExpensive = new CheckBox();
            cbOperationDifficult = new CheckBox();
            cbNotAlwaysUse = new CheckBox();
            cbDifficultRememberNumber = new CheckBox();
            cbPoorQuality = new CheckBox();
            cbNotWork = new CheckBox();
            cbEasierUsable = new CheckBox();
            cbEatBattery = new CheckBox();
            cbAnswer1Other = new CheckBox();
            pnQuestion2 = new Panel();
            lbQuestion2 = new Label();
            cbAnswer2Other = new CheckBox();
            cbLine = new CheckBox();
            cbKakao = new CheckBox();
            cbViber = new CheckBox();
            cbSkype = new CheckBox();
            pnBody = new CustomPanelList();
            pnQA = new Panel();
            btnCancelContract = new Button();
            lbDescription = new Label();
            pnQuestion5 = new Panel();
            lbAnswer5AgeTitle = new Label();
            lbAnswer5GenderTitle = new Label();
            pnGender = new Panel();
            cbFemale = new CheckBox();
            cbMale = new CheckBox();
            pnAge = new Panel();
            cb10Age = new CheckBox();
            cb20Age = new CheckBox();
            cb30Age = new CheckBox();
            cb40Age = new CheckBox();
            cb50Age = new CheckBox();
            cb60Age = new CheckBox();
            lbQuestion5 = new Label();
            pnQuestion3 = new Panel();
            lbQuestion3 = new Label();
            cbCampain = new CheckBox();
            cbCheapCost = new CheckBox();
            cbMonthlyCheap = new CheckBox();
            cbFree = new CheckBox();
            cbGoodQuality = new CheckBox();
            cbReliable = new CheckBox();
            cbUsable = new CheckBox();
            cbAnswer3Other = new CheckBox();
            pnQuestion4 = new Panel();
            lbQuestion4 = new Label();
            cbSearch = new CheckBox();
            cbBlockCall = new CheckBox();
            cbTransferCall = new CheckBox();
            cbUpdateTrainInfo = new CheckBox();
            cbCombiPayment = new CheckBox();
            cbAnswer4Other = new CheckBox();
            pnQuestion6 = new Panel();
            lbQuestion6 = new Label();
            tbAnswer6 = new LogArchive.PlaceholderTextBox();
            pnHeader = new Panel();
            lbTitle = new Label();
            lbValidationError = new Label();
            cbSMARTalk = new CheckBox();
            cbRAKUTENDENWA = new CheckBox();
            cbLaLaCall = new CheckBox();
            pnQuestion1.SuspendLayout();
            pnQuestion2.SuspendLayout();
            pnBody.SuspendLayout();
            pnQA.SuspendLayout();
            pnQuestion5.SuspendLayout();
            pnGender.SuspendLayout();
            pnAge.SuspendLayout();
            pnQuestion3.SuspendLayout();
            pnQuestion4.SuspendLayout();
            pnQuestion6.SuspendLayout();
            pnHeader.SuspendLayout();
            SuspendLayout();
            // 
            // btnBack
            // 
            btnBack.BackColor = Color.Transparent;
            btnBack.BackgroundImage = Resources.header_btn_common;
            resources.ApplyResources(btnBack, "btnBack");
            btnBack.FlatAppearance.BorderSize = 0;
            btnBack.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnBack.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnBack.ForeColor = Color.White;
            btnBack.Name = "btnBack";
            btnBack.TabStop = false;
            btnBack.UseVisualStyleBackColor = false;
            btnBack.Click += new EventHandler(toJosaBntClick);
            btnBack.Paint += new PaintEventHandler(toJosaButtonPaint);
            btnBack.MouseDown += new MouseEventHandler(toJosaBntMouseDown);
            btnBack.MouseUp += new MouseEventHandler(toJosaBntMouseUp);
            // 
            // pnQuestion1
            // 
            pnQuestion1.BackColor = Color.Transparent;
            resources.ApplyResources(pnQuestion1, "pnQuestion1");
            pnQuestion1.Controls.Add(lbQuestion1_1);
            pnQuestion1.Controls.Add(cbBrokenAudio);
            pnQuestion1.Controls.Add(cbNoiseAudio);
            pnQuestion1.Controls.Add(cbDelayedAudio);
            pnQuestion1.Controls.Add(cbConfinedAudio);
            pnQuestion1.Controls.Add(cbSmallAudio);
            pnQuestion1.Controls.Add(lbQuestion1);
            pnQuestion1.Controls.Add(cbBasicFeeRequired);
            pnQuestion1.Controls.Add(cbBasicFeeExpensive);
            pnQuestion1.Controls.Add(cbCostExpensive);
            pnQuestion1.Controls.Add(cbOperationDifficult);
            pnQuestion1.Controls.Add(cbNotAlwaysUse);
            pnQuestion1.Controls.Add(cbDifficultRememberNumber);
            pnQuestion1.Controls.Add(cbPoorQuality);
            pnQuestion1.Controls.Add(cbNotWork);
            pnQuestion1.Controls.Add(cbEasierUsable);
            pnQuestion1.Controls.Add(cbEatBattery);
            pnQuestion1.Controls.Add(cbAnswer1Other);
            pnQuestion1.Name = "pnQuestion1";
            // 
            // lbQuestion1_1
            // 
            resources.ApplyResources(lbQuestion1_1, "lbQuestion1_1");
            lbQuestion1_1.Name = "lbQuestion1_1";
            // 
            // cbBrokenAudio
            // 
            resources.ApplyResources(cbBrokenAudio, "cbBrokenAudio");
            cbBrokenAudio.Name = "cbBrokenAudio";
            cbBrokenAudio.UseVisualStyleBackColor = true;
            // 
            // cbNoiseAudio
            // 
            resources.ApplyResources(cbNoiseAudio, "cbNoiseAudio");
            cbNoiseAudio.Name = "cbNoiseAudio";
            cbNoiseAudio.UseVisualStyleBackColor = true;
            // 
            // cbDelayedAudio
            // 
            resources.ApplyResources(cbDelayedAudio, "cbDelayedAudio");
            cbDelayedAudio.Name = "cbDelayedAudio";
            cbDelayedAudio.UseVisualStyleBackColor = true;
            // 
            // cbConfinedAudio
            // 
            resources.ApplyResources(cbConfinedAudio, "cbConfinedAudio");
            cbConfinedAudio.Name = "cbConfinedAudio";
            cbConfinedAudio.UseVisualStyleBackColor = true;
            // 
            // cbSmallAudio
            // 
            resources.ApplyResources(cbSmallAudio, "cbSmallAudio");
            cbSmallAudio.Name = "cbSmallAudio";
            cbSmallAudio.UseVisualStyleBackColor = true;
            // 
            // lbQuestion1
            // 
            resources.ApplyResources(lbQuestion1, "lbQuestion1");
            lbQuestion1.Name = "lbQuestion1";
            // 
            // cbBasicFeeRequired
            // 
            resources.ApplyResources(cbBasicFeeRequired, "cbBasicFeeRequired");
            cbBasicFeeRequired.Name = "cbBasicFeeRequired";
            cbBasicFeeRequired.UseVisualStyleBackColor = true;
            // 
            // cbBasicFeeExpensive
            // 
            resources.ApplyResources(cbBasicFeeExpensive, "cbBasicFeeExpensive");
            cbBasicFeeExpensive.Name = "cbBasicFeeExpensive";
            cbBasicFeeExpensive.UseVisualStyleBackColor = true;
            // 
            // cbCostExpensive
            // 
            resources.ApplyResources(cbCostExpensive, "cbCostExpensive");
            cbCostExpensive.Name = "cbCostExpensive";
            cbCostExpensive.UseVisualStyleBackColor = true;
            // 
            // cbOperationDifficult
            // 
            resources.ApplyResources(cbOperationDifficult, "cbOperationDifficult");
            cbOperationDifficult.Name = "cbOperationDifficult";
            cbOperationDifficult.UseVisualStyleBackColor = true;
            // 
            // cbNotAlwaysUse
            // 
            resources.ApplyResources(cbNotAlwaysUse, "cbNotAlwaysUse");
            cbNotAlwaysUse.Name = "cbNotAlwaysUse";
            cbNotAlwaysUse.UseVisualStyleBackColor = true;
            // 
            // cbDifficultRememberNumber
            // 
            resources.ApplyResources(cbDifficultRememberNumber, "cbDifficultRememberNumber");
            cbDifficultRememberNumber.Name = "cbDifficultRememberNumber";
            cbDifficultRememberNumber.UseVisualStyleBackColor = true;
            // 
            // cbPoorQuality
            // 
            resources.ApplyResources(cbPoorQuality, "cbPoorQuality");
            cbPoorQuality.Name = "cbPoorQuality";
            cbPoorQuality.UseVisualStyleBackColor = true;
            // 
            // cbNotWork
            // 
            resources.ApplyResources(cbNotWork, "cbNotWork");
            cbNotWork.Name = "cbNotWork";
            cbNotWork.UseVisualStyleBackColor = true;
            // 
            // cbEasierUsable
            // 
            resources.ApplyResources(cbEasierUsable, "cbEasierUsable");
            cbEasierUsable.Name = "cbEasierUsable";
            cbEasierUsable.UseVisualStyleBackColor = true;
            // 
            // cbEatBattery
            // 
            resources.ApplyResources(cbEatBattery, "cbEatBattery");
            cbEatBattery.Name = "cbEatBattery";
            cbEatBattery.UseVisualStyleBackColor = true;
            // 
            // cbAnswer1Other
            // 
            resources.ApplyResources(cbAnswer1Other, "cbAnswer1Other");
            cbAnswer1Other.Name = "cbAnswer1Other";
            cbAnswer1Other.UseVisualStyleBackColor = true;
            // 
            // pnQuestion2
            // 
            pnQuestion2.BackColor = Color.Transparent;
            pnQuestion2.Controls.Add(lbQuestion2);
            pnQuestion2.Controls.Add(cbAnswer2Other);
            pnQuestion2.Controls.Add(cbLaLaCall);
            pnQuestion2.Controls.Add(cbRAKUTENDENWA);
            pnQuestion2.Controls.Add(cbSMARTalk);
            pnQuestion2.Controls.Add(cbLine);
            pnQuestion2.Controls.Add(cbKakao);
            pnQuestion2.Controls.Add(cbViber);
            pnQuestion2.Controls.Add(cbSkype);
            resources.ApplyResources(pnQuestion2, "pnQuestion2");
            pnQuestion2.Name = "pnQuestion2";
            // 
            // lbQuestion2
            // 
            resources.ApplyResources(lbQuestion2, "lbQuestion2");
            lbQuestion2.Name = "lbQuestion2";
            // 
            // cbAnswer2Other
            // 
            resources.ApplyResources(cbAnswer2Other, "cbAnswer2Other");
            cbAnswer2Other.Name = "cbAnswer2Other";
            cbAnswer2Other.UseVisualStyleBackColor = true;
            // 
            // cbLine
            // 
            resources.ApplyResources(cbLine, "cbLine");
            cbLine.Name = "cbLine";
            cbLine.UseVisualStyleBackColor = true;
            // 
            // cbKakao
            // 
            resources.ApplyResources(cbKakao, "cbKakao");
            cbKakao.Name = "cbKakao";
            cbKakao.UseVisualStyleBackColor = true;
            // 
            // cbViber
            // 
            resources.ApplyResources(cbViber, "cbViber");
            cbViber.Name = "cbViber";
            cbViber.UseVisualStyleBackColor = true;
            // 
            // cbSkype
            // 
            resources.ApplyResources(cbSkype, "cbSkype");
            cbSkype.Name = "cbSkype";
            cbSkype.UseVisualStyleBackColor = true;
            // 
            // pnBody
            // 
            resources.ApplyResources(pnBody, "pnBody");
            pnBody.BackgroundImage = Resources.app_bacground_blue;
            pnBody.Controls.Add(pnQA);
            pnBody.Name = "pnBody";
            // 
            // pnQA
            // 
            pnQA.BackgroundImage = Resources.app_bacground_blue;
            resources.ApplyResources(pnQA, "pnQA");
            pnQA.Controls.Add(btnCancelContract);
            pnQA.Controls.Add(lbDescription);
            pnQA.Controls.Add(pnQuestion5);
            pnQA.Controls.Add(pnQuestion1);
            pnQA.Controls.Add(pnQuestion2);
            pnQA.Controls.Add(pnQuestion3);
            pnQA.Controls.Add(pnQuestion4);
            pnQA.Controls.Add(pnQuestion6);
            pnQA.Name = "pnQA";
            // 
            // btnCancelContract
            // 
            btnCancelContract.BackColor = Color.Transparent;
            btnCancelContract.BackgroundImage = Resources.settings_btn_menu_2;
            resources.ApplyResources(btnCancelContract, "btnCancelContract");
            btnCancelContract.FlatAppearance.BorderSize = 0;
            btnCancelContract.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnCancelContract.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnCancelContract.ForeColor = Color.White;
            btnCancelContract.Name = "btnCancelContract";
            btnCancelContract.TabStop = false;
            btnCancelContract.UseVisualStyleBackColor = false;
            btnCancelContract.Click += new EventHandler(toJosaBntClick);
            btnCancelContract.Paint += new PaintEventHandler(toJosaButtonPaint);
            btnCancelContract.MouseDown += new MouseEventHandler(toJosaBntMouseDown);
            btnCancelContract.MouseUp += new MouseEventHandler(toJosaBntMouseUp);
            // 
            // lbDescription
            // 
            lbDescription.BackColor = Color.Transparent;
            resources.ApplyResources(lbDescription, "lbDescription");
            lbDescription.Name = "lbDescription";
            // 
            // pnQuestion5
            // 
            pnQuestion5.BackColor = Color.Transparent;
            resources.ApplyResources(pnQuestion5, "pnQuestion5");
            pnQuestion5.Controls.Add(lbAnswer5AgeTitle);
            pnQuestion5.Controls.Add(lbAnswer5GenderTitle);
            pnQuestion5.Controls.Add(pnGender);
            pnQuestion5.Controls.Add(pnAge);
            pnQuestion5.Controls.Add(lbQuestion5);
            pnQuestion5.Name = "pnQuestion5";
            pnQuestion5.Paint += new PaintEventHandler(toJosaPanelPaint);
            // 
            // lbAnswer5AgeTitle
            // 
            resources.ApplyResources(lbAnswer5AgeTitle, "lbAnswer5AgeTitle");
            lbAnswer5AgeTitle.BackColor = Color.Transparent;
            lbAnswer5AgeTitle.Name = "lbAnswer5AgeTitle";
            // 
            // lbAnswer5GenderTitle
            // 
            resources.ApplyResources(lbAnswer5GenderTitle, "lbAnswer5GenderTitle");
            lbAnswer5GenderTitle.BackColor = Color.Transparent;
            lbAnswer5GenderTitle.Name = "lbAnswer5GenderTitle";
            // 
            // pnGender
            // 
            pnGender.BackColor = Color.Transparent;
            pnGender.Controls.Add(cbFemale);
            pnGender.Controls.Add(cbMale);
            resources.ApplyResources(pnGender, "pnGender");
            pnGender.Name = "pnGender";
            // 
            // cbFemale
            // 
            resources.ApplyResources(cbFemale, "cbFemale");
            cbFemale.Name = "cbFemale";
            cbFemale.UseVisualStyleBackColor = true;
            cbFemale.CheckedChanged += new EventHandler(onFemaleCheckedChanged);
            // 
            // cbMale
            // 
            resources.ApplyResources(cbMale, "cbMale");
            cbMale.Name = "cbMale";
            cbMale.UseVisualStyleBackColor = false;
            cbMale.CheckedChanged += new EventHandler(onMaleCheckedChanged);
            // 
            // pnAge
            // 
            pnAge.BackColor = Color.Transparent;
            pnAge.Controls.Add(cb10Age);
            pnAge.Controls.Add(cb20Age);
            pnAge.Controls.Add(cb30Age);
            pnAge.Controls.Add(cb40Age);
            pnAge.Controls.Add(cb50Age);
            pnAge.Controls.Add(cb60Age);
            resources.ApplyResources(pnAge, "pnAge");
            pnAge.Name = "pnAge";
            // 
            // cb10Age
            // 
            resources.ApplyResources(cb10Age, "cb10Age");
            cb10Age.Name = "cb10Age";
            cb10Age.UseVisualStyleBackColor = false;
            cb10Age.CheckedChanged += new EventHandler(onAge10CheckedChanged);
            // 
            // cb20Age
            // 
            resources.ApplyResources(cb20Age, "cb20Age");
            cb20Age.Name = "cb20Age";
            cb20Age.UseVisualStyleBackColor = true;
            cb20Age.CheckedChanged += new EventHandler(onAge20CheckedChanged);
            // 
            // cb30Age
            // 
            resources.ApplyResources(cb30Age, "cb30Age");
            cb30Age.Name = "cb30Age";
            cb30Age.UseVisualStyleBackColor = true;
            cb30Age.CheckedChanged += new EventHandler(onAge30CheckedChanged);
            // 
            // cb40Age
            // 
            resources.ApplyResources(cb40Age, "cb40Age");
            cb40Age.Name = "cb40Age";
            cb40Age.UseVisualStyleBackColor = true;
            cb40Age.CheckedChanged += new EventHandler(onAge40CheckedChanged);
            // 
            // cb50Age
            // 
            resources.ApplyResources(cb50Age, "cb50Age");
            cb50Age.Name = "cb50Age";
            cb50Age.UseVisualStyleBackColor = true;
            cb50Age.CheckedChanged += new EventHandler(onAge50CheckedChanged);
            // 
            // cb60Age
            // 
            resources.ApplyResources(cb60Age, "cb60Age");
            cb60Age.Name = "cb60Age";
            cb60Age.UseVisualStyleBackColor = true;
            cb60Age.CheckedChanged += new EventHandler(onAge60CheckedChanged);
            // 
            // lbQuestion5
            // 
            resources.ApplyResources(lbQuestion5, "lbQuestion5");
            lbQuestion5.BackColor = Color.Transparent;
            lbQuestion5.Name = "lbQuestion5";
            // 
            // pnQuestion3
            // 
            pnQuestion3.BackColor = Color.Transparent;
            pnQuestion3.Controls.Add(lbQuestion3);
            pnQuestion3.Controls.Add(cbCampain);
            pnQuestion3.Controls.Add(cbCheapCost);
            pnQuestion3.Controls.Add(cbMonthlyCheap);
            pnQuestion3.Controls.Add(cbFree);
            pnQuestion3.Controls.Add(cbGoodQuality);
            pnQuestion3.Controls.Add(cbReliable);
            pnQuestion3.Controls.Add(cbUsable);
            pnQuestion3.Controls.Add(cbAnswer3Other);
            resources.ApplyResources(pnQuestion3, "pnQuestion3");
            pnQuestion3.Name = "pnQuestion3";
            // 
            // lbQuestion3
            // 
            resources.ApplyResources(lbQuestion3, "lbQuestion3");
            lbQuestion3.Name = "lbQuestion3";
            // 
            // cbCampain
            // 
            resources.ApplyResources(cbCampain, "cbCampain");
            cbCampain.Name = "cbCampain";
            cbCampain.UseVisualStyleBackColor = true;
            // 
            // cbCheapCost
            // 
            resources.ApplyResources(cbCheapCost, "cbCheapCost");
            cbCheapCost.Name = "cbCheapCost";
            cbCheapCost.UseVisualStyleBackColor = true;
            // 
            // cbMonthlyCheap
            // 
            resources.ApplyResources(cbMonthlyCheap, "cbMonthlyCheap");
            cbMonthlyCheap.Name = "cbMonthlyCheap";
            cbMonthlyCheap.UseVisualStyleBackColor = true;
            // 
            // cbFree
            // 
            resources.ApplyResources(cbFree, "cbFree");
            cbFree.Name = "cbFree";
            cbFree.UseVisualStyleBackColor = true;
            // 
            // cbGoodQuality
            // 
            resources.ApplyResources(cbGoodQuality, "cbGoodQuality");
            cbGoodQuality.Name = "cbGoodQuality";
            cbGoodQuality.UseVisualStyleBackColor = true;
            // 
            // cbReliable
            // 
            resources.ApplyResources(cbReliable, "cbReliable");
            cbReliable.Name = "cbReliable";
            cbReliable.UseVisualStyleBackColor = true;
            // 
            // cbUsable
            // 
            resources.ApplyResources(cbUsable, "cbUsable");
            cbUsable.Name = "cbUsable";
            cbUsable.UseVisualStyleBackColor = true;
            // 
            // cbAnswer3Other
            // 
            resources.ApplyResources(cbAnswer3Other, "cbAnswer3Other");
            cbAnswer3Other.Name = "cbAnswer3Other";
            cbAnswer3Other.UseVisualStyleBackColor = true;
            // 
            // pnQuestion4
            // 
            pnQuestion4.BackColor = Color.Transparent;
            pnQuestion4.Controls.Add(lbQuestion4);
            pnQuestion4.Controls.Add(cbSearch);
            pnQuestion4.Controls.Add(cbBlockCall);
            pnQuestion4.Controls.Add(cbTransferCall);
            pnQuestion4.Controls.Add(cbUpdateTrainInfo);
            pnQuestion4.Controls.Add(cbCombiPayment);
            pnQuestion4.Controls.Add(cbAnswer4Other);
            resources.ApplyResources(pnQuestion4, "pnQuestion4");
            pnQuestion4.Name = "pnQuestion4";
            // 
            // lbQuestion4
            // 
            resources.ApplyResources(lbQuestion4, "lbQuestion4");
            lbQuestion4.Name = "lbQuestion4";
            // 
            // cbSearch
            // 
            resources.ApplyResources(cbSearch, "cbSearch");
            cbSearch.Name = "cbSearch";
            cbSearch.UseVisualStyleBackColor = true;
            // 
            // cbBlockCall
            // 
            resources.ApplyResources(cbBlockCall, "cbBlockCall");
            cbBlockCall.Name = "cbBlockCall";
            cbBlockCall.UseVisualStyleBackColor = true;
            // 
            // cbTransferCall
            // 
            resources.ApplyResources(cbTransferCall, "cbTransferCall");
            cbTransferCall.Name = "cbTransferCall";
            cbTransferCall.UseVisualStyleBackColor = true;
            // 
            // cbUpdateTrainInfo
            // 
            resources.ApplyResources(cbUpdateTrainInfo, "cbUpdateTrainInfo");
            cbUpdateTrainInfo.Name = "cbUpdateTrainInfo";
            cbUpdateTrainInfo.UseVisualStyleBackColor = true;
            // 
            // cbCombiPayment
            // 
            resources.ApplyResources(cbCombiPayment, "cbCombiPayment");
            cbCombiPayment.Name = "cbCombiPayment";
            cbCombiPayment.UseVisualStyleBackColor = true;
            // 
            // cbAnswer4Other
            // 
            resources.ApplyResources(cbAnswer4Other, "cbAnswer4Other");
            cbAnswer4Other.Name = "cbAnswer4Other";
            cbAnswer4Other.UseVisualStyleBackColor = true;
            // 
            // pnQuestion6
            // 
            pnQuestion6.BackColor = Color.Transparent;
            pnQuestion6.Controls.Add(lbQuestion6);
            pnQuestion6.Controls.Add(tbAnswer6);
            resources.ApplyResources(pnQuestion6, "pnQuestion6");
            pnQuestion6.Name = "pnQuestion6";
            // 
            // lbQuestion6
            // 
            resources.ApplyResources(lbQuestion6, "lbQuestion6");
            lbQuestion6.Name = "lbQuestion6";
            // 
            // tbAnswer6
            // 
            resources.ApplyResources(tbAnswer6, "tbAnswer6");
            tbAnswer6.ForeColor = Color.Black;
            tbAnswer6.Name = "tbAnswer6";
            // 
            // pnHeader
            // 
            pnHeader.BackgroundImage = Resources.header_background;
            resources.ApplyResources(pnHeader, "pnHeader");
            pnHeader.Controls.Add(btnBack);
            pnHeader.Controls.Add(lbTitle);
            pnHeader.Name = "pnHeader";
            // 
            // lbTitle
            // 
            resources.ApplyResources(lbTitle, "lbTitle");
            lbTitle.BackColor = Color.Transparent;
            lbTitle.ForeColor = Color.White;
            lbTitle.Name = "lbTitle";
            // 
            // lbValidationError
            // 
            resources.ApplyResources(lbValidationError, "lbValidationError");
            lbValidationError.ForeColor = Color.Red;
            lbValidationError.Name = "lbValidationError";
            // 
            // cbSMARTalk
            // 
            resources.ApplyResources(cbSMARTalk, "cbSMARTalk");
            cbSMARTalk.Name = "cbSMARTalk";
            cbSMARTalk.UseVisualStyleBackColor = true;
            // 
            // cbRAKUTENDENWA
            // 
            resources.ApplyResources(cbRAKUTENDENWA, "cbRAKUTENDENWA");
            cbRAKUTENDENWA.Name = "cbRAKUTENDENWA";
            cbRAKUTENDENWA.UseVisualStyleBackColor = true;
            // 
            // cbLaLaCall
            // 
            resources.ApplyResources(cbLaLaCall, "cbLaLaCall");
            cbLaLaCall.Name = "cbLaLaCall";
            cbLaLaCall.UseVisualStyleBackColor = true;
            // 
            // SettingsCancellationServices
            // 
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(pnBody);
            Controls.Add(pnHeader);
            Controls.Add(lbValidationError);
            Name = "SettingsCancellationServices";
            resources.ApplyResources(this, "$this");
            VisibleChanged += new EventHandler(ShowCancellationServiceTimeStamp);
            pnQuestion1.ResumeLayout(false);
            pnQuestion1.PerformLayout();
            pnQuestion2.ResumeLayout(false);
            pnQuestion2.PerformLayout();
            pnBody.ResumeLayout(false);
            pnQA.ResumeLayout(false);
            pnQuestion5.ResumeLayout(false);
            pnQuestion5.PerformLayout();
            pnGender.ResumeLayout(false);
            pnAge.ResumeLayout(false);
            pnQuestion3.ResumeLayout(false);
            pnQuestion3.PerformLayout();
            pnQuestion4.ResumeLayout(false);
            pnQuestion4.PerformLayout();
            pnQuestion6.ResumeLayout(false);
            pnQuestion6.PerformLayout();
            pnHeader.ResumeLayout(false);
            pnHeader.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private IContainer components = null;
        private Button btnBack;
        private Panel pnHeader;
        /// <summary>
        /// Scrolling body panel holding pnQA. ShowValidationError and validateInputDataReset move
        /// and resize it, and the clearing routine resets its vertical scroll.
        /// </summary>
        private CustomPanelList pnBody;
        private Panel pnQA;
        private Panel pnQuestion2;
        private Panel pnQuestion3;
        private Panel pnQuestion1;
        private Panel pnQuestion4;
        private Panel pnQuestion6;
        private Panel pnQuestion5;
        private Label lbQuestion1;
        private Label lbQuestion2;
        private Label lbQuestion3;
        private Label lbQuestion4;
        private Label lbQuestion5;
        private Label lbQuestion6;
        private Label lbTitle;
        /// <summary>
        /// Placeholder text box whose Text is the raw free-text answer read by
        /// ValidationInputFreeComment.
        /// </summary>
        private LogArchive.PlaceholderTextBox tbAnswer6;
        private CheckBox cbBasicFeeRequired;
        private CheckBox cbBasicFeeExpensive;
        private CheckBox cbCostExpensive;
        private CheckBox cbOperationDifficult;
        private CheckBox cbNotAlwaysUse;
        private CheckBox cbDifficultRememberNumber;
        private CheckBox cbPoorQuality;
        private CheckBox cbNotWork;
        private CheckBox cbEasierUsable;
        private CheckBox cbEatBattery;
        private CheckBox cbAnswer1Other;
        private CheckBox cbBrokenAudio;
        private CheckBox cbNoiseAudio;
        private CheckBox cbDelayedAudio;
        private CheckBox cbConfinedAudio;
        private CheckBox cbSmallAudio;
        private CheckBox cbAnswer2Other;
        private CheckBox cbLine;
        private CheckBox cbKakao;
        private CheckBox cbViber;
        private CheckBox cbSkype;
        private CheckBox cbAnswer3Other;
        private CheckBox cbCampain;
        private CheckBox cbCheapCost;
        private CheckBox cbMonthlyCheap;
        private CheckBox cbFree;
        private CheckBox cbGoodQuality;
        private CheckBox cbReliable;
        private CheckBox cbUsable;
        private CheckBox cbAnswer4Other;
        private CheckBox cbSearch;
        private CheckBox cbBlockCall;
        private CheckBox cbTransferCall;
        private CheckBox cbUpdateTrainInfo;
        private CheckBox cbCombiPayment;
        private Button btnCancelContract;
        /// <summary>
        /// Error banner placed above pnBody. Its Visible flag records whether pnBody is currently
        /// shifted down.
        /// </summary>
        private Label lbValidationError;
        private CheckBox cbMale;
        private CheckBox cb10Age;
        private CheckBox cb20Age;
        private CheckBox cb30Age;
        private CheckBox cb40Age;
        private CheckBox cb50Age;
        private CheckBox cb60Age;
        private Label lbQuestion1_1;
        private Label lbDescription;
        private CheckBox cbSMARTalk;
        private Label lbAnswer5GenderTitle;
        private Panel pnGender;
        private Panel pnAge;
        private Label lbAnswer5AgeTitle;
        private CheckBox cbFemale;
        private CheckBox cbRAKUTENDENWA;
        private CheckBox cbLaLaCall;
    }
}
