namespace pritaFen
{
    partial class SettingsBilling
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsBilling));
            this.btnSettings = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnBillingSummary = new System.Windows.Forms.Panel();
            this.lbBillingID = new System.Windows.Forms.Label();
            this.lbInquiryID = new System.Windows.Forms.Label();
            this.lbBillingDate = new System.Windows.Forms.Label();
            this.lbTotalAmount = new System.Windows.Forms.Label();
            this.lbTotalAmountValue = new System.Windows.Forms.Label();
            this.lbBillingIDValue = new System.Windows.Forms.Label();
            this.lbBillingDateValue = new System.Windows.Forms.Label();
            this.lbInquiryIDValue = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnCurrentMonth = new System.Windows.Forms.RadioButton();
            this.btnPreMonth = new System.Windows.Forms.RadioButton();
            this.btnPrePreMonth = new System.Windows.Forms.RadioButton();
            this.lvBillingDetails = new System.Windows.Forms.ListView();
            this.ChargeBreakdown = new System.Windows.Forms.ColumnHeader();
            this.TaxCategory = new System.Windows.Forms.ColumnHeader();
            this.Amount = new System.Windows.Forms.ColumnHeader();
            this.tbDescription = new System.Windows.Forms.Label();
            this.lbBillingStatus = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.pnBillingSummary.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSettings
            // 
            this.btnSettings.BackColor = System.Drawing.Color.Transparent;
            this.btnSettings.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_common;
            resources.ApplyResources(this.btnSettings, "btnSettings");
            this.btnSettings.FlatAppearance.BorderSize = 0;
            this.btnSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSettings.ForeColor = System.Drawing.Color.White;
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.TabStop = false;
            this.btnSettings.UseVisualStyleBackColor = false;
            this.btnSettings.Click += new System.EventHandler(this.OnClickButton);
            this.btnSettings.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaintButton);
            this.btnSettings.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDownButton);
            this.btnSettings.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpButton);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = global::pritaFen.Properties.Resources.app_bacground_blue;
            this.panel1.Controls.Add(this.pnBillingSummary);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.lvBillingDetails);
            this.panel1.Controls.Add(this.tbDescription);
            this.panel1.Controls.Add(this.lbBillingStatus);
            this.panel1.Name = "panel1";
            // 
            // pnBillingSummary
            // 
            this.pnBillingSummary.BackColor = System.Drawing.Color.Transparent;
            this.pnBillingSummary.Controls.Add(this.lbBillingID);
            this.pnBillingSummary.Controls.Add(this.lbInquiryID);
            this.pnBillingSummary.Controls.Add(this.lbBillingDate);
            this.pnBillingSummary.Controls.Add(this.lbTotalAmount);
            this.pnBillingSummary.Controls.Add(this.lbTotalAmountValue);
            this.pnBillingSummary.Controls.Add(this.lbBillingIDValue);
            this.pnBillingSummary.Controls.Add(this.lbBillingDateValue);
            this.pnBillingSummary.Controls.Add(this.lbInquiryIDValue);
            resources.ApplyResources(this.pnBillingSummary, "pnBillingSummary");
            this.pnBillingSummary.Name = "pnBillingSummary";
            // 
            // lbBillingID
            // 
            this.lbBillingID.BackColor = System.Drawing.Color.PaleGreen;
            this.lbBillingID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lbBillingID, "lbBillingID");
            this.lbBillingID.Name = "lbBillingID";
            // 
            // lbInquiryID
            // 
            this.lbInquiryID.BackColor = System.Drawing.Color.PaleGreen;
            this.lbInquiryID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lbInquiryID, "lbInquiryID");
            this.lbInquiryID.Name = "lbInquiryID";
            // 
            // lbBillingDate
            // 
            this.lbBillingDate.BackColor = System.Drawing.Color.PaleGreen;
            this.lbBillingDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lbBillingDate, "lbBillingDate");
            this.lbBillingDate.Name = "lbBillingDate";
            // 
            // lbTotalAmount
            // 
            this.lbTotalAmount.BackColor = System.Drawing.Color.PaleGreen;
            this.lbTotalAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lbTotalAmount, "lbTotalAmount");
            this.lbTotalAmount.Name = "lbTotalAmount";
            // 
            // lbTotalAmountValue
            // 
            this.lbTotalAmountValue.BackColor = System.Drawing.SystemColors.Window;
            this.lbTotalAmountValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lbTotalAmountValue, "lbTotalAmountValue");
            this.lbTotalAmountValue.Name = "lbTotalAmountValue";
            // 
            // lbBillingIDValue
            // 
            this.lbBillingIDValue.BackColor = System.Drawing.SystemColors.Window;
            this.lbBillingIDValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lbBillingIDValue, "lbBillingIDValue");
            this.lbBillingIDValue.Name = "lbBillingIDValue";
            // 
            // lbBillingDateValue
            // 
            this.lbBillingDateValue.BackColor = System.Drawing.SystemColors.Window;
            this.lbBillingDateValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lbBillingDateValue, "lbBillingDateValue");
            this.lbBillingDateValue.Name = "lbBillingDateValue";
            // 
            // lbInquiryIDValue
            // 
            this.lbInquiryIDValue.BackColor = System.Drawing.SystemColors.Window;
            this.lbInquiryIDValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lbInquiryIDValue, "lbInquiryIDValue");
            this.lbInquiryIDValue.Name = "lbInquiryIDValue";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.btnCurrentMonth);
            this.panel3.Controls.Add(this.btnPreMonth);
            this.panel3.Controls.Add(this.btnPrePreMonth);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // btnCurrentMonth
            // 
            resources.ApplyResources(this.btnCurrentMonth, "btnCurrentMonth");
            this.btnCurrentMonth.BackColor = System.Drawing.Color.Transparent;
            this.btnCurrentMonth.FlatAppearance.BorderSize = 0;
            this.btnCurrentMonth.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCurrentMonth.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCurrentMonth.ForeColor = System.Drawing.Color.White;
            this.btnCurrentMonth.Name = "btnCurrentMonth";
            this.btnCurrentMonth.UseVisualStyleBackColor = false;
            this.btnCurrentMonth.CheckedChanged += new System.EventHandler(this.OnChangeRadioButtonCheckedChanged);
            // 
            // btnPreMonth
            // 
            resources.ApplyResources(this.btnPreMonth, "btnPreMonth");
            this.btnPreMonth.BackColor = System.Drawing.Color.Transparent;
            this.btnPreMonth.FlatAppearance.BorderSize = 0;
            this.btnPreMonth.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPreMonth.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPreMonth.ForeColor = System.Drawing.Color.White;
            this.btnPreMonth.Name = "btnPreMonth";
            this.btnPreMonth.UseVisualStyleBackColor = false;
            this.btnPreMonth.CheckedChanged += new System.EventHandler(this.OnChangeRadioButtonCheckedChanged);
            // 
            // btnPrePreMonth
            // 
            resources.ApplyResources(this.btnPrePreMonth, "btnPrePreMonth");
            this.btnPrePreMonth.BackColor = System.Drawing.Color.Transparent;
            this.btnPrePreMonth.FlatAppearance.BorderSize = 0;
            this.btnPrePreMonth.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPrePreMonth.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPrePreMonth.ForeColor = System.Drawing.Color.White;
            this.btnPrePreMonth.Name = "btnPrePreMonth";
            this.btnPrePreMonth.UseVisualStyleBackColor = false;
            this.btnPrePreMonth.CheckedChanged += new System.EventHandler(this.OnChangeRadioButtonCheckedChanged);
            // 
            // lvBillingDetails
            // 
            this.lvBillingDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvBillingDetails.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ChargeBreakdown,
            this.TaxCategory,
            this.Amount});
            resources.ApplyResources(this.lvBillingDetails, "lvBillingDetails");
            this.lvBillingDetails.FullRowSelect = true;
            this.lvBillingDetails.GridLines = true;
            this.lvBillingDetails.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvBillingDetails.Items")))});
            this.lvBillingDetails.Name = "lvBillingDetails";
            this.lvBillingDetails.OwnerDraw = true;
            this.lvBillingDetails.UseCompatibleStateImageBehavior = false;
            this.lvBillingDetails.View = System.Windows.Forms.View.Details;
            this.lvBillingDetails.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lvBillingDetails_DrawColumnHeader);
            this.lvBillingDetails.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.lvBillingDetails_DrawItem);
            this.lvBillingDetails.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lvBillingDetails_DrawSubItem);
            // 
            // ChargeBreakdown
            // 
            resources.ApplyResources(this.ChargeBreakdown, "ChargeBreakdown");
            // 
            // TaxCategory
            // 
            resources.ApplyResources(this.TaxCategory, "TaxCategory");
            // 
            // Amount
            // 
            resources.ApplyResources(this.Amount, "Amount");
            // 
            // tbDescription
            // 
            resources.ApplyResources(this.tbDescription, "tbDescription");
            this.tbDescription.BackColor = System.Drawing.Color.Transparent;
            this.tbDescription.Name = "tbDescription";
            // 
            // lbBillingStatus
            // 
            this.lbBillingStatus.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbBillingStatus, "lbBillingStatus");
            this.lbBillingStatus.Name = "lbBillingStatus";
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::pritaFen.Properties.Resources.header_background;
            this.panel2.Controls.Add(this.btnSettings);
            this.panel2.Controls.Add(this.label1);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // SettingsBilling
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "SettingsBilling";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnBillingSummary.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbBillingStatus;
        private System.Windows.Forms.RadioButton btnCurrentMonth;
        private System.Windows.Forms.RadioButton btnPreMonth;
        private System.Windows.Forms.RadioButton btnPrePreMonth;
        private System.Windows.Forms.Label lbBillingID;
        private System.Windows.Forms.Label lbTotalAmount;
        private System.Windows.Forms.Label lbBillingDate;
        private System.Windows.Forms.Label lbInquiryID;
        private System.Windows.Forms.Label lbBillingIDValue;
        private System.Windows.Forms.Label lbTotalAmountValue;
        private System.Windows.Forms.Label lbBillingDateValue;
        private System.Windows.Forms.Label lbInquiryIDValue;
        private System.Windows.Forms.Label tbDescription;
        private System.Windows.Forms.ListView lvBillingDetails;
        private System.Windows.Forms.ColumnHeader ChargeBreakdown;
        private System.Windows.Forms.ColumnHeader TaxCategory;
        private System.Windows.Forms.ColumnHeader Amount;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel pnBillingSummary;
    }
}
