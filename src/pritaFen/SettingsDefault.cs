/*
 * Collects a telephone number and password, checks them locally, and sends them to the onsite
 * controller. The server's response code decides what follows: the caution panel, a
 * not-recommended-terminal panel, an inline validation error or hiding this control. The caution
 * panel is created once in the constructor and toggled by showDefault and showCaution. Its
 * completion flows back through OnInitializeFinishedAction or OnMoveToSettings to the delegates
 * the owner supplied. Two static fields can pre-fill the text boxes; they are copied in on each
 * visibility change and cleared on the next button click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace pritaFen
{
	public partial class SettingsDefault : UserControl
	{
		/// <summary>
		/// Static, so a value set through setTextBox on one instance is seen by every instance;
		/// both empty means no pre-fill.
		/// </summary>
		private static string mTelephone = "";
		private static string mPasscode = "";
		public delegate void OnInitializeFinishedDelegate(bool bSuccess);
		OnInitializeFinishedDelegate m_InitializeFinishedDelegate;
		public delegate void OnMoveToSettingsDelegate();
		OnMoveToSettingsDelegate m_MoveToSettingsDelegate;

		SettingsDefaultCaution m_SettingsDefaultCaution;
		/// <summary>
		/// Response that moveToCaution reads userAppState from, so it must be assigned before that
		/// call.
		/// </summary>
		OnsiteKasukonMessageParser.DisplayInitializeFormResponse m_share = null;

		public SettingsDefault(OnInitializeFinishedDelegate onInitializeFinishedDelegate, OnMoveToSettingsDelegate onMoveToSettingsDelegate)
		{
			InitializeComponent();
			m_InitializeFinishedDelegate = onInitializeFinishedDelegate;
			m_MoveToSettingsDelegate = onMoveToSettingsDelegate;


			// Added last and brought to front so that, when shown, it covers the input fields;
			// showDefault hides it straight away.
			m_SettingsDefaultCaution = new SettingsDefaultCaution();
			this.Controls.Add(m_SettingsDefaultCaution);
			m_SettingsDefaultCaution.BringToFront();

			showDefault();
		}

		public void showDefault()
		{
			m_SettingsDefaultCaution.Hide();
		}

		public void showCaution()
		{
			m_SettingsDefaultCaution.Show();
			// Stays true until OnInitializeFinishedAction or OnMoveToSettings clears it.
			MainForm.bControlLogin = true;
		}

		public void moveToCaution()
		{
			showCaution();

			m_SettingsDefaultCaution.SetUserPassword(tbTelNumber.Text, tbPassword.Text, Convert.ToInt32(m_share.userAppState), OnInitializeFinishedAction, OnMoveToSettings);
		}

		private void OnMoveToSettings()
		{
			this.Hide();

			if (m_MoveToSettingsDelegate != null)
			{
				m_MoveToSettingsDelegate();
			}

			MainForm.bControlLogin = false;
		}

		private void btnClick(object sender, EventArgs e)
		{
			String buttonName = ((Button)sender).Name;

			// Any button press discards the pre-fill values, so later visibility changes leave the
			// boxes empty.
			if ((mTelephone != "") || (mPasscode != ""))
			{
				mTelephone = "";
				mPasscode = "";
			}

			if (buttonName == "btnSettings")
			{
				HideAllValidationError();

				enableSettingMenu();

				// The Parent cast requires a Settings; the registry sub-index is reset to 0 after
				// returning there.
				showDefault();
				((Settings)Parent).showSettings();
				SettingsRegistry.setSubIndex(0);
			}
			else if (buttonName == "btnSettingStart")
			{
				HideAllValidationError();

				if (ValidateAllInput() != 0)
				{
					return;
				}

				HideAllValidationError();

				// Buttons stay disabled until ResultIF3_1 re-enables them as its first step,
				// whatever the outcome.
				disableSettingMenu();

				OnsiteKasukonMessageParser.DisplayInitializeFormRequest request =
					new OnsiteKasukonMessageParser.DisplayInitializeFormRequest();
				request.no050 = tbTelNumber.Text;
				request.pw050 = tbPassword.Text;

				OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default).DisplayInitializeForm(
					request, ResultIF3_1);
			}
			else if (buttonName == "btnForgotPassword")
			{
				// A new panel is stacked on this control on every click. It reports back through
				// ForgotPassword, which hides this control, or through OnMoveToSettings.
				SettingsIssueTemporaryPassword panel = new SettingsIssueTemporaryPassword(
					OnsiteKasukonMessageParser.OriginalScreen.OriginalScreenInitialize,
					ForgotPassword,
					OnMoveToSettings);
				this.Controls.Add(panel);
				panel.Show();
				panel.BringToFront();
			}
		}

		private void ForgotPassword()
		{
			this.Hide();
		}


		/// <summary>
		/// used in ResultIF3_1() method
		/// </summary>
		private bool IsLoginErrorResCode(string resCd)
		{
			switch (resCd)
			{
				case "E1012":
				case "E1013":
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// used in ResultIF3_1() method
		/// </summary>
		private bool IsValidationErrorResCode(string resCd)
		{
			switch (resCd)
			{
				// バリデーションエラー(伝文) → TEL番号NG(長さ不正)表示
				case "E1021":
				// バリデーションエラー(伝文) → TEL番号NG(文字コード(形式)不正)表示
				case "E1022":
				// バリデーションエラー(伝文) → TEL番号NG(値の範囲外)表示
				case "E1023":
					lbTelNumberField.ForeColor = Color.Red;
					return true;
				// バリデーションエラー(伝文) → パスワードNG(長さ不正)表示
				case "E1031":
				// バリデーションエラー(伝文) → パスワードNG(文字コード(形式)不正)表示
				case "E1032":
				// バリデーションエラー(伝文) → パスワードNG(値の範囲外)表示
				case "E1033":
					lbPasswordField.ForeColor = Color.Red;
					return true;
				default:
					return false;
			}
		} 

		#region IF3_1 Process

		private void ResultIF3_1(OnsiteKasukonMessageParser.DisplayInitializeFormResponse response)
		{
			MethodInvoker methodInvoker = null;

			enableSettingMenu();

			// A transport failure returns with the buttons re-enabled but no message or panel from
			// this method.
			if (response.nHTTTErrorCode != 0)
			{
				return;
			}

			// Any code other than the two success codes ends in this block.
			// IsValidationErrorResCode recolors a label, so it runs on the UI thread through
			// Invoke. Its message key is built from the code, so E1031 gives
			// VALIDATION_ERROR_E1031_IF3_1. Common onsite codes and E1012 or E1013 then hide the
			// whole control.
			if (response.resCd != OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS
				&& response.resCd != OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS_NOT_RECOMMENDED_TERMINAL)
			{
				// バリデーションエラー(伝文)の場合
				// 対象項目に、赤文字を表示
				if ((bool)this.Invoke((Func<bool>)(() => IsValidationErrorResCode(response.resCd))))
				{
					methodInvoker = () =>
					{
						string key = "VALIDATION_ERROR_" + response.resCd + "_IF3_1";
						string errorMessage = LogArchive.Localizer.getString(key);
						ShowValidationError(errorMessage, true);
					};
					this.Invoke(methodInvoker);
				}

				if (OnsiteKasukonErrorMessage.IsCommonOnsiteResponseCode(response.resCd) 
					|| IsLoginErrorResCode(response.resCd))
				{
					methodInvoker = () =>
					{
						this.Hide();
					};
					this.Invoke(methodInvoker);
				}
				return;
			}

			// The success handling is queued with BeginInvoke inside this block, which runs when
			// the callback arrives on a thread other than the UI thread.
			if (InvokeRequired)
			{
				methodInvoker = () =>
				{
					HideAllValidationError();

					if (response.resCd == OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS)
					{
						m_share = response;
						moveToCaution();
					}
					else if (response.resCd == OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS_NOT_RECOMMENDED_TERMINAL)
					{
						m_share = response;

						// The not-recommended-terminal code overlays a new SettingsDefaultOutside
						// panel instead of showing the caution panel.
						SettingsDefaultOutside panel = new SettingsDefaultOutside();
						this.Controls.Add(panel);
						panel.Show();
						panel.BringToFront();
					}
				};
				this.BeginInvoke(methodInvoker);
			}
		}

		private void OnInitializeFinishedAction(bool bSuccess)
		{
			this.Hide();
			if (m_InitializeFinishedDelegate != null)
			{
				m_InitializeFinishedDelegate(bSuccess);
			}
			// Clears the login flag that showCaution set, after the owner's delegate has run.
			MainForm.bControlLogin = false;
		}

		#endregion

		private void btn_MouseDown_Handler(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
			{
				return;
			}

			Button b = (Button)sender;
			// The pressed image is chosen by button Name; any other name, here btnSettings, gets
			// the common header image.
			switch (b.Name)
			{
				case "btnForgotPassword":
					b.BackgroundImage = Properties.Resources.startup_btn_orange_on;
					break;
				case "btnSettingStart":
					b.BackgroundImage = Properties.Resources.startup_btn_green_on;
					break;
				default:
					b.BackgroundImage = Properties.Resources.header_btn_common_on;
					break;
			}
		}

		private void btn_MouseUp_Handler(object sender, MouseEventArgs e)
		{
			Button b = (Button)sender;
			switch (b.Name)
			{
				case "btnForgotPassword":
					b.BackgroundImage = Properties.Resources.startup_btn_orange;
					break;
				case "btnSettingStart":
					b.BackgroundImage = Properties.Resources.startup_btn_green;
					break;
				default:
					b.BackgroundImage = Properties.Resources.header_btn_common;
					break;
			}
		}

		private void btn_Paint_Handler(object sender, PaintEventArgs e)
		{
			Button b = (Button)sender;

			// Draws the current background stretched over the client area, so the image set by the
			// mouse handlers appears on the next repaint. The text is then drawn centered in a
			// 14-pixel font in the button's ForeColor.
			e.Graphics.DrawImage(b.BackgroundImage, b.ClientRectangle);

			StringFormat stringFormat = new StringFormat();
			stringFormat.Alignment = StringAlignment.Center;
			stringFormat.LineAlignment = StringAlignment.Center;
			Brush brush = new SolidBrush(b.ForeColor);
			Font mincho14pixcel = new System.Drawing.Font("MS UI Gothic", 14f, GraphicsUnit.Pixel);
			e.Graphics.DrawString(b.Text, mincho14pixcel, brush, (RectangleF)b.ClientRectangle, stringFormat);
			brush.Dispose();
		}

		#region 他クラスからの呼び出し用メソッド
		public delegate void setTextBoxDelegate(string i_tel, string i_pw);

		public void setTextBox(string i_tel, string i_pw)
		{
			//別スレッドからの場合はInvokeを行います
			if (this.InvokeRequired)
			{
				// From a worker thread the call re-enters itself on the UI thread through a
				// blocking Invoke. The values reach the text boxes only on the next
				// VisibleChanged.
				setTextBoxDelegate setTextDelegate = new setTextBoxDelegate(setTextBox);
				this.Invoke(setTextDelegate, new object[] { i_tel, i_pw });
			}
			else
			{
				mTelephone = i_tel;
				mPasscode = i_pw;
			}
		}

		private void ShowValidationError(string message, bool addPrefix = true)
		{
			// An empty or null message clears the text but leaves the label's visibility and the
			// layout unchanged.
			lbValidationError.Text = "";
			if (string.IsNullOrEmpty(message))
			{
				return;
			}
			if (addPrefix)
			{
				lbValidationError.Text = LogArchive.Localizer.getString("VALIDATION_ERROR_PREFIX") + Environment.NewLine + message;
			}
			else
			{
				lbValidationError.Text = message;
			}
			// Only the first show moves controls: the label takes pnContent's old position and
			// pnContent moves down by the label height. For example, pnContent at (0,60) with a
			// 40-pixel label moves to (0,100). HideAllValidationError moves it back to the label's
			// position, and both Visible guards keep the shift from being applied twice.
			if (!lbValidationError.Visible)
			{
				lbValidationError.Visible = true;
				lbValidationError.Location = new Point(pnContent.Location.X, pnContent.Location.Y);
				pnContent.Location = new Point(pnContent.Location.X, pnContent.Location.Y + lbValidationError.Size.Height);
			}
		}

		private void HideAllValidationError()
		{
			if (lbValidationError.Visible)
			{
				lbValidationError.Visible = false;
				pnContent.Location = new Point(lbValidationError.Location.X, lbValidationError.Location.Y);
			}
			lbTelNumberField.ForeColor = SystemColors.ControlText;
			lbPasswordField.ForeColor = SystemColors.ControlText;
		}
		#endregion

		#region InputValidator

		// すべての入力項目のチェック処理を実行
		private int ValidateAllInput()
		{
			// Both checks always run, so every failing field label turns red. After the first
			// failure checkMessage is false, so when both fail only the telephone message is
			// shown. Returns 0 when valid, -1 otherwise.
			bool checkMessage = true;
			if (IsInputTelephone(checkMessage) != 0)
			{
				checkMessage = false;
			}
			if (IsInputPasscode(lbPasswordField, tbPassword, checkMessage) != 0)
			{
				checkMessage = false;
			}
			return checkMessage ? 0 : -1;
		}


		//Telephone
		private int IsInputTelephone(bool checkMessage = true)
		{
			// Checks run in order: empty, then digits and prefix, then exact length. Only the
			// first failing check's message is kept.
			string message = "";
			if (string.IsNullOrEmpty(tbTelNumber.Text))
			{
				message = LogArchive.Localizer.getString("VALIDATION_ERROR_TEL_NUMBER_NONE");
			}
			else if (!ValidateInput.IsHalfWidthNumber(tbTelNumber.Text) || !tbTelNumber.Text.StartsWith(ValidateInput.TEL_NUMBER_PREFIX))
			{
				message = LogArchive.Localizer.getString("VALIDATION_ERROR_TEL_NUMBER_CHARACTER_CODE");
			}
			else if (tbTelNumber.Text.Length != ValidateInput.TEL_NUMBER_FIXED_LENGTH)
			{
				message = LogArchive.Localizer.getString("VALIDATION_ERROR_TEL_NUMBER_LENGTH");
			}

			if (!string.IsNullOrEmpty(message))
			{
				lbTelNumberField.ForeColor = Color.Red;
				if (checkMessage)
				{
					ShowValidationError(message);
				}
				return -1;
			}

			lbTelNumberField.ForeColor = SystemColors.ControlText;

			return 0;
		}


		//Passcode
		private int IsInputPasscode(Label labelOfPasscode, TextBox textboxOfPasscode, bool checkMessage = true)
		{
			// Same order as the telephone check: empty, then allowed characters, then a length
			// between the minimum and maximum, both inclusive.
			string message = "";
			// 入力チェック
			if (string.IsNullOrEmpty(textboxOfPasscode.Text))
			{
				message = LogArchive.Localizer.getString("VALIDATION_ERROR_PASSWORD_NONE");
			}
			else if (!ValidateInput.IsHalfWidthNumberLetterPassword(textboxOfPasscode.Text))
			{
				message = LogArchive.Localizer.getString("VALIDATION_ERROR_PASSWORD_CHARACTER_CODE");
			}
			else if (textboxOfPasscode.Text.Length < ValidateInput.PASSWORD_MIN_LENGTH
				|| textboxOfPasscode.Text.Length > ValidateInput.PASSWORD_MAX_LENGTH)
			{
				message = LogArchive.Localizer.getString("VALIDATION_ERROR_PASSWORD_LENGTH");
			}

			if (!string.IsNullOrEmpty(message))
			{
				labelOfPasscode.ForeColor = Color.Red;
				if (checkMessage)
				{
					ShowValidationError(message);
				}
				return -1;
			}

			labelOfPasscode.ForeColor = SystemColors.ControlText;

			return 0;
		}

		#endregion



		private void SettingsDefault_VisibleChanged(object sender, EventArgs e)
		{
			// Runs on both show and hide, so the boxes are refilled or emptied either way. Focus
			// and button re-enabling happen only when the control becomes visible.
			if ((mTelephone != "") || (mPasscode != ""))
			{
				tbTelNumber.Text = mTelephone;
				tbPassword.Text = mPasscode;
			}
			else
			{
				tbTelNumber.Text = "";
				tbPassword.Text = "";
			}

			if (((SettingsDefault)sender).Visible)
			{
				tbTelNumber.Focus();

				enableSettingMenu();
			}
		}

		private void TelNumberField_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Rejects every typed character except digits and backspace; IsInputTelephone still
			// checks the full text on submit.
			if ((e.KeyChar < '0' || '9' < e.KeyChar) && e.KeyChar != '\b')
			{
				e.Handled = true;
			}
		}

		// 設定メニューを表示する以外の時はすべてのボタンを無効化する
		private void disableSettingMenu()
		{
			// When called from another thread, re-enters on the UI thread through a blocking
			// Invoke, as ResultIF3_1 may require for enableSettingMenu.
			if (this.InvokeRequired)
			{
				MethodInvoker methodInvoker = () => { disableSettingMenu(); };
				this.Invoke(methodInvoker);
				return;
			}

			btnForgotPassword.Enabled = false;
			btnSettingStart.Enabled = false;
			btnSettings.Enabled = false;
			this.UseWaitCursor = true;
		}

		// 設定メニューを表示するをすべてのボタンを有効化にする
		private void enableSettingMenu()
		{
			if (this.InvokeRequired)
			{
				MethodInvoker methodInvoker = () => { enableSettingMenu(); };
				this.Invoke(methodInvoker);
				return;
			}

			btnForgotPassword.Enabled = true;
			btnSettingStart.Enabled = true;
			btnSettings.Enabled = true;
			this.UseWaitCursor = false;
		}
	}
}
