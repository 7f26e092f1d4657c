namespace pritaFen
{
    partial class ContactsEdit
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactsEdit));
            this.panelEdit = new System.Windows.Forms.Panel();
            this.panelScroll = new System.Windows.Forms.Panel();
            this.panelList = new System.Windows.Forms.Panel();
            this.panelOther = new System.Windows.Forms.Panel();
            this.btnDelete = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textMemo = new LogArchive.PlaceholderTextBox();
            this.textBirthday = new LogArchive.PlaceholderTextBox();
            this.textAddress = new LogArchive.PlaceholderTextBox();
            this.textUrl = new LogArchive.PlaceholderTextBox();
            this.textCompany = new LogArchive.PlaceholderTextBox();
            this.panelMail = new System.Windows.Forms.Panel();
            this.editMail3 = new ContactsEditItem();
            this.editMail2 = new ContactsEditItem();
            this.editMail1 = new ContactsEditItem();
            this.textGivenNameKana = new LogArchive.PlaceholderTextBox();
            this.panelNumber = new System.Windows.Forms.Panel();
            this.editPhone3 = new ContactsEditItem();
            this.editPhone2 = new ContactsEditItem();
            this.editPhone1 = new ContactsEditItem();
            this.textGivenName = new LogArchive.PlaceholderTextBox();
            this.textFamilyNameKana = new LogArchive.PlaceholderTextBox();
            this.textFamilyName = new LogArchive.PlaceholderTextBox();
            this.pbPicture = new System.Windows.Forms.PictureBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbTitle = new System.Windows.Forms.Label();
            this.panelType = new System.Windows.Forms.Panel();
            this.panelTypeList = new System.Windows.Forms.Panel();
            this.panelPictureMenu = new System.Windows.Forms.Panel();
            this.btnPictureCancel = new System.Windows.Forms.Button();
            this.btnPictureSelect = new System.Windows.Forms.Button();
            this.btnPictureDelete = new System.Windows.Forms.Button();
            this.panelEdit.SuspendLayout();
            this.panelScroll.SuspendLayout();
            this.panelList.SuspendLayout();
            this.panelOther.SuspendLayout();
            this.panelMail.SuspendLayout();
            this.panelNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPicture)).BeginInit();
            this.panel2.SuspendLayout();
            this.panelType.SuspendLayout();
            this.panelPictureMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEdit
            // 
            resources.ApplyResources(this.panelEdit, "panelEdit");
            this.panelEdit.Controls.Add(this.panelScroll);
            this.panelEdit.Name = "panelEdit";
            // 
            // panelScroll
            // 
            resources.ApplyResources(this.panelScroll, "panelScroll");
            this.panelScroll.BackgroundImage = global::pritaFen.Properties.Resources.app_bacground_blue;
            this.panelScroll.Controls.Add(this.panelList);
            this.panelScroll.Name = "panelScroll";
            // 
            // panelList
            // 
            this.panelList.BackgroundImage = global::pritaFen.Properties.Resources.app_bacground_blue;
            resources.ApplyResources(this.panelList, "panelList");
            this.panelList.Controls.Add(this.panelOther);
            this.panelList.Controls.Add(this.textCompany);
            this.panelList.Controls.Add(this.panelMail);
            this.panelList.Controls.Add(this.textGivenNameKana);
            this.panelList.Controls.Add(this.panelNumber);
            this.panelList.Controls.Add(this.textGivenName);
            this.panelList.Controls.Add(this.textFamilyNameKana);
            this.panelList.Controls.Add(this.textFamilyName);
            this.panelList.Controls.Add(this.pbPicture);
            this.panelList.Name = "panelList";
            // 
            // panelOther
            // 
            this.panelOther.BackColor = System.Drawing.Color.Transparent;
            this.panelOther.Controls.Add(this.btnDelete);
            this.panelOther.Controls.Add(this.label5);
            this.panelOther.Controls.Add(this.label4);
            this.panelOther.Controls.Add(this.label3);
            this.panelOther.Controls.Add(this.label2);
            this.panelOther.Controls.Add(this.textMemo);
            this.panelOther.Controls.Add(this.textBirthday);
            this.panelOther.Controls.Add(this.textAddress);
            this.panelOther.Controls.Add(this.textUrl);
            resources.ApplyResources(this.panelOther, "panelOther");
            this.panelOther.Name = "panelOther";
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.BackgroundImage = global::pritaFen.Properties.Resources.startup_btn_red;
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.TabStop = false;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.labelCalls_Click);
            this.btnDelete.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
            this.btnDelete.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label_MouseDown);
            this.btnDelete.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label_MouseUp);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Name = "label2";
            // 
            // textMemo
            // 
            resources.ApplyResources(this.textMemo, "textMemo");
            this.textMemo.ForeColor = System.Drawing.Color.Black;
            this.textMemo.Name = "textMemo";
            this.textMemo.TextChanged += new System.EventHandler(this.textChange_TextChanged);
            // 
            // textBirthday
            // 
            resources.ApplyResources(this.textBirthday, "textBirthday");
            this.textBirthday.ForeColor = System.Drawing.Color.Black;
            this.textBirthday.Name = "textBirthday";
            this.textBirthday.TextChanged += new System.EventHandler(this.textChange_TextChanged);
            // 
            // textAddress
            // 
            resources.ApplyResources(this.textAddress, "textAddress");
            this.textAddress.ForeColor = System.Drawing.Color.Black;
            this.textAddress.Name = "textAddress";
            this.textAddress.TextChanged += new System.EventHandler(this.textChange_TextChanged);
            // 
            // textUrl
            // 
            resources.ApplyResources(this.textUrl, "textUrl");
            this.textUrl.ForeColor = System.Drawing.Color.Black;
            this.textUrl.Name = "textUrl";
            this.textUrl.TextChanged += new System.EventHandler(this.textChange_TextChanged);
            // 
            // textCompany
            // 
            resources.ApplyResources(this.textCompany, "textCompany");
            this.textCompany.ForeColor = System.Drawing.Color.Black;
            this.textCompany.Name = "textCompany";
            this.textCompany.TextChanged += new System.EventHandler(this.textChange_TextChanged);
            // 
            // panelMail
            // 
            this.panelMail.Controls.Add(this.editMail3);
            this.panelMail.Controls.Add(this.editMail2);
            this.panelMail.Controls.Add(this.editMail1);
            resources.ApplyResources(this.panelMail, "panelMail");
            this.panelMail.Name = "panelMail";
            // 
            // editMail3
            // 
            resources.ApplyResources(this.editMail3, "editMail3");
            this.editMail3.Name = "editMail3";
            this.editMail3.Tag = "2";
            this.editMail3.ValueChanged += new ContactsEditItem.ChangeEventHandler(this.contactsEditValueChanged);
            // 
            // editMail2
            // 
            resources.ApplyResources(this.editMail2, "editMail2");
            this.editMail2.Name = "editMail2";
            this.editMail2.Tag = "1";
            this.editMail2.ValueChanged += new ContactsEditItem.ChangeEventHandler(this.contactsEditValueChanged);
            // 
            // editMail1
            // 
            resources.ApplyResources(this.editMail1, "editMail1");
            this.editMail1.Name = "editMail1";
            this.editMail1.Tag = "0";
            this.editMail1.ValueChanged += new ContactsEditItem.ChangeEventHandler(this.contactsEditValueChanged);
            // 
            // textGivenNameKana
            // 
            resources.ApplyResources(this.textGivenNameKana, "textGivenNameKana");
            this.textGivenNameKana.ForeColor = System.Drawing.Color.Black;
            this.textGivenNameKana.Name = "textGivenNameKana";
            this.textGivenNameKana.TextChanged += new System.EventHandler(this.textChange_TextChanged);
            // 
            // panelNumber
            // 
            this.panelNumber.BackgroundImage = global::pritaFen.Properties.Resources.app_bacground_blue;
            this.panelNumber.Controls.Add(this.editPhone3);
            this.panelNumber.Controls.Add(this.editPhone2);
            this.panelNumber.Controls.Add(this.editPhone1);
            resources.ApplyResources(this.panelNumber, "panelNumber");
            this.panelNumber.Name = "panelNumber";
            // 
            // editPhone3
            // 
            resources.ApplyResources(this.editPhone3, "editPhone3");
            this.editPhone3.Name = "editPhone3";
            this.editPhone3.Tag = "2";
            this.editPhone3.ValueChanged += new ContactsEditItem.ChangeEventHandler(this.contactsEditValueChanged);
            // 
            // editPhone2
            // 
            resources.ApplyResources(this.editPhone2, "editPhone2");
            this.editPhone2.Name = "editPhone2";
            this.editPhone2.Tag = "1";
            this.editPhone2.ValueChanged += new ContactsEditItem.ChangeEventHandler(this.contactsEditValueChanged);
            // 
            // editPhone1
            // 
            resources.ApplyResources(this.editPhone1, "editPhone1");
            this.editPhone1.Name = "editPhone1";
            this.editPhone1.Tag = "0";
            this.editPhone1.ValueChanged += new ContactsEditItem.ChangeEventHandler(this.contactsEditValueChanged);
            // 
            // textGivenName
            // 
            resources.ApplyResources(this.textGivenName, "textGivenName");
            this.textGivenName.ForeColor = System.Drawing.Color.Black;
            this.textGivenName.Name = "textGivenName";
            this.textGivenName.TextChanged += new System.EventHandler(this.textChange_TextChanged);
            // 
            // textFamilyNameKana
            // 
            resources.ApplyResources(this.textFamilyNameKana, "textFamilyNameKana");
            this.textFamilyNameKana.ForeColor = System.Drawing.Color.Black;
            this.textFamilyNameKana.Name = "textFamilyNameKana";
            this.textFamilyNameKana.TextChanged += new System.EventHandler(this.textChange_TextChanged);
            // 
            // textFamilyName
            // 
            resources.ApplyResources(this.textFamilyName, "textFamilyName");
            this.textFamilyName.ForeColor = System.Drawing.Color.Black;
            this.textFamilyName.Name = "textFamilyName";
            this.textFamilyName.TextChanged += new System.EventHandler(this.textChange_TextChanged);
            // 
            // pbPicture
            // 
            this.pbPicture.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.pbPicture.BackgroundImage = global::pritaFen.Properties.Resources.contacts_pb_user;
            resources.ApplyResources(this.pbPicture, "pbPicture");
            this.pbPicture.Name = "pbPicture";
            this.pbPicture.TabStop = false;
            this.pbPicture.Click += new System.EventHandler(this.pbPicture_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Name = "btnOk";
            this.btnOk.TabStop = false;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.labelCalls_Click);
            this.btnOk.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
            this.btnOk.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label_MouseDown);
            this.btnOk.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label_MouseUp);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabStop = false;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.labelCalls_Click);
            this.btnCancel.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
            this.btnCancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label_MouseDown);
            this.btnCancel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label_MouseUp);
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::pritaFen.Properties.Resources.header_background;
            this.panel2.Controls.Add(this.btnOk);
            this.panel2.Controls.Add(this.lbTitle);
            this.panel2.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // lbTitle
            // 
            this.lbTitle.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbTitle, "lbTitle");
            this.lbTitle.ForeColor = System.Drawing.Color.White;
            this.lbTitle.Name = "lbTitle";
            // 
            // panelType
            // 
            this.panelType.BackgroundImage = global::pritaFen.Properties.Resources.app_bacground_blue;
            resources.ApplyResources(this.panelType, "panelType");
            this.panelType.Controls.Add(this.panelTypeList);
            this.panelType.Name = "panelType";
            // 
            // panelTypeList
            // 
            this.panelTypeList.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.panelTypeList, "panelTypeList");
            this.panelTypeList.Name = "panelTypeList";
            // 
            // panelPictureMenu
            // 
            this.panelPictureMenu.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panelPictureMenu.BackgroundImage = global::pritaFen.Properties.Resources.app_bacground_blue;
            resources.ApplyResources(this.panelPictureMenu, "panelPictureMenu");
            this.panelPictureMenu.Controls.Add(this.btnPictureCancel);
            this.panelPictureMenu.Controls.Add(this.btnPictureSelect);
            this.panelPictureMenu.Controls.Add(this.btnPictureDelete);
            this.panelPictureMenu.Name = "panelPictureMenu";
            // 
            // btnPictureCancel
            // 
            this.btnPictureCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnPictureCancel.BackgroundImage = global::pritaFen.Properties.Resources.menu_btn_black;
            resources.ApplyResources(this.btnPictureCancel, "btnPictureCancel");
            this.btnPictureCancel.FlatAppearance.BorderSize = 0;
            this.btnPictureCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPictureCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPictureCancel.ForeColor = System.Drawing.Color.White;
            this.btnPictureCancel.Name = "btnPictureCancel";
            this.btnPictureCancel.TabStop = false;
            this.btnPictureCancel.UseVisualStyleBackColor = false;
            this.btnPictureCancel.Click += new System.EventHandler(this.labelPicture_Click);
            this.btnPictureCancel.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
            this.btnPictureCancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label_MouseDown);
            this.btnPictureCancel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label_MouseUp);
            // 
            // btnPictureSelect
            // 
            this.btnPictureSelect.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnPictureSelect, "btnPictureSelect");
            this.btnPictureSelect.FlatAppearance.BorderSize = 0;
            this.btnPictureSelect.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPictureSelect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPictureSelect.ForeColor = System.Drawing.Color.White;
            this.btnPictureSelect.Name = "btnPictureSelect";
            this.btnPictureSelect.TabStop = false;
            this.btnPictureSelect.UseVisualStyleBackColor = false;
            this.btnPictureSelect.Click += new System.EventHandler(this.labelPicture_Click);
            this.btnPictureSelect.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
            this.btnPictureSelect.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label_MouseDown);
            this.btnPictureSelect.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label_MouseUp);
            // 
            // btnPictureDelete
            // 
            this.btnPictureDelete.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnPictureDelete, "btnPictureDelete");
            this.btnPictureDelete.FlatAppearance.BorderSize = 0;
            this.btnPictureDelete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPictureDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPictureDelete.ForeColor = System.Drawing.Color.White;
            this.btnPictureDelete.Name = "btnPictureDelete";
            this.btnPictureDelete.TabStop = false;
            this.btnPictureDelete.UseVisualStyleBackColor = false;
            this.btnPictureDelete.Click += new System.EventHandler(this.labelPicture_Click);
            this.btnPictureDelete.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
            this.btnPictureDelete.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label_MouseDown);
            this.btnPictureDelete.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label_MouseUp);
            // 
            // ContactsEdit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelPictureMenu);
            this.Controls.Add(this.panelType);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panelEdit);
            this.Name = "ContactsEdit";
            resources.ApplyResources(this, "$this");
            this.panelEdit.ResumeLayout(false);
            this.panelScroll.ResumeLayout(false);
            this.panelList.ResumeLayout(false);
            this.panelList.PerformLayout();
            this.panelOther.ResumeLayout(false);
            this.panelOther.PerformLayout();
            this.panelMail.ResumeLayout(false);
            this.panelNumber.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbPicture)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panelType.ResumeLayout(false);
            this.panelPictureMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelEdit;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panelType;
        private System.Windows.Forms.Panel panelTypeList;
        private System.Windows.Forms.Panel panelScroll;
        private System.Windows.Forms.PictureBox pbPicture;
        private System.Windows.Forms.Panel panelList;
        private LogArchive.PlaceholderTextBox textCompany;
        private LogArchive.PlaceholderTextBox textGivenNameKana;
        private LogArchive.PlaceholderTextBox textGivenName;
        private LogArchive.PlaceholderTextBox textFamilyNameKana;
        private LogArchive.PlaceholderTextBox textFamilyName;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Panel panelOther;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private LogArchive.PlaceholderTextBox textMemo;
        private LogArchive.PlaceholderTextBox textBirthday;
        private LogArchive.PlaceholderTextBox textAddress;
        private LogArchive.PlaceholderTextBox textUrl;
        private System.Windows.Forms.Panel panelMail;
        private ContactsEditItem editMail3;
        private ContactsEditItem editMail2;
        private ContactsEditItem editMail1;
        private System.Windows.Forms.Panel panelNumber;
        private ContactsEditItem editPhone3;
        private ContactsEditItem editPhone2;
        private ContactsEditItem editPhone1;
        private System.Windows.Forms.Panel panelPictureMenu;
        private System.Windows.Forms.Button btnPictureSelect;
        private System.Windows.Forms.Button btnPictureDelete;
        private System.Windows.Forms.Button btnPictureCancel;
    }
}
