namespace pritaFen
{
    partial class SettingsIssueRealPassword
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsIssueRealPassword));
            this.pnContent = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnRegister = new System.Windows.Forms.Button();
            this.lbRepeatRealPasswordField = new System.Windows.Forms.Label();
            this.lbRealPasswordField = new System.Windows.Forms.Label();
            this.tbRepeatRealPassword = new System.Windows.Forms.TextBox();
            this.tbRealPassword = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnBack = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lbValidationError = new System.Windows.Forms.Label();
            this.pnContent.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnContent
            // 
            resources.ApplyResources(this.pnContent, "pnContent");
            this.pnContent.BackgroundImage = global::pritaFen.Properties.Resources.app_bacground_blue;
            this.pnContent.Controls.Add(this.label5);
            this.pnContent.Controls.Add(this.label4);
            this.pnContent.Controls.Add(this.btnRegister);
            this.pnContent.Controls.Add(this.lbRepeatRealPasswordField);
            this.pnContent.Controls.Add(this.lbRealPasswordField);
            this.pnContent.Controls.Add(this.tbRepeatRealPassword);
            this.pnContent.Controls.Add(this.tbRealPassword);
            this.pnContent.Name = "pnContent";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Name = "label4";
            // 
            // btnRegister
            // 
            resources.ApplyResources(this.btnRegister, "btnRegister");
            this.btnRegister.BackColor = System.Drawing.Color.Transparent;
            this.btnRegister.BackgroundImage = global::pritaFen.Properties.Resources.settings_btn_menu_2;
            this.btnRegister.FlatAppearance.BorderSize = 0;
            this.btnRegister.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnRegister.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRegister.ForeColor = System.Drawing.Color.White;
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.TabStop = false;
            this.btnRegister.UseVisualStyleBackColor = false;
            this.btnRegister.Click += new System.EventHandler(this.OnButton_Click);
            // 
            // lbRepeatRealPasswordField
            // 
            resources.ApplyResources(this.lbRepeatRealPasswordField, "lbRepeatRealPasswordField");
            this.lbRepeatRealPasswordField.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lbRepeatRealPasswordField.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbRepeatRealPasswordField.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbRepeatRealPasswordField.Name = "lbRepeatRealPasswordField";
            // 
            // lbRealPasswordField
            // 
            resources.ApplyResources(this.lbRealPasswordField, "lbRealPasswordField");
            this.lbRealPasswordField.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lbRealPasswordField.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbRealPasswordField.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbRealPasswordField.Name = "lbRealPasswordField";
            // 
            // tbRepeatRealPassword
            // 
            resources.ApplyResources(this.tbRepeatRealPassword, "tbRepeatRealPassword");
            this.tbRepeatRealPassword.BackColor = System.Drawing.SystemColors.Window;
            this.tbRepeatRealPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbRepeatRealPassword.Name = "tbRepeatRealPassword";
            // 
            // tbRealPassword
            // 
            resources.ApplyResources(this.tbRealPassword, "tbRealPassword");
            this.tbRealPassword.BackColor = System.Drawing.SystemColors.Window;
            this.tbRealPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbRealPassword.Name = "tbRealPassword";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackgroundImage = global::pritaFen.Properties.Resources.header_background;
            this.panel2.Controls.Add(this.btnBack);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Name = "panel2";
            // 
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.BackColor = System.Drawing.Color.Transparent;
            this.btnBack.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_common;
            this.btnBack.FlatAppearance.BorderSize = 0;
            this.btnBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBack.ForeColor = System.Drawing.Color.White;
            this.btnBack.Name = "btnBack";
            this.btnBack.TabStop = false;
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.OnButton_Click);
            this.btnBack.Paint += new System.Windows.Forms.PaintEventHandler(this.OnButton_Paint);
            this.btnBack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButton_MouseDown);
            this.btnBack.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButton_MouseUp);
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
            // SettingsIssueRealPassword
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lbValidationError);
            this.Controls.Add(this.pnContent);
            this.Name = "SettingsIssueRealPassword";
            this.Load += new System.EventHandler(this.OnScUseApplyLicenseDelegate_GotFocus);
            this.ParentChanged += new System.EventHandler(this.OnParentChanged);
            this.pnContent.ResumeLayout(false);
            this.pnContent.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnContent;
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.Label lbRepeatRealPasswordField;
        private System.Windows.Forms.Label lbRealPasswordField;
        private System.Windows.Forms.TextBox tbRepeatRealPassword;
        private System.Windows.Forms.TextBox tbRealPassword;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbValidationError;
    }
}
