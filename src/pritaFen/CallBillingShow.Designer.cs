namespace pritaFen
{
	partial class CallBillingShow
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CallBillingShow));
            this.gbCallInfo = new System.Windows.Forms.GroupBox();
            this.linkLabel = new System.Windows.Forms.LinkLabel();
            this.lblSagaku = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblMonthBill = new System.Windows.Forms.Label();
            this.lblCarrierBill = new System.Windows.Forms.Label();
            this.lbl050Bill = new System.Windows.Forms.Label();
            this.lblCallTime = new System.Windows.Forms.Label();
            this.lblCarrierPlan2 = new System.Windows.Forms.Label();
            this.lblCarrierPlan1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbCallInfoTitle = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.btnClose1 = new System.Windows.Forms.Button();
            this.lbAlert = new System.Windows.Forms.Label();
            this.gbAlert = new System.Windows.Forms.GroupBox();
            this.gbCallInfo.SuspendLayout();
            this.gbAlert.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbCallInfo
            // 
            resources.ApplyResources(this.gbCallInfo, "gbCallInfo");
            this.gbCallInfo.BackColor = System.Drawing.Color.Navy;
            this.gbCallInfo.Controls.Add(this.linkLabel);
            this.gbCallInfo.Controls.Add(this.lblSagaku);
            this.gbCallInfo.Controls.Add(this.label9);
            this.gbCallInfo.Controls.Add(this.lblMonthBill);
            this.gbCallInfo.Controls.Add(this.lblCarrierBill);
            this.gbCallInfo.Controls.Add(this.lbl050Bill);
            this.gbCallInfo.Controls.Add(this.lblCallTime);
            this.gbCallInfo.Controls.Add(this.lblCarrierPlan2);
            this.gbCallInfo.Controls.Add(this.lblCarrierPlan1);
            this.gbCallInfo.Controls.Add(this.label4);
            this.gbCallInfo.Controls.Add(this.label3);
            this.gbCallInfo.Controls.Add(this.label2);
            this.gbCallInfo.Controls.Add(this.label1);
            this.gbCallInfo.Controls.Add(this.lbCallInfoTitle);
            this.gbCallInfo.Controls.Add(this.btnClose);
            this.gbCallInfo.Name = "gbCallInfo";
            this.gbCallInfo.TabStop = false;
            // 
            // linkLabel
            // 
            resources.ApplyResources(this.linkLabel, "linkLabel");
            this.linkLabel.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel.ForeColor = System.Drawing.Color.White;
            this.linkLabel.LinkColor = System.Drawing.Color.White;
            this.linkLabel.Name = "linkLabel";
            this.linkLabel.TabStop = true;
            this.linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            // 
            // lblSagaku
            // 
            resources.ApplyResources(this.lblSagaku, "lblSagaku");
            this.lblSagaku.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblSagaku.Name = "lblSagaku";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.label9.Name = "label9";
            // 
            // lblMonthBill
            // 
            resources.ApplyResources(this.lblMonthBill, "lblMonthBill");
            this.lblMonthBill.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblMonthBill.Name = "lblMonthBill";
            // 
            // lblCarrierBill
            // 
            resources.ApplyResources(this.lblCarrierBill, "lblCarrierBill");
            this.lblCarrierBill.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblCarrierBill.Name = "lblCarrierBill";
            // 
            // lbl050Bill
            // 
            resources.ApplyResources(this.lbl050Bill, "lbl050Bill");
            this.lbl050Bill.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lbl050Bill.Name = "lbl050Bill";
            // 
            // lblCallTime
            // 
            resources.ApplyResources(this.lblCallTime, "lblCallTime");
            this.lblCallTime.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblCallTime.Name = "lblCallTime";
            // 
            // lblCarrierPlan2
            // 
            resources.ApplyResources(this.lblCarrierPlan2, "lblCarrierPlan2");
            this.lblCarrierPlan2.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblCarrierPlan2.Name = "lblCarrierPlan2";
            // 
            // lblCarrierPlan1
            // 
            resources.ApplyResources(this.lblCarrierPlan1, "lblCarrierPlan1");
            this.lblCarrierPlan1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblCarrierPlan1.Name = "lblCarrierPlan1";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.LightSlateGray;
            this.label2.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.LightSlateGray;
            this.label1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.label1.Name = "label1";
            // 
            // lbCallInfoTitle
            // 
            resources.ApplyResources(this.lbCallInfoTitle, "lbCallInfoTitle");
            this.lbCallInfoTitle.BackColor = System.Drawing.Color.LightSlateGray;
            this.lbCallInfoTitle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lbCallInfoTitle.Name = "lbCallInfoTitle";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = global::pritaFen.Properties.Resources.menu_btn_black;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClose.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnClose.Name = "btnClose";
            this.btnClose.TabStop = false;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.Paint += new System.Windows.Forms.PaintEventHandler(this.btnClose_Paint);
            this.btnClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnClose_MouseDown);
            this.btnClose.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnClose_MouseUp);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.LightSlateGray;
            this.label5.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.label5.Name = "label5";
            // 
            // linkLabel1
            // 
            resources.ApplyResources(this.linkLabel1, "linkLabel1");
            this.linkLabel1.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel1.ForeColor = System.Drawing.Color.White;
            this.linkLabel1.LinkColor = System.Drawing.Color.White;
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabStop = true;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            // 
            // btnClose1
            // 
            resources.ApplyResources(this.btnClose1, "btnClose1");
            this.btnClose1.BackColor = System.Drawing.Color.Transparent;
            this.btnClose1.BackgroundImage = global::pritaFen.Properties.Resources.menu_btn_black;
            this.btnClose1.FlatAppearance.BorderSize = 0;
            this.btnClose1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClose1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClose1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnClose1.Name = "btnClose1";
            this.btnClose1.TabStop = false;
            this.btnClose1.UseVisualStyleBackColor = true;
            this.btnClose1.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose1.Paint += new System.Windows.Forms.PaintEventHandler(this.btnClose_Paint);
            this.btnClose1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnClose_MouseDown);
            this.btnClose1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnClose_MouseUp);
            // 
            // lbAlert
            // 
            resources.ApplyResources(this.lbAlert, "lbAlert");
            this.lbAlert.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lbAlert.Name = "lbAlert";
            // 
            // gbAlert
            // 
            resources.ApplyResources(this.gbAlert, "gbAlert");
            this.gbAlert.BackColor = System.Drawing.Color.Navy;
            this.gbAlert.Controls.Add(this.lbAlert);
            this.gbAlert.Controls.Add(this.btnClose1);
            this.gbAlert.Controls.Add(this.linkLabel1);
            this.gbAlert.Controls.Add(this.label5);
            this.gbAlert.Name = "gbAlert";
            this.gbAlert.TabStop = false;
            // 
            // CallBillingShow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gbCallInfo);
            this.Controls.Add(this.gbAlert);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "CallBillingShow";
            this.gbCallInfo.ResumeLayout(false);
            this.gbCallInfo.PerformLayout();
            this.gbAlert.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox gbCallInfo;
		private System.Windows.Forms.Label lblSagaku;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label lblMonthBill;
		private System.Windows.Forms.Label lblCarrierBill;
		private System.Windows.Forms.Label lbl050Bill;
		private System.Windows.Forms.Label lblCallTime;
		private System.Windows.Forms.Label lblCarrierPlan2;
		private System.Windows.Forms.Label lblCarrierPlan1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lbCallInfoTitle;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.LinkLabel linkLabel;
        private System.Windows.Forms.Label lbAlert;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Button btnClose1;
        private System.Windows.Forms.GroupBox gbAlert;
    }
}
