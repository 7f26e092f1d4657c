namespace pritaFen {
  partial class ContactsDetailItem {

    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.labelType = new System.Windows.Forms.Label();
      this.labelValue = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // labelType
      // 
      this.labelType.BackColor = System.Drawing.Color.Transparent;
      this.labelType.Font = new System.Drawing.Font("MS UI Gothic", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
      this.labelType.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.labelType.Location = new System.Drawing.Point(5, 19);
      this.labelType.Name = "labelType";
      this.labelType.Size = new System.Drawing.Size(65, 14);
      this.labelType.TabIndex = 0;
      this.labelType.Click += new System.EventHandler(this.Label_Click);
      // 
      // labelValue
      // 
      this.labelValue.BackColor = System.Drawing.Color.Transparent;
      this.labelValue.Font = new System.Drawing.Font("MS UI Gothic", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
      this.labelValue.ForeColor = System.Drawing.Color.Black;
      this.labelValue.Location = new System.Drawing.Point(74, 4);
      this.labelValue.Name = "labelValue";
      this.labelValue.Size = new System.Drawing.Size(203, 43);
      this.labelValue.TabIndex = 1;
      this.labelValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.labelValue.Click += new System.EventHandler(this.Label_Click);
      // 
      // ContactsDetailItem
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.White;
      this.Controls.Add(this.labelValue);
      this.Controls.Add(this.labelType);
      this.Name = "ContactsDetailItem";
      this.Size = new System.Drawing.Size(280, 50);
      this.Click += new System.EventHandler(this.Label_Click);
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.Label labelType;
    private System.Windows.Forms.Label labelValue;
  }
}
