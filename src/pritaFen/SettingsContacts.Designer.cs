namespace pritaFen
{
	partial class SettingsContacts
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsContacts));
			this.pnBody = new System.Windows.Forms.Panel();
			this.label7 = new System.Windows.Forms.Label();
			this.btnExport = new System.Windows.Forms.Button();
			this.btnImport = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.btnSettings = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.pnBody.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnBody
			// 
			resources.ApplyResources(this.pnBody, "pnBody");
			this.pnBody.BackgroundImage = global::pritaFen.Properties.Resources.app_bacground_blue;
			this.pnBody.Controls.Add(this.label7);
			this.pnBody.Controls.Add(this.btnExport);
			this.pnBody.Controls.Add(this.btnImport);
			this.pnBody.Controls.Add(this.label2);
			this.pnBody.Name = "pnBody";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Name = "label7";
			// 
			// btnExport
			// 
			resources.ApplyResources(this.btnExport, "btnExport");
			this.btnExport.BackColor = System.Drawing.Color.Transparent;
			this.btnExport.FlatAppearance.BorderSize = 0;
			this.btnExport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnExport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnExport.ForeColor = System.Drawing.Color.White;
			this.btnExport.Name = "btnExport";
			this.btnExport.TabStop = false;
			this.btnExport.UseVisualStyleBackColor = false;
			this.btnExport.Click += new System.EventHandler(this.btnImport_Click);
			this.btnExport.Paint += new System.Windows.Forms.PaintEventHandler(this.btn_Paint_Handler);
			this.btnExport.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown_Handler);
			this.btnExport.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp_Handler);
			// 
			// btnImport
			// 
			resources.ApplyResources(this.btnImport, "btnImport");
			this.btnImport.BackColor = System.Drawing.Color.Transparent;
			this.btnImport.FlatAppearance.BorderSize = 0;
			this.btnImport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnImport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnImport.ForeColor = System.Drawing.Color.White;
			this.btnImport.Name = "btnImport";
			this.btnImport.TabStop = false;
			this.btnImport.UseVisualStyleBackColor = false;
			this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
			this.btnImport.Paint += new System.Windows.Forms.PaintEventHandler(this.btn_Paint_Handler);
			this.btnImport.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown_Handler);
			this.btnImport.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp_Handler);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Name = "label2";
			// 
			// panel2
			// 
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.BackgroundImage = global::pritaFen.Properties.Resources.header_background;
			this.panel2.Controls.Add(this.btnSettings);
			this.panel2.Controls.Add(this.label1);
			this.panel2.Name = "panel2";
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
			this.btnSettings.Click += new System.EventHandler(this.btnImport_Click);
			this.btnSettings.Paint += new System.Windows.Forms.PaintEventHandler(this.btn_Paint_Handler);
			this.btnSettings.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown_Handler);
			this.btnSettings.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp_Handler);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Name = "label1";
			// 
			// SettingsContacts
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.pnBody);
			this.Controls.Add(this.panel2);
			this.Name = "SettingsContacts";
			this.pnBody.ResumeLayout(false);
			this.pnBody.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Panel pnBody;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button btnSettings;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnExport;
		private System.Windows.Forms.Button btnImport;
		private System.Windows.Forms.Label label7;
	}
}
