namespace pritaFen
{
    partial class ContactsDetail
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactsDetail));
            this.panelList = new System.Windows.Forms.Panel();
            this.pbPhone = new System.Windows.Forms.PictureBox();
            this.labelName = new System.Windows.Forms.Label();
            this.labelCompany = new System.Windows.Forms.Label();
            this.labelNameKana = new System.Windows.Forms.Label();
            this.pbPicture = new System.Windows.Forms.PictureBox();
            this.pbDetail = new System.Windows.Forms.PictureBox();
            this.itemMemo = new pritaFen.ContactsDetailItem();
            this.itemBirthday = new pritaFen.ContactsDetailItem();
            this.itemAddress = new pritaFen.ContactsDetailItem();
            this.itemWeburl = new pritaFen.ContactsDetailItem();
            this.itemMail3 = new pritaFen.ContactsDetailItem();
            this.itemMail2 = new pritaFen.ContactsDetailItem();
            this.itemMail1 = new pritaFen.ContactsDetailItem();
            this.itemPhone3 = new pritaFen.ContactsDetailItem();
            this.itemPhone2 = new pritaFen.ContactsDetailItem();
            this.itemPhone1 = new pritaFen.ContactsDetailItem();
            this.btnEdit = new System.Windows.Forms.Button();
            this.pbHeader = new System.Windows.Forms.PictureBox();
            this.btnBack = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPhone)).BeginInit();
            this.pbPhone.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDetail)).BeginInit();
            this.pbDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbHeader)).BeginInit();
            this.pbHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelList
            // 
            resources.ApplyResources(this.panelList, "panelList");
            this.panelList.BackgroundImage = global::pritaFen.Properties.Resources.app_bacground_blue;
            this.panelList.Controls.Add(this.pbPhone);
            this.panelList.Controls.Add(this.pbDetail);
            this.panelList.Name = "panelList";
            this.panelList.Layout += new System.Windows.Forms.LayoutEventHandler(this.ContactsDetail_Layout);
            // 
            // pbPhone
            // 
            this.pbPhone.BackColor = System.Drawing.Color.Transparent;
            this.pbPhone.Controls.Add(this.labelName);
            this.pbPhone.Controls.Add(this.labelCompany);
            this.pbPhone.Controls.Add(this.labelNameKana);
            this.pbPhone.Controls.Add(this.pbPicture);
            resources.ApplyResources(this.pbPhone, "pbPhone");
            this.pbPhone.Name = "pbPhone";
            this.pbPhone.TabStop = false;
            // 
            // labelName
            // 
            this.labelName.AutoEllipsis = true;
            this.labelName.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelName, "labelName");
            this.labelName.ForeColor = System.Drawing.Color.Black;
            this.labelName.Name = "labelName";
            // 
            // labelCompany
            // 
            this.labelCompany.AutoEllipsis = true;
            this.labelCompany.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelCompany, "labelCompany");
            this.labelCompany.ForeColor = System.Drawing.Color.Gray;
            this.labelCompany.Name = "labelCompany";
            // 
            // labelNameKana
            // 
            this.labelNameKana.AutoEllipsis = true;
            this.labelNameKana.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelNameKana, "labelNameKana");
            this.labelNameKana.ForeColor = System.Drawing.Color.Gray;
            this.labelNameKana.Name = "labelNameKana";
            // 
            // pbPicture
            // 
            this.pbPicture.BackColor = System.Drawing.SystemColors.InactiveBorder;
            resources.ApplyResources(this.pbPicture, "pbPicture");
            this.pbPicture.Name = "pbPicture";
            this.pbPicture.TabStop = false;
            // 
            // pbDetail
            // 
            this.pbDetail.BackColor = System.Drawing.Color.Transparent;
            this.pbDetail.Controls.Add(this.itemMemo);
            this.pbDetail.Controls.Add(this.itemBirthday);
            this.pbDetail.Controls.Add(this.itemAddress);
            this.pbDetail.Controls.Add(this.itemWeburl);
            this.pbDetail.Controls.Add(this.itemMail3);
            this.pbDetail.Controls.Add(this.itemMail2);
            this.pbDetail.Controls.Add(this.itemMail1);
            this.pbDetail.Controls.Add(this.itemPhone3);
            this.pbDetail.Controls.Add(this.itemPhone2);
            this.pbDetail.Controls.Add(this.itemPhone1);
            resources.ApplyResources(this.pbDetail, "pbDetail");
            this.pbDetail.Name = "pbDetail";
            this.pbDetail.TabStop = false;
            // 
            // itemMemo
            // 
            this.itemMemo.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.itemMemo, "itemMemo");
            this.itemMemo.Name = "itemMemo";
            // 
            // itemBirthday
            // 
            this.itemBirthday.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.itemBirthday, "itemBirthday");
            this.itemBirthday.Name = "itemBirthday";
            // 
            // itemAddress
            // 
            this.itemAddress.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.itemAddress, "itemAddress");
            this.itemAddress.Name = "itemAddress";
            // 
            // itemWeburl
            // 
            this.itemWeburl.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.itemWeburl, "itemWeburl");
            this.itemWeburl.Name = "itemWeburl";
            // 
            // itemMail3
            // 
            this.itemMail3.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.itemMail3, "itemMail3");
            this.itemMail3.Name = "itemMail3";
            // 
            // itemMail2
            // 
            this.itemMail2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.itemMail2, "itemMail2");
            this.itemMail2.Name = "itemMail2";
            // 
            // itemMail1
            // 
            this.itemMail1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.itemMail1, "itemMail1");
            this.itemMail1.Name = "itemMail1";
            // 
            // itemPhone3
            // 
            this.itemPhone3.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.itemPhone3, "itemPhone3");
            this.itemPhone3.Name = "itemPhone3";
            this.itemPhone3.Tag = "2";
            this.itemPhone3.PanelClick += new pritaFen.ContactsDetailItem.ChangeEventHandler(this.ContactsDetailItem_click);
            // 
            // itemPhone2
            // 
            this.itemPhone2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.itemPhone2, "itemPhone2");
            this.itemPhone2.Name = "itemPhone2";
            this.itemPhone2.Tag = "1";
            this.itemPhone2.PanelClick += new pritaFen.ContactsDetailItem.ChangeEventHandler(this.ContactsDetailItem_click);
            // 
            // itemPhone1
            // 
            this.itemPhone1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.itemPhone1, "itemPhone1");
            this.itemPhone1.Name = "itemPhone1";
            this.itemPhone1.Tag = "0";
            this.itemPhone1.PanelClick += new pritaFen.ContactsDetailItem.ChangeEventHandler(this.ContactsDetailItem_click);
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.FlatAppearance.BorderSize = 0;
            this.btnEdit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnEdit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnEdit.ForeColor = System.Drawing.Color.White;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.TabStop = false;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.button_Click);
            this.btnEdit.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
            this.btnEdit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btnEdit.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // pbHeader
            // 
            this.pbHeader.BackColor = System.Drawing.Color.Transparent;
            this.pbHeader.BackgroundImage = global::pritaFen.Properties.Resources.header_background;
            this.pbHeader.Controls.Add(this.btnBack);
            this.pbHeader.Controls.Add(this.label1);
            this.pbHeader.Controls.Add(this.btnEdit);
            this.pbHeader.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.pbHeader, "pbHeader");
            this.pbHeader.Name = "pbHeader";
            this.pbHeader.TabStop = false;
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.FlatAppearance.BorderSize = 0;
            this.btnBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBack.ForeColor = System.Drawing.Color.White;
            this.btnBack.Name = "btnBack";
            this.btnBack.TabStop = false;
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.button_Click);
            this.btnBack.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
            this.btnBack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btnBack.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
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
            this.btnCancel.Click += new System.EventHandler(this.button_Click);
            this.btnCancel.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
            this.btnCancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btnCancel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // ContactsDetail
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::pritaFen.Properties.Resources.app_bacground_blue;
            this.Controls.Add(this.panelList);
            this.Controls.Add(this.pbHeader);
            this.Name = "ContactsDetail";
            this.panelList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbPhone)).EndInit();
            this.pbPhone.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDetail)).EndInit();
            this.pbDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbHeader)).EndInit();
            this.pbHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelList;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.PictureBox pbPhone;
        private System.Windows.Forms.PictureBox pbPicture;
        private System.Windows.Forms.PictureBox pbDetail;
        private System.Windows.Forms.Label labelCompany;
        private System.Windows.Forms.Label labelNameKana;
        private ContactsDetailItem itemPhone1;
        private ContactsDetailItem itemPhone3;
        private ContactsDetailItem itemPhone2;
        private ContactsDetailItem itemMemo;
        private ContactsDetailItem itemBirthday;
        private ContactsDetailItem itemAddress;
        private ContactsDetailItem itemWeburl;
        private ContactsDetailItem itemMail3;
        private ContactsDetailItem itemMail2;
        private ContactsDetailItem itemMail1;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.PictureBox pbHeader;
    }
}
