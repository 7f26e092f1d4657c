namespace pritaFen
{
    partial class Settings
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Settings));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnConnectionMode = new System.Windows.Forms.Button();
            this.btnManagementLogin = new System.Windows.Forms.Button();
            this.btnAmountInfo = new System.Windows.Forms.Button();
            this.btnWebAddressBookSettings = new System.Windows.Forms.Button();
            this.btnAccount = new System.Windows.Forms.Button();
            this.btnSendLog = new System.Windows.Forms.Button();
            this.btnContacts = new System.Windows.Forms.Button();
            this.btnSound = new System.Windows.Forms.Button();
            this.btnVersion = new System.Windows.Forms.Button();
            this.btnMyNumber = new System.Windows.Forms.Button();
            this.btnTestCall = new System.Windows.Forms.Button();
            this.btnApplication = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = global::pritaFen.Properties.Resources.app_bacground_blue;
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Name = "panel1";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BackgroundImage = global::pritaFen.Properties.Resources.app_bacground_blue;
            this.panel3.Controls.Add(this.btnAmountInfo);
            this.panel3.Controls.Add(this.btnManagementLogin);
            this.panel3.Controls.Add(this.btnConnectionMode);
            this.panel3.Controls.Add(this.btnWebAddressBookSettings);
            this.panel3.Controls.Add(this.btnAccount);
            this.panel3.Controls.Add(this.btnSendLog);
            this.panel3.Controls.Add(this.btnContacts);
            this.panel3.Controls.Add(this.btnSound);
            this.panel3.Controls.Add(this.btnVersion);
            this.panel3.Controls.Add(this.btnMyNumber);
            this.panel3.Controls.Add(this.btnTestCall);
            this.panel3.Controls.Add(this.btnApplication);
            this.panel3.Name = "panel3";
            // 
            // btnManagementLogin
            // 
            resources.ApplyResources(this.btnManagementLogin, "btnManagementLogin");
            this.btnManagementLogin.BackColor = System.Drawing.Color.Transparent;
            this.btnManagementLogin.BackgroundImage = global::pritaFen.Properties.Resources.settings_btn_menu_1;
            this.btnManagementLogin.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btnManagementLogin.FlatAppearance.BorderSize = 0;
            this.btnManagementLogin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnManagementLogin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnManagementLogin.ForeColor = System.Drawing.Color.White;
            this.btnManagementLogin.Name = "btnManagementLogin";
            this.btnManagementLogin.TabStop = false;
            this.btnManagementLogin.UseVisualStyleBackColor = false;
            this.btnManagementLogin.Click += new System.EventHandler(this.btn_Click);
            this.btnManagementLogin.Paint += new System.Windows.Forms.PaintEventHandler(this.btn_Paint);
            this.btnManagementLogin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            this.btnManagementLogin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // btnAmountInfo
            // 
            resources.ApplyResources(this.btnAmountInfo, "btnAmountInfo");
            this.btnAmountInfo.BackColor = System.Drawing.Color.Transparent;
            this.btnAmountInfo.BackgroundImage = global::pritaFen.Properties.Resources.settings_btn_menu_1;
            this.btnAmountInfo.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btnAmountInfo.FlatAppearance.BorderSize = 0;
            this.btnAmountInfo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAmountInfo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAmountInfo.ForeColor = System.Drawing.Color.White;
            this.btnAmountInfo.Name = "btnAmountInfo";
            this.btnAmountInfo.TabStop = false;
            this.btnAmountInfo.UseVisualStyleBackColor = false;
            this.btnAmountInfo.Click += new System.EventHandler(this.btn_Click);
            this.btnAmountInfo.Paint += new System.Windows.Forms.PaintEventHandler(this.btn_Paint);
            this.btnAmountInfo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            this.btnAmountInfo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // btnConnectionMode
            // 
            resources.ApplyResources(this.btnConnectionMode, "btnConnectionMode");
            this.btnConnectionMode.BackColor = System.Drawing.Color.Transparent;
            this.btnConnectionMode.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btnConnectionMode.FlatAppearance.BorderSize = 0;
            this.btnConnectionMode.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnConnectionMode.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnConnectionMode.ForeColor = System.Drawing.Color.White;
            this.btnConnectionMode.Name = "btnConnectionMode";
            this.btnConnectionMode.TabStop = false;
            this.btnConnectionMode.UseVisualStyleBackColor = false;
            this.btnConnectionMode.Click += new System.EventHandler(this.btn_Click);
            this.btnConnectionMode.Paint += new System.Windows.Forms.PaintEventHandler(this.btn_Paint);
            this.btnConnectionMode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            this.btnConnectionMode.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // btnWebAddressBookSettings
            // 
            resources.ApplyResources(this.btnWebAddressBookSettings, "btnWebAddressBookSettings");
            this.btnWebAddressBookSettings.BackColor = System.Drawing.Color.Transparent;
            this.btnWebAddressBookSettings.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btnWebAddressBookSettings.FlatAppearance.BorderSize = 0;
            this.btnWebAddressBookSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnWebAddressBookSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnWebAddressBookSettings.ForeColor = System.Drawing.Color.White;
            this.btnWebAddressBookSettings.Name = "btnWebAddressBookSettings";
            this.btnWebAddressBookSettings.TabStop = false;
            this.btnWebAddressBookSettings.UseVisualStyleBackColor = false;
            this.btnWebAddressBookSettings.Click += new System.EventHandler(this.btn_Click);
            this.btnWebAddressBookSettings.Paint += new System.Windows.Forms.PaintEventHandler(this.btn_Paint);
            this.btnWebAddressBookSettings.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            this.btnWebAddressBookSettings.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // btnAccount
            // 
            resources.ApplyResources(this.btnAccount, "btnAccount");
            this.btnAccount.BackColor = System.Drawing.Color.Transparent;
            this.btnAccount.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btnAccount.FlatAppearance.BorderSize = 0;
            this.btnAccount.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAccount.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAccount.ForeColor = System.Drawing.Color.White;
            this.btnAccount.Name = "btnAccount";
            this.btnAccount.TabStop = false;
            this.btnAccount.UseVisualStyleBackColor = false;
            this.btnAccount.Click += new System.EventHandler(this.btn_Click);
            this.btnAccount.Paint += new System.Windows.Forms.PaintEventHandler(this.btn_Paint);
            this.btnAccount.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            this.btnAccount.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // btnSendLog
            // 
            resources.ApplyResources(this.btnSendLog, "btnSendLog");
            this.btnSendLog.BackColor = System.Drawing.Color.Transparent;
            this.btnSendLog.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btnSendLog.FlatAppearance.BorderSize = 0;
            this.btnSendLog.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSendLog.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSendLog.ForeColor = System.Drawing.Color.White;
            this.btnSendLog.Name = "btnSendLog";
            this.btnSendLog.TabStop = false;
            this.btnSendLog.UseVisualStyleBackColor = false;
            this.btnSendLog.Click += new System.EventHandler(this.btn_Click);
            this.btnSendLog.Paint += new System.Windows.Forms.PaintEventHandler(this.btn_Paint);
            this.btnSendLog.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            this.btnSendLog.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // btnContacts
            // 
            resources.ApplyResources(this.btnContacts, "btnContacts");
            this.btnContacts.BackColor = System.Drawing.Color.Transparent;
            this.btnContacts.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btnContacts.FlatAppearance.BorderSize = 0;
            this.btnContacts.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnContacts.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnContacts.ForeColor = System.Drawing.Color.White;
            this.btnContacts.Name = "btnContacts";
            this.btnContacts.TabStop = false;
            this.btnContacts.UseVisualStyleBackColor = false;
            this.btnContacts.Click += new System.EventHandler(this.btn_Click);
            this.btnContacts.Paint += new System.Windows.Forms.PaintEventHandler(this.btn_Paint);
            this.btnContacts.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            this.btnContacts.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // btnSound
            // 
            resources.ApplyResources(this.btnSound, "btnSound");
            this.btnSound.BackColor = System.Drawing.Color.Transparent;
            this.btnSound.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btnSound.FlatAppearance.BorderSize = 0;
            this.btnSound.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSound.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSound.ForeColor = System.Drawing.Color.White;
            this.btnSound.Name = "btnSound";
            this.btnSound.TabStop = false;
            this.btnSound.UseVisualStyleBackColor = false;
            this.btnSound.Click += new System.EventHandler(this.btn_Click);
            this.btnSound.Paint += new System.Windows.Forms.PaintEventHandler(this.btn_Paint);
            this.btnSound.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            this.btnSound.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // btnVersion
            // 
            resources.ApplyResources(this.btnVersion, "btnVersion");
            this.btnVersion.BackColor = System.Drawing.Color.Transparent;
            this.btnVersion.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btnVersion.FlatAppearance.BorderSize = 0;
            this.btnVersion.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnVersion.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnVersion.ForeColor = System.Drawing.Color.White;
            this.btnVersion.Name = "btnVersion";
            this.btnVersion.TabStop = false;
            this.btnVersion.UseVisualStyleBackColor = false;
            this.btnVersion.Click += new System.EventHandler(this.btn_Click);
            this.btnVersion.Paint += new System.Windows.Forms.PaintEventHandler(this.btn_Paint);
            this.btnVersion.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            this.btnVersion.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // btnMyNumber
            // 
            resources.ApplyResources(this.btnMyNumber, "btnMyNumber");
            this.btnMyNumber.BackColor = System.Drawing.Color.Transparent;
            this.btnMyNumber.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btnMyNumber.FlatAppearance.BorderSize = 0;
            this.btnMyNumber.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMyNumber.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMyNumber.ForeColor = System.Drawing.Color.White;
            this.btnMyNumber.Name = "btnMyNumber";
            this.btnMyNumber.TabStop = false;
            this.btnMyNumber.UseVisualStyleBackColor = false;
            this.btnMyNumber.Click += new System.EventHandler(this.btn_Click);
            this.btnMyNumber.Paint += new System.Windows.Forms.PaintEventHandler(this.btn_Paint);
            this.btnMyNumber.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            this.btnMyNumber.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // btnTestCall
            // 
            resources.ApplyResources(this.btnTestCall, "btnTestCall");
            this.btnTestCall.BackColor = System.Drawing.Color.Transparent;
            this.btnTestCall.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btnTestCall.FlatAppearance.BorderSize = 0;
            this.btnTestCall.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnTestCall.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnTestCall.ForeColor = System.Drawing.Color.White;
            this.btnTestCall.Name = "btnTestCall";
            this.btnTestCall.TabStop = false;
            this.btnTestCall.UseVisualStyleBackColor = false;
            this.btnTestCall.Click += new System.EventHandler(this.btn_Click);
            this.btnTestCall.Paint += new System.Windows.Forms.PaintEventHandler(this.btn_Paint);
            this.btnTestCall.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            this.btnTestCall.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // btnApplication
            // 
            resources.ApplyResources(this.btnApplication, "btnApplication");
            this.btnApplication.BackColor = System.Drawing.Color.Transparent;
            this.btnApplication.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btnApplication.FlatAppearance.BorderSize = 0;
            this.btnApplication.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnApplication.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnApplication.ForeColor = System.Drawing.Color.White;
            this.btnApplication.Name = "btnApplication";
            this.btnApplication.TabStop = false;
            this.btnApplication.UseVisualStyleBackColor = false;
            this.btnApplication.Click += new System.EventHandler(this.btn_Click);
            this.btnApplication.Paint += new System.Windows.Forms.PaintEventHandler(this.btn_Paint);
            this.btnApplication.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            this.btnApplication.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackgroundImage = global::pritaFen.Properties.Resources.header_background;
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
            // Settings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::pritaFen.Properties.Resources.app_bacground_blue;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Name = "Settings";
            this.VisibleChanged += new System.EventHandler(this.Settings_VisibleChanged);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnWebAddressBookSettings;
        private System.Windows.Forms.Button btnAccount;
        private System.Windows.Forms.Button btnSendLog;
        private System.Windows.Forms.Button btnContacts;
        private System.Windows.Forms.Button btnSound;
        private System.Windows.Forms.Button btnVersion;
        private System.Windows.Forms.Button btnMyNumber;
        private System.Windows.Forms.Button btnTestCall;
        private System.Windows.Forms.Button btnApplication;
        private System.Windows.Forms.Button btnConnectionMode;
        private System.Windows.Forms.Button btnManagementLogin;
        private System.Windows.Forms.Button btnAmountInfo;
    }
}
