/*
 * Lets the user request a temporary password by entering a phone number and a mail address, and
 * adapts its labels, prefill and validation to whether its parent is named "SettingsDefault" or
 * "SettingsManagementLogin". Pressing the issue button validates locally, then disables the
 * buttons and hands a request to the default OnsiteKasukonController together with
 * AfterIssueTemporaryPassword as the callback. That callback re-enables the buttons and, through
 * Invoke, shows a server error, navigates away, or confirms success. ShowValidationError and clear
 * share one piece of layout state: the error label's visibility decides whether the content panel
 * is shifted down.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LogArchive;
using pritaFen.Properties;

namespace pritaFen
{
	public class SettingsIssueTemporaryPassword : UserControl
	{
		/// <summary>
		/// The two delegates are stored and called later, only after a successful issue or a
		/// navigate-away error, so either may be null.
		/// </summary>
		public SettingsIssueTemporaryPassword(OnsiteKasukonMessageParser.OriginalScreen originalScreen, SettingsIssueTemporaryPassword.OnIssueTemporaryPasswordSuccessDelegate onIssueTemporaryPasswordSuccessDelegate, SettingsIssueTemporaryPassword.OnMoveToSetingsDelegate onMoveToSetingsDelegate)
		{
			this.onIssueTemporaryPasswordSuccess = onIssueTemporaryPasswordSuccessDelegate;
			this.onMoveToSettings = onMoveToSetingsDelegate;
			this.originalScreen = originalScreen;
			this.InitializeComponent();
			this.EnableControls();
		}

		private void ClickButton(object sender, EventArgs e)
		{
			string name = ((Button)sender).Name;
			// Back discards any error display and hides this control without sending a request.
			if (name == "btnBack")
			{
				this.clear();
				this.EnableControls();
				this.Hide();
				return;
			}
			if (name == "btnIssue")
			{
				if (this.ValidateAll() != 0)
				{
					return;
				}
				// The buttons stay disabled until AfterIssueTemporaryPassword re-enables them, so
				// the request cannot be sent twice.
				this.clear();
				this.DisableControls();
				OnsiteKasukonMessageParser.IssueTemporaryPasswordRequest issueTemporaryPasswordRequest = new OnsiteKasukonMessageParser.IssueTemporaryPasswordRequest();
				issueTemporaryPasswordRequest.no050 = this.tbTelNumber.Text;
				issueTemporaryPasswordRequest.mailAd = this.tbMailAddress.Text;
				issueTemporaryPasswordRequest.originalScreen = this.originalScreen;
				OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default).IssueTemporaryPassword(issueTemporaryPasswordRequest, new OnsiteKasukonController.OnIssueTemporaryPassword(this.AfterIssueTemporaryPassword));
			}
		}

		private bool IsOnsiteError(string err)
		{
			string _ost;
			if ((_ost = err) != null && (_ost == "E1021" || _ost == "E1022" || _ost == "E1023"))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Turns the label of the field a response code refers to red and reports whether the code
		/// was recognised. It must run on the UI thread, which is why the callback calls it through
		/// Invoke.
		/// </summary>
		private bool HighlightCheck(string code)
		{
			switch (code)
			{
			case "E1021":
			case "E1022":
			case "E1023":
				this.lbTelNumberField.ForeColor = Color.Red;
				return true;
			case "E0171":
			case "E0172":
			case "E0173":
			case "E0175":
				this.lbMailAddressField.ForeColor = Color.Red;
				return true;
			default:
				return false;
			}
		}

		/// <summary>
		/// Checks the secondary error code of an "E3019" response; only the four mail-address codes
		/// count, and they also turn the mail label red.
		/// </summary>
		private bool IsCommonError(string err)
		{
			string _amm;
			if ((_amm = err) != null && (_amm == "E0171" || _amm == "E0172" || _amm == "E0173" || _amm == "E0175"))
			{
				this.lbMailAddressField.ForeColor = Color.Red;
				return true;
			}
			return false;
		}

		/// <summary>
		/// EnableControls and each Invoke route UI work onto the control's thread, so this works
		/// whichever thread the controller calls it on. A nonzero HTTP error code returns quietly
		/// with the buttons enabled again.
		/// </summary>
		private void AfterIssueTemporaryPassword(OnsiteKasukonMessageParser.IssueTemporaryPasswordResponse resInfo)
		{
			this.EnableControls();
			if (resInfo.nHTTTErrorCode != 0)
			{
				return;
			}
			// The three checks below are independent rather than chained, so one response can both
			// show a message and trigger navigation.
			if (resInfo.resCd != OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS)
			{
				if (this.Parent.Name == "SettingsDefault" && (bool)this.Invoke(new Func<string, bool>(this.HighlightCheck), resInfo.resCd))
				{
					this.Invoke(new MethodInvoker(delegate()
					{
						// For example, "E1021" gives the key
						// "VALIDATION_ERROR_E1021_IF3_7_Initialize", and the phone label turns
						// red.
						string text = "VALIDATION_ERROR_" + resInfo.resCd + "_IF3_7_Initialize";
						string text2 = Localizer.getString(text);
						this.ShowValidationError(text2, true);
					}));
				}
				if (resInfo.resCd == "E3019" && (bool)this.Invoke(new Func<string, bool>(this.IsCommonError), resInfo.errCd))
				{
					this.Invoke(new MethodInvoker(delegate()
					{
						string text = "VALIDATION_ERROR_" + resInfo.errCd;
						if (this.Parent.Name == "SettingsDefault")
						{
							text += "_IF3_7_Initialize";
						}
						else
						{
							text += "_IF3_7_PW1";
						}
						string text2 = Localizer.getString(text);
						this.ShowValidationError(text2, true);
					}));
				}
				// Under "SettingsManagementLogin" the phone-number codes highlight nothing,
				// because the first check needs "SettingsDefault". They send the user back through
				// onMoveToSettings instead.
				if (OnsiteKasukonErrorMessage.IsCommonOnsiteResponseCode(resInfo.resCd) || this.IsOnsiteError(resInfo.resCd))
				{
					if (this.Parent.Name == "SettingsManagementLogin")
					{
						this.Invoke(new MethodInvoker(delegate()
						{
							this.Hide();
							if (this.onMoveToSettings != null)
							{
								this.onMoveToSettings();
							}
						}));
						return;
					}
				}
			}
			else
			{
				// ShowDialog blocks, so hiding and the success callback happen only after the user
				// closes the confirmation.
				this.Invoke(new MethodInvoker(delegate()
				{
					new CommonDialog(Localizer.getString("STR_SPW_2_7"), Localizer.getString("ISSUE_TEMP_PASSWORD_SUCCESSFULL"), "")
					{
						Owner = fa.Program.GetMainForm()
					}.ShowDialog();
					this.Hide();
					if (this.onIssueTemporaryPasswordSuccess != null)
					{
						this.onIssueTemporaryPasswordSuccess();
					}
				}));
			}
		}

		/// <summary>
		/// Wired to ParentChanged. In the management-login case the phone number is prefilled and
		/// read-only, and ValidateAll skips it.
		/// </summary>
		private void OnVisibleChangedEvent(object sender, EventArgs e)
		{
			if (this.Parent.Name == "SettingsManagementLogin")
			{
				this.btnBack.Text = Localizer.getString("PW1_TITLE");
				this.tbTelNumber.Text = MainForm.strMyNumber;
				this.tbTelNumber.ReadOnly = true;
				this.lbTopInstruction.Text = Localizer.getString("PW2_TOP_INSTRUCTION_MANAGEMENT");
				return;
			}
			if (this.Parent.Name == "SettingsDefault")
			{
				this.btnBack.Text = Localizer.getString("INITIAL_SETTING");
				this.lbTopInstruction.Text = Localizer.getString("PW2_TOP_INSTRUCTION_INTIALIZE");
			}
		}

		/// <summary>
		/// The pressed image is set only for the left button, but ClickButtonUp restores the normal
		/// image for any button.
		/// </summary>
		private void ClickButtonDown(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
			{
				return;
			}
			Button button = (Button)sender;
			string name = button.Name;
			if (name == "btnBack")
			{
				button.BackgroundImage = Resources.header_btn_common_on;
				return;
			}
			button.BackgroundImage = Resources.settings_btn_menu_2_on;
		}

		private void ClickButtonUp(object sender, MouseEventArgs e)
		{
			Button button = (Button)sender;
			string name = button.Name;
			if (name == "btnBack")
			{
				button.BackgroundImage = Resources.header_btn_common;
				return;
			}
			button.BackgroundImage = Resources.settings_btn_menu_2;
		}

		/// <summary>
		/// Draws the button itself: the background image stretched over the client area, then the
		/// text centred in a 14-pixel font.
		/// </summary>
		private void PaintButton(object sender, PaintEventArgs e)
		{
			Button button = (Button)sender;
			e.Graphics.DrawImage(button.BackgroundImage, button.ClientRectangle);
			StringFormat stringFormat = new StringFormat();
			stringFormat.Alignment = StringAlignment.Center;
			stringFormat.LineAlignment = StringAlignment.Center;
			Brush brush = new SolidBrush(button.ForeColor);
			Font font = new Font("MS UI Gothic", 14f, GraphicsUnit.Pixel);
			e.Graphics.DrawString(button.Text, font, brush, button.ClientRectangle, stringFormat);
			brush.Dispose();
		}

		/// <summary>
		/// The first time the error label becomes visible, it takes the content panel's position
		/// and the panel moves down by the label's height. The Visible check keeps repeated errors
		/// from shifting the panel again.
		/// </summary>
		private void ShowValidationError(string message, bool showPrefix = true)
		{
			this.lbValidationError.Text = "";
			if (string.IsNullOrEmpty(message))
			{
				return;
			}
			if (showPrefix)
			{
				this.lbValidationError.Text = Localizer.getString("VALIDATION_ERROR_PREFIX") + Environment.NewLine + message;
			}
			else
			{
				this.lbValidationError.Text = message;
			}
			if (!this.lbValidationError.Visible)
			{
				this.lbValidationError.Visible = true;
				this.lbValidationError.Location = new Point(this.pnContent.Location.X, this.pnContent.Location.Y);
				this.pnContent.Location = new Point(this.pnContent.Location.X, this.pnContent.Location.Y + this.lbValidationError.Size.Height);
			}
		}

		/// <summary>
		/// Reverses the shift by moving the panel back to the label's position, and resets both
		/// field labels to the normal colour.
		/// </summary>
		private void clear()
		{
			if (this.lbValidationError.Visible)
			{
				this.lbValidationError.Visible = false;
				this.pnContent.Location = new Point(this.lbValidationError.Location.X, this.lbValidationError.Location.Y);
			}
			this.lbTelNumberField.ForeColor = SystemColors.ControlText;
			this.lbMailAddressField.ForeColor = SystemColors.ControlText;
		}

		/// <summary>
		/// The flag does double duty as showMessage, so only the first failing field shows a
		/// message, although every failing field turns red. For example, on "SettingsDefault" with
		/// both boxes empty, only the phone message appears, both labels turn red, and the result
		/// is -1.
		/// </summary>
		private int ValidateAll()
		{
			bool flag = true;
			if (this.Parent.Name == "SettingsDefault" && this.ValidateTelNumber(flag) != 0)
			{
				flag = false;
			}
			if (this.ValidateMailAddress(flag) != 0)
			{
				flag = false;
			}
			if (flag)
			{
				return 0;
			}
			return -1;
		}

		/// <summary>
		/// Returns 0 only for half-width digits that start with TEL_NUMBER_PREFIX and have exactly
		/// TEL_NUMBER_FIXED_LENGTH characters. Emptiness is checked first, then characters and
		/// prefix, then length, and only the first failure is reported.
		/// </summary>
		private int ValidateTelNumber(bool showMessage = true)
		{
			string text = "";
			if (string.IsNullOrEmpty(this.tbTelNumber.Text))
			{
				text = Localizer.getString("VALIDATION_ERROR_TEL_NUMBER_NONE");
			}
			else if (!ValidateInput.IsHalfWidthNumber(this.tbTelNumber.Text) || !this.tbTelNumber.Text.StartsWith(ValidateInput.TEL_NUMBER_PREFIX))
			{
				text = Localizer.getString("VALIDATION_ERROR_TEL_NUMBER_CHARACTER_CODE");
			}
			else
			{
				if (this.tbTelNumber.Text.Length == ValidateInput.TEL_NUMBER_FIXED_LENGTH)
				{
					this.lbTelNumberField.ForeColor = SystemColors.ControlText;
					return 0;
				}
				text = Localizer.getString("VALIDATION_ERROR_TEL_NUMBER_LENGTH");
			}
			this.lbTelNumberField.ForeColor = Color.Red;
			if (showMessage)
			{
				this.ShowValidationError(text, true);
			}
			return -1;
		}

		/// <summary>
		/// Checks emptiness, then maximum length, then characters, and returns -1 with a red label
		/// on the first failure.
		/// </summary>
		private int ValidateMailAddress(bool showMessage = true)
		{
			string text = "";
			if (string.IsNullOrEmpty(this.tbMailAddress.Text))
			{
				text = Localizer.getString("VALIDATION_ERROR_MAIL_ADDRESS_NONE");
			}
			else if (this.tbMailAddress.Text.Length > ValidateInput.CONTACT_MAIL_ADDRESS_MAX_LENGTH)
			{
				text = Localizer.getString("VALIDATION_ERROR_MAIL_ADDRESS_LENGTH");
			}
			else
			{
				if (ValidateInput.IsValidMailCharacter(this.tbMailAddress.Text))
				{
					this.lbMailAddressField.ForeColor = SystemColors.ControlText;
					return 0;
				}
				text = Localizer.getString("VALIDATION_ERROR_MAIL_ADDRESS_FORMAT");
			}
			this.lbMailAddressField.ForeColor = Color.Red;
			if (showMessage)
			{
				this.ShowValidationError(text, true);
			}
			return -1;
		}

		private void OnLoadEvent(object sender, EventArgs e)
		{
			if (this.Parent.Name == "SettingsDefault")
			{
				this.tbTelNumber.Focus();
				return;
			}
			this.tbMailAddress.Focus();
		}

		/// <summary>
		/// Re-invokes itself on the UI thread when called from another thread.
		/// </summary>
		private void DisableControls()
		{
			MethodInvoker methodInvoker = null;
			if (this.InvokeRequired)
			{
				if (methodInvoker == null)
				{
					methodInvoker = delegate()
					{
						this.DisableControls();
					};
				}
				this.Invoke(methodInvoker);
				return;
			}
			this.btnBack.Enabled = false;
			this.btnIssue.Enabled = false;
			this.UseWaitCursor = true;
		}

		private void EnableControls()
		{
			MethodInvoker methodInvoker = null;
			if (this.InvokeRequired)
			{
				if (methodInvoker == null)
				{
					methodInvoker = delegate()
					{
						this.EnableControls();
					};
				}
				this.Invoke(methodInvoker);
				return;
			}
			this.btnBack.Enabled = true;
			this.btnIssue.Enabled = true;
			this.UseWaitCursor = false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(SettingsIssueTemporaryPassword));
			this.panel2 = new Panel();
			this.btnBack = new Button();
			this.lbTitle = new Label();
			this.pnContent = new Panel();
			this.lbBottomInstruction = new Label();
			this.lbTopInstruction = new Label();
			this.btnIssue = new Button();
			this.lbMailAddressField = new Label();
			this.lbTelNumberField = new Label();
			this.tbMailAddress = new TextBox();
			this.tbTelNumber = new TextBox();
			this.lbValidationError = new Label();
			this.panel2.SuspendLayout();
			this.pnContent.SuspendLayout();
			base.SuspendLayout();
			this.panel2.BackgroundImage = Resources.header_background;
			this.panel2.Controls.Add(this.btnBack);
			this.panel2.Controls.Add(this.lbTitle);
			componentResourceManager.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			componentResourceManager.ApplyResources(this.btnBack, "btnBack");
			this.btnBack.BackColor = Color.Transparent;
			this.btnBack.BackgroundImage = Resources.header_btn_common;
			this.btnBack.FlatAppearance.BorderSize = 0;
			this.btnBack.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.btnBack.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.btnBack.ForeColor = Color.White;
			this.btnBack.Name = "btnBack";
			this.btnBack.TabStop = false;
			this.btnBack.UseVisualStyleBackColor = false;
			this.btnBack.Click += new EventHandler(this.ClickButton);
			this.btnBack.Paint += new PaintEventHandler(this.PaintButton);
			this.btnBack.MouseDown += new MouseEventHandler(this.ClickButtonDown);
			this.btnBack.MouseUp += new MouseEventHandler(this.ClickButtonUp);
			componentResourceManager.ApplyResources(this.lbTitle, "lbTitle");
			this.lbTitle.BackColor = Color.Transparent;
			this.lbTitle.ForeColor = Color.White;
			this.lbTitle.Name = "lbTitle";
			this.pnContent.BackgroundImage = Resources.app_bacground_blue;
			componentResourceManager.ApplyResources(this.pnContent, "pnContent");
			this.pnContent.Controls.Add(this.lbBottomInstruction);
			this.pnContent.Controls.Add(this.lbTopInstruction);
			this.pnContent.Controls.Add(this.btnIssue);
			this.pnContent.Controls.Add(this.lbMailAddressField);
			this.pnContent.Controls.Add(this.lbTelNumberField);
			this.pnContent.Controls.Add(this.tbMailAddress);
			this.pnContent.Controls.Add(this.tbTelNumber);
			this.pnContent.Name = "pnContent";
			componentResourceManager.ApplyResources(this.lbBottomInstruction, "lbBottomInstruction");
			this.lbBottomInstruction.BackColor = Color.Transparent;
			this.lbBottomInstruction.Name = "lbBottomInstruction";
			this.lbTopInstruction.BackColor = Color.Transparent;
			componentResourceManager.ApplyResources(this.lbTopInstruction, "lbTopInstruction");
			this.lbTopInstruction.Name = "lbTopInstruction";
			componentResourceManager.ApplyResources(this.btnIssue, "btnIssue");
			this.btnIssue.BackColor = Color.Transparent;
			this.btnIssue.BackgroundImage = Resources.settings_btn_menu_2;
			this.btnIssue.FlatAppearance.BorderSize = 0;
			this.btnIssue.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.btnIssue.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.btnIssue.ForeColor = Color.White;
			this.btnIssue.Name = "btnIssue";
			this.btnIssue.TabStop = false;
			this.btnIssue.UseVisualStyleBackColor = false;
			this.btnIssue.Click += new EventHandler(this.ClickButton);
			this.btnIssue.Paint += new PaintEventHandler(this.PaintButton);
			this.btnIssue.MouseDown += new MouseEventHandler(this.ClickButtonDown);
			this.btnIssue.MouseUp += new MouseEventHandler(this.ClickButtonUp);
			this.lbMailAddressField.BackColor = Color.FromArgb(192, 255, 192);
			this.lbMailAddressField.BorderStyle = BorderStyle.FixedSingle;
			this.lbMailAddressField.ForeColor = SystemColors.ControlText;
			componentResourceManager.ApplyResources(this.lbMailAddressField, "lbMailAddressField");
			this.lbMailAddressField.Name = "lbMailAddressField";
			this.lbTelNumberField.BackColor = Color.FromArgb(192, 255, 192);
			this.lbTelNumberField.BorderStyle = BorderStyle.FixedSingle;
			this.lbTelNumberField.ForeColor = SystemColors.ControlText;
			componentResourceManager.ApplyResources(this.lbTelNumberField, "lbTelNumberField");
			this.lbTelNumberField.Name = "lbTelNumberField";
			this.tbMailAddress.BackColor = SystemColors.Window;
			this.tbMailAddress.BorderStyle = BorderStyle.FixedSingle;
			componentResourceManager.ApplyResources(this.tbMailAddress, "tbMailAddress");
			this.tbMailAddress.Name = "tbMailAddress";
			this.tbTelNumber.BackColor = SystemColors.Window;
			this.tbTelNumber.BorderStyle = BorderStyle.FixedSingle;
			componentResourceManager.ApplyResources(this.tbTelNumber, "tbTelNumber");
			this.tbTelNumber.Name = "tbTelNumber";
			componentResourceManager.ApplyResources(this.lbValidationError, "lbValidationError");
			this.lbValidationError.ForeColor = Color.Red;
			this.lbValidationError.Name = "lbValidationError";
			componentResourceManager.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.None;
			base.Controls.Add(this.panel2);
			base.Controls.Add(this.lbValidationError);
			base.Controls.Add(this.pnContent);
			base.Name = "SettingsIssueTemporaryPassword";
			base.Load += new EventHandler(this.OnLoadEvent);
			base.ParentChanged += new EventHandler(this.OnVisibleChangedEvent);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.pnContent.ResumeLayout(false);
			this.pnContent.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private SettingsIssueTemporaryPassword.OnIssueTemporaryPasswordSuccessDelegate onIssueTemporaryPasswordSuccess;

		private SettingsIssueTemporaryPassword.OnMoveToSetingsDelegate onMoveToSettings;

		/// <summary>
		/// Copied unchanged into every issue request.
		/// </summary>
		private OnsiteKasukonMessageParser.OriginalScreen originalScreen;

		private IContainer components;

		private Panel panel2;

		private Button btnBack;

		private Label lbTitle;

		private Panel pnContent;

		private Button btnIssue;

		private Label lbMailAddressField;

		private Label lbTelNumberField;

		private TextBox tbMailAddress;

		private TextBox tbTelNumber;

		private Label lbBottomInstruction;

		private Label lbTopInstruction;

		private Label lbValidationError;

		public delegate void OnIssueTemporaryPasswordSuccessDelegate();

		public delegate void OnMoveToSetingsDelegate();
	}
}
