namespace pritaFen
{
	partial class SettingsDefault
	{
		private System.ComponentModel.IContainer components = null;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsDefault));
			this.btnSettings = new System.Windows.Forms.Button();
			this.btnSettingStart = new System.Windows.Forms.Button();
			this.btnForgotPassword = new System.Windows.Forms.Button();
			this.pnContent = new System.Windows.Forms.Panel();
			this.label4 = new System.Windows.Forms.Label();
			this.lbPasswordField = new System.Windows.Forms.Label();
			this.lbTelNumberField = new System.Windows.Forms.Label();
			this.tbPassword = new System.Windows.Forms.TextBox();
			this.tbTelNumber = new System.Windows.Forms.TextBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.lbValidationError = new System.Windows.Forms.Label();
			this.pnContent.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnSettings
			// 
			resources.ApplyResources(this.btnSettings, "btnSettings");
			this.btnSettings.BackColor = System.Drawing.Color.Transparent;
			this.btnSettings.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_common;
			this.btnSettings.FlatAppearance.BorderSize = 0;
			this.btnSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnSettings.ForeColor = System.Drawing.Color.White;
			this.btnSettings.Name = "btnSettings";
			this.btnSettings.TabStop = false;
			this.btnSettings.UseVisualStyleBackColor = false;
			this.btnSettings.Click += new System.EventHandler(this.btnClick);
			this.btnSettings.Paint += new System.Windows.Forms.PaintEventHandler(this.btn_Paint_Handler);
			this.btnSettings.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown_Handler);
			this.btnSettings.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp_Handler);
			// 
			// btnSettingStart
			// 
			resources.ApplyResources(this.btnSettingStart, "btnSettingStart");
			this.btnSettingStart.BackColor = System.Drawing.Color.Transparent;
			this.btnSettingStart.BackgroundImage = global::pritaFen.Properties.Resources.startup_btn_green;
			this.btnSettingStart.FlatAppearance.BorderSize = 0;
			this.btnSettingStart.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnSettingStart.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnSettingStart.Name = "btnSettingStart";
			this.btnSettingStart.TabStop = false;
			this.btnSettingStart.UseVisualStyleBackColor = false;
			this.btnSettingStart.Click += new System.EventHandler(this.btnClick);
			this.btnSettingStart.Paint += new System.Windows.Forms.PaintEventHandler(this.btn_Paint_Handler);
			this.btnSettingStart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown_Handler);
			this.btnSettingStart.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp_Handler);
			// 
			// btnForgotPassword
			// 
			resources.ApplyResources(this.btnForgotPassword, "btnForgotPassword");
			this.btnForgotPassword.BackColor = System.Drawing.Color.Transparent;
			this.btnForgotPassword.BackgroundImage = global::pritaFen.Properties.Resources.startup_btn_orange;
			this.btnForgotPassword.FlatAppearance.BorderSize = 0;
			this.btnForgotPassword.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnForgotPassword.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnForgotPassword.Name = "btnForgotPassword";
			this.btnForgotPassword.TabStop = false;
			this.btnForgotPassword.UseVisualStyleBackColor = false;
			this.btnForgotPassword.Click += new System.EventHandler(this.btnClick);
			this.btnForgotPassword.Paint += new System.Windows.Forms.PaintEventHandler(this.btn_Paint_Handler);
			this.btnForgotPassword.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown_Handler);
			this.btnForgotPassword.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp_Handler);
			// 
			// pnContent
			// 
			resources.ApplyResources(this.pnContent, "pnContent");
			this.pnContent.BackgroundImage = global::pritaFen.Properties.Resources.app_bacground_blue;
			this.pnContent.Controls.Add(this.label4);
			this.pnContent.Controls.Add(this.lbPasswordField);
			this.pnContent.Controls.Add(this.lbTelNumberField);
			this.pnContent.Controls.Add(this.tbPassword);
			this.pnContent.Controls.Add(this.tbTelNumber);
			this.pnContent.Controls.Add(this.btnSettingStart);
			this.pnContent.Controls.Add(this.btnForgotPassword);
			this.pnContent.Name = "pnContent";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Name = "label4";
			// 
			// lbPasswordField
			// 
			resources.ApplyResources(this.lbPasswordField, "lbPasswordField");
			this.lbPasswordField.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
			this.lbPasswordField.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbPasswordField.Name = "lbPasswordField";
			// 
			// lbTelNumberField
			// 
			resources.ApplyResources(this.lbTelNumberField, "lbTelNumberField");
			this.lbTelNumberField.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
			this.lbTelNumberField.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbTelNumberField.Name = "lbTelNumberField";
			// 
			// tbPassword
			// 
			resources.ApplyResources(this.tbPassword, "tbPassword");
			this.tbPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbPassword.Name = "tbPassword";
			// 
			// tbTelNumber
			// 
			resources.ApplyResources(this.tbTelNumber, "tbTelNumber");
			this.tbTelNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbTelNumber.Name = "tbTelNumber";
			this.tbTelNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TelNumberField_KeyPress);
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
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Name = "label1";
			// 
			// lbValidationError
			// 
			resources.ApplyResources(this.lbValidationError, "lbValidationError");
			this.lbValidationError.ForeColor = System.Drawing.Color.Red;
			this.lbValidationError.Name = "lbValidationError";
			// 
			// SettingsDefault
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.lbValidationError);
			this.Controls.Add(this.pnContent);
			this.Name = "SettingsDefault";
			this.VisibleChanged += new System.EventHandler(this.SettingsDefault_VisibleChanged);
			this.pnContent.ResumeLayout(false);
			this.pnContent.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Button btnSettings;
		private System.Windows.Forms.Button btnSettingStart;
		private System.Windows.Forms.Button btnForgotPassword;
		private System.Windows.Forms.Panel pnContent;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lbTelNumberField;
		private System.Windows.Forms.Label lbPasswordField;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox tbTelNumber;
		private System.Windows.Forms.TextBox tbPassword;
		private System.Windows.Forms.Label lbValidationError;
	}
}
