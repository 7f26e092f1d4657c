namespace pritaFen
{
	partial class RecentsContactAdd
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecentsContactAdd));
			this.label1 = new System.Windows.Forms.Label();
			this.btnIndex = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.panelHeader = new System.Windows.Forms.Panel();
			this.contactsPanel = new pritaFen.ContactsPanel();
			this.panelHeader.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// btnIndex
			// 
			this.btnIndex.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.btnIndex, "btnIndex");
			this.btnIndex.FlatAppearance.BorderSize = 0;
			this.btnIndex.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnIndex.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnIndex.ForeColor = System.Drawing.Color.White;
			this.btnIndex.Name = "btnIndex";
			this.btnIndex.TabStop = false;
			this.btnIndex.UseVisualStyleBackColor = false;
			this.btnIndex.Click += new System.EventHandler(this.OnHeaderButtonClick);
			this.btnIndex.Paint += new System.Windows.Forms.PaintEventHandler(this.OnCustomButtonPaint);
			this.btnIndex.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnHeaderButtonDown);
			this.btnIndex.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnHeaderButtonUp);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_common;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.FlatAppearance.BorderSize = 0;
			this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnCancel.ForeColor = System.Drawing.Color.White;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabStop = false;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.OnHeaderButtonClick);
			this.btnCancel.Paint += new System.Windows.Forms.PaintEventHandler(this.OnCustomButtonPaint);
			this.btnCancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnHeaderButtonDown);
			this.btnCancel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnHeaderButtonUp);
			// 
			// panelHeader
			// 
			this.panelHeader.BackColor = System.Drawing.Color.Transparent;
			this.panelHeader.BackgroundImage = global::pritaFen.Properties.Resources.header_background;
			this.panelHeader.Controls.Add(this.label1);
			this.panelHeader.Controls.Add(this.btnIndex);
			this.panelHeader.Controls.Add(this.btnCancel);
			this.panelHeader.ForeColor = System.Drawing.Color.White;
			resources.ApplyResources(this.panelHeader, "panelHeader");
			this.panelHeader.Name = "panelHeader";
			// 
			// contactsPanel
			// 
			resources.ApplyResources(this.contactsPanel, "contactsPanel");
			this.contactsPanel.Name = "contactsPanel";
			// 
			// RecentsContactAdd
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.contactsPanel);
			this.Controls.Add(this.panelHeader);
			this.Name = "RecentsContactAdd";
			this.VisibleChanged += new System.EventHandler(this.OnVisibleChanged);
			this.panelHeader.ResumeLayout(false);
			this.panelHeader.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnIndex;
		private System.Windows.Forms.Button btnCancel;
		private ContactsPanel contactsPanel;
		private System.Windows.Forms.Panel panelHeader;
	}
}
