/*
 * A WinForms control that shows and edits a SIP account (ID, password and server address) kept in
 * the DataCommon config store. The constructor reads the three stored values into text boxes.
 * Every text change re-runs checkEnableButton, so Done is enabled only while all three boxes are
 * non-empty. Both header buttons go through changeView, which calls save to write the values back
 * and publish them to static MainForm fields. The parent is then cast to Settings and told to
 * switch view or hide.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using WebPhonebookModule;

namespace pritaFen
{
	public class SettingsAccount : UserControl
	{
		private IContainer components;

		private Button btnSettings;

		private Panel panel1;

		private Panel panel2;

		private Button btnDone;

		private Label label1;

		private Label label3;

		private Label label4;

		private TextBox textPassword;

		private TextBox textSipId;

		private Label label5;

		private TextBox textSIPServerAddress;

		private Label labelNotice;

		private Label labelDomain;

		public SettingsAccount()
		{
			InitializeComponent();
			// Each buffer's Capacity is passed as the maximum length to read; the ID and password
			// use 32, and the server address uses 256.
			StringBuilder stringBuilder = new StringBuilder(32);
			StringBuilder stringBuilder2 = new StringBuilder(32);
			DataCommon.DC_RESULT dC_RESULT = DataCommon.getInstance().ConfigGetValue(LogArchive.SettingKeys.SIP_ID, stringBuilder, stringBuilder.Capacity);
			// A failed read only logs, leaving the box at its designer text, and the later reads
			// still run.
			if (dC_RESULT == DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				textSipId.Text = stringBuilder.ToString();
			}
			else
			{
				Log.Error("DC GET SIP_ID Fail:" + dC_RESULT);
			}
			dC_RESULT = DataCommon.getInstance().ConfigGetValue(LogArchive.SettingKeys.SIP_PASSWORD, stringBuilder2, stringBuilder2.Capacity);
			if (dC_RESULT == DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				textPassword.Text = stringBuilder2.ToString();
			}
			else
			{
				Log.Error("DC GET SIP_PASSWORD Fail:" + dC_RESULT);
			}
			StringBuilder stringBuilder3 = new StringBuilder(256);
			dC_RESULT = DataCommon.getInstance().ConfigGetValue(LogArchive.SettingKeys.PBX_SERVER_ADDRESS_DISPLAY, stringBuilder3, stringBuilder3.Capacity);
			if (dC_RESULT == DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				textSIPServerAddress.Text = stringBuilder3.ToString();
			}
			else
			{
				Log.Error("DC GET SIP_SERVER_ADDRESS Fail:" + dC_RESULT);
			}
			labelNotice.Text = LogArchive.Localizer.getString("SMART_PBX_SERVER_NOTICE");
			// Called explicitly so the Done state is right even when no read changed a box's text
			// and so no TextChanged fired.
			checkEnableButton();
			// Shows the domain suffix that save appends to the address stored under
			// PBX_SERVER_ADDRESS.
			labelDomain.Text = Properties.Settings.Default.SIP_SERVER_DOMAIN;
		}

		/// <summary>
		/// Returns true as soon as any stored value cannot be read (any nonzero result) or differs
		/// by exact string equality from the argument. It returns false only when all three reads
		/// succeed and match.
		/// </summary>
		private bool isSettingChange(string sipId, string sipPassword, string pbxAddress)
		{
			StringBuilder stringBuilder = new StringBuilder(256);
			StringBuilder stringBuilder2 = new StringBuilder(32);
			StringBuilder stringBuilder3 = new StringBuilder(32);
			if (DataCommon.getInstance().ConfigGetValue(LogArchive.SettingKeys.PBX_SERVER_ADDRESS_DISPLAY, stringBuilder, stringBuilder.Capacity) != 0)
			{
				return true;
			}
			if (DataCommon.getInstance().ConfigGetValue(LogArchive.SettingKeys.SIP_ID, stringBuilder2, stringBuilder2.Capacity) != 0)
			{
				return true;
			}
			if (DataCommon.getInstance().ConfigGetValue(LogArchive.SettingKeys.SIP_PASSWORD, stringBuilder3, stringBuilder3.Capacity) != 0)
			{
				return true;
			}
			if (!stringBuilder.ToString().Equals(pbxAddress))
			{
				return true;
			}
			if (!stringBuilder2.ToString().Equals(sipId))
			{
				return true;
			}
			if (!stringBuilder3.ToString().Equals(sipPassword))
			{
				return true;
			}
			return false;
		}

		private bool save()
		{
			bool result = false;
			string text = textSipId.Text;
			string text2 = textPassword.Text;
			string text3 = textSIPServerAddress.Text;
			// Must run before the writes below; afterwards the store would already hold the new
			// values and this would always report no change.
			result = isSettingChange(text, text2, text3);
			// The SIP ID text is written under three keys: extension number, NIC_NAME and SIP_ID.
			// A failed write is logged and the remaining writes still run.
			DataCommon.DC_RESULT dC_RESULT = DataCommon.getInstance().ConfigSetValue(LogArchive.SettingKeys.PBX_EXTENSION_NUMBER, textSipId.Text);
			if (dC_RESULT != 0)
			{
				Log.Error("ConfigSetValue(SIP_ID) was failed. return " + dC_RESULT);
			}
			dC_RESULT = DataCommon.getInstance().ConfigSetValue(LogArchive.SettingKeys.NIC_NAME, textSipId.Text);
			if (dC_RESULT != 0)
			{
				Log.Error("ConfigSetValue(NIC_NAME) was failed. return " + dC_RESULT);
			}
			dC_RESULT = DataCommon.getInstance().ConfigSetValue(LogArchive.SettingKeys.SIP_ID, text);
			if (dC_RESULT != 0)
			{
				Log.Error("ConfigSetValue(SIP_ID) was failed. return " + dC_RESULT);
			}
			dC_RESULT = DataCommon.getInstance().ConfigSetValue(LogArchive.SettingKeys.SIP_PASSWORD, text2);
			if (dC_RESULT != 0)
			{
				Log.Error("ConfigSetValue(SIP_ID) was failed. return " + dC_RESULT);
			}
			dC_RESULT = DataCommon.getInstance().ConfigSetValue(LogArchive.SettingKeys.PBX_SERVER_ADDRESS_DISPLAY, textSIPServerAddress.Text);
			if (dC_RESULT != 0)
			{
				Log.Error("ConfigSetValue(PBX_SERVER_ADDRESS) was failed. return " + dC_RESULT);
			}
			string value = string.Empty;
			// An empty box stores an empty string. Otherwise the domain setting is appended with
			// no separator: display "abc" and domain "xyz" store "abcxyz".
			if (!string.IsNullOrEmpty(textSIPServerAddress.Text))
			{
				value = textSIPServerAddress.Text + Properties.Settings.Default.SIP_SERVER_DOMAIN;
			}
			dC_RESULT = DataCommon.getInstance().ConfigSetValue(LogArchive.SettingKeys.PBX_SERVER_ADDRESS, value);
			if (dC_RESULT != 0)
			{
				Log.Error("ConfigSetValue(PBX_SERVER_ADDRESS) was failed. return " + dC_RESULT);
			}
			// Marks MainForm as initialized and hands it the number and password as static fields.
			MainForm.bInitialized = true;
			MainForm.strMyNumber = text;
			MainForm.strOnsitePassword = text2;
			return result;
		}

		private void changeView(object sender, EventArgs e)
		{
			string name = ((Button)sender).Name;

			if (name == "btnSettings")
			{
				// Saves only when all three boxes are filled, since that is when Done is enabled.
				// The parent's buttons are then refreshed from the current registration state.
				if (btnDone.Enabled)
				{
					save();
					((Settings)Parent).setEnableButton(CallControl.GetInstance().GetRegistrationState());
				}
				((Settings)Parent).showSettings();
			}
			else if (name == "btnDone")
			{
				bool flag = save();
				// Only a real change stops the recent-call upload, cancels its retry and
				// force-closes the uploading dialog. The VPN start and hiding the parent happen
				// either way.
				if (flag)
				{
					WebPhonebookController.GetInstance(WebPhonebookController.WebPhonebookAction.ACTION_UPLOAD_RECENT).Interrupt();
					WebPhonebookController.GetInstance(WebPhonebookController.WebPhonebookAction.ACTION_UPLOAD_RECENT).CancelRetryUpload();
					CloseDialog(MainForm.WPB_DIALOG.UPLOADING, force: true);
				}
				fa.Program.GetMainForm().ccVpnStart();
				((Settings)Parent).allHide();
			}
		}

		/// <summary>
		/// The pressed image appears only for the left button, but mouse-up restores the normal
		/// image for any button.
		/// </summary>
		private void button_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
			{
				return;
			}
			Button button = (Button)sender;
			button.BackgroundImage = (Image)global::pritaFen.Properties.Resources.header_btn_common_on;
		}

		private void button_MouseUp(object sender, MouseEventArgs e)
		{
			Button button = (Button)sender;
			button.BackgroundImage = (Image)global::pritaFen.Properties.Resources.header_btn_common;
		}

		/// <summary>
		/// Stretches the background image over the client area and draws the text centred in a
		/// 14-pixel font.
		/// </summary>
		private void button_Paint(object sender, PaintEventArgs e)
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

		private void textBoxKeyPress(object sender, KeyPressEventArgs e)
		{
			string name = ((TextBox)sender).Name;
			string text = ((TextBox)sender).Text;
			if (name == "textNumber")
			{
				// Lets only the digits 0 through 9 and backspace through.
				if (e.KeyChar < '0' || '9' < e.KeyChar)
				{
					if (e.KeyChar != '\b')
					{
						e.Handled = true;
					}
				}
			}
			else if (name.Equals("textSIPServerAddress") || name.Equals("textSipId"))
			{
				// Each typed character is checked alone with IsHankakuString and swallowed through
				// Handled if rejected. Backspace always passes. The password box matches neither
				// name, so any key passes there.
				text = e.KeyChar.ToString();
				if (!ValidateInput.IsHankakuString(text) && e.KeyChar != '\b')
				{
					e.Handled = true;
				}
			}
		}

		private void textChanged(object sender, EventArgs e)
		{
			checkEnableButton();
		}

		private void checkEnableButton()
		{
			if (textSipId.Text.Length > 0 && textPassword.Text.Length > 0 && textSIPServerAddress.Text.Length > 0)
			{
				btnDone.BackgroundImage = (Image)global::pritaFen.Properties.Resources.header_btn_common;
				btnDone.Enabled = true;
			}
			else
			{
				// The disabled look is the normal button image passed through AdjustBrightness.
				btnDone.BackgroundImage = pritaFen.ImageAdjuster.AdjustBrightness(global::pritaFen.Properties.Resources.header_btn_common, 50);
				btnDone.Enabled = false;
			}
		}

		private void CloseDialog(MainForm.WPB_DIALOG wpbDialog, bool force)
		{
			fa.Program.GetMainForm().CloseDialog(wpbDialog, force);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Wires both header buttons to the same click, paint and mouse handlers. All three text
		/// boxes are wired to textChanged and textBoxKeyPress, which is why Text assignments in the
		/// constructor can already re-run checkEnableButton.
		/// </summary>
		private void InitializeComponent()
		{
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(pritaFen.SettingsAccount));
			btnSettings = new global::System.Windows.Forms.Button();
			panel1 = new global::System.Windows.Forms.Panel();
			labelDomain = new global::System.Windows.Forms.Label();
			labelNotice = new global::System.Windows.Forms.Label();
			textSIPServerAddress = new global::System.Windows.Forms.TextBox();
			label5 = new global::System.Windows.Forms.Label();
			label4 = new global::System.Windows.Forms.Label();
			label3 = new global::System.Windows.Forms.Label();
			textPassword = new global::System.Windows.Forms.TextBox();
			textSipId = new global::System.Windows.Forms.TextBox();
			panel2 = new global::System.Windows.Forms.Panel();
			btnDone = new global::System.Windows.Forms.Button();
			label1 = new global::System.Windows.Forms.Label();
			panel1.SuspendLayout();
			panel2.SuspendLayout();
			SuspendLayout();
			resources.ApplyResources(btnSettings, "btnSettings");
			btnSettings.BackColor = global::System.Drawing.Color.Transparent;
			btnSettings.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_common;
			btnSettings.FlatAppearance.BorderSize = 0;
			btnSettings.FlatAppearance.CheckedBackColor = global::System.Drawing.Color.Transparent;
			btnSettings.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.Transparent;
			btnSettings.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.Transparent;
			btnSettings.ForeColor = global::System.Drawing.Color.White;
			btnSettings.Name = "btnSettings";
			btnSettings.TabStop = false;
			btnSettings.UseVisualStyleBackColor = false;
			btnSettings.Click += new global::System.EventHandler(changeView);
			btnSettings.Paint += new global::System.Windows.Forms.PaintEventHandler(button_Paint);
			btnSettings.MouseDown += new global::System.Windows.Forms.MouseEventHandler(button_MouseDown);
			btnSettings.MouseUp += new global::System.Windows.Forms.MouseEventHandler(button_MouseUp);
			resources.ApplyResources(panel1, "panel1");
			panel1.BackgroundImage = global::pritaFen.Properties.Resources.app_bacground_blue;
			panel1.Controls.Add(labelDomain);
			panel1.Controls.Add(labelNotice);
			panel1.Controls.Add(textSIPServerAddress);
			panel1.Controls.Add(label5);
			panel1.Controls.Add(label4);
			panel1.Controls.Add(label3);
			panel1.Controls.Add(textPassword);
			panel1.Controls.Add(textSipId);
			panel1.Name = "panel1";
			resources.ApplyResources(labelDomain, "labelDomain");
			labelDomain.Name = "labelDomain";
			resources.ApplyResources(labelNotice, "labelNotice");
			labelNotice.Name = "labelNotice";
			resources.ApplyResources(textSIPServerAddress, "textSIPServerAddress");
			textSIPServerAddress.ForeColor = global::System.Drawing.Color.Black;
			textSIPServerAddress.Name = "textSIPServerAddress";
			textSIPServerAddress.TextChanged += new global::System.EventHandler(textChanged);
			textSIPServerAddress.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(textBoxKeyPress);
			resources.ApplyResources(label5, "label5");
			label5.BackColor = global::System.Drawing.Color.Transparent;
			label5.Name = "label5";
			resources.ApplyResources(label4, "label4");
			label4.BackColor = global::System.Drawing.Color.Transparent;
			label4.Name = "label4";
			resources.ApplyResources(label3, "label3");
			label3.BackColor = global::System.Drawing.Color.Transparent;
			label3.Name = "label3";
			resources.ApplyResources(textPassword, "textPassword");
			textPassword.ForeColor = global::System.Drawing.Color.Black;
			textPassword.Name = "textPassword";
			textPassword.TextChanged += new global::System.EventHandler(textChanged);
			textPassword.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(textBoxKeyPress);
			resources.ApplyResources(textSipId, "textSipId");
			textSipId.ForeColor = global::System.Drawing.Color.Black;
			textSipId.Name = "textSipId";
			textSipId.TextChanged += new global::System.EventHandler(textChanged);
			textSipId.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(textBoxKeyPress);
			resources.ApplyResources(panel2, "panel2");
			panel2.BackgroundImage = global::pritaFen.Properties.Resources.header_background;
			panel2.Controls.Add(btnDone);
			panel2.Controls.Add(btnSettings);
			panel2.Controls.Add(label1);
			panel2.Name = "panel2";
			resources.ApplyResources(btnDone, "btnDone");
			btnDone.BackColor = global::System.Drawing.Color.Transparent;
			btnDone.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_common;
			btnDone.FlatAppearance.BorderSize = 0;
			btnDone.FlatAppearance.CheckedBackColor = global::System.Drawing.Color.Transparent;
			btnDone.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.Transparent;
			btnDone.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.Transparent;
			btnDone.ForeColor = global::System.Drawing.Color.White;
			btnDone.Name = "btnDone";
			btnDone.TabStop = false;
			btnDone.UseVisualStyleBackColor = false;
			btnDone.Click += new global::System.EventHandler(changeView);
			btnDone.Paint += new global::System.Windows.Forms.PaintEventHandler(button_Paint);
			btnDone.MouseDown += new global::System.Windows.Forms.MouseEventHandler(button_MouseDown);
			btnDone.MouseUp += new global::System.Windows.Forms.MouseEventHandler(button_MouseUp);
			resources.ApplyResources(label1, "label1");
			label1.BackColor = global::System.Drawing.Color.Transparent;
			label1.ForeColor = global::System.Drawing.Color.White;
			label1.Name = "label1";
			resources.ApplyResources(this, "$this");
			AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.None;
			Controls.Add(panel1);
			Controls.Add(panel2);
			Name = "SettingsAccount";
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			panel2.ResumeLayout(false);
			panel2.PerformLayout();
			ResumeLayout(false);
		}
	}
}
